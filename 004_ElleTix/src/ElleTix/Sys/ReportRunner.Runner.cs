using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;
using FastReport.Data;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    public partial class ReportRunner
    {
        /// <summary>
        /// The parameters of a report run on its SQL: one row per parameter (NAME as the SQL names it, NOTE its
        /// label, CONTROL its kind, TABLE the table of a lookup, MUSTINPUT), as SREPORT.PARAMS keeps them (XML).
        /// </summary>
        internal static DataTable CreateParamTable()
        {
            DataTable table = new DataTable("Table");
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("NOTE", typeof(string));
            table.Columns.Add("CONTROL", typeof(string));
            table.Columns.Add("TABLE", typeof(string));
            table.Columns.Add("MUSTINPUT", typeof(bool));
            return table;
        }

        internal static DataTable Run() { return CreateParamTable(); }

        /// <summary>The report's parameters (SREPORT.PARAMS read into CreateParamTable's table).</summary>
        internal static DataTable GetParamTable(SREPORTRow report)
        {
            DataTable table = CreateParamTable();
            string xml = ConvertTo.StringEx(report.PARAMS);
            if (xml.Length > 0)
                table.ReadXml(new StringReader(xml));
            return table;
        }

        /// <summary>
        /// A report run on its SQL (SQLMODE 30): the SQL is run with the parameter controls' values (while the
        /// loading dialog shows), then the template fills with the rows. Null when the run is cancelled or fails.
        /// </summary>
        internal static FastReport.Report ShowReportBySql(SREPORTRow row, string templateId, Dictionary<DataRow, INo1Control> controls, INo1Report report)
        {
            string sql = ConvertTo.StringEx(row.SQL);
            if (sql.Trim().Length == 0)
                return null;
            if (controls == null)
                controls = new Dictionary<DataRow, INo1Control>();
            ReportDataLoading.LoadingDialog loading = new ReportDataLoading.LoadingDialog(row.ID, controls, sql, report);
            if (loading.ShowDialog() != DialogResult.OK)
                return null;
            DataSet data = loading.DataResult as DataSet;
            if (data == null || data.Tables.Count == 0)
                return null;
            FastReport.Report result = ViewPlayer.GetReportByTemplate(templateId, data, row.NAME, ReportHelpers.ReportHelper.BuildParamSummary(controls), "");
            AddControlParameters(result, controls, true);
            InvokeAfterGetData(row, result, data, controls, report);
            return result;
        }
    
        // ToNameDictionary is ReportRunner.Tab.Copy.cs's (the other copy's file, out of the build).

        internal static Dictionary<string, INo1Control> ToNameDictionary(Dictionary<DataRow, INo1Control> rr)
        {
            Dictionary<string, INo1Control> result = new Dictionary<string, INo1Control>();
            foreach (DataRow dr in rr.Keys)
                result.Add(dr["NAME"].ToString(), rr[dr]);
            return result;
        }
    }
}
