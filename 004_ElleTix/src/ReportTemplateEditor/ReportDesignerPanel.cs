/*
 * A WinForms user control that hosts a FastReport designer and a toolbar for editing a report
 * template stored in SREPORTTEMPLATE. LoadReport must run first: it hands over the report, the
 * template id, a display name and two caches, and keeps them in fields. Saving and previewing both
 * read those fields later. Save writes the serialized report back to the database row. The table
 * items shift cell texts to remove or add a column, and the format items set format strings on the
 * selected text objects.
 */
namespace ReportTemplateEditor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    using FastReport;
    using FastReport.Format;
    using FastReport.Table;

    using FirebirdSql.Data.FirebirdClient;

    using ElleTix.Sys;

    using ReportServices;

    using ElleTix.Sys.Ts;

    internal class ReportDesignerPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private FastReport.Design.StandardDesigner.DesignerControl designer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripLabel tsbReport;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem deleteCellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertCellBeforeToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem tsbn1;
        private System.Windows.Forms.ToolStripMenuItem ddMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hHmmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ddMMHHmmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ddMMyyyHHmmToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbn0;
        private System.Windows.Forms.ToolStripButton tsbn2;
        private System.Windows.Forms.ToolStripButton tsbddMMyyyy;
        private System.Windows.Forms.ToolStripButton tsbGenTotal;
        private System.Windows.Forms.ToolStripButton tsbPreview;

        /// <summary>
        /// Null until LoadReport runs; only the preview handler reads it, passing it to
        /// ReportRunner and ReportDataFetcher.
        /// </summary>
        Dictionary<DataRow, INo1Control> controlCache;
        /// <summary>
        /// Set by LoadReport; the save handler uses it to pick which SREPORTTEMPLATE row to
        /// overwrite.
        /// </summary>
        string reportId;
        /// <summary>
        /// Dataset handed to ReportDataFetcher when previewing.
        /// </summary>
        DataSet gridCache;
        
        public ReportDesignerPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignerPanel));
            this.designer = new FastReport.Design.StandardDesigner.DesignerControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbReport = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.deleteCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertCellBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbn1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ddMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hHmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ddMMHHmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ddMMyyyHHmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbn0 = new System.Windows.Forms.ToolStripButton();
            this.tsbn2 = new System.Windows.Forms.ToolStripButton();
            this.tsbddMMyyyy = new System.Windows.Forms.ToolStripButton();
            this.tsbGenTotal = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.designer)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // designer
            // 
            this.designer.AskSave = false;
            this.designer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designer.LayoutState = resources.GetString("designer.LayoutState");
            this.designer.Location = new System.Drawing.Point(0, 25);
            this.designer.Name = "designer";
            this.designer.ShowMainMenu = false;
            this.designer.Size = new System.Drawing.Size(900, 451);
            this.designer.TabIndex = 0;
            this.designer.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.toolStrip1.Size = new System.Drawing.Size(900, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(167, 22);
            this.tsbSave.Text = "Cập nhật vào cơ sở dữ liệu";
            this.tsbSave.Click += new System.EventHandler(this.tsbreport_Click);
            // 
            // tsbReport
            // 
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Size = new System.Drawing.Size(49, 22);
            this.tsbReport.Text = "Báo cáo";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteCellToolStripMenuItem,
            this.insertCellBeforeToolStripMenuItem});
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
            this.deleteCellToolStripMenuItem.Click += new System.EventHandler(this.deleteCellToolStripMenuItem_Click);
            // 
            // insertCellBeforeToolStripMenuItem
            // 
            this.insertCellBeforeToolStripMenuItem.Name = "thêmÔVàoTrướcToolStripMenuItem";
            this.insertCellBeforeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.insertCellBeforeToolStripMenuItem.Text = "Thêm ô vào trước";
            this.insertCellBeforeToolStripMenuItem.Click += new System.EventHandler(this.insertCellBeforeToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.tsbn1.Click += new System.EventHandler(this.tsbn1_Click);
            // 
            // ddMMToolStripMenuItem
            // 
            this.ddMMToolStripMenuItem.Name = "ddMMToolStripMenuItem";
            this.ddMMToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMToolStripMenuItem.Text = "dd/MM";
            this.ddMMToolStripMenuItem.Click += new System.EventHandler(this.ddMMToolStripMenuItem_Click);
            // 
            // hHmmToolStripMenuItem
            // 
            this.hHmmToolStripMenuItem.Name = "hHmmToolStripMenuItem";
            this.hHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.hHmmToolStripMenuItem.Text = "HH:mm";
            this.hHmmToolStripMenuItem.Click += new System.EventHandler(this.hHmmToolStripMenuItem_Click);
            // 
            // ddMMHHmmToolStripMenuItem
            // 
            this.ddMMHHmmToolStripMenuItem.Name = "ddMMHHmmToolStripMenuItem";
            this.ddMMHHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMHHmmToolStripMenuItem.Text = "dd/MM HH:mm";
            this.ddMMHHmmToolStripMenuItem.Click += new System.EventHandler(this.ddMMHHmmToolStripMenuItem_Click);
            // 
            // ddMMyyyHHmmToolStripMenuItem
            // 
            this.ddMMyyyHHmmToolStripMenuItem.Name = "ddMMyyyHHmmToolStripMenuItem";
            this.ddMMyyyHHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMyyyHHmmToolStripMenuItem.Text = "dd/MM/yyy HH:mm";
            this.ddMMyyyHHmmToolStripMenuItem.Click += new System.EventHandler(this.ddMMyyyHHmmToolStripMenuItem_Click);
            // 
            // tsbn0
            // 
            this.tsbn0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbn0.Image = ((System.Drawing.Image)(resources.GetObject("tsbn0.Image")));
            this.tsbn0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn0.Name = "tsbn0";
            this.tsbn0.Size = new System.Drawing.Size(24, 22);
            this.tsbn0.Text = "n0";
            this.tsbn0.Click += new System.EventHandler(this.tsbn0_Click_1);
            // 
            // tsbn2
            // 
            this.tsbn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbn2.Image = ((System.Drawing.Image)(resources.GetObject("tsbn2.Image")));
            this.tsbn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn2.Name = "tsbn2";
            this.tsbn2.Size = new System.Drawing.Size(24, 22);
            this.tsbn2.Text = "n2";
            this.tsbn2.Click += new System.EventHandler(this.tsbn2_Click_1);
            // 
            // tsbddMMyyyy
            // 
            this.tsbddMMyyyy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbddMMyyyy.Image = ((System.Drawing.Image)(resources.GetObject("tsbddMMyyyy.Image")));
            this.tsbddMMyyyy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbddMMyyyy.Name = "tsbddMMyyyy";
            this.tsbddMMyyyy.Size = new System.Drawing.Size(81, 22);
            this.tsbddMMyyyy.Text = "dd/MM/yyyy";
            this.tsbddMMyyyy.Click += new System.EventHandler(this.tsbddMMyyyy_Click_1);
            // 
            // tsbGenTotal
            // 
            this.tsbGenTotal.Image = ((System.Drawing.Image)(resources.GetObject("tsbGenTotal.Image")));
            this.tsbGenTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGenTotal.Name = "tsbGenTotal";
            this.tsbGenTotal.Size = new System.Drawing.Size(77, 22);
            this.tsbGenTotal.Text = "Sinh total";
            this.tsbGenTotal.Click += new System.EventHandler(this.tsbGenTotal_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPreview.Image")));
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(68, 22);
            this.tsbPreview.Text = "Preview";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // ReportDesignerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.designer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ReportDesigner";
            this.Size = new System.Drawing.Size(900, 476);
            ((System.ComponentModel.ISupportInitialize)(this.designer)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The control must already sit on a form, or FindForm() returns null and this throws. The
        /// form caption is read before the report is assigned and written back afterwards, so it
        /// ends up as it was. The UIStyle set here replaces the Office2007Black set in
        /// InitializeComponent.
        /// </summary>
        public void LoadReport(Report r, string rsID, string reportName, Dictionary<DataRow, INo1Control> cacheNo1control, DataSet gridCache)
        {
            this.controlCache = cacheNo1control;
            this.gridCache = gridCache;
            var parentForm = this.FindForm().Text;
            this.designer.Report = r;
            
            FindForm().Text = parentForm;
            reportId = rsID;
            tsbReport.Text = reportName;
            designer.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        }

        private void tsbreport_Click(object sender, EventArgs e)
        {
            try
            {
                using (var m = new MemoryStream())
                {
                    // ToArray below returns the whole buffer whatever the stream position is, so
                    // no rewind is needed here, unlike in preview.
                    designer.Report.Save(m);

                    // TIMEMODIFIED comes from the database clock, not the client.
                    var c = ElleTix.Sys.Config.Db.GetCommand("UPDATE SREPORTTEMPLATE SET TEMPLATE = @data, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @id");
                    c.Parameters.Add("@data", FbDbType.Array).Value = m.ToArray();
                    c.Parameters.Add("@id", FbDbType.VarChar).Value = reportId;

                    ElleTix.Sys.Config.Db.ExecSql(c);
                    Msg.ShowInfo("Dữ liệu đã được ghi thành công");
                }
            }
            catch
            {
                // Any failure, from serializing or from the database, ends here with a generic
                // message; nothing is rethrown or logged.
                Msg.ShowError("Không thể ghi dữ liệu");
            }
        }

        /// <summary>
        /// For each selected table cell, every row's texts from that column on move one place left,
        /// then the last column is dropped. Example: row A,B,C,D with B selected (index 1) becomes
        /// A,C,D,D, then A,C,D. Only Text moves; width, border, font and format stay with their
        /// column position. Selected objects that are not cells are skipped.
        /// </summary>
        private void deleteCellToolStripMenuItem_Click(object sender, EventArgs e)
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
                TableObject t = row.Parent as TableObject;
                ObjectCollection cells = row.ChildObjects;
                int index = cells.IndexOf(cell);

                foreach (TableRow r in t.Rows)
                {
                    ObjectCollection rowCells = r.ChildObjects;
                    for (int i = index; i < rowCells.Count - 1; i++)
                    {
                        (rowCells[i] as TableCell).Text = (rowCells[i + 1] as TableCell).Text;
                    }
                }

                // ColumnCount applies to the whole table, so every row's texts were shifted.
                t.ColumnCount = t.ColumnCount - 1;
            }

            designer.Refresh();
        }

        /// <summary>
        /// ColumnCount grows first, so that a spare column exists at the end. Then, in this row
        /// only, each cell from the end back to index+1 copies text, border, font, format and
        /// column width from its left neighbour. Going right to left reads each source before it is
        /// overwritten. Example: A,B,C with B selected gives A,B,C,_, then A,B,B,C, then A,"",B,C.
        /// Other rows only gain an empty last cell.
        /// </summary>
        private void insertCellBeforeToolStripMenuItem_Click(object sender, EventArgs e)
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
                TableObject t = row.Parent as TableObject;
                t.ColumnCount = t.ColumnCount + 1;
                ObjectCollection cells = row.ChildObjects;
                int index = cells.IndexOf(cell);

                for (int i = cells.Count - 1; i > index; i--)
                {
                    TableCell target = cells[i] as TableCell;
                    TableCell source = cells[i - 1] as TableCell;
                    target.Text = source.Text;
                    // The cell's index in this row is used as the column index, so this assumes
                    // the row's cells line up one to one with the table's columns.
                    t.Columns[i].Width = t.Columns[i - 1].Width;
                    target.Border = source.Border;
                    target.Font = source.Font;
                    target.Format = source.Format;
                }

                // The emptied cell keeps the formatting it had before, so the new column starts
                // out looking like the old one.
                cell.Text = "";
            }

            this.designer.Refresh();
        }

        /// <summary>
        /// Each selected TextObject gets a new CustomFormat with the given .NET format string,
        /// replacing whatever format it had; other selected objects are ignored.
        /// </summary>
        void ApplyFormat(string v)
        {
            foreach (var e in designer.SelectedObjects)
            {
                if (e is TextObject) (e as TextObject).Format = new CustomFormat { Format = v };
            }
        }

        private void tsbn1_Click(object sender, EventArgs e)
        {
            // "n1" is the .NET numeric format with group separators and one decimal, e.g. 1234.56
            // becomes 1,234.6 under en-US.
            ApplyFormat("n1");
        }

        private void ddMMToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ApplyFormat("dd/MM");
        }

        private void hHmmToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ApplyFormat("HH:mm");
        }

        private void ddMMHHmmToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ApplyFormat("dd/MM HH:mm");
        }

        private void ddMMyyyHHmmToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The applied pattern has a four-digit year, while the menu caption shows yyy.
            ApplyFormat("dd/MM/yyyy HH:mm");
        }

        private void tsbn0_Click_1(object sender, EventArgs e)
        {
            ApplyFormat("n0");
        }

        private void tsbn2_Click_1(object sender, EventArgs e)
        {
            ApplyFormat("n2");
        }

        private void tsbddMMyyyy_Click_1(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM/yyyy");
        }

        private void tsbGenTotal_Click(object sender, EventArgs e)
        {
            var c = this.designer.Report;
            // The form gets the designer's live report instance, not the copy that preview makes.
            TotalFieldsForm form = new TotalFieldsForm(c);
            form.ShowDialog();
        }

        private void tsbPreview_Click(object sender, System.EventArgs e)
        {
            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            Report c = new Report();
            // Save leaves the stream positioned at its end, so the Seek below is required before
            // Load can read it.
            designer.Report.Save(mem);
            mem.Seek(0, System.IO.SeekOrigin.Begin);
            c.Load(mem);
            // Parameters and data go only onto the copy, so the template being edited and saved
            // never picks them up.
            ReportRunner.AddControlParameters(c, controlCache, false);
            ReportDataFetcher.WXdpaAYr83g(c, gridCache, tsbReport.Text, controlCache);
            ReportDataFetcher.lxApaTd5SHW(c);
            // Shows the filled copy; the designer's report is left unchanged.
            c.Show();
        }
    }
}
