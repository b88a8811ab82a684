using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace ElleTix.Sys
{
    public partial class TonKho : UserControl, IRefreshable, ITestingSupport
    {
        /// <summary>
        /// pnlHeader is added after splitMain so it docks top first and the fill takes the
        /// remainder.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(TonKho));
            var mainAlternateStyle = new DataGridViewCellStyle();
            var detailAlternateStyle = new DataGridViewCellStyle();
            pnlHeader = new KryptonPanel();
            btnPrint = new Button();
            txtTim = new No1TextBox();
            btnXuatExcel = new Button();
            chkChiHienThiCoTon = new CheckBox();
            lblTim = new Label();
            btnRefresh = new Button();
            lueKhoHang = new No1LookupEdit();
            lblTuKho = new Label();
            prMain = new ProgressBar();
            splitMain = new KryptonSplitContainer();
            GroupTree = new No1TreeTable();
            splitterRight = new KryptonSplitContainer();
            grMain = new MiscDataGridView();
            summaryBand = new SummaryBand();
            tabDetail = new KryptonNavigator();
            pageTheKho = new KryptonPage();
            grDetail = new MiscDataGridView();
            pnlFilter = new KryptonPanel();
            btnRefreshDetail = new Button();
            dtNgay = new FilterDateRange();
            pageLichSu = new KryptonPage();
            refreshTimer = new System.Windows.Forms.Timer(components);
            ((ISupportInitialize)pnlHeader).BeginInit();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)lueKhoHang).BeginInit();
            ((ISupportInitialize)splitMain).BeginInit();
            ((ISupportInitialize)splitMain.Panel1).BeginInit();
            splitMain.Panel1.SuspendLayout();
            ((ISupportInitialize)splitMain.Panel2).BeginInit();
            splitMain.Panel2.SuspendLayout();
            splitMain.SuspendLayout();
            ((ISupportInitialize)GroupTree).BeginInit();
            ((ISupportInitialize)splitterRight).BeginInit();
            ((ISupportInitialize)splitterRight.Panel1).BeginInit();
            splitterRight.Panel1.SuspendLayout();
            ((ISupportInitialize)splitterRight.Panel2).BeginInit();
            splitterRight.Panel2.SuspendLayout();
            splitterRight.SuspendLayout();
            ((ISupportInitialize)grMain).BeginInit();
            ((ISupportInitialize)tabDetail).BeginInit();
            tabDetail.SuspendLayout();
            ((ISupportInitialize)pageTheKho).BeginInit();
            pageTheKho.SuspendLayout();
            ((ISupportInitialize)grDetail).BeginInit();
            ((ISupportInitialize)pnlFilter).BeginInit();
            pnlFilter.SuspendLayout();
            ((ISupportInitialize)pageLichSu).BeginInit();
            SuspendLayout();

            pnlHeader.Controls.Add(btnPrint);
            pnlHeader.Controls.Add(txtTim);
            pnlHeader.Controls.Add(btnXuatExcel);
            pnlHeader.Controls.Add(chkChiHienThiCoTon);
            pnlHeader.Controls.Add(lblTim);
            pnlHeader.Controls.Add(btnRefresh);
            pnlHeader.Controls.Add(lueKhoHang);
            pnlHeader.Controls.Add(lblTuKho);
            pnlHeader.Controls.Add(prMain);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(1012, 31);
            pnlHeader.TabIndex = 1;

            btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPrint.Enabled = false;
            btnPrint.Image = (Image)GetFirstResourceObject();
            btnPrint.Location = new Point(823, 3);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(90, 25);
            btnPrint.TabIndex = 13;
            btnPrint.Text = "In báo cáo";
            btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;

            SetTextBoxEnterMovesNext(txtTim, false);
            txtTim.Location = new Point(381, 6);
            txtTim.Name = "txtTim";
            txtTim.Size = new Size(80, 20);
            txtTim.TabIndex = 12;
            txtTim.KeyUp += txtTim_KeyUp;

            btnXuatExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnXuatExcel.Enabled = false;
            btnXuatExcel.Image = (Image)GetSecondResourceObject();
            btnXuatExcel.Location = new Point(919, 3);
            btnXuatExcel.Name = "btnXuatExcel";
            btnXuatExcel.Size = new Size(90, 25);
            btnXuatExcel.TabIndex = 11;
            btnXuatExcel.Text = "Xuất excel";
            btnXuatExcel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnXuatExcel.UseVisualStyleBackColor = true;
            btnXuatExcel.Click += btnXuatExcel_Click;

            chkChiHienThiCoTon.AutoSize = true;
            chkChiHienThiCoTon.BackColor = Color.Transparent;
            chkChiHienThiCoTon.Checked = true;
            chkChiHienThiCoTon.CheckState = CheckState.Checked;
            chkChiHienThiCoTon.Location = new Point(467, 7);
            chkChiHienThiCoTon.Name = "chkChiHienThiCoTon";
            chkChiHienThiCoTon.Size = new Size(203, 17);
            chkChiHienThiCoTon.TabIndex = 7;
            chkChiHienThiCoTon.Text = "Chỉ hiển thị mặt hàng có tồn kho <> 0";
            chkChiHienThiCoTon.UseVisualStyleBackColor = false;
            AddCheckBoxChangedHandler(chkChiHienThiCoTon, new EventHandler(chkChiHienThiCoTon_Changed));

            lblTim.AutoSize = true;
            lblTim.BackColor = Color.Transparent;
            lblTim.Location = new Point(327, 9);
            lblTim.Name = "lblTim";
            lblTim.Size = new Size(48, 13);
            lblTim.TabIndex = 6;
            lblTim.Text = "Tìm (F3):";

            btnRefresh.Image = (Image)resources.GetObject("btnRefresh.Image");
            btnRefresh.Location = new Point(247, 4);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(74, 23);
            btnRefresh.TabIndex = 1;
            btnRefresh.Text = "Refresh";
            btnRefresh.TextAlign = ContentAlignment.MiddleRight;
            btnRefresh.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;

            lueKhoHang.BackColor = Color.White;
            lueKhoHang.Location = new Point(73, 5);
            lueKhoHang.Name = "lueKhoHang";
            lueKhoHang.Size = new Size(168, 21);
            lueKhoHang.TabIndex = 0;
            AddEditValueChangedHandler(lueKhoHang, new No1ControlChangedHandler(lueKhoHang_EditValueChanged));

            lblTuKho.AutoSize = true;
            lblTuKho.BackColor = Color.Transparent;
            lblTuKho.Location = new Point(9, 9);
            lblTuKho.Name = "lblTuKho";
            lblTuKho.Size = new Size(56, 13);
            lblTuKho.TabIndex = 2;
            lblTuKho.Text = "Kho hàng:";

            prMain.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            prMain.Location = new Point(686, 4);
            prMain.Name = "prMain";
            prMain.Size = new Size(323, 23);
            prMain.Style = ProgressBarStyle.Marquee;
            prMain.TabIndex = 5;
            prMain.Visible = false;

            splitMain.Cursor = Cursors.Default;
            splitMain.Dock = DockStyle.Fill;
            splitMain.FixedPanel = FixedPanel.Panel1;
            splitMain.Location = new Point(0, 31);
            splitMain.Name = "splitMain";
            splitMain.Panel1.Controls.Add(GroupTree);
            splitMain.Panel2.Controls.Add(splitterRight);
            splitMain.Size = new Size(1012, 374);
            splitMain.SplitterDistance = 260;
            splitMain.TabIndex = 2;

            SetTreeFirstOption(GroupTree, true);
            GroupTree.Dock = DockStyle.Fill;
            SetTreeSecondOption(GroupTree, false);
            GroupTree.Location = new Point(0, 0);
            GroupTree.Name = "tvNhom";
            SetTreeThirdOption(GroupTree, true);
            SetTreeTextOption(GroupTree, "");
            GroupTree.Size = new Size(260, 374);
            GroupTree.TabIndex = 0;
            AddFocusedNodeChangedHandler(GroupTree, new No1TreeTable.OnFocusedNodeChangedHandler(GroupTree_FocusedNodeChanged));
            AddCustomNodeHandler(GroupTree, new No1TreeTable.OnCustomNodeHandler(GroupTree_CustomNode));

            splitterRight.Cursor = Cursors.Default;
            splitterRight.Dock = DockStyle.Fill;
            splitterRight.FixedPanel = FixedPanel.Panel2;
            splitterRight.Location = new Point(0, 0);
            splitterRight.Name = "splitterRight";
            splitterRight.Orientation = Orientation.Horizontal;
            splitterRight.Panel1.Controls.Add(grMain);
            splitterRight.Panel1.Controls.Add(summaryBand);
            splitterRight.Panel2.Controls.Add(tabDetail);
            splitterRight.Size = new Size(747, 374);
            splitterRight.SplitterDistance = 192;
            splitterRight.TabIndex = 1;

            grMain.AllowUserToAddRows = false;
            grMain.AllowUserToDeleteRows = false;
            grMain.AllowUserToOrderColumns = true;
            grMain.AllowUserToResizeRows = false;
            mainAlternateStyle.BackColor = Color.FromArgb(229, 247, 252);
            grMain.AlternatingRowsDefaultCellStyle = mainAlternateStyle;
            grMain.BackgroundColor = Color.White;
            grMain.BorderStyle = BorderStyle.Fixed3D;
            grMain.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            SetGridFirstReference(grMain, null);
            grMain.Dock = DockStyle.Fill;
            SetGridSecondReference(grMain, null);
            SetGuid(grMain, "a58156ef-9585-474a-a431-b4d8b9335b68");
            grMain.Location = new Point(0, 0);
            grMain.Name = "grMain";
            grMain.ReadOnly = true;
            grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SetGridFilterTextBox(grMain, txtTim);
            grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SetGridShowOption(grMain, false);
            grMain.Size = new Size(747, 174);
            grMain.TabIndex = 0;
            AddCellMouseHandler(grMain, new DataGridViewCellMouseEventHandler(grMain_CellMouse));
            grMain.CellFormatting += grMain_CellFormatting;
            AddCustomFilterHandler(grMain, new MiscDataGridView.OnCustomFilterHandler(grMain_CustomFilter));
            AddGridChangedHandler(grMain, new EventHandler(grMain_Changed));

            summaryBand.BackColor = Color.Transparent;
            summaryBand.Dock = DockStyle.Bottom;
            summaryBand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            SetSummaryBandGrid(summaryBand, grMain);
            summaryBand.Location = new Point(0, 174);
            summaryBand.Name = "summaryBand";
            summaryBand.Size = new Size(747, 18);
            summaryBand.TabIndex = 1;

            tabDetail.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            tabDetail.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            tabDetail.Dock = DockStyle.Fill;
            tabDetail.Location = new Point(0, 0);
            tabDetail.Name = "tabDetail";
            tabDetail.Pages.AddRange(new KryptonPage[] { pageTheKho, pageLichSu });
            tabDetail.SelectedIndex = 0;
            tabDetail.Size = new Size(747, 177);
            tabDetail.TabIndex = 1;
            tabDetail.Text = "kryptonNavigator1";

            pageTheKho.AutoHiddenSlideSize = new Size(200, 200);
            pageTheKho.Controls.Add(grDetail);
            pageTheKho.Controls.Add(pnlFilter);
            pageTheKho.Flags = 65534;
            pageTheKho.LastVisibleSet = true;
            pageTheKho.MinimumSize = new Size(50, 50);
            pageTheKho.Name = "pageTheKho";
            pageTheKho.Size = new Size(745, 150);
            pageTheKho.Text = "Thẻ kho";
            pageTheKho.ToolTipTitle = "Page ToolTip";
            pageTheKho.UniqueName = "A79BC586AEAC4C43998108D95FFCA0CB";

            grDetail.AllowUserToAddRows = false;
            grDetail.AllowUserToDeleteRows = false;
            grDetail.AllowUserToOrderColumns = true;
            grDetail.AllowUserToResizeRows = false;
            detailAlternateStyle.BackColor = Color.FromArgb(229, 247, 252);
            grDetail.AlternatingRowsDefaultCellStyle = detailAlternateStyle;
            grDetail.BackgroundColor = Color.White;
            grDetail.BorderStyle = BorderStyle.Fixed3D;
            grDetail.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            grDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            SetGridFirstReference(grDetail, null);
            grDetail.Dock = DockStyle.Fill;
            SetGridSecondReference(grDetail, null);
            SetGuid(grDetail, "50d660b0-163e-4895-b882-c5eecd44f98a");
            grDetail.Location = new Point(0, 33);
            grDetail.Name = "grDetail";
            grDetail.ReadOnly = true;
            grDetail.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SetGridFilterTextBox(grDetail, null);
            grDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SetGridShowOption(grDetail, false);
            grDetail.Size = new Size(745, 117);
            grDetail.TabIndex = 0;

            pnlFilter.Controls.Add(btnRefreshDetail);
            pnlFilter.Controls.Add(dtNgay);
            pnlFilter.Dock = DockStyle.Top;
            pnlFilter.Location = new Point(0, 0);
            pnlFilter.Name = "kryptonPanel1";
            pnlFilter.Size = new Size(745, 33);
            pnlFilter.TabIndex = 1;

            btnRefreshDetail.Image = (Image)GetThirdResourceObject();
            btnRefreshDetail.Location = new Point(282, 5);
            btnRefreshDetail.Name = "btnRefreshDetail";
            btnRefreshDetail.Size = new Size(75, 23);
            btnRefreshDetail.TabIndex = 22;
            btnRefreshDetail.Text = "Refresh";
            btnRefreshDetail.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRefreshDetail.UseVisualStyleBackColor = true;
            btnRefreshDetail.Click += btnRefreshDetail_Click;

            dtNgay.BackColor = Color.Transparent;
            SetDateRangeReference(dtNgay, null);
            dtNgay.Location = new Point(5, 5);
            SetDateRangeOption(dtNgay, false);
            dtNgay.Name = "dtNgay";
            dtNgay.Size = new Size(271, 24);
            dtNgay.TabIndex = 21;
            AddDateRangeChangedHandler(dtNgay, new No1ControlChangedHandler(dtNgay_Changed));

            pageLichSu.AutoHiddenSlideSize = new Size(200, 200);
            pageLichSu.Flags = 65534;
            pageLichSu.LastVisibleSet = true;
            pageLichSu.MinimumSize = new Size(50, 50);
            pageLichSu.Name = "pageLichSu";
            pageLichSu.Size = new Size(745, 150);
            pageLichSu.Text = "Lịch sử";
            pageLichSu.ToolTipTitle = "Page ToolTip";
            pageLichSu.UniqueName = "81A573C1E01F41BC6FBF054E0777EACF";
            pageLichSu.Visible = false;

            refreshTimer.Tick += refreshTimer_Tick;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitMain);
            Controls.Add(pnlHeader);
            Name = "TonKho";
            Size = new Size(1012, 405);
            ((ISupportInitialize)pnlHeader).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((ISupportInitialize)lueKhoHang).EndInit();
            ((ISupportInitialize)splitMain.Panel1).EndInit();
            splitMain.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitMain.Panel2).EndInit();
            splitMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitMain).EndInit();
            splitMain.ResumeLayout(false);
            ((ISupportInitialize)GroupTree).EndInit();
            ((ISupportInitialize)splitterRight.Panel1).EndInit();
            splitterRight.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitterRight.Panel2).EndInit();
            splitterRight.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitterRight).EndInit();
            splitterRight.ResumeLayout(false);
            ((ISupportInitialize)grMain).EndInit();
            ((ISupportInitialize)tabDetail).EndInit();
            tabDetail.ResumeLayout(false);
            ((ISupportInitialize)pageTheKho).EndInit();
            pageTheKho.ResumeLayout(false);
            ((ISupportInitialize)grDetail).EndInit();
            ((ISupportInitialize)pnlFilter).EndInit();
            pnlFilter.ResumeLayout(false);
            ((ISupportInitialize)pageLichSu).EndInit();
            ResumeLayout(false);
        }
    }
}
