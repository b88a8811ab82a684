/*
 * Lets the user edit one form record's report layout and handler code, then write both back to
 * that record. The constructor turns the stored AELAYOUT bytes into a layout table and gives that
 * same table to every detail editor. It takes the master grid's saved columns from row 0's DATA
 * and merges them with the table's current columns. Saving builds a new layout table, with the
 * master grid first and then each detail page, and serializes it. It stores that with a derived
 * class name and any edited code, updates the record, and closes the hosting page. The select-all
 * and select-none buttons set USE to 30 or 0 on the master grid or the active detail tab.
 */
namespace ReportDesigner
{
    using App.Designer;
    using ComponentFactory.Krypton.Navigator;
    using ComponentFactory.Krypton.Toolkit;
    using DbMapping;
    using ElleTix.Sys;
    using ElleTix.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Editor for one form record: a grid of the master table's columns, one tab per detail table
    /// whose MASTERTABLEID is this form's table, and a code page. Saving writes the layout and code
    /// back to the form row.
    /// </summary>
    internal class ReportSettingsControl : UserControl
    {
        private IContainer components = null;
        private KryptonPanel kryptonPanel1;
        private MiscDataGridView grMain;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbLuu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbChonHet;
        private ToolStripButton tsbKhongChon;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonNavigator tabDetail;
        private DataGridViewTextBoxColumn colCot;
        private DataGridViewTextBoxColumn colTieuDe;
        /// <summary>
        /// Bound to USE; its True/False values are set to the ints 30 and 0 in the constructor.
        /// </summary>
        private DataGridViewCheckBoxColumn colSuDung;
        /// <summary>
        /// Bound to AUTOREPORT, with a blank choice plus three fixed option strings.
        /// </summary>
        private DataGridViewComboBoxColumn colReport;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbChonHetChiTiet;
        private ToolStripButton tsbKhongChonChiTiet;
        private KryptonNavigator tabMain;
        private KryptonPage pageThietLap;
        private KryptonPage pageCode;
        /// <summary>
        /// The record being edited. The constructor reads AELAYOUT and STABLEDESCID, the code page
        /// reads CODE, and save reads ID, STABLEDESCID and LOAI.
        /// </summary>
        private SFORMRow form;
        /// <summary>
        /// Null until the code page is first selected; lazy creation and save both branch on this.
        /// </summary>
        private Control syntaxEditor;

        /// <summary>
        /// InitializeComponent must run first, because colSuDung, tabDetail and grMain are created
        /// there.
        /// </summary>
        public ReportSettingsControl(SFORMRow c)
        {
            this.InitializeComponent();

            this.form = c;
            // The "used" flag is stored as 30 for checked and 0 for unchecked, so the checkbox
            // maps those ints rather than true/false; SetAllUse and BuildColumnTable use the same
            // pair.
            this.colSuDung.TrueValue = 30;
            this.colSuDung.FalseValue = 0;

            // The empty schema is built first and then filled from AELAYOUT, so rows read below
            // have CAPTION, TABLEID and DATA columns.
            DataTable layoutTable = CreateTable();
            ConvertTo.DataTable(c.AELAYOUT, layoutTable);

            // Every table description is scanned, and pages are added in the order TableDescs
            // yields them; save later walks the pages in this same order.
            foreach (STABLEDESCRow tabRow in Config.TableDescs.Values)
            {
                if (tabRow.MASTERTABLEID != c.STABLEDESCID)
                {
                    continue;
                }

                KryptonPage page = new KryptonPage(tabRow.DESCRIPTION);
                // Each detail editor gets the whole deserialized layout table, not a single row of
                // it.
                TreeMgDetail detail = new TreeMgDetail(tabRow, layoutTable);
                detail.Dock = DockStyle.Fill;
                page.Controls.Add(detail);
                this.tabDetail.Pages.Add(page);
            }

            if (this.tabDetail.Pages.Count == 0)
            {
                // With no detail tables the lower pane would be empty, so it is hidden.
                this.kryptonSplitContainer1.Panel2Collapsed = true;
            }

            DataTable columnTable = CreateColumnTable();
            // A form with no saved layout leaves columnTable empty, so BuildColumnTable gives
            // every column the defaults.
            if (layoutTable.Rows.Count > 0)
            {
                // Row 0 of the layout holds the master grid's columns; the detail tabs read their
                // own rows from the same table.
                ConvertTo.DataTable(layoutTable.Rows[0]["DATA"], columnTable);
            }

            // Save serializes this same DataTable through grMain.DataSource, so grid edits are
            // exactly what get stored.
            this.grMain.DataSource = BuildColumnTable(c.STABLEDESCID, columnTable);
        }

