/*
 * Hosts a report designer control with a toolbar for editing a report and saving it either to a
 * file or to a binary column of one database row. ConfigureFieldBinding records the table, field,
 * record id and a data set. ApplyReportToDesigner records a file path instead, and the save
 * handler picks its target from whether that path is empty. The other toolbar handlers act on the
 * designer's current selection, moving table cell contents or assigning display formats. Preview
 * renders a copy of the report with the stored data set registered.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastReport;
using FastReport.Format;
using FastReport.Table;
using FirebirdSql.Data.FirebirdClient;

namespace ReportDesigner
{
    class ReportDesignerForm : UserControl
    {
        /// <summary>
        /// Table name, field name and record id of the row that receives the saved report; save
        /// uses them only while _fileName is empty.
        /// </summary>
        private string _recordId = "";
        private string _tableName = "";
        private string _fieldName = "";
        /// <summary>
        /// A non-empty path makes save write to this file instead of the database.
        /// </summary>
        private string _fileName = "";
        /// <summary>
        /// Set only by ConfigureFieldBinding and read only by preview; it stays null after
        /// ApplyReportToDesigner, so preview then registers no data.
        /// </summary>
        private DataSet _dataSet;
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private FastReport.Design.StandardDesigner.DesignerControl designer;
        private ToolStripLabel tsbReport;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem deleteCellToolStripMenuItem;
        private ToolStripMenuItem insertCellToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem tsbn1;
        private ToolStripMenuItem ddMMToolStripMenuItem;
        private ToolStripMenuItem hHmmToolStripMenuItem;
        private ToolStripMenuItem ddMMHHmmToolStripMenuItem;
        private ToolStripMenuItem ddMMyyyHHmmToolStripMenuItem;
        private ToolStripButton tsbn0;
        private ToolStripButton tsbn2;
        private ToolStripButton tsbddMMyyyy;
        private ToolStripButton tsbGenTotal;
        private ToolStripButton tsbPreview;

        public ReportDesignerForm()
        {
            InitializeComponent();
        }

        public void ConfigureFieldBinding(Report report, string tableName, string fieldName, string recordId, DataSet dataSet)
        {
            // The form caption is read before the report is assigned and written back afterwards,
            // so whatever the assignment does to the caption is undone.
            string text = FindForm().Text;
            _dataSet = dataSet;
            designer.Report = report;
            FindForm().Text = text;
            _recordId = recordId;
            _tableName = tableName;
            _fieldName = fieldName;
            // Overrides the Office2007Black style set in InitializeComponent.
            designer.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        }

        public void ApplyReportToDesigner(Report report, string fileName)
        {
            string text = FindForm().Text;
            designer.Report = report;
            FindForm().Text = text;
            _fileName = fileName;
            designer.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        }

        /// <summary>
        /// Serializes the designer's report to bytes and stores it in one place. Any exception,
        /// whether from serialization, the file write or the database, is caught and shown as a
        /// single generic error message.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            byte[] data;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    designer.Report.Save(stream);
                    data = stream.ToArray();
                    if (_fileName.Length > 0)
                    {
                        File.WriteAllBytes(_fileName, data);
                    }
                    else
                    {
                        ElleTix.Db.Database db = (ElleTix.Db.Database)ElleTix.Sys.Config.Db;
                        // Table and field names cannot be passed as parameters, so they are
                        // spliced in as quoted identifiers with embedded double quotes doubled.
                        // For example, a field named a"b becomes "a""b". The value and the id are
                        // bound as parameters.
                        FbCommand command = (FbCommand)db.GetCommand("UPDATE \"" + _tableName.Replace("\"", "\"\"") + "\" SET \"" + _fieldName.Replace("\"", "\"\"") + "\" = @Val WHERE ID = @Id");
                        command.Parameters.Add("@Val", FbDbType.Binary).Value = data;
                        command.Parameters.AddWithValue("@Id", _recordId);
                        db.ExecSql(command);
                    }
                    ElleTix.Sys.Msg.ShowInfo("Dữ liệu đã được ghi thành công");
                }
            }
            catch
            {
                ElleTix.Sys.Msg.ShowError("Không thể ghi dữ liệu");
            }
        }

        private void deleteCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each selected table cell removes one column from its table. Selected objects that
            // are not table cells are skipped.
            foreach (Base obj in designer.SelectedObjects)
            {
                Console.WriteLine(obj.GetType().ToString());
                if (!(obj is TableCell))
                {
                    continue;
                }
                TableCell cell = obj as TableCell;
                TableRow row = cell.Parent as TableRow;
                TableObject table = row.Parent as TableObject;
                ObjectCollection cells = row.ChildObjects;
                int index = cells.IndexOf(cell);
                // Shifts cell texts one place left from the selected cell in every row, since the
                // last column is dropped from the whole table. For example, with A B C D and B
                // selected, a row becomes A C D D, and dropping the last column leaves A C D. Only
                // Text moves; widths, borders and formats stay with their positions.
                foreach (TableRow r in table.Rows)
                {
                    for (int k = index; k < r.ChildObjects.Count - 1; k++)
                    {
                        (r.ChildObjects[k] as TableCell).Text = (r.ChildObjects[k + 1] as TableCell).Text;
                    }
                }
                // Dropping the count removes the last column, which after the shift holds only a
                // duplicate of its left neighbour.
                table.ColumnCount = table.ColumnCount - 1;
            }
            designer.Refresh();
        }

        /// <summary>
        /// For each selected table cell, adds a column and opens an empty slot at the cell's
        /// position.
        /// </summary>
        private void insertCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Base obj in designer.SelectedObjects)
            {
                Console.WriteLine(obj.GetType().ToString());
                if (!(obj is TableCell))
                {
                    continue;
                }
                TableCell cell = obj as TableCell;
                TableRow row = cell.Parent as TableRow;
                TableObject table = row.Parent as TableObject;
                // The column is added before indexing, so the new last cell exists as the first
                // copy target.
                table.ColumnCount = table.ColumnCount + 1;
                ObjectCollection cells = row.ChildObjects;
                int index = cells.IndexOf(cell);
                int k = cells.Count - 1;
                // Walks from the new last cell down to the one after the selection, copying text,
                // column width, border, font and format from the left neighbour. For example, a
                // row A B C with B selected becomes A B C then A B B C, and clearing the selected
                // cell gives A, empty, B, C. Only this row's cells move.
                while (k > index)
                {
                    TableCell target = cells[k] as TableCell;
                    TableCell source = cells[k - 1] as TableCell;
                    target.Text = source.Text;
                    table.Columns[k].Width = table.Columns[k - 1].Width;
                    target.Border = source.Border;
                    target.Font = source.Font;
                    target.Format = source.Format;
                    k--;
                }
                cell.Text = "";
            }
            designer.Refresh();
        }

        /// <summary>
        /// Gives each selected text object its own new CustomFormat holding the given pattern.
        /// Other selected objects are left unchanged.
        /// </summary>
        private void ApplyFormat(string format)
        {
            foreach (object obj in designer.SelectedObjects)
            {
                if (!(obj is TextObject))
                {
                    continue;
                }
                TextObject text = obj as TextObject;
                CustomFormat customFormat = new CustomFormat();
                customFormat.Format = format;
                text.Format = customFormat;
            }
        }

        private void tsbn0_Click(object sender, EventArgs e)
        {
            ApplyFormat("n0");
        }

        private void tsbn1_Click(object sender, EventArgs e)
        {
            ApplyFormat("n1");
        }

        private void tsbn2_Click(object sender, EventArgs e)
        {
            ApplyFormat("n2");
        }

        private void ddMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM");
        }

        private void tsbddMMyyyy_Click(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM/yyyy");
        }

        private void hHmmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyFormat("HH:mm");
        }

        private void ddMMHHmmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM HH:mm");
        }

        private void ddMMyyyHHmmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM/yyyy HH:mm");
        }

        private void tsbGenTotal_Click(object sender, EventArgs e)
        {
            // Opens the totals dialog modally on the live designer report, so any changes it makes
            // are there when the dialog closes.
            ReportTotals.GroupTotalsForm form = new ReportTotals.GroupTotalsForm(designer.Report);
            form.ShowDialog();
        }

        /// <summary>
        /// Copies the report through a save and load round trip, so registering data and applying
        /// formats for the preview leaves the report being designed unchanged.
        /// </summary>
        private void tsbPreview_Click(object sender, EventArgs e)
        {
            MemoryStream stream = new MemoryStream();
            designer.Report.Save(stream);
            // The stream must be rewound after writing, or Load would start reading at its end.
            stream.Seek(0, SeekOrigin.Begin);
            Report report = new Report();
            report.Load(stream);
            // System variables are copied and the data is registered after Load, because Load
            // resets the dictionary. Every table in the data set is enabled so that all of them
            // are available to the report.
            foreach (FastReport.Data.SystemVariable variable in designer.Report.Dictionary.SystemVariables)
            {
                report.Dictionary.SystemVariables.Add(variable);
            }
            if (_dataSet != null)
            {
                report.RegisterData(_dataSet);
                foreach (DataTable table in _dataSet.Tables)
                {
                    // Looks up each data source by the DataTable's name, the name under which
                    // RegisterData exposes it.
                    report.GetDataSource(table.TableName).Enabled = true;
                }
            }
            ReportHelpers.ReportHelper.ApplyCurrencyFormats(report);
            report.Show();
        }

        /// <summary>
        /// Disposes the designer-created components container, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and docks the designer control to fill the space below it. AskSave is
        /// turned off, so saving happens only through the toolbar button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignerForm));
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.tsbReport = new ToolStripLabel();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.deleteCellToolStripMenuItem = new ToolStripMenuItem();
            this.insertCellToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripDropDownButton2 = new ToolStripDropDownButton();
            this.tsbn1 = new ToolStripMenuItem();
            this.ddMMToolStripMenuItem = new ToolStripMenuItem();
            this.hHmmToolStripMenuItem = new ToolStripMenuItem();
            this.ddMMHHmmToolStripMenuItem = new ToolStripMenuItem();
            this.ddMMyyyHHmmToolStripMenuItem = new ToolStripMenuItem();
            this.tsbn0 = new ToolStripButton();
            this.tsbn2 = new ToolStripButton();
            this.tsbddMMyyyy = new ToolStripButton();
            this.tsbGenTotal = new ToolStripButton();
            this.tsbPreview = new ToolStripButton();
            this.designer = new FastReport.Design.StandardDesigner.DesignerControl();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designer)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbSave,
                this.tsbReport,
                this.toolStripDropDownButton1,
                this.toolStripDropDownButton2,
                this.tsbn0,
                this.tsbn2,
                this.tsbddMMyyyy,
                this.tsbGenTotal,
                this.tsbPreview});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1040, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Alignment = ToolStripItemAlignment.Right;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(167, 22);
            this.tsbSave.Text = "Cập nhật vào cơ sở dữ liệu";
            this.tsbSave.Click += new EventHandler(this.tsbSave_Click);
            // 
            // tsbReport
            // 
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Size = new System.Drawing.Size(49, 22);
            this.tsbReport.Text = "Báo cáo";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
                this.deleteCellToolStripMenuItem,
                this.insertCellToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(89, 22);
            this.toolStripDropDownButton1.Text = "Bảng biểu";
            // 
            // deleteCellToolStripMenuItem
            // 
            this.deleteCellToolStripMenuItem.Name = "xóaCộtĐangChọnToolStripMenuItem";
            this.deleteCellToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.deleteCellToolStripMenuItem.Text = "Xóa ô đang chọn";
            this.deleteCellToolStripMenuItem.Click += new EventHandler(this.deleteCellToolStripMenuItem_Click);
            // 
            // insertCellToolStripMenuItem
            // 
            this.insertCellToolStripMenuItem.Name = "thêmÔVàoTrướcToolStripMenuItem";
            this.insertCellToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.insertCellToolStripMenuItem.Text = "Thêm ô vào trước";
            this.insertCellToolStripMenuItem.Click += new EventHandler(this.insertCellToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsbn1,
                this.ddMMToolStripMenuItem,
                this.hHmmToolStripMenuItem,
                this.ddMMHHmmToolStripMenuItem,
                this.ddMMyyyHHmmToolStripMenuItem});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(74, 22);
            this.toolStripDropDownButton2.Text = "Format";
            // 
            // tsbn1
            // 
            this.tsbn1.Name = "tsbn1";
            this.tsbn1.Size = new System.Drawing.Size(184, 22);
            this.tsbn1.Text = "n1";
            this.tsbn1.Click += new EventHandler(this.tsbn1_Click);
            // 
            // ddMMToolStripMenuItem
            // 
            this.ddMMToolStripMenuItem.Name = "ddMMToolStripMenuItem";
            this.ddMMToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMToolStripMenuItem.Text = "dd/MM";
            this.ddMMToolStripMenuItem.Click += new EventHandler(this.ddMMToolStripMenuItem_Click);
            // 
            // hHmmToolStripMenuItem
            // 
            this.hHmmToolStripMenuItem.Name = "hHmmToolStripMenuItem";
            this.hHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.hHmmToolStripMenuItem.Text = "HH:mm";
            this.hHmmToolStripMenuItem.Click += new EventHandler(this.hHmmToolStripMenuItem_Click);
            // 
            // ddMMHHmmToolStripMenuItem
            // 
            this.ddMMHHmmToolStripMenuItem.Name = "ddMMHHmmToolStripMenuItem";
            this.ddMMHHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMHHmmToolStripMenuItem.Text = "dd/MM HH:mm";
            this.ddMMHHmmToolStripMenuItem.Click += new EventHandler(this.ddMMHHmmToolStripMenuItem_Click);
            // 
            // ddMMyyyHHmmToolStripMenuItem
            // 
            this.ddMMyyyHHmmToolStripMenuItem.Name = "ddMMyyyHHmmToolStripMenuItem";
            this.ddMMyyyHHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMyyyHHmmToolStripMenuItem.Text = "dd/MM/yyy HH:mm";
            this.ddMMyyyHHmmToolStripMenuItem.Click += new EventHandler(this.ddMMyyyHHmmToolStripMenuItem_Click);
            // 
            // tsbn0
            // 
            this.tsbn0.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbn0.Image = ((System.Drawing.Image)(resources.GetObject("tsbn0.Image")));
            this.tsbn0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn0.Name = "tsbn0";
            this.tsbn0.Size = new System.Drawing.Size(24, 22);
            this.tsbn0.Text = "n0";
            this.tsbn0.Click += new EventHandler(this.tsbn0_Click);
            // 
            // tsbn2
            // 
            this.tsbn2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbn2.Image = ((System.Drawing.Image)(resources.GetObject("tsbn2.Image")));
            this.tsbn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn2.Name = "tsbn2";
            this.tsbn2.Size = new System.Drawing.Size(24, 22);
            this.tsbn2.Text = "n2";
            this.tsbn2.Click += new EventHandler(this.tsbn2_Click);
            // 
            // tsbddMMyyyy
            // 
            this.tsbddMMyyyy.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbddMMyyyy.Image = ((System.Drawing.Image)(resources.GetObject("tsbddMMyyyy.Image")));
            this.tsbddMMyyyy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbddMMyyyy.Name = "tsbddMMyyyy";
            this.tsbddMMyyyy.Size = new System.Drawing.Size(81, 22);
            this.tsbddMMyyyy.Text = "dd/MM/yyyy";
            this.tsbddMMyyyy.Click += new EventHandler(this.tsbddMMyyyy_Click);
            // 
            // tsbGenTotal
            // 
            this.tsbGenTotal.Image = ((System.Drawing.Image)(resources.GetObject("tsbGenTotal.Image")));
            this.tsbGenTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGenTotal.Name = "tsbGenTotal";
            this.tsbGenTotal.Size = new System.Drawing.Size(77, 22);
            this.tsbGenTotal.Text = "Sinh total";
            this.tsbGenTotal.Click += new EventHandler(this.tsbGenTotal_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPreview.Image")));
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(68, 22);
            this.tsbPreview.Text = "Preview";
            this.tsbPreview.Click += new EventHandler(this.tsbPreview_Click);
            // 
            // designer
            // 
            this.designer.AskSave = false;
            this.designer.Dock = DockStyle.Fill;
            this.designer.LayoutState = resources.GetString("designer.LayoutState");
            this.designer.Location = new System.Drawing.Point(0, 25);
            this.designer.Name = "designer";
            this.designer.Size = new System.Drawing.Size(1040, 380);
            this.designer.TabIndex = 3;
            this.designer.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // ReportDesignerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.designer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ReportDesignerByField";
            this.Size = new System.Drawing.Size(1040, 405);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
