namespace DRAVEVIO.Robotics.Paint.TPU.Screens.Admin
{
	partial class TpuApplication
	{
		private void InitializeComponent()
		{
			this.lblMessage = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel();
			this.shortcutBar = new DRAVEVIO.Robotics.Paint.TPU.TpuShortcutBar();
			this.shortcutActivate = new DRAVEVIO.Robotics.Paint.TPU.TpuShortcutBar.TpuShortcut();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMessage.Size = new System.Drawing.Size(320, 20);
			// 
			// shortcutBar
			// 
			this.shortcutBar.Controls.Add(this.shortcutActivate);
			this.shortcutBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.shortcutBar.Size = new System.Drawing.Size(320, 30);
			// 
			// shortcutActivate
			// 
			this.shortcutActivate.Alignment = System.Drawing.StringAlignment.Center;
			this.shortcutActivate.ID = "Activate";
			this.shortcutActivate.Size = new System.Drawing.Size(80, 24);
			this.shortcutActivate.Text = "Activate";
			// 
			// TpuApplication
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(320, 242);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.shortcutBar);
			this.Text = "TPU";
			this.ResumeLayout(false);
		}

		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel lblMessage;
		private DRAVEVIO.Robotics.Paint.TPU.TpuShortcutBar shortcutBar;
		private DRAVEVIO.Robotics.Paint.TPU.TpuShortcutBar.TpuShortcut shortcutActivate;
	}
}
