/*
 * Collects a user name, password and digit PIN for one EPS unit, and records whether it was
 * confirmed with OK. Each activation refills the user list and shows the unit's checksum; both are
 * fetched on a pool thread and applied on the UI thread. The password is typed on the shared
 * alphanumeric pad, and its OK result is copied back in TpuPopupFinished.
 */
using System;
using System.Threading;
using DRAVEVIO.Robotics.Paint.TPU;
using DRAVEVIO.Robotics.Paint.TPU.Controls;
using DRAVEVIO.Robotics.Paint.Controller.IRC5;
using DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS;
using DRAVEVIO.Robotics.Paint.Logging;

namespace DRAVEVIO.Robotics.Paint.TPU.Screens.EPS
{
	public partial class TpuPopupUnlock : TpuPopupBaseRobot
	{
		private DialogResult m_DialogResult;
		private UnitStatus m_State;

		public DialogResult DialogResult
		{
			get { return m_DialogResult; }
		}

		public UnitStatus State
		{
			get { return m_State; }
		}

		public string User
		{
			get { return editUser.SelectedText; }
		}

		public string Password
		{
			get { return editPassword.Text; }
		}

		public string PIN
		{
			get { return selectorPIN.Value; }
		}

		public TpuPopupUnlock()
		{
			InitializeComponent();
			// Cancel stays the result unless btnOK is pressed, so any other way of closing counts
			// as a cancel.
			m_DialogResult = DialogResult.Cancel;
		}

		public TpuPopupUnlock(UnitStatus state) : this()
		{
			m_State = state;
		}

		protected override void TpuActivate()
		{
			base.TpuActivate();
			// Clearing first keeps a repeated activation from listing the users twice.
			editUser.Items.Clear();
			ThreadPool.QueueUserWorkItem(delegate {
				try {
				  string[] users = Controller.Users;
				  string checksum = string.Empty;
				  try{
          	// If the PSC file is missing or unreadable, the checksum stays empty and the users
          	// still load.
          	checksum = EPSConfiguration.GetPSCChecksum(m_State.ID);
          }catch{
          	// No File - No Protection
          }
					Handler action = () => {
						foreach (string u in users) {
							editUser.Items.Add(new TpuListBox.TpuListBoxItem(u, u));
						}
						editUser.Invalidate();
						tbCheckSum.Text = GetString("CheckSum") + checksum;
					};
					BeginInvoke(action);
				} catch (Exception exc) {
					Log.Exception(exc);
				}
			});
		}

		private void btnOK_OnEnter(TpuButton sender, TpuKeyEventArgs value)
		{
			m_DialogResult = DialogResult.OK;
			TpuFinishPopup();
		}

		private void editPassword_OnEnter(TpuPadEdit sender)
		{
			TpuPopupAlphaPad keyboard = TpuPopupAlphaPad.Instance;
			keyboard.Text = GetString("Password");
			keyboard.Value = sender.Text;
			// The Tag tells TpuPopupFinished which field the pad's value belongs to.
			keyboard.Tag = "Password";
			TpuShowPopup(keyboard);
		}

		protected override void TpuPopupFinished(TpuPopupBase tpuPopup)
		{
			base.TpuPopupFinished(tpuPopup);
			TpuPopupAlphaPad keyboard = tpuPopup as TpuPopupAlphaPad;
			if (keyboard != null && (keyboard.Tag is string)) {
				if (keyboard.DialogResult != DialogResult.OK) {
					return;
				}
				switch ((string)keyboard.Tag) {
				case "Password":
					editPassword.Text = keyboard.Value;
					editPassword.TpuInvalidate();
					break;

				default:
					break;
				}
			}
		}
	}
}
