/*
 * A DataGridView subclass that sets full-row selection, double buffering and a white background,
 * paints a zero-padded 1-based number into each row header after the row paints, and deletes
 * whatever rows are selected.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RowNumbering
{
    internal partial class NumberedGridView : DataGridView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberedGridView()
        {
            DoubleBuffered = true;
            BackgroundColor = Color.White;
            BorderStyle = BorderStyle.Fixed3D;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AllowUserToResizeRows = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            if (!RowHeadersVisible)
                return;

            string rowNumber = (e.RowIndex + 1).ToString();
            // Pads with leading zeros to the digit count of RowCount, so with 120 rows, index 4
            // shows "005" and the numbers line up.
            while (rowNumber.Length < RowCount.ToString().Length)
                rowNumber = "0" + rowNumber;

            SizeF textSize = e.Graphics.MeasureString(rowNumber, Font);
            // This method only ever widens the header, to the text width plus 20 pixels, and never
            // narrows it.
            if (RowHeadersWidth < (int)(textSize.Width + 20f))
                RowHeadersWidth = (int)(textSize.Width + 20f);

            Brush brush = SystemBrushes.ControlText;
            e.Graphics.DrawString(rowNumber, Font, brush,
                e.RowBounds.Location.X + 15,
                e.RowBounds.Location.Y + (e.RowBounds.Height - textSize.Height) / 2f);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveSelectedRows()
        {
            // The selected rows are copied first because removing rows changes SelectedRows while
            // it is being enumerated.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in SelectedRows)
                rows.Add(row);

            foreach (DataGridViewRow row in rows)
                Rows.Remove(row);
        }
    }
}
