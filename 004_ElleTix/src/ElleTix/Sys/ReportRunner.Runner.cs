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

        internal static DataTable RCKp0nVTrNn() { return CreateParamTable(); }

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
    
        // The report-running members of ReportRunner.cs and ReportRunner.5.2.cs (the Báo cáo tab's files, out of
        // the build while its report tree, No1TreeTable, is not built), so that the report tabs run.

        internal static INo1Report ResolveReport(object reportRow)
        {
            string className = ((SREPORTRow)reportRow).CLASSNAME;
            // An empty class name means the report has no code hook.
            if (className.Length <= 0) return null;
            return Config.GetCodeRunner(className) as INo1Report;
        }

        internal static Dictionary<string, INo1Control> ToNameDictionary(Dictionary<DataRow, INo1Control> rr)
        {
            Dictionary<string, INo1Control> result = new Dictionary<string, INo1Control>();
            foreach (DataRow dr in rr.Keys)
                result.Add(dr["NAME"].ToString(), rr[dr]);
            return result;
        }

        private static void InvokeAfterGetData(object sender, object report, object data, Dictionary<DataRow, INo1Control> controls, object customReport)
        {
            if (customReport != null)
            {
                try
                {
                    ((INo1Report)customReport).AfterGetData((FastReport.Report)report, (DataSet)data);
                }
                catch (Exception ex)
                {
                    Msg.ShowWarning("Lỗi thực thi báo cáo động: " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        internal static void AddControlParameters(object reportObject, Dictionary<DataRow, INo1Control> controls, bool flag)
        {
            FastReport.Report report = (FastReport.Report)reportObject;
            FbCommand command = Config.Db.GetCommand("");

            foreach (DataRow paramRow in controls.Keys)
            {
                SystemVariable variable = new SystemVariable();
                variable.Name = paramRow["Name"].ToString();
                string controlType = paramRow["Control"].ToString();
                INo1Control control = controls[paramRow];

                // A control type not listed here still adds the variable, but with no value set.
                switch (controlType)
                {
                    case "DECIMAL":
                    case "INT":
                        decimal number = ConvertTo.Decimal(control.EditValue);
                        // The year is compared case-insensitively and kept without number
                        // formatting, so 2024 does not gain a group separator the way "n0" would
                        // add one, as in 2,024.
                        if (variable.Name.ToUpper() == "@YEAR")
                            variable.Value = number.ToString();
                        else
                            variable.Value = number.ToString("n" + (controlType == "INT" ? "0" : "2"));
                        command.Parameters.Add(variable.Name, FbDbType.Decimal).Value = number;
                        break;
                    case "DATE":
                    case "DATETIME":
                        string format = controlType == "DATETIME" ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy";
                        // An empty date shows as an empty string. A set value is cast to DateTime
                        // before formatting.
                        variable.Value = control.EditValue == null ? "" : ((DateTime)control.EditValue).ToString(format);
                        // The "_raw" variable keeps the unformatted value next to the display
                        // text, so report expressions can still work with the date itself.
                        SystemVariable rawVariable = new SystemVariable();
                        rawVariable.Name = paramRow["Name"].ToString() + "_raw";
                        rawVariable.Value = control.EditValue;
                        report.Dictionary.SystemVariables.Add(rawVariable);
                        command.Parameters.Add(variable.Name, FbDbType.Date).Value = control.EditValue;
                        break;
                    case "TEXT":
                        string text = ConvertTo.String(control.EditValue);
                        variable.Value = text;
                        command.Parameters.Add(variable.Name, FbDbType.VarChar).Value = text;
                        break;
                    case "LOOKUP":
                    case "CUSTOMLOOKUP":
                        // A null or empty lookup shows the fixed label and runs no query. Its
                        // command parameter gets an empty string.
                        if (control.EditValue == null || control.EditValue.ToString().Length == 0)
                        {
                            variable.Value = "Tất cả";
                        }
                        else
                        {
                            // Double quotes are doubled so the table name stays one quoted
                            // identifier. Single quotes in the id are doubled so it stays one
                            // string literal.
                            string tableName = paramRow["TABLE"].ToString().Replace("\"", "\"\"");
                            string lookupId = control.EditValue.ToString().Replace("'", "''");
                            object lookupName = Config.Db.GetFirstField("SELECT NAME FROM \"" + tableName + "\" WHERE ID = '" + lookupId + "'");
                            variable.Value = lookupName == null ? "" : lookupName.ToString();
                        }
                        command.Parameters.Add(variable.Name, FbDbType.VarChar).Value = control.EditValue == null ? "" : control.EditValue.ToString();
                        break;
                }

                report.Dictionary.SystemVariables.Add(variable);
            }

            // Config variables are collected first, then the event handlers can add to them, and
            // all are added after the control variables.
            Dictionary<string, object> customVariables = new Dictionary<string, object>();
            ReportHelpers.ReportVariables.AddConfigVariables(customVariables);
            MiraRix.RaiseOnCustomReportSystemParam(customVariables, report);

            foreach (string key in customVariables.Keys)
            {
                SystemVariable variable = new SystemVariable();
                variable.Name = key;
                variable.Value = customVariables[key];
                report.Dictionary.SystemVariables.Add(variable);
            }
        }
    }
}
