/*
 * Edits a stored form layout: a grid of column settings for the form's main table, one tab per
 * detail table, and optional handler source code. The constructor decodes the layout bytes into a
 * form table, builds a detail page for each matching detail table and merges the configured
 * columns with the saved settings for the grid. Saving reverses this: the grid becomes the first
 * layout row, each detail page appends its own rows, and the result is written back with a class
 * name and code. The code editor is created the first time the Code tab is shown, so txtCode is
 * null until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using App.Editing;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;
using ElleTix.Utils;
using Dm = DbMapping;

namespace ReportDesigner
{
    internal class ReportDesignControl : UserControl
    {
        public ReportDesignControl(Dm.SFORMRow sform)
        {
            InitializeComponent();
            this.sform = sform;
            // The USE column stores 30 for checked and 0 for unchecked instead of a bool;
            // BuildColumnRows and SelectAllOfTable use the same two numbers.
            this.colUsable.TrueValue = 30;
            this.colUsable.FalseValue = 0;

            DataTable formTable = CreateFormTable();
            ConvertTo.DataTable(sform.AELAYOUT, formTable);
            // Only tables whose MASTERTABLEID equals this form's table become detail pages; each
            // TreeMgDetail gets the same decoded form table.
            foreach (Dm.STABLEDESCRow table in Config.noKpyZV4NwW.Values)
            {
                if (table.MASTERTABLEID != sform.STABLEDESCID)
                {
                    continue;
                }
                KryptonPage page = new KryptonPage(table.DESCRIPTION);
                TreeMgDetail detail = new TreeMgDetail(table, formTable);
                detail.Dock = DockStyle.Fill;
                page.Controls.Add(detail);
                this.tabDetail.Pages.Add(page);
            }
            // With no detail tables the lower panel and its select buttons are hidden.
            if (this.tabDetail.Pages.Count == 0)
            {
                this.kryptonSplitContainer1.Panel2Collapsed = true;
            }

            DataTable columnTable = CreateColumnTable();
            // Row 0 holds the main grid's settings, because the save handler adds the grid row
            // first. An empty layout leaves columnTable empty, so every column takes the defaults.
            if (formTable.Rows.Count > 0)
            {
                ConvertTo.DataTable(formTable.Rows[0]["DATA"], columnTable);
            }
            this.dataGridView1.DataSource = BuildColumnRows(sform.STABLEDESCID, columnTable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataGridView1 = new ElleTix.Sys.MiscDataGridView();
            this.colBangData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTieuDe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.tabPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDetail)).BeginInit();
            this.tabDetail.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageThietLap)).BeginInit();
            this.pageThietLap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPage1)).BeginInit();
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
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.dataGridView1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.tabDetail);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(686, 436);
            this.kryptonSplitContainer1.SplitterDistance = 214;
            this.kryptonSplitContainer1.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBangData,
            this.colTieuDe,
            this.colUsable,
            this.colReport});
            this.dataGridView1.DeleteButton = null;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditButton = null;
            this.dataGridView1.GUID = "a7ceeb80-1299-435b-8b78-85d5407b86c3";
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "grMain";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SearchTextBox = null;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(686, 214);
            this.dataGridView1.TabIndex = 0;
            // 
            // colBangData
            // 
            this.colBangData.DataPropertyName = "NAME";
            this.colBangData.HeaderText = "Cột dữ liệu";
            this.colBangData.Name = "colCot";
            this.colBangData.ReadOnly = true;
            this.colBangData.Width = 200;
            // 
            // colTieuDe
            // 
            this.colTieuDe.DataPropertyName = "CAPTION";
            this.colTieuDe.HeaderText = "Tiêu đề";
            this.colTieuDe.Name = "colTieuDe";
            this.colTieuDe.Width = 200;
            // 
            // colUsable
            // 
            this.colUsable.DataPropertyName = "USE";
            this.colUsable.HeaderText = "Sử dụng";
            this.colUsable.Name = "colSuDung";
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
            this.tabPage1});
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
            // tabPage1
            // 
            this.tabPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.tabPage1.Flags = 65534;
            this.tabPage1.LastVisibleSet = true;
            this.tabPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.tabPage1.Name = "pageCode";
            this.tabPage1.Size = new System.Drawing.Size(686, 436);
            this.tabPage1.Text = "Code";
            this.tabPage1.ToolTipTitle = "Page ToolTip";
            this.tabPage1.UniqueName = "426245B228F74C24548CE6D65BE3886E";
            // 
            // TreeMgDesign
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tabPage1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Produces one display row per column that Config lists for the table, looking up saved
        /// settings by SCOLUMNID. A column with no saved row gets USE 30, with CAPTION and
        /// AUTOREPORT left null; a saved row supplies all three. NAME is added only here, so it
        /// shows the column's own caption read-only while CAPTION holds the user's override.
        /// </summary>
        internal static DataTable BuildColumnRows(string tableId, DataTable columnTable)
        {
            DataTable dataTable = CreateColumnTable();
            Dictionary<string, Dm.SCOLUMNRow> columns = Config.GetColumns(Config.GetTableByID(tableId).NAME);
            dataTable.Columns.Add("NAME", typeof(String));
            foreach (Dm.SCOLUMNRow sCol in columns.Values)
            {
                DataRow ticketsRow = dataTable.NewRow();
                ticketsRow["SCOLUMNID"] = sCol.ID;
                ticketsRow["NAME"] = sCol.CAPTION;
                // Single quotes are doubled so the ID stays one literal in the Select filter, e.g.
                // O'X becomes 'O''X'; a null ID is matched as an empty string.
                DataRow[] rows = columnTable.Select("SCOLUMNID = '" + (sCol.ID ?? "").Replace("'", "''") + "'");
                if (rows.Length <= 0)
                {
                    ticketsRow["USE"] = 30;
                }
                else
                {
                    ticketsRow["CAPTION"] = rows[0]["CAPTION"];
                    ticketsRow["USE"] = rows[0]["USE"];
                    ticketsRow["AUTOREPORT"] = rows[0]["AUTOREPORT"];
                }
                dataTable.Rows.Add(ticketsRow);
            }
            return dataTable;
        }

        /// <summary>
        /// Schema of the layout: each row carries a caption, a table id and a serialized column
        /// table in DATA.
        /// </summary>
        internal static DataTable CreateFormTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("CAPTION", typeof(String));
            dataTable.Columns.Add("TABLEID", typeof(String));
            dataTable.Columns.Add("DATA", typeof(Byte[]));
            dataTable.TableName = "Data";
            return dataTable;
        }

        internal static DataTable CreateColumnTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = "Data";
            dataTable.Columns.Add("SCOLUMNID", typeof(String));
            dataTable.Columns.Add("CAPTION", typeof(String));
            dataTable.Columns.Add("USE", typeof(int));
            dataTable.Columns.Add("AUTOREPORT", typeof(String));
            return dataTable;
        }

        #region Event Handle

        /// <summary>
        /// Writes the current grid, detail settings and code back to the form record.
        /// </summary>
        private void tsbLuu_Click(object sender, EventArgs e)
        {
            DataTable formTable = CreateFormTable();
            DataRow dataRow = formTable.NewRow();
            // This row has no TABLEID and is added before the detail rows, which keeps it at index
            // 0 for the constructor.
            dataRow["DATA"] = ConvertTo.DataTableToArray(this.dataGridView1.DataSource as DataTable);
            formTable.Rows.Add(dataRow);
            foreach (KryptonPage page in this.tabDetail.Pages)
            {
                (page.Controls[0] as TreeMgDetail).pLBvLPyUBf(formTable);
            }

            Dm.SFORMRow updated = new Dm.SFORMRow(this.sform.ID);
            // Table name plus LOAI plus "MgHandler" matches the class in the default template,
            // where [NAME] becomes table name plus LOAI plus "Mg" and is followed by "Handler".
            updated.CLASSNAME = Config.GetTableByID(this.sform.STABLEDESCID).NAME + this.sform.LOAI.ToString() + "MgHandler";
            updated.AELAYOUT = ConvertTo.DataTableToArray(formTable);
            // A null txtCode means the Code tab was never opened, so CODE is not assigned; an
            // opened but empty editor sets CODE to null.
            if (this.txtCode != null)
            {
                if (this.txtCode.Text.Length != 0)
                {
                    updated.CODE = ConvertTo.ByteArr(this.txtCode.Text);
                }
                else
                {
                    updated.CODE = null;
                }
            }
            updated.Update();

            // Expects to sit three parents below a KryptonNavigator and removes that navigator's
            // selected page once the update has run.
            KryptonNavigator navigator = this.Parent.Parent.Parent as KryptonNavigator;
            navigator.Pages.Remove(navigator.SelectedPage);
        }

        private void tsbChonHet_Click(object sender, EventArgs e)
        {
            SelectAllOfTable((ElleTix.Sys.MiscDataGridView)this.dataGridView1, true);
        }

        private void tsbKhongChon_Click(object sender, EventArgs e)
        {
            SelectAllOfTable((ElleTix.Sys.MiscDataGridView)this.dataGridView1, false);
        }

        // Chọn hết hay là bỏ chọn
        private void SelectAllOfTable(ElleTix.Sys.MiscDataGridView module, bool select)
        {
            DataTable dt = module.DataSource as DataTable;
            foreach (DataRow dr in dt.Rows)
            {
                // Values match the checkbox column's TrueValue and FalseValue; Refresh repaints
                // because the rows are changed in the DataTable rather than through the grid.
                dr["USE"] = select ? 30 : 0;
            }
            module.Refresh();
        }

        /// <summary>
        /// Acts only on the detail page that is currently selected.
        /// </summary>
        private void tsbChonHetChiTiet_Click(Object sender, EventArgs e)
        {
            (this.tabDetail.SelectedPage.Controls[0] as TreeMgDetail).qjJvQ4wdrp(true);
        }

        private void tsbKhongChonChiTiet_Click(Object sender, EventArgs e)
        {
            (this.tabDetail.SelectedPage.Controls[0] as TreeMgDetail).qjJvQ4wdrp(false);
        }

        /// <summary>
        /// Builds the editor once, on the first switch to the Code page; later switches return
        /// early.
        /// </summary>
        private void tabMain_SelectedPageChanged(object sender, EventArgs e)
        {
            if (this.tabMain.SelectedPage != this.tabPage1 || this.txtCode != null)
            {
                return;
            }
            FastReport.Editor.TextSource.TextSource textSource = new FastReport.Editor.TextSource.TextSource();
            FastReport.Editor.NetSyntaxParser netSyntaxParser;
            this.txtCode = BuildToolPanel.CreateSyntaxEditor(textSource, out netSyntaxParser);
            this.txtCode.Dock = DockStyle.Fill;
            tabPage1.Controls.Add(this.txtCode);

            // Stored code is used as is; only when it is empty is the template below used.
            string programText = ConvertTo.StringEx(this.sform.CODE);
            if (programText.Length == 0)
            {
                programText = @"using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using System.Collections.Generic;

namespace No1Run
{
    public class [NAME]Handler : ICustomManagementSupport
    {
        public void SetCustomManagement(TreeGridMg treeGrid)
        {
        }
    }
}
";
            }
            // [NAME] is replaced in stored code as well as in the template.
            textSource.Text = programText.Replace("[NAME]", Config.GetTableByID(this.sform.STABLEDESCID).NAME + this.sform.LOAI.ToString() + "Mg");
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ElleTix.Sys.MiscDataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbLuu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbChonHet;
        private System.Windows.Forms.ToolStripButton tsbKhongChon;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator tabDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBangData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTieuDe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colUsable;
        private System.Windows.Forms.DataGridViewComboBoxColumn colReport;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbChonHetChiTiet;
        private System.Windows.Forms.ToolStripButton tsbKhongChonChiTiet;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator tabMain;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageThietLap;
        private ComponentFactory.Krypton.Navigator.KryptonPage tabPage1;
        /// <summary>
        /// Form record being edited; its ID, table id, LOAI and CODE are read again on save and
        /// when the editor opens.
        /// </summary>
        private Dm.SFORMRow sform;
        /// <summary>
        /// Created lazily by tabMain_SelectedPageChanged; its nullness tells the save handler
        /// whether to touch CODE.
        /// </summary>
        private Control txtCode;
    }
}
