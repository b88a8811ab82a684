using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>A grid column of dates, shown with Format (dd/MM/yyyy by default).</summary>
    public class CalendarColumn : DataGridViewTextBoxColumn
    {
        public CalendarColumn()
        {
            DefaultCellStyle.Format = "dd/MM/yyyy";
        }
        public string Format
        {
            get { return DefaultCellStyle.Format; }
            set { DefaultCellStyle.Format = string.IsNullOrEmpty(value) ? "dd/MM/yyyy" : value; }
        }
    }
}
