/*
 * A table control drawn row by row from a list of fixed-width columns and rows of items, with a
 * selected row moved by the mouse and an OnEnter raised by Enter or a double-click. SetSize
 * replaces Items with a fresh set of empty cells, so a reference to an older Items object no
 * longer tracks what is shown. Painting and hit-testing share one row height, the font height plus
 * 6, and rows are laid from the top with no scrolling.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Paint.TPU.Controls
{
	public class TpuScrollableControlBase : TpuControlBase
	{
		public enum enumScrollBars
		{
			None
		}

		public enumScrollBars ScrollBars { get; set; }
	}

	/// <summary>
	/// Cells in rows, the first RowsHeader rows and ColumnsHeader columns drawn as headers. A click
	/// selects a row; Enter or a double-click raises OnEnter.
	/// </summary>
	public class TpuGrid : TpuScrollableControlBase
	{
		/// <summary>
		/// Has no parameters, so handlers read the chosen row from Row.
		/// </summary>
		public delegate void TpuGrid_OnEnter();

		public class TpuGridItem
		{
			public string Text { get; set; }

			public object Tag { get; set; }
		}

		public class TpuColumnInfo
		{
			/// <summary>
			/// Width starts at 0, so a column draws nothing until its width is set.
			/// </summary>
			public int Width { get; set; }
		}

		public class TpuGridItems
		{
			internal readonly List<TpuColumnInfo> m_Columns = new List<TpuColumnInfo>();
			internal readonly List<TpuGridItem[]> m_Rows = new List<TpuGridItem[]>();

			public TpuGridItem this[int column, int row]
			{
				// Column comes first in the indexer but the lookup is row first; an index outside
				// the lists throws ArgumentOutOfRangeException.
				get { return m_Rows[row][column]; }
			}

			public TpuColumnInfo GetColumnInfo(int column)
			{
				return m_Columns[column];
			}

			/// <summary>
			/// Returns the number of rows.
			/// </summary>
			public int AddRow()
			{
				// Each new row gets one item per column that exists now; columns added later are
				// not added to older rows.
				TpuGridItem[] row = new TpuGridItem[m_Columns.Count];
				for (int column = 0; column < row.Length; column++) {
					row[column] = new TpuGridItem();
				}
				m_Rows.Add(row);
				// Returns the count after the add, so the first row added gives 1.
				return m_Rows.Count;
			}

			public void TruncRows(int rows)
			{
				// Only shortens: with 5 rows, TruncRows(2) removes rows 2 to 4, while any count of
				// 5 or more changes nothing.
				if (m_Rows.Count > rows) {
					m_Rows.RemoveRange(rows, m_Rows.Count - rows);
				}
			}
		}

		public new event TpuGrid_OnEnter OnEnter;

		public TpuGridItems Items { get; private set; } = new TpuGridItems();

		public Color Background { get; set; }

		/// <summary>
		/// Highlights one cell of the selected row when WholeLineSelection is off; the mouse does
		/// not change it.
		/// </summary>
		public int Column { get; set; }

		/// <summary>
		/// Counted from the top, header rows included; starts at 0.
		/// </summary>
		public int Row { get; set; }

		public int ColumnsHeader { get; set; }

		public int RowsHeader { get; set; }

		public bool WholeLineSelection { get; set; }

		private int RowHeight
		{
			// For a 13-pixel font rows are 19 pixels high.
			get { return Font.Height + 6; }
		}

		public void SetSize(int columns, int rows)
		{
			Items = new TpuGridItems();
			while (Items.m_Columns.Count < columns) {
				Items.m_Columns.Add(new TpuColumnInfo());
			}
			// Columns are added first, so each AddRow gives every row one item per column.
			while (Items.m_Rows.Count < rows) {
				Items.AddRow();
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			for (int row = 0; row < Items.m_Rows.Count; row++) {
				int x = 0;
				for (int column = 0; column < Items.m_Columns.Count; column++) {
					Rectangle cell = new Rectangle(x, row * RowHeight, Items.m_Columns[column].Width, RowHeight);
					Color color = Background;
					// Header colouring wins over the selection, so a selected header row is never
					// highlighted.
					if (row < RowsHeader || column < ColumnsHeader) {
						color = SystemColors.Control;
					} else if (row == Row && (WholeLineSelection || column == Column)) {
						color = Color.LightSkyBlue;
					}
					using (Brush brush = new SolidBrush(color)) {
						e.Graphics.FillRectangle(brush, cell);
					}
					DrawCell(e.Graphics, Items[column, row].Text, cell);
					// Cells are laid left to right by their widths, which may add up to more or
					// less than the control's width.
					x += cell.Width;
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Focus lets the grid receive the Enter key that follows a click.
			Focus();
			// Integer division turns y into a row: with 19-pixel rows, y = 40 gives row 2. A press
			// below the last row keeps the selection.
			if (e.Y / RowHeight < Items.m_Rows.Count) {
				Row = e.Y / RowHeight;
				Invalidate();
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			// Raises OnEnter wherever the double-click lands.
			RaiseOnEnter();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Claims Enter as an input key so it reaches OnKeyDown instead of being handled as a
			// dialog key.
			return keyData == Keys.Enter || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter) {
				RaiseOnEnter();
			}
		}

		private void RaiseOnEnter()
		{
			if (OnEnter != null) {
				OnEnter();
			}
		}
	}
}
