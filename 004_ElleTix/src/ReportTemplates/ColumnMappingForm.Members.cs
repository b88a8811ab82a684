using System.Windows.Forms;
using ElleTix.Sys;

namespace ReportTemplates
{
    /// <summary>The form's constructor.</summary>
    internal partial class ColumnMappingForm
    {
        /// <summary>
        /// The template editor of a report (SREPORTTEMPLATE): its name, base template (STEMPLATE) and the settings of
        /// the report's columns (shown, grouped, totalled), kept in CONFIG. The settings' ticks store 30 and 0.
        /// </summary>
        public ColumnMappingForm()
        {
            InitializeComponent();
            SetGridAutoGenerateColumns(reportGrid, false);
            foreach (DataGridViewCheckBoxColumn column in new[] { showColumn, secondToggleColumnIndex, checkColumnIndex, searchBox, actionColumnIndex, contextMenu })
            {
                SetCheckColumnTrueValue(column, 30);
                SetCheckColumnFalseValue(column, 0);
            }
            ResizeFormByFactor(this);
        }
    }
}
