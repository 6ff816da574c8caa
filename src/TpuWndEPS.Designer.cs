namespace DRAVEVIO.Robotics.Paint.TPU.Screens.EPS
{
	partial class TpuWndEPS
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gridSafetyItems = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuGrid();
			this.SuspendLayout();
			// 
			// gridSafetyItems
			// 
			this.gridSafetyItems.BackColor = System.Drawing.Color.White;
			this.gridSafetyItems.Background = System.Drawing.Color.White;
			this.gridSafetyItems.Column = 0;
			this.gridSafetyItems.ColumnsHeader = 0;
			this.gridSafetyItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSafetyItems.DoubleBuffered = true;
			this.gridSafetyItems.Location = new System.Drawing.Point(0, 0);
			this.gridSafetyItems.Name = "gridSafetyItems";
			this.gridSafetyItems.Row = 0;
			this.gridSafetyItems.RowsHeader = 1;
			this.gridSafetyItems.ScrollBars = DRAVEVIO.Robotics.Paint.TPU.Controls.TpuScrollableControlBase.enumScrollBars.None;
			this.gridSafetyItems.Size = new System.Drawing.Size(320, 192);
			this.gridSafetyItems.TabIndex = 1;
			this.gridSafetyItems.Transparent = true;
			this.gridSafetyItems.WholeLineSelection = true;
			this.gridSafetyItems.OnEnter += new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuGrid.TpuGrid_OnEnter(this.gridSafetyItems_OnEnter);
			// 
			// TpuWndEPS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.Controls.Add(this.gridSafetyItems);
			this.Name = "TpuWndEPS";
			this.Size = new System.Drawing.Size(320, 192);
			this.ResumeLayout(false);
		}

		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuGrid gridSafetyItems;
	}
}
