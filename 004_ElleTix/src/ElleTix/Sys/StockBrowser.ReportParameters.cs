/*
 * Fills a report dataset and parameters from the current warehouse and group selection, then
 * passes both to any attached handler.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Aspose.Cells;

using ElleTix;
using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Db;
using DbMapping;
using FirebirdSql.Data.FirebirdClient;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace ElleTix.Sys
{
	public partial class StockBrowser : UserControl, IRefreshable, ITestingSupport
	{
		private void BuildReportData(DataSet resDs, Dictionary<string, object> tmpPars)
		{
			saveData(resDs);
			// Dictionary.Add throws on an existing key, so tmpPars must not already hold "Kho" or
			// "Nhom".
			tmpPars.Add("Kho", lueKhoHang.DisplayText);
			tmpPars.Add("Nhom", GroupTree.SelectedText);

			// With no handler attached, nothing receives the filled data.
			ImIorgJu7W?.Invoke(resDs, tmpPars);
		}
	}
}
