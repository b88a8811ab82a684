using System;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// A grid column of numbers shown with thousands separators and DecimalLength decimals;
    /// with ShowNullWhenZero a zero shows as an empty cell.
    /// </summary>
    public class NumericDataGridViewColumn : DataGridViewTextBoxColumn
    {
        private int decimalLength;
        private bool showNullWhenZero;

        public NumericDataGridViewColumn()
        {
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ApplyFormat();
        }
        public int DecimalLength
        {
            get { return decimalLength; }
            // Negative lengths become 0.
            set { decimalLength = Math.Max(0, value); ApplyFormat(); }
        }
        public bool ShowNullWhenZero
        {
            get { return showNullWhenZero; }
            set { showNullWhenZero = value; ApplyFormat(); }
        }
        private void ApplyFormat()
        {
            // DecimalLength 2 gives "#,##0.00", so 1234.5 shows as "1,234.50". DecimalLength 0
            // gives "#,##0".
            string f = "#,##0" + (decimalLength > 0 ? "." + new string('0', decimalLength) : "");
            // This is a three-part format (positive;negative;zero). The zero part is an empty
            // quoted literal, so 0 shows as an empty cell, and the negative part adds its own
            // minus sign.
            DefaultCellStyle.Format = showNullWhenZero ? f + ";-" + f + ";''" : f;
        }
        public override object Clone()
        {
            NumericDataGridViewColumn c = (NumericDataGridViewColumn)base.Clone();
            c.decimalLength = decimalLength;
            c.showNullWhenZero = showNullWhenZero;
            // The format string is rebuilt from the copied fields.
            c.ApplyFormat();
            return c;
        }
    }
}
