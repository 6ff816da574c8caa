/*
 * A popup built in code: a label with the text, then one button for each flag set in the given
 * Buttons, laid left to right in enum order; each button stores its flag in Result and closes the
 * popup.
 */
using System;
using System.Drawing;
using DRAVEVIO.Robotics.Paint.TPU.Controls;

namespace DRAVEVIO.Robotics.Paint.TPU
{
	/// <summary>
	/// Shows a text with a button for each flag of Buttons; Result is the button clicked.
	/// </summary>
	public class TpuPopupMessage : TpuPopupBase
	{
		/// <summary>
		/// Zero until a button is pressed, which matches no named flag.
		/// </summary>
		private Buttons m_Result;

		public TpuPopupMessage(string text, Buttons buttons)
		{
			BackColor = Color.WhiteSmoke;
			Size = new Size(240, 100);
			TpuLabel label = new TpuLabel();
			label.SetBounds(4, 4, 232, 60);
			label.Text = text;
			Controls.Add(label);
			int x = 4;
			// Enum order puts Yes left of No; each button sits 68 pixels right of the one before.
			foreach (Buttons button in Enum.GetValues(typeof(Buttons))) {
				if ((buttons & button) == 0) {
					continue;
				}
				TpuButton btn = new TpuButton();
				btn.Alignment = StringAlignment.Center;
				btn.SetBounds(x, 70, 64, 24);
				btn.Text = button.ToString();
				// The foreach variable is a new one per iteration, so each handler records its own
				// flag.
				btn.OnEnter += delegate {
					m_Result = button;
					TpuFinishPopup();
				};
				Controls.Add(btn);
				x += 68;
			}
		}

		public Buttons Result
		{
			get { return m_Result; }
		}
	}
}
