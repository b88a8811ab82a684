using System;
using ElleTix.Utils;

namespace ElleTix.Sys {
    /// <summary>
    /// Control xem report chung cho mọi report
    /// </summary>
    public partial class ViewPlayer : System.Windows.Forms.UserControl, ITestingSupport {
        #region Component initialization
        /// <summary>
        /// splitFull is added before panel1 on purpose: WinForms docks the last-added control
        /// first, so panel1 takes the top 39 pixels and splitFull fills the rest. Reversing the
        /// order puts the title bar under the split container. FixedPanel.Panel1 keeps the
        /// parameter pane at 273 pixels on resize.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPlayer));
            panel1 = new System.Windows.Forms.Panel();
            ptImage = new System.Windows.Forms.PictureBox();
            lblTitle = new System.Windows.Forms.Label();
            splitFull = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            tabFilter = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            buttonSpecSettings = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            btnRefresh = new System.Windows.Forms.Button();
            gridPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            pageBaoCao = new ComponentFactory.Krypton.Navigator.KryptonPage();
            pageBaoCaoMoi = new ComponentFactory.Krypton.Navigator.KryptonPage();
            resizablePanel = new MyPanel();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            tsbFolder = new System.Windows.Forms.ToolStripButton();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            txtLocDuLieu = new System.Windows.Forms.ToolStripTextBox();
            tsbPrintPreview = new System.Windows.Forms.ToolStripButton();
            tsbPrint = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            singleViewButton = new System.Windows.Forms.ToolStripButton();
            lblSum = new System.Windows.Forms.ToolStripLabel();
            lblCount = new System.Windows.Forms.ToolStripLabel();
            lblAvg = new System.Windows.Forms.ToolStripLabel();
            listViewButton = new System.Windows.Forms.ToolStripButton();
            treeViewButton = new System.Windows.Forms.ToolStripButton();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            timer2 = new System.Windows.Forms.Timer(components);
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ptImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitFull.Panel1)).BeginInit();
            splitFull.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitFull.Panel2)).BeginInit();
            splitFull.Panel2.SuspendLayout();
            splitFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabFilter)).BeginInit();
            tabFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPage1)).BeginInit();
            kryptonPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonNavigator1)).BeginInit();
            kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pageBaoCao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pageBaoCaoMoi)).BeginInit();
            pageBaoCaoMoi.SuspendLayout();
            toolStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.Window;
            panel1.Controls.Add(ptImage);
            panel1.Controls.Add(lblTitle);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1024, 39);
            panel1.TabIndex = 8;
            // 
            // ptImage
            // 
            ptImage.Location = new System.Drawing.Point(5, 3);
            ptImage.Name = "ptImage";
            ptImage.Size = new System.Drawing.Size(32, 32);
            ptImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ptImage.TabIndex = 2;
            ptImage.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Location = new System.Drawing.Point(46, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(80, 13);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Report detail";
            // 
            // splitFull
            // 
            splitFull.Cursor = System.Windows.Forms.Cursors.Default;
            splitFull.Dock = System.Windows.Forms.DockStyle.Fill;
            splitFull.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitFull.Location = new System.Drawing.Point(0, 39);
            splitFull.Name = "splitFull";
            // 
            // splitFull.Panel1
            // 
            splitFull.Panel1.Controls.Add(tabFilter);
            // 
            // splitFull.Panel2
            // 
            splitFull.Panel2.Controls.Add(kryptonNavigator1);
            splitFull.Size = new System.Drawing.Size(1024, 438);
            splitFull.SplitterDistance = 273;
            splitFull.TabIndex = 9;
            // 
            // tabFilter
            // 
            tabFilter.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            tabFilter.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            buttonSpecSettings});
            tabFilter.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            tabFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            tabFilter.Location = new System.Drawing.Point(0, 0);
            tabFilter.Name = "tabFilter";
            tabFilter.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            kryptonPage1});
            tabFilter.SelectedIndex = 0;
            tabFilter.Size = new System.Drawing.Size(273, 438);
            tabFilter.TabIndex = 1;
            tabFilter.Text = "kryptonNavigator1";
            // 
            // buttonSpecSettings
            // 
            buttonSpecSettings.Image = (System.Drawing.Image)resources.GetObject("tsbSettings.Image");
            buttonSpecSettings.UniqueName = "E78345C4F7554C7FDD9DF9FEB8B7C70B";
            buttonSpecSettings.Click += OnSaveTemplate;
            // 
            // kryptonPage1
            // 
            kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            kryptonPage1.Controls.Add(btnRefresh);
            kryptonPage1.Controls.Add(gridPanel);
            kryptonPage1.Flags = 65534;
            kryptonPage1.LastVisibleSet = true;
            kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            kryptonPage1.Name = "kryptonPage1";
            kryptonPage1.Size = new System.Drawing.Size(271, 410);
            kryptonPage1.Text = "Tham số báo cáo";
            kryptonPage1.ToolTipTitle = "Page ToolTip";
            kryptonPage1.UniqueName = "50F953DE7BF64D786E9955514ED69B51";
            // 
            // btnRefresh
            // 
            btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            btnRefresh.Image = GetRefreshImage();
            btnRefresh.Location = new System.Drawing.Point(3, 24);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(264, 27);
            btnRefresh.TabIndex = 0;
            btnRefresh.Text = "Tải dữ liệu (F5)";
            btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Visible = false;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // gridPanel
            // 
            gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            gridPanel.Location = new System.Drawing.Point(0, 0);
            gridPanel.Name = "pnlFilter";
            gridPanel.Size = new System.Drawing.Size(271, 410);
            gridPanel.TabIndex = 0;
            // 
            // kryptonNavigator1
            // 
            kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            kryptonNavigator1.Name = "kryptonNavigator1";
            kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            pageBaoCao,
            pageBaoCaoMoi});
            kryptonNavigator1.SelectedIndex = 1;
            kryptonNavigator1.Size = new System.Drawing.Size(746, 438);
            kryptonNavigator1.TabIndex = 1;
            kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageBaoCao
            // 
            pageBaoCao.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            pageBaoCao.Flags = 65534;
            pageBaoCao.LastVisibleSet = true;
            pageBaoCao.MinimumSize = new System.Drawing.Size(50, 50);
            pageBaoCao.Name = "pageBaoCao";
            pageBaoCao.Size = new System.Drawing.Size(744, 411);
            pageBaoCao.Text = "Báo cáo";
            pageBaoCao.ToolTipTitle = "Page ToolTip";
            pageBaoCao.UniqueName = "CE517BD4DEC8456AA99BDA1F3649B07C";
            // 
            // pageBaoCaoMoi
            // 
            pageBaoCaoMoi.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            pageBaoCaoMoi.Controls.Add(resizablePanel);
            pageBaoCaoMoi.Controls.Add(toolStrip2);
            pageBaoCaoMoi.Flags = 65534;
            pageBaoCaoMoi.LastVisibleSet = true;
            pageBaoCaoMoi.MinimumSize = new System.Drawing.Size(50, 50);
            pageBaoCaoMoi.Name = "pageBaoCaoMoi";
            pageBaoCaoMoi.Size = new System.Drawing.Size(744, 411);
            pageBaoCaoMoi.Text = "Báo cáo";
            pageBaoCaoMoi.ToolTipTitle = "Page ToolTip";
            pageBaoCaoMoi.UniqueName = "88F32A06D9B44B1117997BE4D47C218C";
            // 
            // resizablePanel
            // 
            resizablePanel.AutoScroll = true;
            resizablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            resizablePanel.Location = new System.Drawing.Point(0, 25);
            resizablePanel.Name = "pnlReport";
            resizablePanel.Size = new System.Drawing.Size(744, 386);
            resizablePanel.TabIndex = 1;
            // 
            // toolStrip2
            // 
            toolStrip2.Font = new System.Drawing.Font("Segoe UI", 9F);
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsbFolder,
            toolStripLabel2,
            txtLocDuLieu,
            tsbPrintPreview,
            tsbPrint,
            toolStripSeparator2,
            singleViewButton,
            lblSum,
            lblCount,
            lblAvg,
            listViewButton,
            treeViewButton,
            toolStripLabel1});
            toolStrip2.Location = new System.Drawing.Point(0, 0);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new System.Drawing.Size(744, 25);
            toolStrip2.TabIndex = 0;
            toolStrip2.Text = "toolStrip2";
            // 
            // tsbFolder
            // 
            tsbFolder.Checked = true;
            tsbFolder.CheckOnClick = true;
            tsbFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            tsbFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbFolder.Image = (System.Drawing.Image)resources.GetObject("tsbFolder.Image");
            tsbFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbFolder.Name = "tsbFolder";
            tsbFolder.Size = new System.Drawing.Size(23, 22);
            tsbFolder.Text = "Ẩn/Hiển thị tham số báo cáo";
            tsbFolder.Click += tsbFolder_Click;
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(52, 22);
            toolStripLabel2.Text = "Lọc (F3):";
            // 
            // txtLocDuLieu
            // 
            txtLocDuLieu.Name = "txtLocDuLieu";
            txtLocDuLieu.Size = new System.Drawing.Size(100, 25);
            txtLocDuLieu.TextChanged += txtLocDuLieu_TextChanged;
            // 
            // tsbPrintPreview
            // 
            tsbPrintPreview.Image = GetPreviewImage();
            tsbPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbPrintPreview.Name = "tsbPrintPreview";
            tsbPrintPreview.Size = new System.Drawing.Size(140, 22);
            tsbPrintPreview.Text = "Xem (Ctrl + Shift + P)";
            tsbPrintPreview.ToolTipText = "Xem (Ctrl+Shift+P)";
            tsbPrintPreview.Click += tsbPrintPreview_Click;
            // 
            // tsbPrint
            // 
            tsbPrint.Image = (System.Drawing.Image)resources.GetObject("tsbPrint.Image");
            tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbPrint.Name = "tsbPrint";
            tsbPrint.Size = new System.Drawing.Size(88, 22);
            tsbPrint.Text = "In (Ctrl + P)";
            tsbPrint.ToolTipText = "In  (Ctrl+P)";
            tsbPrint.Click += tsbPrint_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // singleViewButton
            // 
            singleViewButton.Checked = true;
            singleViewButton.CheckState = System.Windows.Forms.CheckState.Checked;
            singleViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            singleViewButton.Image = (System.Drawing.Image)resources.GetObject("tsbChuan.Image");
            singleViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            singleViewButton.Name = "tsbChuan";
            singleViewButton.Size = new System.Drawing.Size(23, 22);
            singleViewButton.Text = "Chế độ chuẩn";
            singleViewButton.Click += singleViewButton_Click;
            // 
            // lblSum
            // 
            lblSum.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            lblSum.Name = "lblSum";
            lblSum.Size = new System.Drawing.Size(34, 22);
            lblSum.Text = "Sum:";
            lblSum.Visible = false;
            // 
            // lblCount
            // 
            lblCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            lblCount.Name = "lblCount";
            lblCount.Size = new System.Drawing.Size(43, 22);
            lblCount.Text = "Count:";
            lblCount.Visible = false;
            // 
            // lblAvg
            // 
            lblAvg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            lblAvg.Name = "lblAvg";
            lblAvg.Size = new System.Drawing.Size(31, 22);
            lblAvg.Text = "Avg:";
            lblAvg.Visible = false;
            // 
            // listViewButton
            // 
            listViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            listViewButton.Image = (System.Drawing.Image)resources.GetObject("tsbRong.Image");
            listViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            listViewButton.Name = "tsbRong";
            listViewButton.Size = new System.Drawing.Size(23, 22);
            listViewButton.Text = "Chế độ rộng";
            listViewButton.Click += listViewButton_Click;
            // 
            // treeViewButton
            // 
            treeViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            treeViewButton.Image = (System.Drawing.Image)resources.GetObject("tsbDayManHinh.Image");
            treeViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            treeViewButton.Name = "tsbDayManHinh";
            treeViewButton.Size = new System.Drawing.Size(23, 22);
            treeViewButton.Text = "Chế độ đầy màn hình";
            treeViewButton.Click += treeViewButton_Click;
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(33, 22);
            toolStripLabel1.Text = "(F12)";
            // 
            // timer2
            // 
            timer2.Interval = 500;
            timer2.Tick += timer2_Tick;
            // 
            // timer1
            // 
            timer1.Interval = 200;
            timer1.Tick += timer1_Tick;
            // 
            // ViewPlayer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitFull);
            Controls.Add(panel1);
            Name = "ViewPlayer";
            Size = new System.Drawing.Size(1024, 477);
            Load += ViewPlayer_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ptImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitFull.Panel1)).EndInit();
            splitFull.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitFull.Panel2)).EndInit();
            splitFull.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitFull)).EndInit();
            splitFull.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabFilter)).EndInit();
            tabFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(kryptonPage1)).EndInit();
            kryptonPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonNavigator1)).EndInit();
            kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pageBaoCao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pageBaoCaoMoi)).EndInit();
            pageBaoCaoMoi.ResumeLayout(false);
            pageBaoCaoMoi.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Component initialization

        private ComponentFactory.Krypton.Navigator.KryptonPage pageBaoCao;
        private System.Windows.Forms.PictureBox ptImage;
        private System.Windows.Forms.Label lblTitle;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator tabFilter;
        /// <summary>
        /// Shown first (SelectedIndex 1). It holds the toolbar and report panel; pageBaoCao gets no
        /// controls here.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonPage pageBaoCaoMoi;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private MyPanel resizablePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitFull;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel gridPanel;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox txtLocDuLieu;
        private System.Windows.Forms.ToolStripButton singleViewButton;
        private System.Windows.Forms.ToolStripButton listViewButton;
        private System.Windows.Forms.ToolStripButton tsbFolder;
        private System.Windows.Forms.ToolStripButton tsbPrintPreview;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton treeViewButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel lblAvg;
        private System.Windows.Forms.ToolStripLabel lblSum;
        private System.Windows.Forms.ToolStripLabel lblCount;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Neither timer is enabled here (timer1 200 ms, timer2 500 ms), so they tick only once
        /// other code starts them.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ComponentFactory.Krypton.Navigator.ButtonSpecNavigator buttonSpecSettings;
    }
}
