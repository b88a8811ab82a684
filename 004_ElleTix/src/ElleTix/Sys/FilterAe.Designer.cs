using ElleTix.Db;

namespace ElleTix.Sys
{
    public partial class FilterAe : System.Windows.Forms.Form, IAddEditForm, ITreeQuickAdd
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Metode yang diperlukan untuk mendukung Designer, jangan ubah
        /// konten metode ini dengan editor kode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            No1FieldMap idMap = new No1FieldMap();
            No1FieldMap createUserMap = new No1FieldMap();
            No1FieldMap nameMap = new No1FieldMap();
            No1FieldMap descriptionMap = new No1FieldMap();
            No1FieldMap editableMap = new No1FieldMap();
            No1FieldMap requiredMap = new No1FieldMap();
            No1FieldMap imageIndexMap = new No1FieldMap();
            No1FieldMap activeMap = new No1FieldMap();
            No1FieldMap menuMap = new No1FieldMap();
            No1FieldMap createDateMap = new No1FieldMap();
            No1FieldMap updateUserMap = new No1FieldMap();
            No1FieldMap updateDateMap = new No1FieldMap();
            No1FieldMap deleteUserMap = new No1FieldMap();
            No1FieldMap moduleMap = new No1FieldMap();
            No1FieldMap defaultMap = new No1FieldMap();
            No1FieldMap deleteDateMap = new No1FieldMap();
            No1FieldMap userMap = new No1FieldMap();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterAe));
            No1UpdateList updateList = new No1UpdateList();
            this.nameTextBox = new No1TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new No1TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.imageLookup = new No1LookupEdit();
            this.imageIndexLabel = new System.Windows.Forms.Label();
            this.fieldMapper = new No1FieldMapper();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.headerPicture = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.sectionTab = new System.Windows.Forms.TabPage();
            this.filterGrid = new System.Windows.Forms.DataGridView();
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.newFilterButton = new System.Windows.Forms.ToolStripButton();
            this.editFilterButton = new System.Windows.Forms.ToolStripButton();
            this.deleteFilterButton = new System.Windows.Forms.ToolStripButton();
            this.filterSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moveFilterUpButton = new System.Windows.Forms.ToolStripButton();
            this.moveFilterDownButton = new System.Windows.Forms.ToolStripButton();
            this.filterTab = new System.Windows.Forms.TabPage();
            this.fieldsGrid = new System.Windows.Forms.DataGridView();
            this.fieldToolStrip = new System.Windows.Forms.ToolStrip();
            this.newFieldButton = new System.Windows.Forms.ToolStripButton();
            this.editFieldButton = new System.Windows.Forms.ToolStripButton();
            this.deleteFieldButton = new System.Windows.Forms.ToolStripButton();
            this.fieldSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moveFieldUpButton = new System.Windows.Forms.ToolStripButton();
            this.moveFieldDownButton = new System.Windows.Forms.ToolStripButton();
            this.columnsTab = new System.Windows.Forms.TabPage();
            this.newFilterCheck = new System.Windows.Forms.CheckBox();
            this.optionsGroup = new System.Windows.Forms.GroupBox();
            this.editableCheck = new System.Windows.Forms.CheckBox();
            this.requiredCheck = new System.Windows.Forms.CheckBox();
            this.visibleCheck = new System.Windows.Forms.CheckBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.defaultCheck = new System.Windows.Forms.CheckBox();
            this.manager = new No1Manager();
            this.contentPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.rowLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imageLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture)).BeginInit();
            this.mainTabs.SuspendLayout();
            this.sectionTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).BeginInit();
            this.filterToolStrip.SuspendLayout();
            this.filterTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).BeginInit();
            this.fieldToolStrip.SuspendLayout();
            this.columnsTab.SuspendLayout();
            this.optionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.Location = new System.Drawing.Point(106, 95);
            this.nameTextBox.Name = "FtK0kxvQIY";
            this.nameTextBox.Size = new System.Drawing.Size(513, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nameLabel.Location = new System.Drawing.Point(9, 98);
            this.nameLabel.Name = "ERh0FIyL49";
            this.nameLabel.Size = new System.Drawing.Size(76, 13);
            this.nameLabel.TabIndex = 14;
            this.nameLabel.Text = "Kode Properti";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(106, 125);
            this.descriptionTextBox.Name = "uii06EVPZr";
            this.descriptionTextBox.Size = new System.Drawing.Size(513, 20);
            this.descriptionTextBox.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.descriptionLabel.Location = new System.Drawing.Point(9, 128);
            this.descriptionLabel.Name = "YtD0ufRnHQ";
            this.descriptionLabel.Size = new System.Drawing.Size(51, 13);
            this.descriptionLabel.TabIndex = 16;
            this.descriptionLabel.Text = "Properties";
            // 
            // imageLookup
            // 
            this.imageLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageLookup.Location = new System.Drawing.Point(680, 95);
            this.imageLookup.LookupMode = LookupStyle.Image;
            this.imageLookup.Name = "Odv0glTPEa";
            this.imageLookup.Size = new System.Drawing.Size(57, 21);
            this.imageLookup.TabIndex = 1;
            // 
            // imageIndexLabel
            // 
            this.imageIndexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageIndexLabel.AutoSize = true;
            this.imageIndexLabel.BackColor = System.Drawing.Color.Transparent;
            this.imageIndexLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imageIndexLabel.Location = new System.Drawing.Point(645, 98);
            this.imageIndexLabel.Name = "U3r0hPey2U";
            this.imageIndexLabel.Size = new System.Drawing.Size(29, 13);
            this.imageIndexLabel.TabIndex = 18;
            this.imageIndexLabel.Text = "%%";
            // 
            // fieldMapper
            // 
            this.fieldMapper.Filter = "";
            idMap.Column = DbMapping.SFILTERInfo.ID;
            idMap.Control = null;
            idMap.Label = null;
            createUserMap.Column = DbMapping.SFILTERInfo.CREATEUSER;
            createUserMap.Control = null;
            createUserMap.Label = null;
            nameMap.AllowEmpty = false;
            nameMap.AllowNull = false;
            nameMap.Column = DbMapping.SFILTERInfo.NAME;
            nameMap.Control = this.nameTextBox;
            nameMap.Label = this.nameLabel;
            descriptionMap.Column = DbMapping.SFILTERInfo.DESCRIPTION;
            descriptionMap.Control = this.descriptionTextBox;
            descriptionMap.Label = this.descriptionLabel;
            editableMap.Column = DbMapping.SFILTERInfo.ISEDITABLE;
            editableMap.Control = null;
            editableMap.Label = null;
            requiredMap.Column = DbMapping.SFILTERInfo.ISREQUIRED;
            requiredMap.Control = null;
            requiredMap.Label = null;
            imageIndexMap.Column = DbMapping.SFILTERInfo.IMAGEINDEX;
            imageIndexMap.Control = this.imageLookup;
            imageIndexMap.Label = this.imageIndexLabel;
            imageIndexMap.Property = "";
            activeMap.Column = DbMapping.SFILTERInfo.ISACTIVE;
            activeMap.Control = null;
            activeMap.Label = null;
            menuMap.Column = DbMapping.SFILTERInfo.IDMENU;
            menuMap.Control = null;
            menuMap.Label = null;
            createDateMap.Column = DbMapping.SFILTERInfo.CREATEDATE;
            createDateMap.Control = null;
            createDateMap.Label = null;
            updateUserMap.Column = DbMapping.SFILTERInfo.UPDATEUSER;
            updateUserMap.Control = null;
            updateUserMap.Label = null;
            updateDateMap.Column = DbMapping.SFILTERInfo.UPDATEDATE;
            updateDateMap.Control = null;
            updateDateMap.Label = null;
            deleteUserMap.Column = DbMapping.SFILTERInfo.DELETEUSER;
            deleteUserMap.Control = null;
            deleteUserMap.Label = null;
            moduleMap.Column = DbMapping.SFILTERInfo.IDMODULE;
            moduleMap.Control = null;
            moduleMap.Label = null;
            defaultMap.Column = DbMapping.SFILTERInfo.ISDEFAULT;
            defaultMap.Control = null;
            defaultMap.Label = null;
            deleteDateMap.Column = DbMapping.SFILTERInfo.DELETEDATE;
            deleteDateMap.Control = null;
            deleteDateMap.Label = null;
            userMap.Column = DbMapping.SFILTERInfo.IDUSER;
            userMap.Control = null;
            userMap.Label = null;
            this.fieldMapper.Maps.Add(idMap);
            this.fieldMapper.Maps.Add(createUserMap);
            this.fieldMapper.Maps.Add(nameMap);
            this.fieldMapper.Maps.Add(descriptionMap);
            this.fieldMapper.Maps.Add(editableMap);
            this.fieldMapper.Maps.Add(requiredMap);
            this.fieldMapper.Maps.Add(imageIndexMap);
            this.fieldMapper.Maps.Add(activeMap);
            this.fieldMapper.Maps.Add(menuMap);
            this.fieldMapper.Maps.Add(createDateMap);
            this.fieldMapper.Maps.Add(updateUserMap);
            this.fieldMapper.Maps.Add(updateDateMap);
            this.fieldMapper.Maps.Add(deleteUserMap);
            this.fieldMapper.Maps.Add(moduleMap);
            this.fieldMapper.Maps.Add(defaultMap);
            this.fieldMapper.Maps.Add(deleteDateMap);
            this.fieldMapper.Maps.Add(userMap);
            this.fieldMapper.TableName = "";
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.headerPanel.Controls.Add(this.rowLabel);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.headerPicture);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "W630lSNUPn";
            this.headerPanel.Size = new System.Drawing.Size(757, 78);
            this.headerPanel.TabIndex = 11;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(77, 19);
            this.titleLabel.Name = "nC20emIXtq";
            this.titleLabel.Size = new System.Drawing.Size(146, 13);
            this.titleLabel.TabIndex = 8;
            this.titleLabel.Text = "Properties Filter Nama";
            // 
            // headerPicture
            // 
            this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("rF40J31LVs.Image")));
            this.headerPicture.Location = new System.Drawing.Point(7, 7);
            this.headerPicture.Name = "rF40J31LVs";
            this.headerPicture.Size = new System.Drawing.Size(64, 64);
            this.headerPicture.TabIndex = 0;
            this.headerPicture.TabStop = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(678, 429);
            this.closeButton.Name = "QPM0MFW5PH";
            this.closeButton.Size = new System.Drawing.Size(75, 29);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Tutup";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(597, 429);
            this.cancelButton.Name = "IuR09BvTLX";
            this.cancelButton.Size = new System.Drawing.Size(75, 29);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Batal";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelClick);
            // 
            // mainTabs
            // 
            this.mainTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainTabs.Controls.Add(this.sectionTab);
            this.mainTabs.Controls.Add(this.filterTab);
            this.mainTabs.Controls.Add(this.columnsTab);
            this.mainTabs.ImageList = this.imageList;
            this.mainTabs.Location = new System.Drawing.Point(6, 151);
            this.mainTabs.Name = "k6B071d2Xj";
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(747, 272);
            this.mainTabs.TabIndex = 4;
            // 
            // sectionTab
            // 
            this.sectionTab.Controls.Add(this.filterGrid);
            this.sectionTab.Controls.Add(this.filterToolStrip);
            this.sectionTab.ImageIndex = 2;
            this.sectionTab.Location = new System.Drawing.Point(4, 23);
            this.sectionTab.Name = "r7n0ykqv5J";
            this.sectionTab.Padding = new System.Windows.Forms.Padding(3);
            this.sectionTab.Size = new System.Drawing.Size(739, 245);
            this.sectionTab.TabIndex = 0;
            this.sectionTab.Text = "Section";
            this.sectionTab.UseVisualStyleBackColor = true;
            // 
            // filterGrid
            // 
            this.filterGrid.AllowUserToAddRows = false;
            this.filterGrid.AllowUserToDeleteRows = false;
            this.filterGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.filterGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.filterGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.filterGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.filterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterGrid.Location = new System.Drawing.Point(3, 28);
            this.filterGrid.MultiSelect = false;
            this.filterGrid.Name = "Lk60nBi2El";
            this.filterGrid.RowHeadersVisible = false;
            this.filterGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.filterGrid.Size = new System.Drawing.Size(733, 214);
            this.filterGrid.TabIndex = 0;
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.filterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFilterButton,
            this.editFilterButton,
            this.deleteFilterButton,
            this.filterSeparator,
            this.moveFilterUpButton,
            this.moveFilterDownButton});
            this.filterToolStrip.Location = new System.Drawing.Point(3, 3);
            this.filterToolStrip.Name = "HCc0KX8HpO";
            this.filterToolStrip.Size = new System.Drawing.Size(733, 25);
            this.filterToolStrip.TabIndex = 1;
            this.filterToolStrip.Text = "toolStrip1";
            // 
            // newFilterButton
            // 
            this.newFilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newFilterButton.Image = global::ElleTix.Sys.Properties.Resources.Add;
            this.newFilterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newFilterButton.Name = "vPG0xidCXf";
            this.newFilterButton.Size = new System.Drawing.Size(23, 22);
            this.newFilterButton.Text = "Baru";
            this.newFilterButton.Click += new System.EventHandler(this.NewFilter);
            // 
            // editFilterButton
            // 
            this.editFilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editFilterButton.Image = global::ElleTix.Sys.Properties.Resources.Edit;
            this.editFilterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editFilterButton.Name = "Sdl03X4BVe";
            this.editFilterButton.Size = new System.Drawing.Size(23, 22);
            this.editFilterButton.Text = "Ubah";
            this.editFilterButton.Click += new System.EventHandler(this.EditFilter);
            // 
            // deleteFilterButton
            // 
            this.deleteFilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteFilterButton.Image = global::ElleTix.Sys.Properties.Resources.Delete;
            this.deleteFilterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteFilterButton.Name = "asN0Z6V9w3";
            this.deleteFilterButton.Size = new System.Drawing.Size(23, 22);
            this.deleteFilterButton.Text = "Hapus";
            this.deleteFilterButton.Click += new System.EventHandler(this.DeleteFilter);
            // 
            // filterSeparator
            // 
            this.filterSeparator.Name = "RDB0WgKP7H";
            this.filterSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // moveFilterUpButton
            // 
            this.moveFilterUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveFilterUpButton.Image = global::ElleTix.Sys.Properties.Resources.MoveUp;
            this.moveFilterUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveFilterUpButton.Name = "hoh0fyuuRq";
            this.moveFilterUpButton.Size = new System.Drawing.Size(23, 22);
            this.moveFilterUpButton.Text = "Tutup";
            this.moveFilterUpButton.Click += new System.EventHandler(this.MoveFilterUp);
            // 
            // moveFilterDownButton
            // 
            this.moveFilterDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveFilterDownButton.Image = global::ElleTix.Sys.Properties.Resources.MoveDown;
            this.moveFilterDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveFilterDownButton.Name = "kNl0zXax0t";
            this.moveFilterDownButton.Size = new System.Drawing.Size(23, 22);
            this.moveFilterDownButton.Text = "Tutup";
            this.moveFilterDownButton.Click += new System.EventHandler(this.MoveFilterDown);
            // 
            // filterTab
            // 
            this.filterTab.Controls.Add(this.fieldsGrid);
            this.filterTab.Controls.Add(this.fieldToolStrip);
            this.filterTab.ImageIndex = 0;
            this.filterTab.Location = new System.Drawing.Point(4, 23);
            this.filterTab.Name = "W4904RUKEu";
            this.filterTab.Padding = new System.Windows.Forms.Padding(3);
            this.filterTab.Size = new System.Drawing.Size(739, 245);
            this.filterTab.TabIndex = 1;
            this.filterTab.Text = "Query Filter";
            this.filterTab.UseVisualStyleBackColor = true;
            // 
            // fieldsGrid
            // 
            this.fieldsGrid.AllowUserToAddRows = false;
            this.fieldsGrid.AllowUserToDeleteRows = false;
            this.fieldsGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.fieldsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fieldsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.fieldsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsGrid.Location = new System.Drawing.Point(3, 28);
            this.fieldsGrid.Name = "Pjs0BHpO5i";
            this.fieldsGrid.RowHeadersVisible = false;
            this.fieldsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.fieldsGrid.Size = new System.Drawing.Size(733, 214);
            this.fieldsGrid.TabIndex = 1;
            // 
            // fieldToolStrip
            // 
            this.fieldToolStrip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fieldToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.fieldToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFieldButton,
            this.editFieldButton,
            this.deleteFieldButton,
            this.fieldSeparator,
            this.moveFieldUpButton,
            this.moveFieldDownButton});
            this.fieldToolStrip.Location = new System.Drawing.Point(3, 3);
            this.fieldToolStrip.Name = "oWq0dFoHVH";
            this.fieldToolStrip.Size = new System.Drawing.Size(733, 25);
            this.fieldToolStrip.TabIndex = 21;
            this.fieldToolStrip.Text = "toolStrip1";
            // 
            // newFieldButton
            // 
            this.newFieldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newFieldButton.Image = global::ElleTix.Sys.Properties.Resources.Add;
            this.newFieldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newFieldButton.Name = "RDb01UwAZD";
            this.newFieldButton.Size = new System.Drawing.Size(23, 22);
            this.newFieldButton.Text = "Baru";
            this.newFieldButton.Click += new System.EventHandler(this.NewField);
            // 
            // editFieldButton
            // 
            this.editFieldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editFieldButton.Image = global::ElleTix.Sys.Properties.Resources.Edit;
            this.editFieldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editFieldButton.Name = "eJT0LSh2xx";
            this.editFieldButton.Size = new System.Drawing.Size(23, 22);
            this.editFieldButton.Text = "Ubah";
            this.editFieldButton.Click += new System.EventHandler(this.EditField);
            // 
            // deleteFieldButton
            // 
            this.deleteFieldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteFieldButton.Image = global::ElleTix.Sys.Properties.Resources.Delete;
            this.deleteFieldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteFieldButton.Name = "qeQ0vMRY8I";
            this.deleteFieldButton.Size = new System.Drawing.Size(23, 22);
            this.deleteFieldButton.Text = "Hapus";
            this.deleteFieldButton.Click += new System.EventHandler(this.DeleteField);
            // 
            // fieldSeparator
            // 
            this.fieldSeparator.Name = "XcvQH8IbhJ";
            this.fieldSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // moveFieldUpButton
            // 
            this.moveFieldUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveFieldUpButton.Image = global::ElleTix.Sys.Properties.Resources.MoveUp;
            this.moveFieldUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveFieldUpButton.Name = "AnyQADSmFg";
            this.moveFieldUpButton.Size = new System.Drawing.Size(23, 22);
            this.moveFieldUpButton.Text = "Tutup";
            this.moveFieldUpButton.Click += new System.EventHandler(this.MoveFieldUp);
            // 
            // moveFieldDownButton
            // 
            this.moveFieldDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveFieldDownButton.Image = global::ElleTix.Sys.Properties.Resources.MoveDown;
            this.moveFieldDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveFieldDownButton.Name = "JeKQUPvLQQ";
            this.moveFieldDownButton.Size = new System.Drawing.Size(23, 22);
            this.moveFieldDownButton.Text = "Filter";
            this.moveFieldDownButton.Click += new System.EventHandler(this.MoveFieldDown);
            // 
            // columnsTab
            // 
            this.columnsTab.Controls.Add(this.newFilterCheck);
            this.columnsTab.Controls.Add(this.optionsGroup);
            this.columnsTab.ImageIndex = 1;
            this.columnsTab.Location = new System.Drawing.Point(4, 23);
            this.columnsTab.Name = "y5Y0c5RTKp";
            this.columnsTab.Padding = new System.Windows.Forms.Padding(3);
            this.columnsTab.Size = new System.Drawing.Size(739, 245);
            this.columnsTab.TabIndex = 2;
            this.columnsTab.Text = "Umum";
            this.columnsTab.UseVisualStyleBackColor = true;
            // 
            // newFilterCheck
            // 
            this.newFilterCheck.AutoSize = true;
            this.newFilterCheck.Checked = true;
            this.newFilterCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.newFilterCheck.Location = new System.Drawing.Point(21, 19);
            this.newFilterCheck.Name = "psY0RHxEKR";
            this.newFilterCheck.Size = new System.Drawing.Size(93, 17);
            this.newFilterCheck.TabIndex = 0;
            this.newFilterCheck.Text = "Filter Baru ?";
            this.newFilterCheck.UseVisualStyleBackColor = true;
            // 
            // optionsGroup
            // 
            this.optionsGroup.Controls.Add(this.editableCheck);
            this.optionsGroup.Controls.Add(this.requiredCheck);
            this.optionsGroup.Controls.Add(this.visibleCheck);
            this.optionsGroup.Location = new System.Drawing.Point(41, 42);
            this.optionsGroup.Name = "X1V0YcK9WH";
            this.optionsGroup.Size = new System.Drawing.Size(258, 91);
            this.optionsGroup.TabIndex = 0;
            this.optionsGroup.TabStop = false;
            this.optionsGroup.Text = "";
            // 
            // editableCheck
            // 
            this.editableCheck.AutoSize = true;
            this.editableCheck.Enabled = false;
            this.editableCheck.Location = new System.Drawing.Point(17, 65);
            this.editableCheck.Name = "KAU023VK5D";
            this.editableCheck.Size = new System.Drawing.Size(144, 17);
            this.editableCheck.TabIndex = 2;
            this.editableCheck.Text = "Digunakan";
            this.editableCheck.UseVisualStyleBackColor = true;
            // 
            // requiredCheck
            // 
            this.requiredCheck.AutoSize = true;
            this.requiredCheck.Location = new System.Drawing.Point(17, 42);
            this.requiredCheck.Name = "Dmk0wKCpQf";
            this.requiredCheck.Size = new System.Drawing.Size(132, 17);
            this.requiredCheck.TabIndex = 1;
            this.requiredCheck.Text = "Aktifkan Properties";
            this.requiredCheck.UseVisualStyleBackColor = true;
            // 
            // visibleCheck
            // 
            this.visibleCheck.AutoSize = true;
            this.visibleCheck.Checked = true;
            this.visibleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.visibleCheck.Location = new System.Drawing.Point(17, 19);
            this.visibleCheck.Name = "kqe0O2I16Y";
            this.visibleCheck.Size = new System.Drawing.Size(145, 17);
            this.visibleCheck.TabIndex = 0;
            this.visibleCheck.Text = "Filter Aktif";
            this.visibleCheck.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("UYF0T8G2BV.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            // 
            // defaultCheck
            // 
            this.defaultCheck.AutoSize = true;
            this.defaultCheck.BackColor = System.Drawing.Color.Transparent;
            this.defaultCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.defaultCheck.Location = new System.Drawing.Point(648, 127);
            this.defaultCheck.Name = "vkw0595iGe";
            this.defaultCheck.Size = new System.Drawing.Size(97, 17);
            this.defaultCheck.TabIndex = 3;
            this.defaultCheck.Text = "Default";
            this.defaultCheck.UseVisualStyleBackColor = false;
            this.defaultCheck.CheckedChanged += new System.EventHandler(this.DefaultCheckChanged);
            // 
            // manager
            // 
            this.manager.FormAddEdit = null;
            this.manager.IsHaveStreamFile = null;
            this.manager.Report = null;
            this.manager.StreamFieldName = null;
            updateList.FieldMapper = this.fieldMapper;
            this.manager.UpdateList.Add(updateList);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.defaultCheck);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Controls.Add(this.mainTabs);
            this.contentPanel.Controls.Add(this.imageLookup);
            this.contentPanel.Controls.Add(this.cancelButton);
            this.contentPanel.Controls.Add(this.imageIndexLabel);
            this.contentPanel.Controls.Add(this.closeButton);
            this.contentPanel.Controls.Add(this.descriptionTextBox);
            this.contentPanel.Controls.Add(this.descriptionLabel);
            this.contentPanel.Controls.Add(this.nameTextBox);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "FkaQX8WuI8";
            this.contentPanel.Size = new System.Drawing.Size(757, 462);
            this.contentPanel.TabIndex = 0;
            // 
            // rowLabel
            // 
            this.rowLabel.AutoSize = true;
            this.rowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel.Location = new System.Drawing.Point(104, 41);
            this.rowLabel.Name = "OPpQq9uD3e";
            this.rowLabel.Size = new System.Drawing.Size(485, 13);
            this.rowLabel.TabIndex = 9;
            this.rowLabel.Text = "row";
            // 
            // FilterAe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 462);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FilterAe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ": Properti";
            this.Load += new System.EventHandler(this.HandleLoad);
            ((System.ComponentModel.ISupportInitialize)(this.imageLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture)).EndInit();
            this.mainTabs.ResumeLayout(false);
            this.sectionTab.ResumeLayout(false);
            this.sectionTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGrid)).EndInit();
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.filterTab.ResumeLayout(false);
            this.filterTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsGrid)).EndInit();
            this.fieldToolStrip.ResumeLayout(false);
            this.fieldToolStrip.PerformLayout();
            this.columnsTab.ResumeLayout(false);
            this.columnsTab.PerformLayout();
            this.optionsGroup.ResumeLayout(false);
            this.optionsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
