using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Paint.TPU.Controls
{
	/// <summary>
	/// Shows each character of Value in a box of its own; a click on one steps it to the next of
	/// Characters.
	/// </summary>
	public class TpuSelector : TpuControlBase
	{
		public TpuSelector()
		{
			Alignment = StringAlignment.Center;
		}

		public char[] Characters { get; set; }

		public string Value
		{
			get { return Text; }
			set { Text = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int width = Width / Value.Length;
			for (int i = 0; i < Value.Length; i++) {
				DrawCell(e.Graphics, Value[i].ToString(), new Rectangle(i * width, 0, width, Height));
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			char[] value = Value.ToCharArray();
			int position = e.X * value.Length / Width;
			value[position] = Characters[(Array.IndexOf(Characters, value[position]) + 1) % Characters.Length];
			Value = new string(value);
		}
	}
}
