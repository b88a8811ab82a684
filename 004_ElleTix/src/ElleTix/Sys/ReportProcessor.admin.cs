using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Design.StandardDesigner;

namespace ElleTix.Sys
{
    internal static partial class ReportProcessor
    {
        /// <summary>
        /// The designer on a template kept in a record's field, with report variables (the configuration's templates page
        /// passes ReportVariables.CreateReportVariables) in place of data. Typed object so that a null keeps to the DataSet overload.
        /// </summary>
        internal static Form ShowDesigner(string reportId, string tableName, string fieldName, string recordId, string title, object variables, ShowDialogMode mode)
        {
            Form form = ShowDesigner(reportId, tableName, fieldName, recordId, title, (DataSet)null, ShowDialogMode.None);
            DesignerControl designer = form.Controls[0].Controls.OfType<DesignerControl>().First();
            ReportHelpers.ReportVariables.AddSystemVariables((Dictionary<string, object>)variables, designer.Report);
            if (mode == ShowDialogMode.Modal)
            {
                form.Hide();
                form.ShowDialog();
            }
            return form;
        }
    }
}
