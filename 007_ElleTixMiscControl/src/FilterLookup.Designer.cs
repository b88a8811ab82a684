namespace ElleTix.MiscControl
{
	partial class FilterLookup
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		///  not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.rdOne = new System.Windows.Forms.RadioButton();
			this.rdMulti = new System.Windows.Forms.RadioButton();
			this.rdNhom = new System.Windows.Forms.RadioButton();
			this.rdFilter = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdTatCa = new System.Windows.Forms.RadioButton();
			this.tabMain = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.pageOne = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.label2 = new System.Windows.Forms.Label();
			this.splitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.tabFolder = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.tvFolder = new ElleTix.Sys.No1TreeTable();
			this.splitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.grData = new System.Windows.Forms.DataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grSelected = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.pageNhom = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.tvNhom = new ElleTix.Sys.No1TreeTable();
			this.pageFilter = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.tvFilter = new ElleTix.Sys.No1TreeTable();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tmrLoad = new System.Windows.Forms.Timer(this.components);
			this.tmrLoadData = new System.Windows.Forms.Timer(this.components);
			this.mnuCategories = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageOne)).BeginInit();
			this.pageOne.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1.Panel1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1.Panel2)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabFolder)).BeginInit();
			this.tabFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
			this.kryptonPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tvFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2.Panel1)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2.Panel2)).BeginInit();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageNhom)).BeginInit();
			this.pageNhom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tvNhom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageFilter)).BeginInit();
			this.pageFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tvFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// rdOne
			// 
			this.rdOne.AutoSize = true;
			this.rdOne.Location = new System.Drawing.Point(9, 11);
			this.rdOne.Name = "rdOne";
			this.rdOne.Size = new System.Drawing.Size(71, 17);
			this.rdOne.TabIndex = 0;
			this.rdOne.Text = "Một giá trị";
			this.rdOne.UseVisualStyleBackColor = true;
			this.rdOne.CheckedChanged += new System.EventHandler(this.rdOne_CheckedChanged);
			// 
			// rdMulti
			// 
			this.rdMulti.AutoSize = true;
			this.rdMulti.Location = new System.Drawing.Point(110, 11);
			this.rdMulti.Name = "rdMulti";
			this.rdMulti.Size = new System.Drawing.Size(81, 17);
			this.rdMulti.TabIndex = 1;
			this.rdMulti.Text = "Nhiều giá trị";
			this.rdMulti.UseVisualStyleBackColor = true;
			this.rdMulti.CheckedChanged += new System.EventHandler(this.rdOne_CheckedChanged);
			// 
			// rdNhom
			// 
			this.rdNhom.AutoSize = true;
			this.rdNhom.Enabled = false;
			this.rdNhom.Location = new System.Drawing.Point(226, 11);
			this.rdNhom.Name = "rdNhom";
			this.rdNhom.Size = new System.Drawing.Size(79, 17);
			this.rdNhom.TabIndex = 2;
			this.rdNhom.Text = "Theo nhóm";
			this.rdNhom.UseVisualStyleBackColor = true;
			this.rdNhom.CheckedChanged += new System.EventHandler(this.rdOne_CheckedChanged);
			// 
			// rdFilter
			// 
			this.rdFilter.AutoSize = true;
			this.rdFilter.Location = new System.Drawing.Point(318, 11);
			this.rdFilter.Name = "rdFilter";
			this.rdFilter.Size = new System.Drawing.Size(83, 17);
			this.rdFilter.TabIndex = 3;
			this.rdFilter.Text = "Dùng bộ lọc";
			this.rdFilter.UseVisualStyleBackColor = true;
			this.rdFilter.CheckedChanged += new System.EventHandler(this.rdOne_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.rdTatCa);
			this.panel1.Controls.Add(this.tabMain);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.rdFilter);
			this.panel1.Controls.Add(this.rdOne);
			this.panel1.Controls.Add(this.rdNhom);
			this.panel1.Controls.Add(this.rdMulti);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 402);
			this.panel1.TabIndex = 0;
			// 
			// rdTatCa
			// 
			this.rdTatCa.AutoSize = true;
			this.rdTatCa.Checked = true;
			this.rdTatCa.Location = new System.Drawing.Point(416, 11);
			this.rdTatCa.Name = "rdTatCa";
			this.rdTatCa.Size = new System.Drawing.Size(80, 17);
			this.rdTatCa.TabIndex = 4;
			this.rdTatCa.TabStop = true;
			this.rdTatCa.Text = "Chọn tất cả";
			this.rdTatCa.UseVisualStyleBackColor = true;
			this.rdTatCa.CheckedChanged += new System.EventHandler(this.rdTatCa_CheckedChanged);
			// 
			// tabMain
			// 
			this.tabMain.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.tabMain.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
			this.tabMain.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.tabMain.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
			this.tabMain.Location = new System.Drawing.Point(2, 33);
			this.tabMain.Name = "tabMain";
			this.tabMain.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarRibbonTabGroup;
			// 
			// 
			// 
			this.tabMain.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageOne,
            this.pageNhom,
            this.pageFilter});
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(593, 334);
			this.tabMain.TabIndex = 5;
			this.tabMain.Text = "kryptonNavigator1";
			this.tabMain.ContextAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.ContextActionEventArgs>(this.tabMain_ContextAction);
			// 
			// pageOne
			// 
			this.pageOne.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageOne.Controls.Add(this.label2);
			this.pageOne.Controls.Add(this.splitContainer1);
			this.pageOne.Controls.Add(this.label1);
			this.pageOne.Controls.Add(this.txtFilter);
			this.pageOne.Flags = 65534;
			this.pageOne.LastVisibleSet = true;
			this.pageOne.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageOne.Name = "pageOne";
			this.pageOne.Size = new System.Drawing.Size(591, 306);
			this.pageOne.Text = "Một giá trị";
			this.pageOne.ToolTipTitle = "Một giá trị";
			this.pageOne.UniqueName = "2EFADD97ADED4AE2D296BD06E1FE23EE";
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(384, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Bạn nháy đúp vào dữ liệu để chọn / xóa";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(2, 33);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tabFolder);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(586, 270);
			this.splitContainer1.SplitterDistance = 226;
			this.splitContainer1.TabIndex = 2;
			// 
			// tabFolder
			// 
			this.tabFolder.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.tabFolder.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
			this.tabFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabFolder.Location = new System.Drawing.Point(0, 0);
			this.tabFolder.Name = "tabFolder";
			this.tabFolder.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarRibbonTabGroup;
			// 
			// 
			// 
			this.tabFolder.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1});
			this.tabFolder.SelectedIndex = 0;
			this.tabFolder.Size = new System.Drawing.Size(226, 270);
			this.tabFolder.TabIndex = 0;
			this.tabFolder.Text = "kryptonNavigator1";
			this.tabFolder.ContextAction += new System.EventHandler<ComponentFactory.Krypton.Navigator.ContextActionEventArgs>(this.tabFolder_ContextAction);
			// 
			// kryptonPage1
			// 
			this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.kryptonPage1.Controls.Add(this.tvFolder);
			this.kryptonPage1.Flags = 65534;
			this.kryptonPage1.LastVisibleSet = true;
			this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
			this.kryptonPage1.Name = "kryptonPage1";
			this.kryptonPage1.Size = new System.Drawing.Size(224, 242);
			this.kryptonPage1.Text = "Thư mục";
			this.kryptonPage1.ToolTipTitle = "Page ToolTip";
			this.kryptonPage1.UniqueName = "EF8B4FB2B8CE48AB8DA424CFD8C5AE8A";
			// 
			// tvFolder
			// 
			this.tvFolder.AutoLoad = false;
			this.tvFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvFolder.DoubleRaiseEditEvent = false;
			this.tvFolder.Location = new System.Drawing.Point(0, 0);
			this.tvFolder.Name = "tvFolder";
			this.tvFolder.ReadOnly = true;
			this.tvFolder.Size = new System.Drawing.Size(224, 242);
			this.tvFolder.TabIndex = 0;
			this.tvFolder.Table = "SFILTER";
			this.tvFolder.OnFocusedNodeChanged += new ElleTix.Sys.No1TreeTable.OnFocusedNodeChangedHandler(this.tvFolder_OnFocusedNodeChanged);
			this.tvFolder.OnCustomNode += new ElleTix.Sys.No1TreeTable.OnCustomNodeHandler(this.tvFolder_OnCustomNode);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.grData);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.grSelected);
			this.splitContainer2.Panel2Collapsed = true;
			this.splitContainer2.Size = new System.Drawing.Size(355, 270);
			this.splitContainer2.SplitterDistance = 81;
			this.splitContainer2.TabIndex = 0;
			// 
			// grData
			// 
			this.grData.AllowUserToAddRows = false;
			this.grData.AllowUserToDeleteRows = false;
			this.grData.AllowUserToResizeRows = false;
			this.grData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grData.BackgroundColor = System.Drawing.Color.White;
			this.grData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grData.ColumnHeadersVisible = false;
			this.grData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName});
			this.grData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grData.Location = new System.Drawing.Point(0, 0);
			this.grData.MultiSelect = false;
			this.grData.Name = "grData";
			this.grData.ReadOnly = true;
			this.grData.RowHeadersVisible = false;
			this.grData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grData.Size = new System.Drawing.Size(355, 270);
			this.grData.TabIndex = 0;
			this.grData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grData_CellDoubleClick);
			this.grData.SelectionChanged += new System.EventHandler(this.grData_SelectionChanged);
			// 
			// colName
			// 
			this.colName.DataPropertyName = "NAME";
			this.colName.HeaderText = "Name";
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			// 
			// grSelected
			// 
			this.grSelected.AllowUserToAddRows = false;
			this.grSelected.AllowUserToResizeRows = false;
			this.grSelected.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grSelected.BackgroundColor = System.Drawing.Color.White;
			this.grSelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grSelected.ColumnHeadersVisible = false;
			this.grSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
			this.grSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grSelected.Location = new System.Drawing.Point(0, 0);
			this.grSelected.Name = "grSelected";
			this.grSelected.ReadOnly = true;
			this.grSelected.RowHeadersVisible = false;
			this.grSelected.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grSelected.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grSelected.Size = new System.Drawing.Size(483, 108);
			this.grSelected.TabIndex = 0;
			this.grSelected.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grSelected_CellDoubleClick);
			this.grSelected.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grSelected_RowsRemoved);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "NAME";
			this.dataGridViewTextBoxColumn1.HeaderText = "Name";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Tìm kiếm:";
			// 
			// txtFilter
			// 
			this.txtFilter.Location = new System.Drawing.Point(93, 7);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(182, 20);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
			// 
			// pageNhom
			// 
			this.pageNhom.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageNhom.Controls.Add(this.tvNhom);
			this.pageNhom.Flags = 65534;
			this.pageNhom.LastVisibleSet = true;
			this.pageNhom.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageNhom.Name = "pageNhom";
			this.pageNhom.Size = new System.Drawing.Size(591, 306);
			this.pageNhom.Text = "Theo nhóm";
			this.pageNhom.ToolTipTitle = "Theo nhóm";
			this.pageNhom.UniqueName = "E999172FF0FD44ABD7B0604E41F9E4D1";
			this.pageNhom.Visible = false;
			// 
			// tvNhom
			// 
			this.tvNhom.AutoLoad = false;
			this.tvNhom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvNhom.DoubleRaiseEditEvent = false;
			this.tvNhom.Location = new System.Drawing.Point(0, 0);
			this.tvNhom.Name = "tvNhom";
			this.tvNhom.ReadOnly = true;
			this.tvNhom.Size = new System.Drawing.Size(591, 306);
			this.tvNhom.TabIndex = 1;
			this.tvNhom.OnFocusedNodeChanged += new ElleTix.Sys.No1TreeTable.OnFocusedNodeChangedHandler(this.tvNhom_OnFocusedNodeChanged);
			// 
			// pageFilter
			// 
			this.pageFilter.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageFilter.Controls.Add(this.tvFilter);
			this.pageFilter.Flags = 65534;
			this.pageFilter.LastVisibleSet = true;
			this.pageFilter.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageFilter.Name = "pageFilter";
			this.pageFilter.Size = new System.Drawing.Size(591, 306);
			this.pageFilter.Text = "Dùng bộ lọc";
			this.pageFilter.ToolTipTitle = "Page ToolTip";
			this.pageFilter.UniqueName = "FED512740573415FE2A2D26CDB59F145";
			this.pageFilter.Visible = false;
			// 
			// tvFilter
			// 
			this.tvFilter.AutoLoad = false;
			this.tvFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvFilter.DoubleRaiseEditEvent = false;
			this.tvFilter.Location = new System.Drawing.Point(0, 0);
			this.tvFilter.Name = "tvFilter";
			this.tvFilter.ReadOnly = true;
			this.tvFilter.Size = new System.Drawing.Size(591, 306);
			this.tvFilter.TabIndex = 0;
			this.tvFilter.Table = "SFILTER";
			this.tvFilter.CustomLoadData += new ElleTix.Sys.CustomLoadDataHandler(this.tvFilter_CustomLoadData);
			this.tvFilter.OnFocusedNodeChanged += new ElleTix.Sys.No1TreeTable.OnFocusedNodeChangedHandler(this.tvFilter_OnFocusedNodeChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(440, 369);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 29);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "Đồng ý";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(521, 369);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 29);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Hủy bỏ";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tmrLoad
			// 
			this.tmrLoad.Tick += new System.EventHandler(this.tmrLoad_Tick);
			// 
			// tmrLoadData
			// 
			this.tmrLoadData.Tick += new System.EventHandler(this.tmrLoadData_Tick);
			// 
			// mnuCategories
			// 
			this.mnuCategories.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuCategories.Name = "mnuCategories";
			this.mnuCategories.Size = new System.Drawing.Size(61, 4);
			// 
			// FilterLookup
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(600, 402);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FilterLookup";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FilterLookup";
			this.Deactivate += new System.EventHandler(this.FilterLookup_Deactivate);
			this.Load += new System.EventHandler(this.FilterLookup_Load);
			this.Activated += new System.EventHandler(this.FilterLookup_Activated);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pageOne)).EndInit();
			this.pageOne.ResumeLayout(false);
			this.pageOne.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1.Panel1)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1.Panel2)).EndInit();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabFolder)).EndInit();
			this.tabFolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
			this.kryptonPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tvFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2.Panel1)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2.Panel2)).EndInit();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageNhom)).EndInit();
			this.pageNhom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tvNhom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageFilter)).EndInit();
			this.pageFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tvFilter)).EndInit();
			this.ResumeLayout(false);

		}
		
		#endregion
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private ElleTix.Sys.No1TreeTable tvFilter;
		private ElleTix.Sys.No1TreeTable tvNhom;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator tabMain;
		private ComponentFactory.Krypton.Navigator.KryptonPage pageOne;
		private ComponentFactory.Krypton.Navigator.KryptonPage pageNhom;
		private ComponentFactory.Krypton.Navigator.KryptonPage pageFilter;
		private System.Windows.Forms.Timer tmrLoad;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFilter;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator tabFolder;
		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer2;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitContainer1;
		private System.Windows.Forms.DataGridView grData;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridView grSelected;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private ElleTix.Sys.No1TreeTable tvFolder;
		private System.Windows.Forms.Timer tmrLoadData;
		private System.Windows.Forms.ContextMenuStrip mnuCategories;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.RadioButton rdOne;
		internal System.Windows.Forms.RadioButton rdMulti;
		internal System.Windows.Forms.RadioButton rdNhom;
		internal System.Windows.Forms.RadioButton rdFilter;
		internal System.Windows.Forms.RadioButton rdTatCa;
	}
}
