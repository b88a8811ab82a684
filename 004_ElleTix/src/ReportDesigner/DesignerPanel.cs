/*
 * Hosts a report designer control with a toolbar that edits the report open in it and writes it
 * back to a Firebird template table. SetDesignerData must run first: it supplies the report, the
 * template id used by save, and the control map and data set that preview needs. Save serializes
 * the report to bytes and updates the template row by id. The table buttons move cell texts to
 * remove or insert a column, and the format buttons put a custom format string on selected text
 * objects. Preview rebuilds a copy from the saved bytes and attaches variables and data before
 * showing it, while the totals button opens a separate dialog on the designer's own report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FastReport;
using FastReport.Design.StandardDesigner;
using FastReport.Format;
using FastReport.Table;
using FastReport.Utils;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys;
using ElleTix.Db;
using ReportHelpers;
using ReportTotals;

namespace ReportDesigner
{
    class DesignerPanel : UserControl
    {
        private IContainer components = null;
        private DesignerControl designer;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private ToolStripLabel tsbReport;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem deleteCellMenuItem;
        private ToolStripMenuItem insertCellBeforeMenuItem;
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

        /// <summary>
        /// Key of the SREPORTTEMPLATE row that save updates; it is only set by SetDesignerData.
        /// </summary>
        private string templateId;
        /// <summary>
        /// Handed in by SetDesignerData and passed to both ReportRunner and ReportHelper when a
        /// preview copy is prepared.
        /// </summary>
        private Dictionary<DataRow, INo1Control> controls;
        /// <summary>
        /// Data registered into each preview copy; the designer's own report never receives it.
        /// </summary>
        private DataSet dataSet;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is suspended while the designer and toolbar are built, and resumed at the
        /// end. The designer's layout state and the button images come from this class's resources.
        /// The designer is added before the toolbar so that, under WinForms docking order, it fills
        /// only the space left below the strip.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                (new System.ComponentModel.ComponentResourceManager(
                typeof (DesignerPanel)));
            designer = new DesignerControl();
            toolStrip1 = new ToolStrip();
            tsbSave = new ToolStripButton();
            tsbReport = new ToolStripLabel();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            deleteCellMenuItem = new ToolStripMenuItem();
            insertCellBeforeMenuItem = new ToolStripMenuItem();
            toolStripDropDownButton2 = new ToolStripDropDownButton();
            tsbn1 = new ToolStripMenuItem();
            ddMMToolStripMenuItem = new ToolStripMenuItem();
            hHmmToolStripMenuItem = new ToolStripMenuItem();
            ddMMHHmmToolStripMenuItem = new ToolStripMenuItem();
            ddMMyyyHHmmToolStripMenuItem = new ToolStripMenuItem();
            tsbn0 = new ToolStripButton();
            tsbn2 = new ToolStripButton();
            tsbddMMyyyy = new ToolStripButton();
            tsbGenTotal = new ToolStripButton();
            tsbPreview = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize) (designer)).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            //
            // designer
            //
            designer.AskSave = false;
            designer.Dock = DockStyle.Fill;
            designer.LayoutState = resources.GetString("designer.LayoutState");
            designer.Location = new Point(0, 25);
            designer.Name = "designer";
            designer.ShowMainMenu = false;
            designer.Size = new Size(900, 451);
            designer.TabIndex = 0;
            designer.UIStyle = UIStyle.Office2007Black;
            //
            // toolStrip1
            //
            toolStrip1.Font = new Font("Segoe UI", 9F);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(
                new ToolStripItem[]
                {
                    tsbSave, tsbReport, toolStripDropDownButton1, toolStripDropDownButton2,
                    tsbn0, tsbn2, tsbddMMyyyy, tsbGenTotal,
                    tsbPreview
                });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(900, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            //
            // tsbSave
            //
            tsbSave.Alignment = ToolStripItemAlignment.Right;
            tsbSave.Image = (Image)resources.GetObject("tsbSave.Image");
            tsbSave.ImageTransparentColor = Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new Size(167, 22);
            tsbSave.Text = "Cập nhật vào cơ sở dữ liệu";
            tsbSave.Click += tsbSave_Click;
            //
            // tsbReport
            //
            tsbReport.Name = "tsbReport";
            tsbReport.Size = new Size(49, 22);
            tsbReport.Text = "Báo cáo";
            //
            // toolStripDropDownButton1
            //
            toolStripDropDownButton1
                .DropDownItems.AddRange(new ToolStripItem[] {deleteCellMenuItem, insertCellBeforeMenuItem});
            toolStripDropDownButton1.Image = (Image)resources.GetObject("toolStripDropDownButton1.Image");
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(89, 22);
            toolStripDropDownButton1.Text = "Bảng biểu";
            //
            // xóaCộtĐangChọnToolStripMenuItem
            //
            deleteCellMenuItem.Name = "xóaCộtĐangChọnToolStripMenuItem";
            deleteCellMenuItem.Size = new Size(168, 22);
            deleteCellMenuItem.Text = "Xóa ô đang chọn";
            deleteCellMenuItem.Click += deleteCellMenuItem_Click;
            //
            // thêmÔVàoTrướcToolStripMenuItem
            //
            insertCellBeforeMenuItem.Name = "thêmÔVàoTrướcToolStripMenuItem";
            insertCellBeforeMenuItem.Size = new Size(168, 22);
            insertCellBeforeMenuItem.Text = "Thêm ô vào trước";
            insertCellBeforeMenuItem.Click += insertCellBeforeMenuItem_Click;
            //
            // toolStripDropDownButton2
            //
            toolStripDropDownButton2
                .DropDownItems.AddRange(
                    new ToolStripItem[] {tsbn1, ddMMToolStripMenuItem, hHmmToolStripMenuItem, ddMMHHmmToolStripMenuItem, ddMMyyyHHmmToolStripMenuItem});
            toolStripDropDownButton2.Image = (Image)resources.GetObject("toolStripDropDownButton2.Image");
            toolStripDropDownButton2.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            toolStripDropDownButton2.Size = new Size(74, 22);
            toolStripDropDownButton2.Text = "Format";
            //
            // tsbn1
            //
            tsbn1.Name = "tsbn1";
            tsbn1.Size = new Size(184, 22);
            tsbn1.Text = "n1";
            tsbn1.Click += tsbn1_Click;
            //
            // ddMMToolStripMenuItem
            //
            ddMMToolStripMenuItem.Name = "ddMMToolStripMenuItem";
            ddMMToolStripMenuItem.Size = new Size(184, 22);
            ddMMToolStripMenuItem.Text = "dd/MM";
            ddMMToolStripMenuItem.Click += ddMMToolStripMenuItem_Click;
            //
            // hHmmToolStripMenuItem
            //
            hHmmToolStripMenuItem.Name = "hHmmToolStripMenuItem";
            hHmmToolStripMenuItem.Size = new Size(184, 22);
            hHmmToolStripMenuItem.Text = "HH:mm";
            hHmmToolStripMenuItem.Click += hHmmToolStripMenuItem_Click;
            //
            // ddMMHHmmToolStripMenuItem
            //
            ddMMHHmmToolStripMenuItem.Name = "ddMMHHmmToolStripMenuItem";
            ddMMHHmmToolStripMenuItem.Size = new Size(184, 22);
            ddMMHHmmToolStripMenuItem.Text = "dd/MM HH:mm";
            ddMMHHmmToolStripMenuItem.Click += ddMMHHmmToolStripMenuItem_Click;
            //
            // ddMMyyyHHmmToolStripMenuItem
            //
            ddMMyyyHHmmToolStripMenuItem.Name = "ddMMyyyHHmmToolStripMenuItem";
            ddMMyyyHHmmToolStripMenuItem.Size = new Size(184, 22);
            ddMMyyyHHmmToolStripMenuItem.Text = "dd/MM/yyy HH:mm";
            ddMMyyyHHmmToolStripMenuItem.Click += ddMMyyyHHmmToolStripMenuItem_Click;
            //
            // tsbn0
            //
            tsbn0.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbn0.Image = (Image)resources.GetObject("tsbn0.Image");
            tsbn0.ImageTransparentColor = Color.Magenta;
            tsbn0.Name = "tsbn0";
            tsbn0.Size = new Size(24, 22);
            tsbn0.Text = "n0";
            tsbn0.Click += tsbn0_Click;
            //
            // tsbn2
            //
            tsbn2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbn2.Image = (Image)resources.GetObject("tsbn2.Image");
            tsbn2.ImageTransparentColor = Color.Magenta;
            tsbn2.Name = "tsbn2";
            tsbn2.Size = new Size(24, 22);
            tsbn2.Text = "n2";
            tsbn2.Click += tsbn2_Click;
            //
            // tsbddMMyyyy
            //
            tsbddMMyyyy.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbddMMyyyy.Image = (Image)resources.GetObject("tsbddMMyyyy.Image");
            tsbddMMyyyy.ImageTransparentColor = Color.Magenta;
            tsbddMMyyyy.Name = "tsbddMMyyyy";
            tsbddMMyyyy.Size = new Size(81, 22);
            tsbddMMyyyy.Text = "dd/MM/yyyy";
            tsbddMMyyyy.Click += tsbddMMyyyy_Click;
            //
            // tsbGenTotal
            //
            tsbGenTotal.Image = (Image)resources.GetObject("tsbGenTotal.Image");
            tsbGenTotal.ImageTransparentColor = Color.Magenta;
            tsbGenTotal.Name = "tsbGenTotal";
            tsbGenTotal.Size = new Size(77, 22);
            tsbGenTotal.Text = "Sinh total";
            tsbGenTotal.Click += tsbGenTotal_Click;
            //
            // tsbPreview
            //
            tsbPreview.Image = (Image)resources.GetObject("tsbPreview.Image");
            tsbPreview.ImageTransparentColor = Color.Magenta;
            tsbPreview.Name = "tsbPreview";
            tsbPreview.Size = new Size(68, 22);
            tsbPreview.Text = "Preview";
            tsbPreview.Click += tsbPreview_Click;
            //
            // ReportDesigner
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(designer);
            Controls.Add(toolStrip1);
            Name = "ReportDesigner";
            Size = new Size(900, 476);
            ((System.ComponentModel.ISupportInitialize) (designer)).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Only builds the controls; the report and data arrive later through SetDesignerData.
        /// </summary>
        public DesignerPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FindForm must find a host form, so the panel has to be placed on a form before this is
        /// called.
        /// </summary>
        public void SetDesignerData(Report report, string id,
                               string reportName,
                               Dictionary<DataRow, INo1Control> reportControls,
                               DataSet data)
        {
            // Preview needs controls and dataSet, so this must run before the Preview button is
            // used.
            controls = reportControls;
            dataSet = data;
            // Assigning a report to the designer can change the host form's caption, so the
            // caption is saved here and restored right after.
            string formText = FindForm().Text;
            this.designer.Report = report;
            FindForm().Text = formText;
            templateId = id;
            // This label text is also passed as the report name when preview registers data.
            this.tsbReport.Text = reportName;
            // Replaces the Office2007Black style set in InitializeComponent.
            this.designer.UIStyle = UIStyle.Office2007Blue;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // ToArray below copies every written byte whatever the stream position, so no
                // rewind is needed here, unlike preview.
                MemoryStream stream = new MemoryStream();
                designer.Report.Save(stream);
                // The command comes from the shared database object in Config; both parameters are
                // bound below before it runs.
                FbCommand command = (FbCommand) ElleTix.Sys.Config.Db.GetCommand("UPDATE SREPORTTEMPLATE SET TEMPLATE = @data, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @id");
                // The template is written as the raw bytes of the saved report and stamped with
                // the database's current time.
                command.Parameters.Add("@data", FbDbType.Array).Value = stream.ToArray();
                command.Parameters.AddWithValue("@id", templateId);
                ElleTix.Sys.Config.Db.ExecSql(command);
                Msg.ShowInfo("Dữ liệu đã được ghi thành công");
            }
            catch
            {
                // Every failure, from saving the stream to running the command, ends up in this
                // one message.
                Msg.ShowError("Không thể ghi dữ liệu");
            }
        }

        /// <summary>
        /// Example: a row with texts A B C D and B selected (index 1) becomes A C D D after the
        /// shift, and dropping the last column leaves A C D.
        /// </summary>
        private void deleteCellMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Base item in designer.SelectedObjects)
            {
                Console.WriteLine(item.GetType().ToString());
                // Objects that are not table cells are skipped, so mixed selections can be used.
                if (!(item is TableCell))
                {
                    continue;
                }
                TableCell cell = item as TableCell;
                TableRow row = cell.Parent as TableRow;
                TableObject table = row.Parent as TableObject;
                ObjectCollection cells = row.ChildObjects;
                // The index is taken from the selected cell's row and then used as the column
                // position in every row of the table.
                int index = cells.IndexOf(cell);
                // Only texts move left, each cell taking its right neighbour's text, in every row
                // as the last column goes from the whole table; borders, fonts, formats and widths
                // stay where they are before the last column is dropped.
                foreach (TableRow r in table.Rows)
                {
                    for (int i = index; i < r.ChildObjects.Count - 1; i++)
                    {
                        ((TableCell)r.ChildObjects[i]).Text = ((TableCell)r.ChildObjects[i + 1]).Text;
                    }
                }
                // Removes the table's last column, whose text has already moved one place left.
                // Each selected cell shortens its table by one column.
                table.ColumnCount = table.ColumnCount - 1;
            }
            designer.Refresh();
        }

        /// <summary>
        /// Example: with texts A B C and B selected (index 1), the column count goes from 3 to 4,
        /// the loop copies C into cell 3 and B into cell 2, and blanking gives A, empty, B, C.
        /// Texts, borders, fonts and formats shift only in the selected row; other rows just gain
        /// an empty last column.
        /// </summary>
        private void insertCellBeforeMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Base item in designer.SelectedObjects)
            {
                Console.WriteLine(item.GetType().ToString());
                if (!(item is TableCell))
                {
                    continue;
                }
                TableCell cell = item as TableCell;
                TableRow row = cell.Parent as TableRow;
                TableObject table = row.Parent as TableObject;
                // The column is added first so the row already holds the extra cell that the loop
                // below fills from the cell before it.
                table.ColumnCount = table.ColumnCount + 1;
                ObjectCollection cells = row.ChildObjects;
                int index = cells.IndexOf(cell);
                // Walks from right to left so each cell is copied before it is overwritten.
                for (int i = cells.Count - 1; i > index; i--)
                {
                    TableCell target = cells[i] as TableCell;
                    TableCell source = cells[i - 1] as TableCell;
                    target.Text = source.Text;
                    // Column widths shift with the texts, so the new blank column takes the
                    // selected cell's width and every later column keeps its old width.
                    table.Columns[i].Width = table.Columns[i - 1].Width;
                    target.Border = source.Border;
                    target.Font = source.Font;
                    target.Format = source.Format;
                }
                // The selected cell stays in place and is blanked; its former content now sits one
                // cell to the right.
                cell.Text = "";
            }
            designer.Refresh();
        }

        /// <summary>
        /// Only text objects are changed; other selected objects are skipped. The format string
        /// replaces any earlier format object.
        /// </summary>
        private void ApplyFormat(string format)
        {
            foreach (Base item in designer.SelectedObjects)
            {
                if (item is TextObject)
                {
                    TextObject textObject = (TextObject) item;
                    // Each selected object gets its own CustomFormat instance, so changing one
                    // later does not change the others.
                    CustomFormat customFormat = new CustomFormat();
                    customFormat.Format = format;
                    textObject.Format = customFormat;
                }
            }
        }

        private void tsbn1_Click(object sender, EventArgs e)
        {
            // Numeric pattern with one decimal place; n0 and n2 below give zero and two places.
            ApplyFormat("n1");
        }

        private void ddMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM");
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
            // The menu label reads dd/MM/yyy, but the applied pattern has a four-digit year.
            ApplyFormat("dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// Renames only when exactly one table is selected; any other selection just shows a
        /// message.
        /// </summary>
        private void SetTableName(string name)
        {
            // A selection of several objects fails even if all of them are tables.
            if (designer.SelectedObjects.Count == 1 && designer.SelectedObjects[0] is TableBase)
            {
                designer.SelectedObjects[0].Name = name;
                return;
            }
            Msg.ShowInfo("Invalid selection: Select one table object please!");
        }

        private void tsbn0_Click(object sender, EventArgs e)
        {
            ApplyFormat("n0");
        }

        private void tsbn2_Click(object sender, EventArgs e)
        {
            ApplyFormat("n2");
        }

        private void tsbddMMyyyy_Click(object sender, EventArgs e)
        {
            ApplyFormat("dd/MM/yyyy");
        }

        private void tsbGenTotal_Click(object sender, EventArgs e)
        {
            // The dialog gets the designer's own report, not a copy as preview uses, and the modal
            // call blocks until it closes.
            GroupTotalsForm totalsForm =
                new GroupTotalsForm((Report) designer.Report);
            totalsForm.ShowDialog();
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            // Preview works on a copy rebuilt from the saved bytes, so registering data and
            // variables never touches the report open in the designer.
            MemoryStream stream = new MemoryStream();
            designer.Report.Save(stream);
            // Rewinds after Save because Load reads from the current position; without it the load
            // would start at the end of the written bytes.
            stream.Seek(0, SeekOrigin.Begin);
            // The fresh Report object is separate from the designer, so nothing done to it reaches
            // the template that save writes.
            FastReport.Report report = new FastReport.Report();
            report.Load(stream);
            // These calls read the controls and dataSet fields, so they depend on SetDesignerData
            // having run. The report name comes from the toolbar label that SetDesignerData set.
            ReportRunner.AddSystemVariables(report, controls, false);
            ReportHelper.RegisterReportData(report, dataSet, tsbReport.Text, controls);
            ReportHelper.ApplyCurrencyFormats(report);
            report.Show();
        }
    }
}
