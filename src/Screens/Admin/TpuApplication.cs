using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Paint.TPU.Screens.EPS;

namespace DRAVEVIO.Robotics.Paint.TPU.Screens.Admin
{
	/// <summary>
	/// The pendant application: the open screen, its shortcut bar and the message line.
	/// </summary>
	public partial class TpuApplication : Form, ITpuApplication
	{
		private Hardware.Hardware m_Hardware = new Hardware.Hardware();

		public TpuApplication()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes the controller to connect to: for the stand-in, its folder.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			TPU.Controller.Connect(args[0]);
			TpuApplication application = new TpuApplication();
			application.Load += delegate { application.TpuOpen(new TpuWndEPS()); };
			Application.Run(application);
		}

		public object Hardware
		{
			get { return m_Hardware; }
		}

		/// <summary>
		/// Opens the screen only when it is valid on the connected controller.
		/// </summary>
		public void TpuOpen(TpuWindowBaseRobot screen)
		{
			if (!screen.Valid) {
				return;
			}
			screen.Dock = DockStyle.Fill;
			Controls.Add(screen);
			screen.BringToFront();
			shortcutBar.Window = screen;
			screen.TpuOpen(this);
		}

		public void TpuShowMessage(string text, enumIndicatorType type)
		{
			lblMessage.ForeColor = type == enumIndicatorType.TPU_IT_ERROR ? Color.Red : Color.Black;
			lblMessage.Text = text;
		}
	}
}
