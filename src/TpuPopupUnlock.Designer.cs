namespace DRAVEVIO.Robotics.Paint.TPU.Screens.EPS
{
	partial class TpuPopupUnlock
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
			this.lblPassword = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel();
			this.lblUserName = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel();
			this.lblPin = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel();
			this.editPassword = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuPadEdit();
			this.selectorPIN = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuSelector();
			this.btnOK = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton();
			this.editUser = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuListBox();
			this.tbCheckSum = new DRAVEVIO.Robotics.Paint.TPU.Controls.TpuTextBox();
			this.SuspendLayout();
			// 
			// lblPassword
			// 
			this.lblPassword.Alignment = System.Drawing.StringAlignment.Near;
			this.lblPassword.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblPassword.DoubleBuffered = true;
			this.lblPassword.Location = new System.Drawing.Point(3, 29);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(96, 20);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "Password:";
			// 
			// lblUserName
			// 
			this.lblUserName.Alignment = System.Drawing.StringAlignment.Near;
			this.lblUserName.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblUserName.DoubleBuffered = true;
			this.lblUserName.Location = new System.Drawing.Point(3, 3);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(99, 20);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Text = "User name:";
			// 
			// lblPin
			// 
			this.lblPin.Alignment = System.Drawing.StringAlignment.Near;
			this.lblPin.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblPin.DoubleBuffered = true;
			this.lblPin.Location = new System.Drawing.Point(3, 67);
			this.lblPin.Name = "lblPin";
			this.lblPin.Size = new System.Drawing.Size(96, 20);
			this.lblPin.TabIndex = 4;
			this.lblPin.Text = "PIN:";
			// 
			// editPassword
			// 
			this.editPassword.BackColor = System.Drawing.Color.WhiteSmoke;
			this.editPassword.DoubleBuffered = true;
			this.editPassword.Location = new System.Drawing.Point(105, 32);
			this.editPassword.Name = "editPassword";
			this.editPassword.SelectionArrows = false;
			this.editPassword.Size = new System.Drawing.Size(169, 20);
			this.editPassword.TabIndex = 3;
			this.editPassword.Transparent = true;
			this.editPassword.OnEnter += new DRAVEVIO.Robotics.Paint.Handler<DRAVEVIO.Robotics.Paint.TPU.Controls.TpuPadEdit>(this.editPassword_OnEnter);
			// 
			// selectorPIN
			// 
			this.selectorPIN.BackColor = System.Drawing.Color.WhiteSmoke;
			this.selectorPIN.Characters = new char[] {
				'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};
			this.selectorPIN.DoubleBuffered = true;
			this.selectorPIN.Location = new System.Drawing.Point(105, 58);
			this.selectorPIN.Name = "selectorPIN";
			this.selectorPIN.Size = new System.Drawing.Size(169, 40);
			this.selectorPIN.TabIndex = 5;
			this.selectorPIN.Value = "0000";
			// 
			// btnOK
			// 
			this.btnOK.Alignment = System.Drawing.StringAlignment.Center;
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DoubleBuffered = true;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.btnOK.LineAlignment = System.Drawing.StringAlignment.Center;
			this.btnOK.Location = new System.Drawing.Point(210, 153);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 24);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.OnEnter += new DRAVEVIO.Robotics.Paint.TPU.EventHandler<DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton, DRAVEVIO.Robotics.Paint.TPU.TpuKeyEventArgs>(this.btnOK_OnEnter);
			// 
			// editUser
			// 
			this.editUser.BackColor = System.Drawing.Color.WhiteSmoke;
			this.editUser.DoubleBuffered = true;
			this.editUser.Location = new System.Drawing.Point(108, 3);
			this.editUser.Name = "editUser";
			this.editUser.Size = new System.Drawing.Size(169, 20);
			this.editUser.TabIndex = 1;
			this.editUser.Transparent = true;
			// 
			// tbCheckSum
			// 
			this.tbCheckSum.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbCheckSum.DoubleBuffered = true;
			this.tbCheckSum.Location = new System.Drawing.Point(3, 97);
			this.tbCheckSum.Name = "tbCheckSum";
			this.tbCheckSum.Size = new System.Drawing.Size(271, 50);
			this.tbCheckSum.TabIndex = 6;
			// 
			// TpuPopupUnlock
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.tbCheckSum);
			this.Controls.Add(this.editPassword);
			this.Controls.Add(this.editUser);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.lblPin);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.selectorPIN);
			this.Controls.Add(this.btnOK);
			this.Name = "TpuPopupUnlock";
			this.Size = new System.Drawing.Size(277, 180);
			this.ResumeLayout(false);
		}

		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel lblPassword;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel lblUserName;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuLabel lblPin;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuPadEdit editPassword;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuSelector selectorPIN;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuButton btnOK;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuListBox editUser;
		private DRAVEVIO.Robotics.Paint.TPU.Controls.TpuTextBox tbCheckSum;
	}
}
