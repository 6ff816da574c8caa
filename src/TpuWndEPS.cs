/*
 * Shows the status of each EPS unit in a grid, refreshed by a one-shot timer that re-arms itself
 * while the window's data is initialized. Choosing a row opens the unlock popup for that unit.
 * When that popup closes with OK, the current user is logged off and the popup's user is logged on
 * to activate the unit with its PIN. The previous user is then logged back on. A successful
 * activation offers a warmstart; answering Yes restarts the controller and resets the hardware.
 */
using System;
using DRAVEVIO.Robotics.Paint.TPU.Controls;
using DRAVEVIO.Robotics.Paint.TPU;
using DRAVEVIO.Robotics.Paint.Controller.IRC5;
using DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS;
using DRAVEVIO.Robotics.Paint.TPU.Screens.Admin;
using DRAVEVIO.Robotics.Paint.Logging;
using System.Threading;
using DRAVEVIO.Robotics.Paint.TPU.Hardware;

namespace DRAVEVIO.Robotics.Paint.TPU.Screens.EPS
{
	public partial class TpuWndEPS : TpuWindowBaseRobot
	{
		/// <summary>
		/// These hold the credentials of the user logged on before an activation, so that user can
		/// be logged back on afterwards.
		/// </summary>
		private string _prev_user = string.Empty;
		private string _prev_pass = string.Empty;

		/// <summary>
		/// Guards _timer and serializes each poll with timer creation and disposal.
		/// </summary>
		private object _lockObject = new object();

		private const string _OptionEPS = "810-1 Electronic Position Switches";
		private Timer _timer;

		public TpuWndEPS()
		{
			InitializeComponent();
			// The grid has two columns and one row, the header; the second column takes whatever
			// width is left after the first column's 120.
			gridSafetyItems.SetSize(2, 1);
			gridSafetyItems.Items.GetColumnInfo(0).Width = 120;
			gridSafetyItems.Items.GetColumnInfo(1).Width = gridSafetyItems.Width - gridSafetyItems.Items.GetColumnInfo(0).Width;

			gridSafetyItems.Items[0, 0].Text = GetString("gridSafetyItems.ColumnHeader.Controller");
			gridSafetyItems.Items[1, 0].Text = GetString("gridSafetyItems.ColumnHeader.State");
		}

		public override bool Valid
		{
			get {
				if (!base.Valid) {
					return false;
				}

				// The window is offered only when the drive module options include the option
				// named in _OptionEPS.
				return DRAVEVIO.Robotics.Paint.Controller.IRC5.Controller.HasOption(Controller.OptionsDriveModule, _OptionEPS);
			}
		}

		protected override void TpuActivate()
		{
			base.TpuActivate();

			gridSafetyItems.Items.TruncRows(1);
		}

    /// <summary>
    /// Runs on a pool thread. It fetches the statuses, hands them to the UI thread and then re-arms
    /// the timer.
    /// </summary>
    private void UpdateStatusCallback(object state)
    {
      // The lock keeps one poll and its timer rescheduling from overlapping another, and from
      // running before the timer is stored or while it is disposed.
      lock (_lockObject) {
        try {
          UnitStatus[] unitStatus = Controller.EPS.GetStatus();
          BeginInvoke(new Handler(
            () => { UpdateUI(unitStatus); }
          ));
        }
        catch (Exception exc)
        {
          Log.Exception(exc);
        }
        
        if (_timer != null) {
          // The timer is re-armed only after the poll finishes, so a slow controller call delays
          // the next poll rather than overlapping it. Once TpuDeinitializeData has nulled the
          // timer, polling ends.
          _timer.Change(3000, Timeout.Infinite);
        }
      }
    }

		private void UpdateUI(UnitStatus[] unitStatuses)
		{
			try {
				this.gridSafetyItems.Items.TruncRows(gridSafetyItems.RowsHeader);

				int newRow;
				foreach (UnitStatus unitStatus in unitStatuses) {
					newRow = gridSafetyItems.Items.AddRow() - 1;
					this.gridSafetyItems.Items[0, newRow].Text = unitStatus.ID.ToString();
					// The row's Tag carries the UnitStatus that Activate reads back for the
					// selected row.
					this.gridSafetyItems.Items[0, newRow].Tag = unitStatus;
					// Only the IOMaskPinError bit is reported; any other status value shows as OK.
					if ((unitStatus.Status & DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS.Status.IOMaskPinError) != 0) {
						this.gridSafetyItems.Items[1, newRow].Text = GetString("DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS.Status.IOMaskPinError");
					} else {
						this.gridSafetyItems.Items[1, newRow].Text = GetString("OK");
					}
				}
				this.gridSafetyItems.TpuInvalidate();
			}
			catch (Exception exc) {
				Log.Exception(exc);
			}
		}

		protected override void TpuInitializeDataFinished(object data)
		{
			base.TpuInitializeDataFinished(data);
			try {
				if (_timer != null) {
					return;
				}
				lock (_lockObject) {
					// A due time of 0 with an Infinite period fires once at once;
					// UpdateStatusCallback schedules every later fire.
					_timer = new Timer(UpdateStatusCallback, null, 0, Timeout.Infinite);
				}
			}
			catch (Exception exc) {
				Log.Exception(exc);
			}
		}

		protected override void TpuDeinitializeData()
		{
			base.TpuDeinitializeData();

			if (_timer == null) {
				return;
			}
			// Disposing under the lock waits for a running poll to finish, and the null keeps that
			// poll from re-arming.
			lock (_lockObject) {
				_timer.Dispose();
				_timer = null;
			}
		}

		public override void OnTpuCommand(TpuShortcutBar.TpuShortcut sender)
		{
			base.OnTpuCommand(sender);
			switch (sender.ID) {
			case "Activate":
				Activate();
				break;

			default:
				break;
			}
		}

