/*
 * Fills a report's data set and named arguments from the control's current selections, then passes
 * both to an optional callback.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DbMapping;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class TonKho : UserControl, IRefreshable, ITestingSupport
    {
        private void BuildReportParameters(DataSet AData, Dictionary<string, object> AArgs)
        {
            PrepareReportData(AData);
            // Dictionary.Add throws if AArgs already holds "Kho" or "Nhom".
            AArgs.Add("Kho", lueKhoHang.DisplayText);
            AArgs.Add("Nhom", GroupTree.SelectedText);

            // Without a callback, the prepared data goes unused.
            if (reportCallback != null)
            {
                reportCallback(AData, AArgs);
            }
        }
    }
}
