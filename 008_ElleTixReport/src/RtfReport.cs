using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Report
{
    /// <summary>
    /// An RTF report (an SRTFREPORT row, as SRTFREPORTAe edits it) filled into an RTF template. The template shows
    /// values in [NAME] fields: the columns of the row the report is made for, the report's parameters, and its data
    /// items: DEC, DATE and TEXT items give one value (the first field their SQL reads), a TABLE item gives rows,
    /// each repeating the template's table row that holds its [ITEM.COLUMN] fields, a STOREDPROC item gives the
    /// columns of the first row its SQL returns ([ITEM.COLUMN]). The SQL reads the values as @NAME parameters.
    /// </summary>
    public class RtfReport
    {
        private readonly DataTable paramTable;
        private readonly DataTable itemTable;

        public RtfReport(string id)
        {
            BaseRow<SRTFREPORTInfo> row = new BaseRow<SRTFREPORTInfo>(id, Tables.SRTFREPORT.ToString());
            paramTable = Read(row[SRTFREPORTInfo.FREPARAM.ToString()], "Param", "NAME", "NOTE", "TYPE", "REFTABLE", "MUSTINPUT");
            itemTable = Read(row[SRTFREPORTInfo.FRECONTENT.ToString()], "Data", "RtfItemMode", "Sql", "Format", "Name", "Note");
            Name = Convert.ToString(row[SRTFREPORTInfo.NAME.ToString()]);
        }

        public string Name { get; private set; }

        /// <summary>The report's parameters (NAME, NOTE, TYPE, REFTABLE, MUSTINPUT).</summary>
        public DataTable ParamTable { get { return paramTable; } }

        /// <summary>The report's data items (RtfItemMode, Sql, Format, Name, Note).</summary>
        public DataTable ItemTable { get { return itemTable; } }

        private static DataTable Read(object xml, string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string c in columns) table.Columns.Add(c, c == "MUSTINPUT" ? typeof(bool) : typeof(string));
            string text = ConvertTo.StringEx(xml as byte[]);
            if (text.Length > 0) table.ReadXml(new StringReader(text));
            return table;
        }

        /// <summary>
        /// The template filled for a row: its columns and the given parameter values (by parameter name, with or
        /// without "@") are the values of the fields and of the items' SQL parameters.
        /// </summary>
        public string Fill(string template, DataRow row, Dictionary<string, object> parameters)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (row != null)
                foreach (DataColumn c in row.Table.Columns) values[c.ColumnName] = row[c];
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters) values[p.Key.TrimStart('@')] = p.Value;
            Dictionary<string, string> formats = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string rtf = template;
            foreach (DataRow item in itemTable.Rows)
            {
                string name = Convert.ToString(item["Name"]);
                string mode = Convert.ToString(item["RtfItemMode"]).ToUpper();
                string format = Convert.ToString(item["Format"]);
                DataTable data = Run(Convert.ToString(item["Sql"]), values);
                if (data == null || name.Length == 0) continue;
                if (mode == "TABLE")
                    rtf = FillTable(rtf, name, format, data);
                else if (mode == "STOREDPROC")
                {
                    foreach (DataColumn c in data.Columns)
                    {
                        values[name + "." + c.ColumnName] = data.Rows.Count > 0 ? data.Rows[0][c] : null;
                        formats[name + "." + c.ColumnName] = format;
                    }
                }
                else
                {
                    values[name] = data.Rows.Count > 0 && data.Columns.Count > 0 ? data.Rows[0][0] : null;
                    formats[name] = format.Length > 0 ? format : mode == "DEC" ? "n0" : mode == "DATE" ? "dd/MM/yyyy" : "";
                }
            }
            return ReplaceFields(rtf, values, formats);
        }

        /// <summary>The template's table row with the item's fields, once for each of the item's rows.</summary>
        private static string FillTable(string rtf, string name, string format, DataTable data)
        {
            foreach (RtfTable table in RtfParser.Parse(rtf))
                foreach (RtfRow row in table.Rows)
                {
                    if (!row.Fields.Exists(f => f.StartsWith(name + ".", StringComparison.OrdinalIgnoreCase))) continue;
                    string pattern = rtf.Substring(row.BeginPos, row.EndPos - row.BeginPos);
                    StringBuilder rows = new StringBuilder();
                    int number = 0;
                    foreach (DataRow r in data.Rows)
                    {
                        Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        Dictionary<string, string> formats = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        values[name + ".STT"] = ++number;
                        foreach (DataColumn c in data.Columns)
                        {
                            values[name + "." + c.ColumnName] = r[c];
                            formats[name + "." + c.ColumnName] = format;
                        }
                        rows.Append(ReplaceFields(pattern, values, formats));
                    }
                    return rtf.Substring(0, row.BeginPos) + rows + rtf.Substring(row.EndPos);
                }
            return rtf;
        }

        private static string ReplaceFields(string rtf, Dictionary<string, object> values, Dictionary<string, string> formats)
        {
            foreach (string field in RtfParser.GetFields(rtf))
            {
                object value;
                if (!values.TryGetValue(field, out value)) continue;
                string format;
                formats.TryGetValue(field, out format);
                rtf = rtf.Replace("[" + field + "]", RtfParser.Escape(FormatValue(value, format)));
            }
            return rtf;
        }

        private static string FormatValue(object value, string format)
        {
            if (value == null || value == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(format) && value is IFormattable) return ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture);
            if (value is DateTime) return ((DateTime)value).ToString("dd/MM/yyyy");
            if (value is decimal || value is double) return Convert.ToDecimal(value).ToString("#,##0.##");
            return Convert.ToString(value);
        }

        /// <summary>Runs an item's SQL; each @NAME in it reads the value of that name.</summary>
        private static DataTable Run(string sql, Dictionary<string, object> values)
        {
            if (sql.Trim().Length == 0) return null;
            FbCommand command = Config.Db.GetCommand(sql);
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sql, @"@(\w+)"))
            {
                if (command.Parameters.Contains(m.Value)) continue;
                object value;
                command.Parameters.AddWithValue(m.Value, values.TryGetValue(m.Groups[1].Value, out value) && value != null ? value : DBNull.Value);
            }
            return Config.Db.GetTable(command);
        }

        /// <summary>The report filled for a row, written as an RTF file.</summary>
        public void Save(string template, DataRow row, Dictionary<string, object> parameters, string fileName)
        {
            File.WriteAllText(fileName, Fill(template, row, parameters), Encoding.ASCII);
        }
    }
}