		private void gridSafetyItems_OnEnter()
		{
			Activate();
		}

		private void Activate()
		{
			// A row whose Tag holds no UnitStatus, such as the header row, whose Tag is never set
			// here, opens no popup.
			UnitStatus unitStatus = gridSafetyItems.Items[0, gridSafetyItems.Row].Tag as UnitStatus;
			if (unitStatus == null) {
				return;
			}
			TpuPopupUnlock popup = new TpuPopupUnlock(unitStatus);
			TpuShowPopup(popup);
		}

		protected override void TpuPopupFinished(TpuPopupBase tpuPopup)
		{
			base.TpuPopupFinished(tpuPopup);
			uint rrc = 3221553150u;
			TpuPopupUnlock popup = tpuPopup as TpuPopupUnlock;
			if (popup != null) {
				if (popup.DialogResult == DialogResult.Cancel) {
					return;
				}
				try {
					// The current credentials are saved before logoff so the finally block can log
					// that user back on.
					_prev_user = Controller.UAS.User;
					_prev_pass = Controller.UAS.Password;

					// The masterships held are recorded so that they can be taken back if the logoff fails.
					bool rapidIsMaster = Controller.Rapid.IsMaster;
					bool configIsMaster = Controller.Configuration.IsMaster;

					//Release Masterships for logon
					ReleaseMasters();

					// logoff previous user
					if (Controller.UAS.LogoffUser() != 294912u) {
						// If the current user cannot be logged off, the masterships are taken back,
						// nothing further is attempted and the previous user stays logged on.
						if (rapidIsMaster) {
							Controller.Rapid.RequestMaster();
						}
						if (configIsMaster) {
							Controller.Configuration.RequestMaster();
						}
						return;
					}

					// The finally block logs the previous user back on even when a controller call
					// below throws.
					try {
						// Log on new user !!
						if (Environment.OSVersion.Platform != PlatformID.Win32NT && !Controller.Host.StartsWith("127.0.0.1")) {
							rrc = Controller.UAS.LogonAsRemote(popup.User, popup.Password);
						} else {
							rrc = Controller.UAS.LogonAsLocal(popup.User, popup.Password);
						}
						TpuShowRobReturnCode(rrc);

						if (!RequestMasters()) {
							return;
						}

						// Activate !!
						rrc = Controller.EPS.Activate(popup.State.ID, int.Parse(popup.PIN));
						TpuShowRobReturnCode(rrc);
					} finally {
						//Release Masterships for logoff
						ReleaseMasters();

						// Logoff new user !!
						Controller.UAS.LogoffUser();

						// Log on previous user
						uint rrcUser = 0u;
						if (Environment.OSVersion.Platform != PlatformID.Win32NT && !Controller.Host.StartsWith("127.0.0.1")) {
							rrcUser = Controller.UAS.LogonAsRemote(_prev_user, _prev_pass);
						} else {
							rrcUser = Controller.UAS.LogonAsLocal(_prev_user, _prev_pass);
						}
						TpuShowRobReturnCode(rrcUser); 

						// In Auto mode the RAPID mastership is taken back even if it was not held
						// before.
						if (((Controller.Mode & RobotMode.Auto) != 0) && (!Controller.Rapid.IsMaster)) {
							Controller.Rapid.RequestMaster();
						}
					}

					// Show message !!
					if (rrc == 294912u) {
						TpuShowMessage(GetString("Success"), enumIndicatorType.TPU_IT_INFO);
						TpuShowPopup(new TpuPopupMessage(GetString("WarmstartRequired"), Buttons.Yes|Buttons.No));
					}
					else {
						TpuShowMessage(GetString("Failed"), enumIndicatorType.TPU_IT_ERROR);
					}
				} catch (Exception exc) {
					Log.Exception(exc);
				}
			}
			// Warmstart message !!
			else if ((tpuPopup is TpuPopupMessage) && ((tpuPopup as TpuPopupMessage).Result == Buttons.Yes)) {
				bool rapidIsMaster = Controller.Rapid.IsMaster;
				bool configIsMaster = Controller.Configuration.IsMaster;
				Controller.Rapid.RequestMaster();
				Controller.Configuration.RequestMaster();
				// Both masterships are requested before the warmstart. On success the hardware is
				// also reset; otherwise the return code is shown.
				rrc = Controller.ResetController(RestartMode.Warmstart);
				if (rrc != 294912u) {
					TpuShowRobReturnCode(rrc);
				}
        else {
          Hardware.Hardware hw = m_iTpuApplication.Hardware as Hardware.Hardware;
          hw.Reset();
        }
        if (rapidIsMaster) {
					Controller.Rapid.RequestMaster();
				}
				if (configIsMaster) {
					Controller.Configuration.RequestMaster();
				}
			}
		}

		/// <summary>
		/// Stops at the first release that does not return 294912 and reports false; a mastership
		/// that is not held is skipped.
		/// </summary>
		private bool ReleaseMasters()
		{
			uint rrc = 3221553150u;

			// release rapid master
			if (Controller.Rapid.IsMaster) {
				rrc = Controller.Rapid.ReleaseMaster();
				if (rrc != 294912u) {
					return false;
				}
			}

			// release configuration master
			if (Controller.Configuration.IsMaster) {
				rrc = Controller.Configuration.ReleaseMaster();
				if (rrc != 294912u) {
					return false;
				}
			}
			return true;
		}

		private bool RequestMasters()
		{
			if (!Controller.Rapid.IsMaster) {
				Controller.Rapid.RequestMaster();
			}
			if (!Controller.Configuration.IsMaster) {
				Controller.Configuration.RequestMaster();
			}
			return true;
		}
	}
}
