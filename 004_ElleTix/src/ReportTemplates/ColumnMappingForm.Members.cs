using System.Windows.Forms;
using ElleTix.Sys;

namespace ReportTemplates
{
    /// <summary>The names the form's code gives its controls.</summary>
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

        /// <summary>The grid of the view's columns and their settings (grMain).</summary>
        private MiscDataGridView PJ3p6smakyQ { get { return reportGrid; } }
        /// <summary>Its "Hiển thị" column.</summary>
        private DataGridViewCheckBoxColumn gnap6Tq4beh { get { return showColumn; } }
        /// <summary>"Thiết kế mẫu": designing a template of its own, when no base template is used.</summary>
        private LinkLabel Rcup6dM8bPw { get { return designLink; } }

        /// <summary>Whether the form may close (its record saved or its changes given up).</summary>
        private static bool pL4q1gRidiLIumCsxQkJ(No1Manager manager)
        {
            return manager.CanClose;
        }
    }
}
