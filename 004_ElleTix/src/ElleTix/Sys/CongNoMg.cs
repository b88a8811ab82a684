/*
 * Builds this user control's whole interface in code. A toolbar runs across the top. Below it, a
 * left/right split holds a navigator page on the left, with a tree above a filter panel, and on
 * the right a master grid stacked over a detail grid. BuildLayout creates every component first,
 * then suspends initialization and layout on each container. It sets properties and attaches event
 * handlers, then ends initialization and resumes layout, inner containers before outer ones.
 * Afterwards, user actions reach the class through the handlers attached to the tree, the master
 * grid, the filter box and the toolbar buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys {
    public partial class CongNoMg : UserControl , ITestingSupport{

        DataTable tbmaster;

        /// <summary>
        /// Each call creates fresh instances of every child and adds them to Controls, so a second
        /// call would add another full copy of the layout on top of the first.
        /// </summary>
        private void BuildLayout() {
            // Two separate style objects are used, so the master and detail grids never share one
            // instance and a change to one grid's alternating color leaves the other untouched.
            DataGridViewCellStyle masterRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle detailRowStyle = new DataGridViewCellStyle();
            // The resource manager is keyed on this control's type; in this method it supplies
            // only the tsbAll image, looked up by the key "tsbAll.Image".
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CongNoMg));
            // All components are created before any property is set, because later steps add them
            // to each other's Controls, Pages and Items collections and those calls need existing
            // objects.
            mainSplit = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            navButtonSpec = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            tvNhom = new No1TreeTable();
            pnlFilter = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            rightSplit = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            grMaster = new MiscDataGridView();
            grDetail = new MiscDataGridView();
            toolbar = new ToolStrip();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripLabel1 = new ToolStripLabel();
            txtLoc = new ToolStripTextBox();
            tsbRefresh = new ToolStripButton();
            tsbAll = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbThanhToan = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsbInCongNo = new ToolStripButton();
            lblTongNo = new ToolStripLabel();
            ((ISupportInitialize)mainSplit).BeginInit();
            ((ISupportInitialize)mainSplit.Panel1).BeginInit();
            // Every container gets BeginInit and SuspendLayout here so the many property changes
            // below don't each trigger a layout pass; each one is paired with an EndInit or
            // ResumeLayout near the end of the method.
            mainSplit.Panel1.SuspendLayout();
            ((ISupportInitialize)mainSplit.Panel2).BeginInit();
            mainSplit.Panel2.SuspendLayout();
            mainSplit.SuspendLayout();
            ((ISupportInitialize)kryptonNavigator1).BeginInit();
            kryptonNavigator1.SuspendLayout();
            ((ISupportInitialize)kryptonPage1).BeginInit();
            kryptonPage1.SuspendLayout();
            ((ISupportInitialize)tvNhom).BeginInit();
            ((ISupportInitialize)pnlFilter).BeginInit();
            ((ISupportInitialize)rightSplit).BeginInit();
            ((ISupportInitialize)rightSplit.Panel1).BeginInit();
            rightSplit.Panel1.SuspendLayout();
            ((ISupportInitialize)rightSplit.Panel2).BeginInit();
            rightSplit.Panel2.SuspendLayout();
            rightSplit.SuspendLayout();
            ((ISupportInitialize)grMaster).BeginInit();
            ((ISupportInitialize)grDetail).BeginInit();
            toolbar.SuspendLayout();
            SuspendLayout();
            // 
            // mainSplit
            // 
            mainSplit.Cursor = Cursors.Default;
            // Fill docking gives this split the space the toolbar leaves free.
            mainSplit.Dock = DockStyle.Fill;
            // Panel1 is fixed, so when the control is resized the left pane keeps its 229-pixel
            // width and only the right pane grows or shrinks.
            mainSplit.FixedPanel = FixedPanel.Panel1;
            // The y offset of 25 equals the toolbar height, although Fill docking recomputes the
            // position anyway.
            mainSplit.Location = new Point(0, 25);
            mainSplit.Name = "mainSplit";
            mainSplit.Panel1.Controls.Add(kryptonNavigator1);
            mainSplit.Panel2.Controls.Add(rightSplit);
            // The sizes add up: 229 left plus a 5-pixel splitter plus 531 right gives 765, and the
            // 25-pixel toolbar plus 438 gives the control's 463-pixel height.
            mainSplit.Size = new Size(765, 438);
            mainSplit.SplitterDistance = 229;
            mainSplit.TabIndex = 0;
            // 
            // kryptonNavigator1
            // 
            kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            kryptonNavigator1.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] { navButtonSpec });
            kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            kryptonNavigator1.Dock = DockStyle.Fill;
            kryptonNavigator1.Location = new Point(0, 0);
            // The Name property differs from the field name, so any lookup by Name, such as
            // Controls.Find, must use "tabFilter".
            kryptonNavigator1.Name = "tabFilter";
            kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] { kryptonPage1 });
            kryptonNavigator1.SelectedIndex = 0;
            kryptonNavigator1.Size = new Size(229, 438);
            kryptonNavigator1.TabIndex = 2;
            kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // navButtonSpec
            // 
            navButtonSpec.Image = (Image)GetNavButtonImage();
            navButtonSpec.UniqueName = "E78345C4F7554C7FDD9DF9FEB8B7C70B";
            // The image comes from a helper method rather than from the resource manager, as do
            // the refresh, payment and print images further down.
            navButtonSpec.Click += new EventHandler(navButtonSpec_Click);
            // 
            // kryptonPage1
            // 
            kryptonPage1.AutoHiddenSlideSize = new Size(200, 200);
            // tvNhom is added before pnlFilter, and WinForms docks the last-added control first.
            // So pnlFilter claims a 162-pixel strip at the bottom and the tree fills the rest: 248
            // plus 162 equals 410, the page height.
            kryptonPage1.Controls.Add(tvNhom);
            kryptonPage1.Controls.Add(pnlFilter);
            kryptonPage1.Flags = 65534;
            kryptonPage1.LastVisibleSet = true;
            kryptonPage1.MinimumSize = new Size(50, 50);
            kryptonPage1.Name = "kryptonPage1";
            kryptonPage1.Size = new Size(227, 410);
            kryptonPage1.Text = "Lọc dữ liệu";
            kryptonPage1.ToolTipTitle = "Page ToolTip";
            kryptonPage1.UniqueName = "50F953DE7BF64D786E9955514ED69B51";
            // 
            // tvNhom
            // 
            tvNhom.AutoLoad = false;
            tvNhom.Dock = DockStyle.Fill;
            tvNhom.DoubleRaiseEditEvent = false;
            tvNhom.Location = new Point(0, 0);
            tvNhom.Name = "tvNhom";
            tvNhom.ReadOnly = true;
            tvNhom.ShowAllNode = true;
            tvNhom.Size = new Size(227, 248);
            tvNhom.TabIndex = 1;
            // The tree's focused-node change is the event that connects the left-hand filter tree
            // to the rest of the control.
            tvNhom.OnFocusedNodeChanged += new No1TreeTable.OnFocusedNodeChangedHandler(tvNhom_FocusedNodeChanged);
            // 
            // pnlFilter
            // 
            pnlFilter.Dock = DockStyle.Bottom;
            pnlFilter.Location = new Point(0, 248);
            pnlFilter.Name = "pnlFilter";
            pnlFilter.Size = new Size(227, 162);
            pnlFilter.TabIndex = 1;
            // 
            // rightSplit
            // 
            rightSplit.Cursor = Cursors.Default;
            rightSplit.Dock = DockStyle.Fill;
            rightSplit.Location = new Point(0, 0);
            rightSplit.Name = "rightSplit";
            // Horizontal orientation stacks the two panels top and bottom: 268 for the master grid
            // plus a 5-pixel splitter plus 165 for the detail grid equals 438.
            rightSplit.Orientation = Orientation.Horizontal;
            rightSplit.Panel1.Controls.Add(grMaster);
            rightSplit.Panel2.Controls.Add(grDetail);
            rightSplit.Size = new Size(531, 438);
            rightSplit.SplitterDistance = 268;
            rightSplit.TabIndex = 0;
            // 
            // grMaster
            // 
            grMaster.AllowUserToAddRows = false;
            grMaster.AllowUserToDeleteRows = false;
            grMaster.AllowUserToOrderColumns = true;
            grMaster.AllowUserToResizeRows = false;
            masterRowStyle.BackColor = Color.FromArgb(229, 247, 252);
            grMaster.AlternatingRowsDefaultCellStyle = masterRowStyle;
            grMaster.BackgroundColor = Color.White;
            grMaster.BorderStyle = BorderStyle.Fixed3D;
            grMaster.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            grMaster.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grMaster.DeleteButton = null;
            grMaster.Dock = DockStyle.Fill;
            grMaster.EditButton = null;
            grMaster.Guid = "59f45d84-99c5-4a7a-bb94-45d3ad25220f";
            grMaster.Location = new Point(0, 0);
            grMaster.Name = "grMaster";
            // The master grid is read-only with full-row selection, so a selection always covers
            // whole rows. User rows can't be added, deleted or resized, but columns can be
            // reordered.
            grMaster.ReadOnly = true;
            grMaster.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grMaster.SearchTextBox = null;
            grMaster.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grMaster.Size = new Size(531, 268);
            grMaster.TabIndex = 0;
            // Three events are wired on the master grid: the grid's own custom filter, a
            // double-click on a cell, and selection change.
            grMaster.OnCustomFilter += new MiscDataGridView.OnCustomFilterHandler(grMaster_CustomFilter);
            grMaster.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(grMaster_CellMouseDoubleClick);
            grMaster.SelectionChanged += new EventHandler(grMaster_SelectionChanged);
            // 
            // grDetail
            // 
            grDetail.AllowUserToAddRows = false;
            grDetail.AllowUserToDeleteRows = false;
            grDetail.AllowUserToOrderColumns = true;
            grDetail.AllowUserToResizeRows = false;
            detailRowStyle.BackColor = Color.FromArgb(229, 247, 252);
            grDetail.AlternatingRowsDefaultCellStyle = detailRowStyle;
            grDetail.BackgroundColor = Color.White;
            grDetail.BorderStyle = BorderStyle.Fixed3D;
            grDetail.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            grDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grDetail.DeleteButton = null;
            grDetail.Dock = DockStyle.Fill;
            grDetail.EditButton = null;
            grDetail.Guid = "cf8abb01-fae9-4519-bb98-817a299ab56d";
            grDetail.Location = new Point(0, 0);
            grDetail.Name = "grDetail";
            grDetail.ReadOnly = true;
            grDetail.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grDetail.SearchTextBox = null;
            grDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grDetail.Size = new Size(531, 165);
            grDetail.TabIndex = 0;
            // 
            // toolbar
            // 
            toolbar.Font = new Font("Segoe UI", 9f);
            // The order in this array is the left-to-right display order of the toolbar items,
            // apart from lblTongNo, whose right alignment moves it to the far end.
            toolbar.Items.AddRange(new ToolStripItem[] {
                toolStripSeparator4,
                toolStripLabel1,
                txtLoc,
                tsbRefresh,
                tsbAll,
                toolStripSeparator1,
                tsbThanhToan,
                toolStripSeparator2,
                tsbInCongNo,
                lblTongNo});
            toolbar.Location = new Point(0, 0);
            toolbar.Name = "toolbar";
            toolbar.Size = new Size(765, 25);
            toolbar.TabIndex = 3;
            toolbar.Text = "toolStrip1";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 25);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(88, 22);
            toolStripLabel1.Text = "Lọc dữ liệu (F3)";
            // 
            // txtLoc
            // 
            txtLoc.Name = "txtLoc";
            txtLoc.Size = new Size(100, 25);
            // TextChanged fires on every edit to the box, so the filter handler runs once per
            // typed or deleted character.
            txtLoc.TextChanged += new EventHandler(txtLoc_TextChanged);
            // 
            // tsbRefresh
            // 
            tsbRefresh.Image = (Image)GetRefreshImage();
            tsbRefresh.ImageTransparentColor = Color.Magenta;
            tsbRefresh.Name = "tsbRefresh";
            tsbRefresh.Size = new Size(66, 22);
            tsbRefresh.Text = "Refresh";
            tsbRefresh.Click += new EventHandler(tsbRefresh_Click);
            // 
            // tsbAll
            // 
            tsbAll.CheckOnClick = true;
            tsbAll.Image = (Image)resources.GetObject("tsbAll.Image");
            tsbAll.ImageTransparentColor = Color.Magenta;
            tsbAll.Name = "tsbAll";
            tsbAll.Size = new Size(101, 22);
            tsbAll.Text = "Hiển thị tất cả";
            tsbAll.ToolTipText = "Hiển thị tất cả";
            tsbAll.Click += new EventHandler(tsbAll_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsbThanhToan
            // 
            tsbThanhToan.Enabled = false;
            tsbThanhToan.Image = (Image)GetPrimaryResourceObject();
            tsbThanhToan.ImageTransparentColor = Color.Magenta;
            tsbThanhToan.Name = "tsbThanhToan";
            tsbThanhToan.Size = new Size(88, 22);
            tsbThanhToan.Text = "Thanh toán";
            tsbThanhToan.Click += new EventHandler(tsbThanhToan_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // tsbInCongNo
            // 
            tsbInCongNo.Image = (Image)GetSecondaryResourceObject();
            tsbInCongNo.ImageTransparentColor = Color.Magenta;
            tsbInCongNo.Name = "tsbInCongNo";
            tsbInCongNo.Size = new Size(106, 22);
            tsbInCongNo.Text = "In tổng hợp nợ";
            tsbInCongNo.Click += new EventHandler(tsbInCongNo_Click);
            // 
            // lblTongNo
            // 
            lblTongNo.Alignment = ToolStripItemAlignment.Right;
            lblTongNo.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lblTongNo.Name = "lblTongNo";
            lblTongNo.Size = new Size(65, 22);
            lblTongNo.Text = "TỔNG NỢ:";
            // 
            // CongNoMg
            // 
            Controls.Add(mainSplit);
            Controls.Add(toolbar);
            Name = "CongNoMg";
            Size = new Size(765, 463);
            ((ISupportInitialize)mainSplit.Panel1).EndInit();
            // ResumeLayout(false) re-enables layout without running it yet, so inner panels and
            // containers are resumed without an intermediate pass.
            mainSplit.Panel1.ResumeLayout(false);
            ((ISupportInitialize)mainSplit.Panel2).EndInit();
            mainSplit.Panel2.ResumeLayout(false);
            ((ISupportInitialize)mainSplit).EndInit();
            mainSplit.ResumeLayout(false);
            ((ISupportInitialize)kryptonNavigator1).EndInit();
            kryptonNavigator1.ResumeLayout(false);
            ((ISupportInitialize)kryptonPage1).EndInit();
            kryptonPage1.ResumeLayout(false);
            ((ISupportInitialize)tvNhom).EndInit();
            ((ISupportInitialize)pnlFilter).EndInit();
            ((ISupportInitialize)rightSplit.Panel1).EndInit();
            rightSplit.Panel1.ResumeLayout(false);
            ((ISupportInitialize)rightSplit.Panel2).EndInit();
            rightSplit.Panel2.ResumeLayout(false);
            ((ISupportInitialize)rightSplit).EndInit();
            rightSplit.ResumeLayout(false);
            ((ISupportInitialize)grMaster).EndInit();
            ((ISupportInitialize)grDetail).EndInit();
            toolbar.ResumeLayout(false);
            // PerformLayout is called on the toolbar and then on the control itself, so a single
            // layout pass runs with all the final sizes and docking in place.
            toolbar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
