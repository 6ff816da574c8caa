/*
 * Base of the pendant's owner-drawn controls: each paints its own background, a dark-gray border
 * and its Text through DrawCell, and repaints whenever its size or Text changes. Subclasses pick
 * the border style in their constructors (none for labels, outset for buttons) and add painting
 * after the base, or turn mouse clicks into their own OnEnter events. TpuGrid and TpuSelector call
 * DrawCell once per cell, so Alignment, LineAlignment, ForeColor and Font set on the control apply
 * to every cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Paint.TPU.Controls
{
	/// <summary>
	/// What all pendant controls share: they paint themselves, a border and their Text in
	/// Alignment and LineAlignment.
	/// </summary>
	public class TpuControlBase : Control
	{
		/// <summary>
		/// Border that DrawCell draws; solid unless a subclass constructor replaces it.
		/// </summary>
		protected ButtonBorderStyle m_BorderStyle = ButtonBorderStyle.Solid;

		public TpuControlBase()
		{
			// Invalidates the whole control on each resize, so text aligned to the centre or far
			// edge is redrawn at its new place.
			ResizeRedraw = true;
		}

		/// <summary>
		/// Makes the protected Control.DoubleBuffered public so designer code and callers can
		/// switch it.
		/// </summary>
		public new bool DoubleBuffered
		{
			get { return base.DoubleBuffered; }
			set { base.DoubleBuffered = value; }
		}

		/// <summary>
		/// A transparent control shows its parent's colour around what it paints.
		/// </summary>
		public bool Transparent { get; set; }

		public StringAlignment Alignment { get; set; }

		/// <summary>
		/// Text is centred vertically by default, while Alignment starts at Near, the enum's
		/// default, so text sits at the left unless set.
		/// </summary>
		public StringAlignment LineAlignment { get; set; } = StringAlignment.Center;

		public void TpuInvalidate()
		{
			Invalidate();
		}

		protected void DrawCell(Graphics graphics, string text, Rectangle bounds)
		{
			// The border goes down first and the text over it, both in the same rectangle.
			ControlPaint.DrawBorder(graphics, bounds, Color.DarkGray, m_BorderStyle);
			// Brush and format are built on each call and disposed at once, so a change to
			// ForeColor or the alignments shows at the next paint.
			using (Brush brush = new SolidBrush(ForeColor))
			using (StringFormat format = new StringFormat { Alignment = Alignment, LineAlignment = LineAlignment }) {
				graphics.DrawString(text, Font, brush, bounds, format);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Without a parent there is no colour to copy, so the usual background is painted.
			if (Transparent && Parent != null) {
				e.Graphics.Clear(Parent.BackColor);
			} else {
				base.OnPaintBackground(e);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The whole client area is one cell; subclasses that paint more call this first, so
			// their drawing lies over text and border.
			DrawCell(e.Graphics, Text, ClientRectangle);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// OnPaint draws the text itself, so each change must invalidate for the new Text to
			// appear.
			Invalidate();
		}
	}

	public class TpuLabel : TpuControlBase
	{
		public TpuLabel()
		{
			m_BorderStyle = ButtonBorderStyle.None;
		}
	}

	public class TpuTextBox : TpuControlBase
	{
	}

	public class TpuButton : TpuControlBase
	{
		/// <summary>
		/// Hides Control.Enter; raised on each mouse click with empty arguments, and nothing here
		/// raises it from the keyboard.
		/// </summary>
		public new event EventHandler<TpuButton, TpuKeyEventArgs> OnEnter;

		public TpuButton()
		{
			m_BorderStyle = ButtonBorderStyle.Outset;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (OnEnter != null) {
				OnEnter(this, new TpuKeyEventArgs());
			}
		}
	}

	public class TpuPadEdit : TpuControlBase
	{
		/// <summary>
		/// Raised on each click wherever it lands, including on the arrow boxes.
		/// </summary>
		public new event Handler<TpuPadEdit> OnEnter;

		public bool SelectionArrows { get; set; }

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (OnEnter != null) {
				OnEnter(this);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (SelectionArrows) {
				// Each arrow box is a square as tall as the control, one at each end, drawn over
				// what the base painted.
				ControlPaint.DrawScrollButton(e.Graphics, 0, 0, Height, Height, ScrollButton.Left, ButtonState.Flat);
				ControlPaint.DrawScrollButton(e.Graphics, Width - Height, 0, Height, Height, ScrollButton.Right, ButtonState.Flat);
			}
		}
	}
}
