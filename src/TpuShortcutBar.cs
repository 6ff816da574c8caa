using System.Windows.Forms;
using DRAVEVIO.Robotics.Paint.TPU.Controls;

namespace DRAVEVIO.Robotics.Paint.TPU
{
	/// <summary>
	/// A click on one of its shortcuts hands that shortcut to OnTpuCommand of the open screen.
	/// </summary>
	public class TpuShortcutBar : FlowLayoutPanel
	{
		public class TpuShortcut : TpuButton
		{
			public string ID { get; set; }
		}

		public TpuWindowBaseRobot Window { get; set; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			TpuShortcut shortcut = (TpuShortcut)e.Control;
			shortcut.OnEnter += delegate {
				if (Window != null) {
					Window.OnTpuCommand(shortcut);
				}
			};
		}
	}
}