        /// <summary>
        /// Builds one row per current column of the table, so columns added since the last save
        /// appear and saved columns that no longer exist are dropped. A column with no saved row
        /// starts as used (30) with an empty caption and report option.
        /// </summary>
        internal static DataTable BuildColumnTable(string tableId, DataTable savedColumns)
        {
            DataTable c0 = CreateColumnTable();
            // Column definitions are looked up by the table's NAME, which is resolved from the ID.
            Dictionary<string, SCOLUMNRow> columns = Config.GetColumns(Config.GetTableByID(tableId).NAME);
            // NAME is display-only and added after CreateColumnTable, so the saved schema stays
            // the four shared columns.
            c0.Columns.Add("NAME", typeof(string));

            foreach (SCOLUMNRow column in columns.Values)
            {
                DataRow row = c0.NewRow();
                // SCOLUMNID is the key that links a current column to its saved row, both here and
                // on the next load.
                row["SCOLUMNID"] = column.ID;
                // NAME shows the definition's caption, while the CAPTION column holds the user's
                // own override.
                row["NAME"] = column.CAPTION;
                // The ID goes straight into the filter string, so an ID holding a quote would
                // break the expression.
                DataRow[] saved = savedColumns.Select("SCOLUMNID = '" + column.ID + "'");
                // Example: saved rows exist for columns A and B, and the table now has B and C. B
                // copies its three saved values, C gets USE 30, and A is not carried over.
                if (saved.Length <= 0)
                {
                    row["USE"] = 30;
                }
                else
                {
                    // If several saved rows share an ID, only the first match is used.
                    row["CAPTION"] = saved[0]["CAPTION"];
                    row["USE"] = saved[0]["USE"];
                    row["AUTOREPORT"] = saved[0]["AUTOREPORT"];
                }

                c0.Rows.Add(row);
            }

            return c0;
        }

        /// <summary>
        /// Layout schema: each row pairs a CAPTION and TABLEID with DATA, a serialized column
        /// table.
        /// </summary>
        internal static DataTable CreateTable()
        {
            DataTable c0 = new DataTable();
            c0.Columns.Add("CAPTION", typeof(string));
            c0.Columns.Add("TABLEID", typeof(string));
            c0.Columns.Add("DATA", typeof(byte[]));
            c0.TableName = "Data";
            return c0;
        }

        /// <summary>
        /// Column schema shared by saved layouts and the master grid; USE holds 30 or 0.
        /// </summary>
        internal static DataTable CreateColumnTable()
        {
            DataTable c0 = new DataTable();
            c0.TableName = "Data";
            c0.Columns.Add("SCOLUMNID", typeof(string));
            c0.Columns.Add("CAPTION", typeof(string));
            c0.Columns.Add("USE", typeof(int));
            c0.Columns.Add("AUTOREPORT", typeof(string));
            return c0;
        }

