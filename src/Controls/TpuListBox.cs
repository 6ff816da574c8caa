/*
 * A one-field list that shows only the selected item's text and moves the selection on by one at
 * each mouse press, wrapping from the last item to the first.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Paint.TPU.Controls
{
	/// <summary>
	/// Shows its selected item; a click selects the next one.
	/// </summary>
	public class TpuListBox : TpuControlBase
	{
		public class TpuListBoxItem
		{
			public TpuListBoxItem(string text, object value)
			{
				Text = text;
				Value = value;
			}

			public string Text { get; }

			public object Value { get; }
		}

		private int m_Selected;

		public List<TpuListBoxItem> Items { get; } = new List<TpuListBoxItem>();

		public string SelectedText
		{
			// An index at or past Count, as with no items, shows an empty string instead of
			// throwing.
			get { return m_Selected < Items.Count ? Items[m_Selected].Text : string.Empty; }
		}

		public override string Text
		{
			get { return SelectedText; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Items.Count > 0) {
				// With 3 items, selection 2 wraps to 0; an empty list ignores the press.
				m_Selected = (m_Selected + 1) % Items.Count;
				Invalidate();
			}
		}
	}
}
