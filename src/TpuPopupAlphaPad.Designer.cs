namespace DRAVEVIO.Robotics.Paint.TPU
{
	partial class TpuPopupAlphaPad
	{
		private void InitializeComponent()
		{
			this.lblTitle = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel();
			this.textValue = new System.Windows.Forms.TextBox();
			this.btnOK = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton();
			this.btnCancel = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(3, 3);
			this.lblTitle.Size = new System.Drawing.Size(234, 20);
			// 
			// textValue
			// 
			this.textValue.Location = new System.Drawing.Point(3, 29);
			this.textValue.Size = new System.Drawing.Size(234, 20);
			// 
			// btnOK
			// 
			this.btnOK.Alignment = System.Drawing.StringAlignment.Center;
			this.btnOK.Location = new System.Drawing.Point(103, 58);
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.Text = "OK";
			this.btnOK.OnEnter += new DRAVEVIO.Robotics.Paint.TPU.EventHandler<DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton, DRAVEVIO.Robotics.Paint.TPU.TpuKeyEventArgs>(this.btn_OnEnter);
			// 
			// btnCancel
			// 
			this.btnCancel.Alignment = System.Drawing.StringAlignment.Center;
			this.btnCancel.Location = new System.Drawing.Point(173, 58);
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.OnEnter += new DRAVEVIO.Robotics.Paint.TPU.EventHandler<DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton, DRAVEVIO.Robotics.Paint.TPU.TpuKeyEventArgs>(this.btn_OnEnter);
			// 
			// TpuPopupAlphaPad
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.textValue);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Size = new System.Drawing.Size(240, 85);
			this.ResumeLayout(false);
		}

		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel lblTitle;
		private System.Windows.Forms.TextBox textValue;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton btnOK;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton btnCancel;
	}
}
