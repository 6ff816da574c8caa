/*
 * Shared pendant types: an event delegate taking a sender and a value, key arguments, dialog and
 * message enums, the interface that screens use to reach the application, and the single
 * controller connected at start.
 */
using System;
using IRC5 = DRAVEVIO.Robotics.Paint.Controller.IRC5;

namespace DRAVEVIO.Robotics.Paint.TPU
{
	public delegate void EventHandler<TSender, TArgs>(TSender sender, TArgs value);

	public class TpuKeyEventArgs : EventArgs
	{
	}

	public enum DialogResult
	{
		OK,
		Cancel
	}

	/// <summary>
	/// Flags, so a popup can offer both buttons: Yes | No is 3.
	/// </summary>
	[Flags]
	public enum Buttons
	{
		Yes = 1,
		No = 2
	}

	public enum enumIndicatorType
	{
		TPU_IT_INFO,
		TPU_IT_ERROR
	}

	public interface ITpuApplication
	{
		object Hardware { get; }

		void TpuShowMessage(string text, enumIndicatorType type);
	}

	/// <summary>
	/// The controller that the program connected at its start.
	/// </summary>
	public static class Controller
	{
		/// <summary>
		/// Set by Connect and shared by every caller of GetController; null until Connect runs, and
		/// a later Connect replaces it.
		/// </summary>
		private static IRC5.Controller s_Controller;

		public static void Connect(string system)
		{
			s_Controller = new IRC5.Controller(system);
		}

		public static IRC5.Controller GetController()
		{
			return s_Controller;
		}
	}
}
