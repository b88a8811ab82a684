using DbMapping;
using FastReport;
using FastReport.Csv;
using FastReport.Table;
using FastReport.Utils;
using ElleTix.Utils;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>Runs the framework's FastReport reports.</summary>
    internal static partial class ReportProcessor
    {
        /// <summary>Prepares (runs) a report so that it can be shown, printed or exported.</summary>
        internal static void PrepareReport(object report)
        {
            ((Report)report).Prepare();
        }

        /// <summary>
        /// Opens the report designer on a report kept in a record's field (a template of SREPORTTEMPLATE or STEMPLATE):
        /// its "Cập nhật vào cơ sở dữ liệu" writes the edited report back to that field. data is registered for the
        /// designer's preview. Returns the designer's window.
        /// </summary>
        internal static Form ShowDesigner(string reportId, string tableName, string fieldName, string recordId, string title, DataSet data, ShowDialogMode mode)
        {
            Report report = new Report();
            object stored = Config.Db.GetFirstField("SELECT \"" + fieldName.Replace("\"", "\"\"") + "\" FROM \"" + tableName.Replace("\"", "\"\"") + "\" WHERE ID = '" + recordId.Replace("'", "''") + "'");
            byte[] bytes = stored as byte[];
            if (bytes != null && bytes.Length > 0)
                report.Load(new MemoryStream(bytes));
            else
                report.Pages.Add(new ReportPage());
            if (data == null)
                data = new DataSet();
            report.RegisterData(data);
            foreach (DataTable table in data.Tables)
                report.GetDataSource(table.TableName).Enabled = true;
            No1Form form = new No1Form();
            form.Text = title;
            form.Size = new System.Drawing.Size(1060, 700);
            ReportDesigner.ReportDesignerForm designer = new ReportDesigner.ReportDesignerForm();
            designer.Dock = DockStyle.Fill;
            form.Controls.Add(designer);
            designer.ConfigureFieldBinding(report, tableName, fieldName, recordId, data);
            if (mode == ShowDialogMode.Modal)
                form.ShowDialog();
            else
                form.Show();
            return form;
        }

        /// <summary>
        /// Prints a list as it shows: the title and subtitle, then its visible columns (in their order, with their
        /// headings and widths) and the text of its rows; the prepared pages open in the preview.
        /// </summary>
        internal static Report PrintGrid(object grid, object title, object subtitle)
        {
            DataGridView view = (DataGridView)grid;
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in view.Columns)
                if (c.Visible && !(c is DataGridViewImageColumn)) columns.Add(c);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            DataTable data = new DataTable("Table0");
            for (int i = 0; i < columns.Count; i++) data.Columns.Add("C" + i, typeof(string));
            foreach (DataGridViewRow row in view.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;
                object[] values = new object[columns.Count];
                for (int i = 0; i < columns.Count; i++) values[i] = Convert.ToString(row.Cells[columns[i].Index].FormattedValue);
                data.Rows.Add(values);
            }
            DataSet set = new DataSet();
            set.Tables.Add(data);

            Report report = new Report();
            ReportPage page = new ReportPage();
            report.Pages.Add(page);
            report.RegisterData(set);
            report.GetDataSource("Table0").Enabled = true;
            float width = (page.PaperWidth - page.LeftMargin - page.RightMargin) * Units.Millimeters;
            ReportTitleBand titleBand = new ReportTitleBand { Height = Units.Centimeters * 1.6f };
            titleBand.Objects.Add(new TextObject { Name = "Title", Text = (string)title, Width = width, Height = Units.Centimeters * 0.8f, HorzAlign = HorzAlign.Center, Font = new Font("Tahoma", 12, FontStyle.Bold) });
            titleBand.Objects.Add(new TextObject { Name = "Subtitle", Text = (string)subtitle, Top = Units.Centimeters * 0.8f, Width = width, Height = Units.Centimeters * 0.8f, HorzAlign = HorzAlign.Center, CanGrow = true });
            page.ReportTitle = titleBand;
            PageHeaderBand header = new PageHeaderBand { Height = Units.Centimeters * 0.6f };
            DataBand band = new DataBand { Height = Units.Centimeters * 0.6f, DataSource = report.GetDataSource("Table0") };
            page.PageHeader = header;
            page.Bands.Add(band);
            int total = 0;
            foreach (DataGridViewColumn c in columns) total += c.Width;
            foreach (bool heading in new[] { true, false })
            {
                TableObject table = new TableObject { Name = heading ? "Header" : "Data", Width = width, ColumnCount = columns.Count, RowCount = 1 };
                for (int i = 0; i < columns.Count; i++)
                {
                    table.Columns[i].Width = total == 0 ? width / columns.Count : width * columns[i].Width / total;
                    TableCell cell = table[i, 0];
                    cell.Text = heading ? columns[i].HeaderText : "[Table0.C" + i + "]";
                    cell.Border.Lines = BorderLines.All;
                    if (heading) cell.Font = new Font("Tahoma", 8, FontStyle.Bold);
                }
                table.Rows[0].AutoSize = true;
                (heading ? (BandBase)header : band).Objects.Add(table);
            }
            report.Prepare();
            report.ShowPrepared();
            return report;
        }

        /// <summary>Readies a report the framework built: the report functions, and the decimal places configured for its "[COLUMN]" formats.</summary>
        internal static void Process(object report)
        {
            ReportHelpers.ReportHelper.RegisterFunctions();
            ReportHelpers.ReportHelper.ApplyCurrencyFormats(report);
        }
    }
}
