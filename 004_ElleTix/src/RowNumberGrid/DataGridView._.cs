/*
 * Subclasses DataGridView to draw zero-padded, 1-based row numbers in the row headers after each
 * row paints, widening the header column when needed, and to delete all selected rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RowNumberGrid
{
	internal class RowNumberDataGridView : DataGridView
	{
		public RowNumberDataGridView()
			: base()
		{
			this.DoubleBuffered = true;
			this.BackgroundColor = Color.White;
			this.BorderStyle = BorderStyle.Fixed3D;
			this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.AllowUserToResizeRows = false;
		}

		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			if (!this.RowHeadersVisible)
			{
				return;
			}
			int c = e.RowIndex + 1;
			string s = c.ToString();
			// Pads to the digit count of RowCount, so row 7 of 120 shows "007".
			while (s.Length < this.RowCount.ToString().Length)
			{
				s = "0" + s;
			}
			SizeF size = e.Graphics.MeasureString(s, this.Font);
			// Needs text width plus 20 pixels, and the header only ever widens here.
			bool ec0 = this.RowHeadersWidth >= (int)(size.Width + 20);
			if (!ec0)
			{
				this.RowHeadersWidth = (int)(size.Width + 20);
			}
			Brush b = SystemBrushes.ControlText;
			e.Graphics.DrawString(s, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - size.Height) / 2);
		}

		internal void RemoveSelectedRows()
        {
			// Copies the selection first, because removing rows changes SelectedRows while it is
			// being enumerated.
			List<DataGridViewRow> l = new List<DataGridViewRow>();
			foreach (DataGridViewRow r in this.SelectedRows)
            {
				l.Add(r);
            }
			foreach (DataGridViewRow r in l)
            {
				this.Rows.Remove(r);
            }
        }
    }
}
