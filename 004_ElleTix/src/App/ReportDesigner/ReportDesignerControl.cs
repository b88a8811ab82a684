/*
 * Hosts a FastReport designer in a user control with a toolbar. BindReportData binds the report to
 * a database column for one row and keeps a DataSet for previews; OpenReportFile binds it to a
 * file path instead. Saving serializes the report and sends it to the file when FileName is set,
 * otherwise to the database row. The other toolbar handlers act on the designer's current
 * selection: they delete or insert table columns by shifting cell contents, or apply format
 * strings to text objects. Preview runs a copy of the layout, so the designed report is not
 * changed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using FastReport;
using FastReport.Table;
using FastReport.Data;
using FastReport.Format;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys.Ts;
using ReportServices;

using Msg = ElleTix.Sys.Msg;
using Config = ElleTix.Sys.Config;

namespace App.ReportDesigner
{
    internal partial class ReportDesignerControl : UserControl
    {
        /// <summary>
        /// ID, Table and Field name the database row and column that a save writes to;
        /// BindReportData sets them.
        /// </summary>
        private string ID = "";
        private string Table = "";
        private string Field = "";
        /// <summary>
        /// A non-empty FileName sends saves to this file instead of the database.
        /// </summary>
        private string FileName = "";
        /// <summary>
        /// Holds the data that Preview registers; it is null unless BindReportData has run.
        /// </summary>
        private DataSet c_DataSet;

        public ReportDesignerControl()
        {
            InitializeComponent();
        }

        public void BindReportData(Report report, string tableName, string field, string id, DataSet dataSources)
        {
            // FindForm returns null when the control is not hosted on a form, so a form is
            // required before binding.
            Form frm = this.FindForm();
            string formText = frm.Text;

            c_DataSet = dataSources;

            designerControl1.Report = report;

            // The caption is read before the report is assigned and restored after it, so any
            // caption change made by that assignment is undone.
            frm.Text = formText;

            ID = id;
            Table = tableName;
            Field = field;

            // This overrides the Office2007Black style set in InitializeComponent.
            designerControl1.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        }

        public void OpenReportFile(Report report, string fileName)
        {
            Form frm = this.FindForm();
            string formText = frm.Text;

            designerControl1.Report = report;

            frm.Text = formText;

            FileName = fileName;

            designerControl1.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        }

        private static string QuoteIdentifier(string name)
        {
            // Doubles every double quote so the name can sit inside double quotes as an
            // identifier; for example a"b becomes a""b, and null becomes empty.
            return (name ?? "").Replace("\"", "\"\"");
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The report is written to memory first so the same bytes can go to either target.
                MemoryStream ms = new MemoryStream();

                designerControl1.Report.Save(ms);

                byte[] reportBytes = ms.ToArray();

                if (FileName.Length <= 0)
                {
                    // Only the table and column names are spliced into the SQL; the value and the
                    // row ID are passed as parameters.
                    FbCommand cmd = (FbCommand)Config.Db.GetCommand("UPDATE \"" + QuoteIdentifier(Table) + "\" SET \"" + QuoteIdentifier(Field) + "\" = @Val WHERE ID = @Id");

                    cmd.Parameters.Add("@Val", FbDbType.Array).Value = reportBytes;
                    cmd.Parameters.AddWithValue("@Id", ID);

                    Config.Db.ExecSql(cmd);
                }
                else
                {
                    File.WriteAllBytes(FileName, reportBytes);
                }

                Msg.ShowInfo("Dữ liệu đã được ghi thành công");
            }
            catch
            {
                Msg.ShowError("Không thể ghi dữ liệu");
            }
        }

        private void deleteCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Non-cell selections are skipped; for a cell, its parent is taken as the row and the
            // row's parent as the table.
            foreach (object selected in designerControl1.SelectedObjects)
            {
                Base item = (Base)selected;

                Console.WriteLine(item.GetType().ToString());

                if (!(item is TableCell))
                    continue;

                TableCell theCell = item as TableCell;
                TableRow theRow = theCell.Parent as TableRow;
                TableObject theTable = theRow.Parent as TableObject;

                ObjectCollection collection = theRow.ChildObjects;

                // The cell's position within its row is used as the column index for every row.
                int index = collection.IndexOf(theCell);

                // Shifts texts left over the deleted cell in every row, as the last column goes
                // from the whole table. Example: A B C, delete B gives A C C; dropping the last
                // column leaves A C.
                foreach (TableRow row in theTable.Rows)
                {
                    // Only Text moves; widths, borders, fonts and formats stay with their
                    // positions.
                    for (int i = index; i < row.ChildObjects.Count - 1; i++)
                    {
                        (row.ChildObjects[i] as TableCell).Text = (row.ChildObjects[i + 1] as TableCell).Text;
                    }
                }

                theTable.ColumnCount = theTable.ColumnCount - 1;
            }

            designerControl1.Refresh();
        }

        private void insertCellBeforeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (object selected in designerControl1.SelectedObjects)
            {
                Base item = (Base)selected;

                Console.WriteLine(item.GetType().ToString());

                if (!(item is TableCell))
                    continue;

                TableCell theCell = item as TableCell;
                TableRow theRow = theCell.Parent as TableRow;
                TableObject theTable = theRow.Parent as TableObject;

                // Growing the column count first gives the row a new last cell for the shift to
                // fill.
                theTable.ColumnCount = theTable.ColumnCount + 1;

                ObjectCollection collection = theRow.ChildObjects;

                int index = collection.IndexOf(theCell);

                // Shifts from the end toward the selected cell. Example: A B C, insert before B:
                // the row becomes A B C _, then A B B C, and clearing gives A _ B C. Only the
                // selected row's cells move, while column widths shift for the whole table.
                for (int i = collection.Count - 1; i > index; i--)
                {
                    TableCell target = collection[i] as TableCell;
                    TableCell source = collection[i - 1] as TableCell;

                    target.Text = source.Text;
                    theTable.Columns[i].Width = theTable.Columns[i - 1].Width;
                    target.Border = source.Border;
                    target.Font = source.Font;
                    target.Format = source.Format;
                }

                // Clears the duplicate left at the inserted position.
                theCell.Text = "";
            }

            designerControl1.Refresh();
        }

        private void format_field(string formatString)
        {
            foreach (object selected in designerControl1.SelectedObjects)
            {
                if (!(selected is TextObject))
                    continue;

                TextObject textObject = selected as TextObject;

                // Each selected text object gets its own new CustomFormat, which replaces any
                // format it had; other objects are ignored.
                CustomFormat format = new CustomFormat();
                format.Format = formatString;

                textObject.Format = format;
            }
        }

        private void tsbn0_Click(object sender, EventArgs e)
        {
            format_field("n0");
        }

        private void tsbn1_Click(object sender, EventArgs e)
        {
            format_field("n1");
        }

        private void tsbn2_Click(object sender, EventArgs e)
        {
            format_field("n2");
        }

        private void ddMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            format_field("dd/MM");
        }

        private void tsbddMMyyyy_Click(object sender, EventArgs e)
        {
            format_field("dd/MM/yyyy");
        }

        private void hHmmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            format_field("HH:mm");
        }

        private void ddMMHHmmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            format_field("dd/MM HH:mm");
        }

        private void ddMMyyyHHmmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's label reads dd/MM/yyy, but the format applied uses a four-digit
            // year.
            format_field("dd/MM/yyyy HH:mm");
        }

        private void tsbGenTotal_Click(object sender, EventArgs e)
        {
            // The dialog is modal and receives the designer's live report, not a copy.
            var frm = new TotalFieldsForm(this.designerControl1.Report);
            frm.ShowDialog();
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            var memoryStream = new MemoryStream();

            designerControl1.Report.Save(memoryStream);
            // Save leaves the stream at its end, so it is rewound before Load reads it.
            memoryStream.Seek(0, SeekOrigin.Begin);

            Report previewReport = new Report();
            previewReport.Load(memoryStream);

            // System variables are copied from the designer's report into the freshly loaded copy.
            foreach (SystemVariable variable in designerControl1.Report.Dictionary.SystemVariables)
            {
                previewReport.Dictionary.SystemVariables.Add(variable);
            }

            if (c_DataSet != null)
            {
                // Data is registered after the saved layout is loaded, as Load resets the
                // dictionary; with no DataSet the preview runs without registered data.
                previewReport.RegisterData(c_DataSet);

                foreach (DataTable table in c_DataSet.Tables)
                {
                    // Each table's data source is looked up by the table's name and enabled so the
                    // report can use it.
                    previewReport.GetDataSource(table.TableName).Enabled = true;
                }
            }

            // The prepared copy goes through ReportDataFetcher.lxApaTd5SHW before it is shown.
            ReportDataFetcher.lxApaTd5SHW(previewReport);

            previewReport.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
