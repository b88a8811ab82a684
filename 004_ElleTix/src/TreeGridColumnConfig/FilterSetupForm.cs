using System.Collections.Generic;
using System.Data;
using DbMapping;

namespace TreeGridColumnConfig
{
    /// <summary>
    /// The filter setup of a report or a list ("Thiết lập lọc dữ liệu"): the column chooser over the view's columns;
    /// its result is the filter configuration (FILTERCONFIG) of the chosen columns.
    /// </summary>
    internal class FilterSetupForm : ColumnSelection.ColumnChooserForm
    {
        public FilterSetupForm(DataTable savedColumns, ICollection<SCOLUMNRow> columns) : base(savedColumns, columns)
        {
        }

        public DataTable GetResultTable()
        {
            return BuildConfigTable();
        }
    }
}