        private void tsbLuu_Click(object c, EventArgs e)
        {
            // Saving starts from an empty layout table, so the stored layout is replaced by the
            // master row plus whatever each detail page adds.
            DataTable layoutTable = CreateTable();
            // Only DATA is filled for the master row; its CAPTION and TABLEID stay unset.
            DataRow dataRow = layoutTable.NewRow();
            // The master row is added first so it lands at index 0, where the constructor looks
            // for it.
            dataRow["DATA"] = ConvertTo.DataTableToArray(this.grMain.DataSource as DataTable);
            layoutTable.Rows.Add(dataRow);

            // Each page's first control is the TreeMgDetail the constructor added, so the cast
            // depends on that structure.
            foreach (KryptonPage page in this.tabDetail.Pages)
            {
                (page.Controls[0] as TreeMgDetail).SaveLayout(layoutTable);
            }

            // A fresh row keyed by ID is filled and updated, so only the fields set here are
            // written.
            SFORMRow formRow = new SFORMRow(this.form.ID);
            // The class name must match the one substituted into the code template, plus
            // "Handler".
            formRow.CLASSNAME = Config.GetTableByID(this.form.STABLEDESCID).NAME + this.form.LOAI.ToString() + "MgHandler";
            formRow.AELAYOUT = ConvertTo.DataTableToArray(layoutTable);
            // If the code page was never opened the editor does not exist and CODE is left unset;
            // an opened but empty editor clears it to null.
            if (this.syntaxEditor != null)
            {
                // Whitespace-only text still has a length, so it is saved as code rather than
                // cleared.
                if (this.syntaxEditor.Text.Length != 0)
                {
                    formRow.CODE = ConvertTo.ByteArr(this.syntaxEditor.Text);
                }
                else
                {
                    formRow.CODE = null;
                }
            }

            // The update runs before the page is closed, so an exception here leaves the editor
            // open with its edits.
            formRow.Update();

            // Closes this control's page in the hosting navigator three parents up; this only
            // works when the control sits at that depth inside a KryptonNavigator page.
            KryptonNavigator navigator = this.Parent.Parent.Parent as KryptonNavigator;
            navigator.Pages.Remove(navigator.SelectedPage);
        }

        private void tsbChonHet_Click(object c, EventArgs e)
        {
            this.SetAllUse(this.grMain, true);
        }

        /// <summary>
        /// Writes 30 or 0 into every row of the grid's bound DataTable, then calls Refresh so the
        /// checkboxes redraw.
        /// </summary>
        private void SetAllUse(MiscDataGridView c, bool e)
        {
            DataTable dataTable = c.DataSource as DataTable;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                dataRow["USE"] = e ? 30 : 0;
            }

            c.Refresh();
        }

        private void tsbKhongChon_Click(object c, EventArgs e)
        {
            this.SetAllUse(this.grMain, false);
        }

        /// <summary>
        /// Acts only on the detail tab that is currently selected; the other tabs are untouched.
        /// </summary>
        private void tsbChonHetChiTiet_Click(object c, EventArgs e)
        {
            (this.tabDetail.SelectedPage.Controls[0] as TreeMgDetail).SetAllUse(true);
        }

        private void tsbKhongChonChiTiet_Click(object c, EventArgs e)
        {
            (this.tabDetail.SelectedPage.Controls[0] as TreeMgDetail).SetAllUse(false);
        }

        /// <summary>
        /// The syntax editor is created on the first visit to the code page only, so forms that
        /// never touch code skip loading it.
        /// </summary>
        private void tabMain_SelectedPageChanged(object c, EventArgs e)
        {
            // Returning when the editor already exists keeps the editor built once, so switching
            // tabs keeps unsaved text.
            if (this.tabMain.SelectedPage != this.pageCode || this.syntaxEditor != null)
            {
                return;
            }

            FastReport.Editor.TextSource.TextSource textSource = new FastReport.Editor.TextSource.TextSource();
            FastReport.Editor.NetSyntaxParser parser;
            // Only the editor control is stored; the parser from the out parameter is not kept.
            this.syntaxEditor = (Control)ManagementControl.CreateSyntaxEditor(textSource, out parser);
            this.syntaxEditor.Dock = DockStyle.Fill;
            this.pageCode.Controls.Add(this.syntaxEditor);

            // Empty CODE turns into an empty string here, which selects the starter template
            // below.
            string code = ConvertTo.StringEx(this.form.CODE);
            if (code.Length == 0)
            {
                // Starter handler used when the form has no saved code; [NAME] is replaced below.
                code = "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing ElleTix.Utils;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing System.ComponentModel;\r\nusing System.Collections.Generic;\r\n\r\nnamespace No1Run\r\n{\r\n    public class [NAME]Handler : ICustomManagementSupport\r\n    {\r\n        public void SetCustomManagement(TreeGridMg treeGrid)\r\n        {\r\n        }\r\n    }\r\n}\r\n";
            }

            // Example: table NAME "ORDER" with LOAI 1 gives class "ORDER1MgHandler", matching
            // CLASSNAME on save.
            textSource.Text = code.Replace("[NAME]", Config.GetTableByID(this.form.STABLEDESCID).NAME + this.form.LOAI.ToString() + "Mg");
        }

