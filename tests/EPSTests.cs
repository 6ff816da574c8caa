/*
 * xUnit tests that drive the EPS screen through its own controls: each test writes a controller
 * folder and a PSC file, connects, shows the application and opens TpuWndEPS, then simulates input
 * by calling the protected On... handlers through reflection. Private fields of screens and popups
 * are read by name, so renaming a designer field breaks these tests. Wait pumps the message loop
 * between checks. Tests run one at a time because Controller holds one static connection and one
 * test redirects Console output.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Paint.Controller.IRC5.EPS;
using DRAVEVIO.Robotics.Paint.TPU;
using DRAVEVIO.Robotics.Paint.TPU.Controls;
using DRAVEVIO.Robotics.Paint.TPU.Screens.Admin;
using DRAVEVIO.Robotics.Paint.TPU.Screens.EPS;
using Xunit;
using IRC5 = DRAVEVIO.Robotics.Paint.Controller.IRC5;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRAVEVIO.Robotics.Paint.TPU.Tests
{
	/// <summary>
	/// Each test starts the program on a stand-in controller folder of its own: users op/a and
	/// safe/b, unit 1 in IOMaskPinError with PIN 12, unit 2 OK.
	/// </summary>
	public class EPSTests : IDisposable
	{
		private const string EPSOption = "810-1 Electronic Position Switches";
		/// <summary>
		/// PSC content for unit 1; its CheckSum attribute is what the checksum test and the unlock
		/// popup expect.
		/// </summary>
		private const string Seal = "<PSC xmlns='urn:test'><Seal CheckSum='AB12' /></PSC>";

		private TpuApplication m_Application;
		private IRC5.Controller m_Controller;
		private TpuWndEPS m_Screen;

		private void Start(string option = EPSOption, string psc = Seal)
		{
			// A fresh folder per test keeps controller state from one test out of the next.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder + "/internal/OPTIONS/PSC");
			File.WriteAllText(folder + "/controller.xml", "<Controller Host='127.0.0.1' Mode='Auto'><Option>" + option +
				"</Option><User Name='op' Password='a' /><User Name='safe' Password='b' />" +
				"<Unit ID='1' Status='IOMaskPinError' PIN='12' /><Unit ID='2' PIN='34' /></Controller>");
			// Only unit 1 gets a PSC file, so reading unit 2's checksum fails with an IOException.
			File.WriteAllText(folder + "/internal/OPTIONS/PSC/psc_user_1.sxml", psc);
			// Connect runs before the screen opens, because TpuOpen checks the screen's Valid
			// against the connected controller.
			Controller.Connect(folder);
			m_Controller = Controller.GetController();
			m_Application = new TpuApplication();
			m_Application.Show();
			m_Screen = new TpuWndEPS();
			// TpuOpen does nothing when the screen is not Valid, which the option test checks
			// through Controls.Contains.
			m_Application.TpuOpen(m_Screen);
		}

		public void Dispose()
		{
			// Closing raises FormClosed, on which the screen deinitializes its data.
			m_Application.Close();
		}

		private static T Field<T>(object owner, string name)
		{
			// A wrong name gives a null FieldInfo and so a NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			// Runs the control's handler directly, without real input messages reaching the
			// window.
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		private static void Click(Control control, int x = 2, int y = 2)
		{
			// A single left press; the default (2, 2) lands inside the first cell or box.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			// Press before click, as Windows Forms orders them: the grid, list and selector act on
			// the press, the buttons on the click.
			Raise(control, "OnMouseDown", e);
			Raise(control, "OnMouseClick", e);
		}

		/// <summary>
		/// Handles the posted UI updates until the condition holds, for ten seconds at the most.
		/// </summary>
		private static void Wait(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (DateTime.Now < end) {
				Application.DoEvents();
				// Conditions that index grid cells throw ArgumentOutOfRangeException until the
				// rows exist, which counts as not yet true.
				try {
					if (condition()) {
						return;
					}
				} catch (ArgumentOutOfRangeException) {
				}
				Thread.Sleep(10);
			}
			// One last check after ten seconds lets Assert.True report the failure.
			Assert.True(condition());
		}

		private T Popup<T>()
		{
			// Popups are added to the form's Controls; SingleOrDefault gives null once one has
			// closed.
			return m_Application.Controls.OfType<T>().SingleOrDefault();
		}

		private string Message
		{
			get { return Field<Control>(m_Application, "lblMessage").Text; }
		}

		private void Warmstart()
		{
			// ResetController fails unless both masterships are held, so both are requested first.
			m_Controller.Rapid.RequestMaster();
			m_Controller.Configuration.RequestMaster();
			m_Controller.ResetController(IRC5.RestartMode.Warmstart);
		}

		private TpuPopupUnlock Open(string how, int row)
		{
			TpuGrid grid = Field<TpuGrid>(m_Screen, "gridSafetyItems");
			// Row 2 showing unit 2's ID means the rows have been filled.
			Wait(() => grid.Items[0, 2].Text == "2");
			// Row 0 is the header, so unit N lies in row N; y is 2 pixels into that row, with the
			// private RowHeight read through reflection.
			Click(grid, 2, row * (int)typeof(TpuGrid).GetProperty("RowHeight", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid) + 2);
			if (how == "Enter") {
				Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Enter));
			} else if (how == "DoubleClick") {
				Raise(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 2, 2, 0));
			} else {
				// The first shortcut on the bar, Activate, acts on the selected row.
				Click(Popup<TpuShortcutBar>().Controls[0]);
			}
			// Null when nothing opened, as for the header row.
			return Popup<TpuPopupUnlock>();
		}

		private void Type(TpuPopupUnlock popup, string password, string button)
		{
			// Clicking the password field opens the shared keyboard popup.
			Click(Field<Control>(popup, "editPassword"));
			TpuPopupAlphaPad keyboard = Popup<TpuPopupAlphaPad>();
			keyboard.Value = password;
			// btnOK or btnCancel closes the keyboard and hands its result back to the unlock
			// popup.
			Click(Field<Control>(keyboard, button));
		}

		/// <summary>
		/// Opens the popup for unit 1 and fills it in as the second user.
		/// </summary>
		private TpuPopupUnlock Unlock(string password, string pin)
		{
			TpuPopupUnlock popup = Open("Enter", 1);
			// The popup starts with the logged-on user, op.
			Wait(() => popup.User == "op");
			Click(Field<Control>(popup, "editUser"));
			// One click on the user field steps from op to the second user, safe.
			Type(popup, password, "btnOK");
			Control selector = Field<Control>(popup, "selectorPIN");
			for (int i = 0; i < pin.Length; i++) {
				// Each PIN position is clicked until it shows the wanted digit; x lies 2 pixels
				// into that digit's box.
				while (popup.PIN[i] != pin[i]) {
					Click(selector, selector.Width * i / pin.Length + 2);
				}
			}
			return popup;
		}

		private void Activate(string password, string pin)
		{
			Click(Field<Control>(Unlock(password, pin), "btnOK"));
		}

		[Theory]
		[InlineData(EPSOption, true)]
		[InlineData("Paint Process", false)]
		public void StartOpensTheEPSScreenOnlyWithItsOption(string option, bool opened)
		{
			Start(option);
			Assert.Equal(opened, m_Application.Controls.Contains(m_Screen));
		}

		[Fact]
		public void StatusListIsPolledUntilTheScreenCloses()
		{
			Start();
			TpuGrid grid = Field<TpuGrid>(m_Screen, "gridSafetyItems");
			// Unit 2 has no Status attribute, which loads as 0 and shows as OK.
			Wait(() => grid.Items[1, 1].Text == "I/O mask PIN error" && grid.Items[1, 2].Text == "OK");
			Assert.Equal("1", grid.Items[0, 1].Text);
			m_Controller.EPS.Activate(1, 12);
			// Activation alone leaves the error; the warm start clears it, and the polled grid
			// shows the change.
			Warmstart();
			Wait(() => grid.Items[1, 1].Text == "OK");
			m_Application.Close();
			// Closing the form must drop the screen's polling timer.
			Assert.Null(Field<object>(m_Screen, "_timer"));
		}

		[Theory]
		[InlineData("Enter", 1, 1u)]
		[InlineData("DoubleClick", 2, 2u)]
		[InlineData("Activate", 1, 1u)]
		[InlineData("Enter", 0, null)]
		public void SelectedUnitOpensTheUnlockPopup(string how, int row, uint? unit)
		{
			Start();
			TpuPopupUnlock popup = Open(how, row);
			// Enter on the header row opens nothing, so the expected unit is null.
			Assert.Equal(unit, popup == null ? null : (uint?)popup.State.ID);
		}

		[Fact]
		public void UnlockPopupTakesUserPasswordAndPIN()
		{
			Start();
			TpuPopupUnlock popup = Unlock("b", "0012");
			Assert.Equal("safe", popup.User);
			Assert.Equal("b", popup.Password);
			Assert.Equal("0012", popup.PIN);
			Assert.Equal("CheckSum: AB12", Field<Control>(popup, "tbCheckSum").Text);
			// Cancelling the keyboard leaves the password as it was.
			Type(popup, "x", "btnCancel");
			Assert.Equal("b", popup.Password);
			Click(Field<Control>(popup, "btnOK"));
			// OK on the unlock popup closes it.
			Assert.Null(Popup<TpuPopupUnlock>());
		}

		[Theory]
		[InlineData("b", "0012", false, "Activation succeeded.")]
		[InlineData("wrong", "0012", false, "Activation failed.")]
		[InlineData("b", "0013", false, "Activation failed.")]
		[InlineData("b", "0012", true, "")]
		public void ActivationRunsAsTheChosenUserAndLogsThePreviousOneBackOn(string password, string pin, bool fault, string message)
		{
			Start();
			TpuPopupUnlock popup = Unlock(password, pin);
			if (fault) {
				// The controller fails the activation call with an exception.
				typeof(EPSManager).GetField("m_Units", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Controller.EPS, null);
			}
			Click(Field<Control>(popup, "btnOK"));
			// When the EPS call throws, no message is shown at all.
			Assert.Equal(message, Message);
			// Only a successful activation asks about a warm start with a message popup.
			Assert.Equal(message == "Activation succeeded.", Popup<TpuPopupMessage>() != null);
			// Whatever the outcome, op is logged back on and Rapid mastership is held afterwards.
			Assert.Equal("op", m_Controller.UAS.User);
			Assert.True(m_Controller.Rapid.IsMaster);
		}

		[Fact]
		public void FailedLogoffStopsTheActivation()
		{
			Start();
			// With nobody logged on, the activation stops early: nothing is shown and unit 1 stays
			// in error even after a warm start.
			m_Controller.UAS.LogoffUser();
			Activate("b", "0012");
			Assert.Equal("", Message);
			Warmstart();
			Assert.Equal(Status.IOMaskPinError, m_Controller.EPS.GetStatus()[0].Status);
		}

		[Theory]
		[InlineData("Yes", (Status)0, "Pendant hardware reset.")]
		[InlineData("No", Status.IOMaskPinError, "")]
		public void WarmstartAnswerRestartsTheControllerAndKeepsTheMasterships(string answer, Status status, string output)
		{
			Start();
			Activate("b", "0012");
			StringWriter stdout = new StringWriter();
			TextWriter console = Console.Out;
			// Hardware.Reset reports only by writing to standard output, so it is captured here
			// and restored in finally for later tests.
			Console.SetOut(stdout);
			try {
				Click(Popup<TpuPopupMessage>().Controls.OfType<TpuButton>().Single(button => button.Text == answer));
			} finally {
				Console.SetOut(console);
			}
			Assert.Equal(output, stdout.ToString().Trim());
			// Yes warm-starts the controller, clearing unit 1's error; No leaves it. Either way
			// Rapid mastership is held and Configuration's is released.
			Assert.Equal(status, m_Controller.EPS.GetStatus()[0].Status);
			Assert.True(m_Controller.Rapid.IsMaster);
			Assert.False(m_Controller.Configuration.IsMaster);
		}

		[Theory]
		[InlineData(Seal, "AB12")]
		[InlineData("<PSC xmlns='urn:test'><Other /></PSC>", "")]
		public void ChecksumIsReadFromTheUnitsPSCFile(string psc, string checksum)
		{
			Start(psc: psc);
			Assert.Equal(checksum, EPSConfiguration.GetPSCChecksum(1));
			Assert.ThrowsAny<IOException>(() => EPSConfiguration.GetPSCChecksum(2));
		}
	}
}
