namespace MenuTableEditor
{
    partial class TableEditForm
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
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableEditForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtTenDoiTuong = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCoPhanQuyen = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTenQuyen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMenuTitle = new System.Windows.Forms.TextBox();
            this.chkTaoMenu = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupCheckBox = new System.Windows.Forms.CheckBox();
            this.txtTenNhom = new System.Windows.Forms.TextBox();
            this.txtTenBangNhom = new System.Windows.Forms.TextBox();
            this.lblTenBangNhom = new System.Windows.Forms.Label();
            this.lblTenNhom = new System.Windows.Forms.Label();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblMaster = new System.Windows.Forms.Label();
            this.lblTenChiTiet = new System.Windows.Forms.Label();
            this.txtTenChiTiet = new System.Windows.Forms.TextBox();
            this.txtTenBangChiTiet = new System.Windows.Forms.TextBox();
            this.DetailCheckBox = new System.Windows.Forms.CheckBox();
            this.IMAGE32 = new ElleTix.Sys.No1Picture();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.IMAGE = new ElleTix.Sys.No1Picture();
            this.lueMenu = new ElleTix.Sys.No1LookupEdit();
            this.lblTenBangChiTiet = new System.Windows.Forms.Label();
            this.lueBangMaster = new ElleTix.Sys.No1LookupEdit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBangMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tên đối tượng:";
            // 
            // txtName
            // 
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.Location = new System.Drawing.Point(98, 71);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(269, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(424, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(343, 312);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtTenDoiTuong
            // 
            this.txtTenDoiTuong.Location = new System.Drawing.Point(98, 45);
            this.txtTenDoiTuong.Name = "txtTenDoiTuong";
            this.txtTenDoiTuong.Size = new System.Drawing.Size(269, 20);
            this.txtTenDoiTuong.TabIndex = 0;
            this.txtTenDoiTuong.TextChanged += new System.EventHandler(this.txtFunctionName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(8, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tên bảng:";
            // 
            // chkCoPhanQuyen
            // 
            this.chkCoPhanQuyen.AutoSize = true;
            this.chkCoPhanQuyen.BackColor = System.Drawing.Color.Transparent;
            this.chkCoPhanQuyen.Location = new System.Drawing.Point(98, 97);
            this.chkCoPhanQuyen.Name = "chkCoPhanQuyen";
            this.chkCoPhanQuyen.Size = new System.Drawing.Size(98, 17);
            this.chkCoPhanQuyen.TabIndex = 2;
            this.chkCoPhanQuyen.Text = "Có phân quyền";
            this.chkCoPhanQuyen.UseVisualStyleBackColor = false;
            this.chkCoPhanQuyen.CheckedChanged += new System.EventHandler(this.chkCoPhanQuyen_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(113, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Tên quyền:";
            // 
            // txtTenQuyen
            // 
            this.txtTenQuyen.Enabled = false;
            this.txtTenQuyen.Location = new System.Drawing.Point(180, 120);
            this.txtTenQuyen.Name = "txtTenQuyen";
            this.txtTenQuyen.Size = new System.Drawing.Size(187, 20);
            this.txtTenQuyen.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(116, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Tiêu đề:";
            // 
            // txtMenuTitle
            // 
            this.txtMenuTitle.Enabled = false;
            this.txtMenuTitle.Location = new System.Drawing.Point(179, 169);
            this.txtMenuTitle.Name = "txtMenuTitle";
            this.txtMenuTitle.Size = new System.Drawing.Size(188, 20);
            this.txtMenuTitle.TabIndex = 5;
            // 
            // chkTaoMenu
            // 
            this.chkTaoMenu.AutoSize = true;
            this.chkTaoMenu.BackColor = System.Drawing.Color.Transparent;
            this.chkTaoMenu.Location = new System.Drawing.Point(98, 146);
            this.chkTaoMenu.Name = "chkTaoMenu";
            this.chkTaoMenu.Size = new System.Drawing.Size(74, 17);
            this.chkTaoMenu.TabIndex = 4;
            this.chkTaoMenu.Text = "Tạo menu";
            this.chkTaoMenu.UseVisualStyleBackColor = false;
            this.chkTaoMenu.CheckedChanged += new System.EventHandler(this.chkTaoMenu_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(116, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Menu cha:";
            // 
            // GroupCheckBox
            // 
            this.GroupCheckBox.AutoSize = true;
            this.GroupCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.GroupCheckBox.Location = new System.Drawing.Point(98, 222);
            this.GroupCheckBox.Name = "chkCoNhom";
            this.GroupCheckBox.Size = new System.Drawing.Size(68, 17);
            this.GroupCheckBox.TabIndex = 7;
            this.GroupCheckBox.Text = "Có nhóm";
            this.GroupCheckBox.UseVisualStyleBackColor = false;
            this.GroupCheckBox.CheckedChanged += new System.EventHandler(this.chkCoNhom_CheckedChanged);
            // 
            // txtTenNhom
            // 
            this.txtTenNhom.Enabled = false;
            this.txtTenNhom.Location = new System.Drawing.Point(179, 241);
            this.txtTenNhom.Name = "txtTenNhom";
            this.txtTenNhom.Size = new System.Drawing.Size(188, 20);
            this.txtTenNhom.TabIndex = 8;
            this.txtTenNhom.TextChanged += new System.EventHandler(this.txtTenNhom_TextChanged);
            // 
            // txtTenBangNhom
            // 
            this.txtTenBangNhom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenBangNhom.Enabled = false;
            this.txtTenBangNhom.Location = new System.Drawing.Point(179, 267);
            this.txtTenBangNhom.Name = "txtTenBangNhom";
            this.txtTenBangNhom.Size = new System.Drawing.Size(188, 20);
            this.txtTenBangNhom.TabIndex = 9;
            // 
            // lblTenBangNhom
            // 
            this.lblTenBangNhom.AutoSize = true;
            this.lblTenBangNhom.BackColor = System.Drawing.Color.Transparent;
            this.lblTenBangNhom.Location = new System.Drawing.Point(116, 270);
            this.lblTenBangNhom.Name = "lblTenBangNhom";
            this.lblTenBangNhom.Size = new System.Drawing.Size(56, 13);
            this.lblTenBangNhom.TabIndex = 16;
            this.lblTenBangNhom.Text = "Tên bảng:";
            // 
            // lblTenNhom
            // 
            this.lblTenNhom.AutoSize = true;
            this.lblTenNhom.BackColor = System.Drawing.Color.Transparent;
            this.lblTenNhom.Location = new System.Drawing.Point(116, 244);
            this.lblTenNhom.Name = "lblTenNhom";
            this.lblTenNhom.Size = new System.Drawing.Size(58, 13);
            this.lblTenNhom.TabIndex = 15;
            this.lblTenNhom.Text = "Tên nhóm:";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblMaster);
            this.kryptonPanel1.Controls.Add(this.lblTenChiTiet);
            this.kryptonPanel1.Controls.Add(this.txtTenChiTiet);
            this.kryptonPanel1.Controls.Add(this.txtTenBangChiTiet);
            this.kryptonPanel1.Controls.Add(this.DetailCheckBox);
            this.kryptonPanel1.Controls.Add(this.IMAGE32);
            this.kryptonPanel1.Controls.Add(this.panel1);
            this.kryptonPanel1.Controls.Add(this.IMAGE);
            this.kryptonPanel1.Controls.Add(this.lblTenBangNhom);
            this.kryptonPanel1.Controls.Add(this.txtTenDoiTuong);
            this.kryptonPanel1.Controls.Add(this.lblTenNhom);
            this.kryptonPanel1.Controls.Add(this.label1);
            this.kryptonPanel1.Controls.Add(this.txtTenNhom);
            this.kryptonPanel1.Controls.Add(this.txtName);
            this.kryptonPanel1.Controls.Add(this.txtTenBangNhom);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Controls.Add(this.GroupCheckBox);
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.lueMenu);
            this.kryptonPanel1.Controls.Add(this.label2);
            this.kryptonPanel1.Controls.Add(this.label5);
            this.kryptonPanel1.Controls.Add(this.chkCoPhanQuyen);
            this.kryptonPanel1.Controls.Add(this.chkTaoMenu);
            this.kryptonPanel1.Controls.Add(this.txtTenQuyen);
            this.kryptonPanel1.Controls.Add(this.label4);
            this.kryptonPanel1.Controls.Add(this.label3);
            this.kryptonPanel1.Controls.Add(this.txtMenuTitle);
            this.kryptonPanel1.Controls.Add(this.lblTenBangChiTiet);
            this.kryptonPanel1.Controls.Add(this.lueBangMaster);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(510, 352);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // lblMaster
            // 
            this.lblMaster.AutoSize = true;
            this.lblMaster.BackColor = System.Drawing.Color.Transparent;
            this.lblMaster.Location = new System.Drawing.Point(8, 98);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(69, 13);
            this.lblMaster.TabIndex = 25;
            this.lblMaster.Text = "Bảng master:";
            this.lblMaster.Visible = false;
            // 
            // lblTenChiTiet
            // 
            this.lblTenChiTiet.AutoSize = true;
            this.lblTenChiTiet.BackColor = System.Drawing.Color.Transparent;
            this.lblTenChiTiet.Location = new System.Drawing.Point(116, 244);
            this.lblTenChiTiet.Name = "lblTenChiTiet";
            this.lblTenChiTiet.Size = new System.Drawing.Size(29, 13);
            this.lblTenChiTiet.TabIndex = 22;
            this.lblTenChiTiet.Text = "Tên:";
            this.lblTenChiTiet.Visible = false;
            // 
            // txtTenChiTiet
            // 
            this.txtTenChiTiet.Enabled = false;
            this.txtTenChiTiet.Location = new System.Drawing.Point(179, 241);
            this.txtTenChiTiet.Name = "txtTenChiTiet";
            this.txtTenChiTiet.Size = new System.Drawing.Size(188, 20);
            this.txtTenChiTiet.TabIndex = 20;
            this.txtTenChiTiet.Visible = false;
            this.txtTenChiTiet.TextChanged += new System.EventHandler(this.txtTenChiTiet_TextChanged);
            // 
            // txtTenBangChiTiet
            // 
            this.txtTenBangChiTiet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTenBangChiTiet.Enabled = false;
            this.txtTenBangChiTiet.Location = new System.Drawing.Point(179, 267);
            this.txtTenBangChiTiet.Name = "txtTenBangChiTiet";
            this.txtTenBangChiTiet.Size = new System.Drawing.Size(188, 20);
            this.txtTenBangChiTiet.TabIndex = 21;
            this.txtTenBangChiTiet.Visible = false;
            // 
            // DetailCheckBox
            // 
            this.DetailCheckBox.AutoSize = true;
            this.DetailCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.DetailCheckBox.Location = new System.Drawing.Point(98, 222);
            this.DetailCheckBox.Name = "chkCoChiTiet";
            this.DetailCheckBox.Size = new System.Drawing.Size(73, 17);
            this.DetailCheckBox.TabIndex = 19;
            this.DetailCheckBox.Text = "Có chi tiết";
            this.DetailCheckBox.UseVisualStyleBackColor = false;
            this.DetailCheckBox.Visible = false;
            this.DetailCheckBox.CheckedChanged += new System.EventHandler(this.chkCoChiTiet_CheckedChanged);
            // 
            // IMAGE32
            // 
            this.IMAGE32.BackColor = System.Drawing.Color.Transparent;
            this.IMAGE32.EditValue = null;
            this.IMAGE32.Location = new System.Drawing.Point(373, 45);
            this.IMAGE32.Name = "IMAGE32";
            this.IMAGE32.ResizeH = 32;
            this.IMAGE32.ResizeW = 32;
            this.IMAGE32.Size = new System.Drawing.Size(131, 100);
            this.IMAGE32.TabIndex = 18;
            this.IMAGE32.OnEditValueChanged += new ElleTix.Sys.No1ControlChangedHandler(this.lueImage_EditValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 39);
            this.panel1.TabIndex = 17;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(46, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(84, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "Tạo mới bảng";
            // 
            // IMAGE
            // 
            this.IMAGE.BackColor = System.Drawing.Color.Transparent;
            this.IMAGE.EditValue = null;
            this.IMAGE.Location = new System.Drawing.Point(373, 161);
            this.IMAGE.Name = "IMAGE";
            this.IMAGE.ResizeH = 16;
            this.IMAGE.ResizeW = 16;
            this.IMAGE.Size = new System.Drawing.Size(131, 100);
            this.IMAGE.TabIndex = 12;
            // 
            // lueMenu
            // 
            this.lueMenu.BackColor = System.Drawing.Color.White;
            this.lueMenu.Enabled = false;
            this.lueMenu.Location = new System.Drawing.Point(179, 195);
            this.lueMenu.Name = "lueMenu";
            this.lueMenu.Size = new System.Drawing.Size(188, 21);
            this.lueMenu.TabIndex = 6;
            // 
            // lblTenBangChiTiet
            // 
            this.lblTenBangChiTiet.AutoSize = true;
            this.lblTenBangChiTiet.BackColor = System.Drawing.Color.Transparent;
            this.lblTenBangChiTiet.Location = new System.Drawing.Point(116, 270);
            this.lblTenBangChiTiet.Name = "lblTenBangChiTiet";
            this.lblTenBangChiTiet.Size = new System.Drawing.Size(56, 13);
            this.lblTenBangChiTiet.TabIndex = 23;
            this.lblTenBangChiTiet.Text = "Tên bảng:";
            this.lblTenBangChiTiet.Visible = false;
            // 
            // lueBangMaster
            // 
            this.lueBangMaster.BackColor = System.Drawing.Color.White;
            this.lueBangMaster.Enabled = false;
            this.lueBangMaster.Location = new System.Drawing.Point(98, 97);
            this.lueBangMaster.Name = "lueBangMaster";
            this.lueBangMaster.Size = new System.Drawing.Size(269, 21);
            this.lueBangMaster.TabIndex = 24;
            this.lueBangMaster.Visible = false;
            // 
            // AddTable
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(510, 352);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm bảng";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBangMaster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtTenDoiTuong;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkCoPhanQuyen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTenQuyen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMenuTitle;
        private System.Windows.Forms.CheckBox chkTaoMenu;
        private System.Windows.Forms.Label label5;
        private ElleTix.Sys.No1LookupEdit lueMenu;
        private System.Windows.Forms.TextBox txtTenNhom;
        private System.Windows.Forms.TextBox txtTenBangNhom;
        private System.Windows.Forms.Label lblTenBangNhom;
        private System.Windows.Forms.Label lblTenNhom;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ElleTix.Sys.No1Picture IMAGE;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblCaption;
        private ElleTix.Sys.No1Picture IMAGE32;
        internal System.Windows.Forms.CheckBox GroupCheckBox;
        private System.Windows.Forms.Label lblTenBangChiTiet;
        private System.Windows.Forms.Label lblTenChiTiet;
        private System.Windows.Forms.TextBox txtTenChiTiet;
        private System.Windows.Forms.TextBox txtTenBangChiTiet;
        internal System.Windows.Forms.CheckBox DetailCheckBox;
        private System.Windows.Forms.Label lblMaster;
        private ElleTix.Sys.No1LookupEdit lueBangMaster;

    }
}