        /// <summary>
        /// components holds only container-registered components; child controls are disposed by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(c);
        }

        /// <summary>
        /// Builds the control tree: toolStrip1 above tabMain, whose settings page holds a
        /// horizontal split. grMain is on top, and toolStrip2 with tabDetail below. The code page
        /// starts empty and is filled on its first visit.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.grMain = new ElleTix.Sys.MiscDataGridView();
            this.colCot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTieuDe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuDung = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReport = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabDetail = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbChonHetChiTiet = new System.Windows.Forms.ToolStripButton();
            this.tsbKhongChonChiTiet = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbLuu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChonHet = new System.Windows.Forms.ToolStripButton();
            this.tsbKhongChon = new System.Windows.Forms.ToolStripButton();
            this.tabMain = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageThietLap = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageCode = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetail)).BeginInit();
            this.tabDetail.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageThietLap)).BeginInit();
            this.pageThietLap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageCode)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.tabMain);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(688, 488);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.grMain);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.tabDetail);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(686, 436);
            this.kryptonSplitContainer1.SplitterDistance = 214;
            this.kryptonSplitContainer1.TabIndex = 2;
            // 
            // grMain
            // 
            this.grMain.AllowUserToAddRows = false;
            this.grMain.AllowUserToDeleteRows = false;
            this.grMain.AllowUserToOrderColumns = true;
            this.grMain.AllowUserToResizeRows = false;
            this.grMain.BackgroundColor = System.Drawing.Color.White;
            this.grMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCot,
            this.colTieuDe,
            this.colSuDung,
            this.colReport});
            this.grMain.DeleteButton = null;
            this.grMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grMain.EditButton = null;
            this.grMain.GUID = "a7ceeb80-1299-435b-8b78-85d5407b86c3";
            this.grMain.Location = new System.Drawing.Point(0, 0);
            this.grMain.Name = "grMain";
            this.grMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SearchTextBox = null;
            this.grMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grMain.Size = new System.Drawing.Size(686, 214);
            this.grMain.TabIndex = 0;
            // 
            // colCot
            // 
            this.colCot.DataPropertyName = "NAME";
            this.colCot.HeaderText = "Cột dữ liệu";
            this.colCot.Name = "colCot";
            this.colCot.ReadOnly = true;
            this.colCot.Width = 200;
            // 
            // colTieuDe
            // 
            this.colTieuDe.DataPropertyName = "CAPTION";
            this.colTieuDe.HeaderText = "Tiêu đề";
            this.colTieuDe.Name = "colTieuDe";
            this.colTieuDe.Width = 200;
            // 
            // colSuDung
            // 
            this.colSuDung.DataPropertyName = "USE";
            this.colSuDung.HeaderText = "Sử dụng";
            this.colSuDung.Name = "colSuDung";
            // 
            // colReport
            // 
            this.colReport.DataPropertyName = "AUTOREPORT";
            this.colReport.HeaderText = "Báo cáo";
            this.colReport.Items.AddRange(new object[] {
            "",
            "SHOW",
            "SHOW_SUM",
            "SHOW_ON_DETAIL"});
            this.colReport.Name = "colReport";
            this.colReport.Width = 120;
            // 
            // tabDetail
            // 
            this.tabDetail.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.tabDetail.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetail.Location = new System.Drawing.Point(0, 25);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.Size = new System.Drawing.Size(686, 192);
            this.tabDetail.TabIndex = 3;
            this.tabDetail.Text = "kryptonNavigator1";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbChonHetChiTiet,
            this.tsbKhongChonChiTiet});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(686, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbChonHetChiTiet
            // 
            this.tsbChonHetChiTiet.Image = ElleTix.Sys.Properties.Resources.SelectAllImage();
            this.tsbChonHetChiTiet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChonHetChiTiet.Name = "tsbChonHetChiTiet";
            this.tsbChonHetChiTiet.Size = new System.Drawing.Size(76, 22);
            this.tsbChonHetChiTiet.Text = "Chọn hết";
            this.tsbChonHetChiTiet.Click += new System.EventHandler(this.tsbChonHetChiTiet_Click);
            // 
            // tsbKhongChonChiTiet
            // 
            this.tsbKhongChonChiTiet.Image = ElleTix.Sys.Properties.Resources.SelectNoneImage();
            this.tsbKhongChonChiTiet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbKhongChonChiTiet.Name = "tsbKhongChonChiTiet";
            this.tsbKhongChonChiTiet.Size = new System.Drawing.Size(92, 22);
            this.tsbKhongChonChiTiet.Text = "Không chọn";
            this.tsbKhongChonChiTiet.Click += new System.EventHandler(this.tsbKhongChonChiTiet_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLuu,
            this.toolStripSeparator1,
            this.tsbChonHet,
            this.tsbKhongChon});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(688, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbLuu
            // 
            this.tsbLuu.Image = ElleTix.Sys.Properties.Resources.save;
            this.tsbLuu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLuu.Name = "tsbLuu";
            this.tsbLuu.Size = new System.Drawing.Size(75, 22);
            this.tsbLuu.Text = "Cập nhật";
            this.tsbLuu.Click += new System.EventHandler(this.tsbLuu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbChonHet
            // 
            this.tsbChonHet.Image = ElleTix.Sys.Properties.Resources.SelectAllImage();
            this.tsbChonHet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChonHet.Name = "tsbChonHet";
            this.tsbChonHet.Size = new System.Drawing.Size(76, 22);
            this.tsbChonHet.Text = "Chọn hết";
            this.tsbChonHet.Click += new System.EventHandler(this.tsbChonHet_Click);
            // 
            // tsbKhongChon
            // 
            this.tsbKhongChon.Image = ElleTix.Sys.Properties.Resources.SelectNoneImage();
            this.tsbKhongChon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbKhongChon.Name = "tsbKhongChon";
            this.tsbKhongChon.Size = new System.Drawing.Size(92, 22);
            this.tsbKhongChon.Text = "Không chọn";
            this.tsbKhongChon.Click += new System.EventHandler(this.tsbKhongChon_Click);
            // 
            // tabMain
            // 
            this.tabMain.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.tabMain.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 25);
            this.tabMain.Name = "tabMain";
            this.tabMain.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageThietLap,
            this.pageCode});
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(688, 463);
            this.tabMain.TabIndex = 3;
            this.tabMain.Text = "kryptonNavigator1";
            this.tabMain.SelectedPageChanged += new System.EventHandler(this.tabMain_SelectedPageChanged);
            // 
            // pageThietLap
            // 
            this.pageThietLap.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageThietLap.Controls.Add(this.kryptonSplitContainer1);
            this.pageThietLap.Flags = 65534;
            this.pageThietLap.LastVisibleSet = true;
            this.pageThietLap.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageThietLap.Name = "pageThietLap";
            this.pageThietLap.Size = new System.Drawing.Size(686, 436);
            this.pageThietLap.Text = "Thiết lập";
            this.pageThietLap.ToolTipTitle = "Page ToolTip";
            this.pageThietLap.UniqueName = "162B25E03CEB408150AD01AC54B49157";
            // 
            // pageCode
            // 
            this.pageCode.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageCode.Flags = 65534;
            this.pageCode.LastVisibleSet = true;
            this.pageCode.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageCode.Name = "pageCode";
            this.pageCode.Size = new System.Drawing.Size(686, 436);
            this.pageCode.Text = "Code";
            this.pageCode.ToolTipTitle = "Page ToolTip";
            this.pageCode.UniqueName = "426245B228F74C24548CE6D65BE3886E";
            // 
            // ReportSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "TreeMgDesign";
            this.Size = new System.Drawing.Size(688, 488);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetail)).EndInit();
            this.tabDetail.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageThietLap)).EndInit();
            this.pageThietLap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageCode)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
