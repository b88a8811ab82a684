/*
 * Maps a second set of member names onto ReportPlayer's existing members and adds static helpers
 * that cast object arguments to FastReport and ADO.NET types. GetReportDataSource finds the
 * DataSet behind a report's registered tables. EvaluateColumnCondition turns a column's Tag text
 * into a boolean.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DbMapping;
using FastReport.Data;
using FastReport.Table;

namespace ElleTix.Sys
{
    /// <summary>The names ReportPlayer.Preview.Copy.cs gives the player's members (the same members under their other names).</summary>
    public partial class ReportPlayer
    {
        /// <summary>
        /// Each alias reads its target on every access, so it always reflects the member's current
        /// value.
        /// </summary>
        private INo1Report reportSource { get { return IReportFilter; } }
        private FastReport.Report designReport { get { return originalReport; } }
        private ToolStripMenuItem menuResetLayout { get { return previewMenuItem; } }
        private ToolStripMenuItem menuClearConfig { get { return printMenuItem; } }
        private DataTable tableLeft { get { return gridTable; } }

        private FastReport.Report BuildExportReport() { return BuildReport(); }
        private void HandleLayoutMenu(ToolStripMenuItem item) { ExecuteMenuItem(item); }

        internal static void ApplyAutoSizeToRows(object rows) => AutoSizeRowDisplay(rows);
        internal static bool HasSavedLayout(object report) => ((INo1Report)report).HasCustomLayout();
        internal static void RestoreSavedLayout(object report) => ((INo1Report)report).ApplyLayout();
        internal static bool CanResetLayout(object report) => ((INo1Report)report).CanPreview();
        internal static void RegisterReportData(object report, object data) => ((FastReport.Report)report).RegisterData((DataSet)data);
        internal static object GetDataSetTables(object data) => ((DataSet)data).Tables;
        internal static bool IsColumnVisible(object column) => ((TableColumn)column).Visible;
        internal static string GetColumnCondition(object column) => ((TableColumn)column).Tag;

        /// <summary>The data set whose tables the report was given.</summary>
        internal static object GetReportDataSource(object report)
        {
            // Returns the DataSet of the first TableDataSource whose table belongs to one, and a
            // new empty DataSet when none does.
            foreach (DataSourceBase source in ((FastReport.Report)report).Dictionary.DataSources)
                if (source is TableDataSource && ((TableDataSource)source).Table != null && ((TableDataSource)source).Table.DataSet != null)
                    return ((TableDataSource)source).Table.DataSet;
            return new DataSet();
        }

        /// <summary>A copy made to print drops the columns hidden in it.</summary>
        internal static void PrepareClonedReport(object report) => ResizeTableColumns(report);

        /// <summary>A column's condition: "true"/"false", or an expression of constants ("1 = 1").</summary>
        internal static bool EvaluateColumnCondition(string condition)
        {
            bool value;
            // Plain "true" or "false" is accepted in any letter case, with surrounding spaces
            // removed.
            if (bool.TryParse(condition.Trim(), out value)) return value;
            // Any other text is evaluated by DataTable.Compute with no filter; "1 = 1" gives true,
            // and a numeric result converts to a boolean, so 2 gives true and 0 gives false.
            return Convert.ToBoolean(new DataTable().Compute(condition, ""));
        }
    }
}
