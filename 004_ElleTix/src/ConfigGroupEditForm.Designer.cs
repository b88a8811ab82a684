#pragma warning disable 1591

partial class ConfigGroupEditForm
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
    ///  Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ElleTix.Sys.No1FieldMap no1FieldMap1 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap2 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap3 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap4 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap5 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap6 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap7 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap8 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap9 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1FieldMap no1FieldMap10 = new ElleTix.Sys.No1FieldMap();
        ElleTix.Sys.No1UpdateList no1UpdateList1 = new ElleTix.Sys.No1UpdateList();
        this.picIMAGE = new ElleTix.Sys.No1Picture();
        this.txtNAME = new ElleTix.Sys.No1TextBox();
        this.lblNAME = new ElleTix.Sys.No1Label();
        this.lueNOTE = new ElleTix.Sys.No1LookupEdit();
        this.lblNOTE = new ElleTix.Sys.No1Label();
        this.lblMAUHOADON = new ElleTix.Sys.No1Label();
        this.fieldMapper = new ElleTix.Sys.No1FieldMapper();
        this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
        this.lblHint = new System.Windows.Forms.Label();
        this.rdNguoiDungThietKe = new System.Windows.Forms.RadioButton();
        this.rdSoHoaDon = new System.Windows.Forms.RadioButton();
        this.rdTrangIn = new System.Windows.Forms.RadioButton();
        this.rdMauHoaDon = new System.Windows.Forms.RadioButton();
        this.rdNormal = new System.Windows.Forms.RadioButton();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.manager = new ElleTix.Sys.No1Manager();
        this.rdAn = new System.Windows.Forms.RadioButton();
        ((System.ComponentModel.ISupportInitialize)(this.lueNOTE)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
        this.kryptonPanel1.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.manager)).BeginInit();
        this.SuspendLayout();
        // 
        // picIMAGE
        // 
        this.picIMAGE.BackColor = System.Drawing.Color.Transparent;
        this.picIMAGE.EditValue = null;
        this.picIMAGE.Location = new System.Drawing.Point(267, 10);
        this.picIMAGE.Name = "IMAGE";
        this.picIMAGE.ResizeH = 16;
        this.picIMAGE.ResizeW = 16;
        this.picIMAGE.Size = new System.Drawing.Size(144, 103);
        this.picIMAGE.TabIndex = 10;
        // 
        // txtNAME
        // 
        this.txtNAME.Location = new System.Drawing.Point(76, 10);
        this.txtNAME.Name = "txtNAME";
        this.txtNAME.Size = new System.Drawing.Size(185, 20);
        this.txtNAME.TabIndex = 0;
        // 
        // lblNAME
        // 
        this.lblNAME.AutoSize = true;
        this.lblNAME.BackColor = System.Drawing.Color.Transparent;
        this.lblNAME.Location = new System.Drawing.Point(10, 13);
        this.lblNAME.Name = "lblNAME";
        this.lblNAME.Size = new System.Drawing.Size(58, 13);
        this.lblNAME.TabIndex = 6;
        this.lblNAME.Text = "Tên nhóm:";
        // 
        // lueNOTE
        // 
        this.lueNOTE.BackColor = System.Drawing.Color.White;
        this.lueNOTE.Enabled = false;
        this.lueNOTE.Location = new System.Drawing.Point(146, 152);
        this.lueNOTE.Name = "lueNOTE";
        this.lueNOTE.Size = new System.Drawing.Size(265, 21);
        this.lueNOTE.TabIndex = 6;
        this.lueNOTE.CustomLoadData += new ElleTix.Sys.CustomLoadDataHandler(this.lueNOTE_CustomLoadData);
        // 
        // lblNOTE
        // 
        this.lblNOTE.AutoSize = true;
        this.lblNOTE.BackColor = System.Drawing.Color.Transparent;
        this.lblNOTE.Enabled = false;
        this.lblNOTE.Location = new System.Drawing.Point(101, 156);
        this.lblNOTE.Name = "lblNOTE";
        this.lblNOTE.Size = new System.Drawing.Size(33, 13);
        this.lblNOTE.TabIndex = 17;
        this.lblNOTE.Text = "Form:";
        // 
        // lblMAUHOADON
        // 
        this.lblMAUHOADON.AutoSize = true;
        this.lblMAUHOADON.BackColor = System.Drawing.Color.Transparent;
        this.lblMAUHOADON.Location = new System.Drawing.Point(10, 39);
        this.lblMAUHOADON.Name = "lblMAUHOADON";
        this.lblMAUHOADON.Size = new System.Drawing.Size(30, 13);
        this.lblMAUHOADON.TabIndex = 11;
        this.lblMAUHOADON.Text = "Loại:";
        // 
        // fieldMapper
        // 
        this.fieldMapper.ID = "";
        no1FieldMap1.DataField = (DbMapping.SCONFIGGROUPInfo)100;
        no1FieldMap1.EditControl = null;
        no1FieldMap1.LabelControl = null;
        no1FieldMap2.DataField = (DbMapping.SCONFIGGROUPInfo)200;
        no1FieldMap2.EditControl = this.picIMAGE;
        no1FieldMap2.LabelControl = null;
        no1FieldMap3.DataField = (DbMapping.SCONFIGGROUPInfo)1001;
        no1FieldMap3.EditControl = null;
        no1FieldMap3.LabelControl = null;
        no1FieldMap4.AllowDuplicate = false;
        no1FieldMap4.AllowEmpty = false;
        no1FieldMap4.DataField = (DbMapping.SCONFIGGROUPInfo)1601;
        no1FieldMap4.EditControl = this.txtNAME;
        no1FieldMap4.LabelControl = this.lblNAME;
        no1FieldMap5.DataField = (DbMapping.SCONFIGGROUPInfo)1602;
        no1FieldMap5.EditControl = this.lueNOTE;
        no1FieldMap5.LabelControl = this.lblNOTE;
        no1FieldMap6.DataField = (DbMapping.SCONFIGGROUPInfo)1607;
        no1FieldMap6.EditControl = null;
        no1FieldMap6.LabelControl = null;
        no1FieldMap7.DataField = (DbMapping.SCONFIGGROUPInfo)1606;
        no1FieldMap7.EditControl = null;
        no1FieldMap7.LabelControl = null;
        no1FieldMap8.DataField = (DbMapping.SCONFIGGROUPInfo)1608;
        no1FieldMap8.EditControl = null;
        no1FieldMap8.LabelControl = null;
        no1FieldMap8.RefTable = (DbMapping.Tables)7;
        no1FieldMap9.DataField = (DbMapping.SCONFIGGROUPInfo)1604;
        no1FieldMap9.EditControl = null;
        no1FieldMap9.LabelControl = null;
        no1FieldMap10.DataField = (DbMapping.SCONFIGGROUPInfo)1002;
        no1FieldMap10.EditControl = null;
        no1FieldMap10.LabelControl = this.lblMAUHOADON;
        this.fieldMapper.Maps.Add(no1FieldMap1);
        this.fieldMapper.Maps.Add(no1FieldMap2);
        this.fieldMapper.Maps.Add(no1FieldMap3);
        this.fieldMapper.Maps.Add(no1FieldMap4);
        this.fieldMapper.Maps.Add(no1FieldMap5);
        this.fieldMapper.Maps.Add(no1FieldMap6);
        this.fieldMapper.Maps.Add(no1FieldMap7);
        this.fieldMapper.Maps.Add(no1FieldMap8);
        this.fieldMapper.Maps.Add(no1FieldMap9);
        this.fieldMapper.Maps.Add(no1FieldMap10);
        this.fieldMapper.Table = (DbMapping.Tables)2;
        // 
        // kryptonPanel1
        // 
        this.kryptonPanel1.Controls.Add(this.rdAn);
        this.kryptonPanel1.Controls.Add(this.lblHint);
        this.kryptonPanel1.Controls.Add(this.lueNOTE);
        this.kryptonPanel1.Controls.Add(this.lblNOTE);
        this.kryptonPanel1.Controls.Add(this.rdNguoiDungThietKe);
        this.kryptonPanel1.Controls.Add(this.rdSoHoaDon);
        this.kryptonPanel1.Controls.Add(this.rdTrangIn);
        this.kryptonPanel1.Controls.Add(this.rdMauHoaDon);
        this.kryptonPanel1.Controls.Add(this.rdNormal);
        this.kryptonPanel1.Controls.Add(this.lblMAUHOADON);
        this.kryptonPanel1.Controls.Add(this.picIMAGE);
        this.kryptonPanel1.Controls.Add(this.txtNAME);
        this.kryptonPanel1.Controls.Add(this.lblNAME);
        this.kryptonPanel1.Controls.Add(this.btnOK);
        this.kryptonPanel1.Controls.Add(this.btnCancel);
        this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.kryptonPanel1.Location = new System.Drawing.Point(0, 39);
        this.kryptonPanel1.Name = "kryptonPanel1";
        this.kryptonPanel1.Size = new System.Drawing.Size(421, 284);
        this.kryptonPanel1.TabIndex = 0;
        // 
        // lblHint
        // 
        this.lblHint.AutoSize = true;
        this.lblHint.BackColor = System.Drawing.Color.Transparent;
        this.lblHint.Location = new System.Drawing.Point(143, 176);
        this.lblHint.Name = "lblHint";
        this.lblHint.Size = new System.Drawing.Size(193, 13);
        this.lblHint.TabIndex = 18;
        this.lblHint.Text = "(Form phải kế thừa ISystemConfigPage)";
        // 
        // rdNguoiDungThietKe
        // 
        this.rdNguoiDungThietKe.AutoSize = true;
        this.rdNguoiDungThietKe.BackColor = System.Drawing.Color.Transparent;
        this.rdNguoiDungThietKe.Location = new System.Drawing.Point(76, 129);
        this.rdNguoiDungThietKe.Name = "rdNguoiDungThietKe";
        this.rdNguoiDungThietKe.Size = new System.Drawing.Size(118, 17);
        this.rdNguoiDungThietKe.TabIndex = 5;
        this.rdNguoiDungThietKe.TabStop = true;
        this.rdNguoiDungThietKe.Text = "Người dùng thiết kế";
        this.rdNguoiDungThietKe.UseVisualStyleBackColor = false;
        this.rdNguoiDungThietKe.CheckedChanged += new System.EventHandler(this.rdNguoiDungThietKe_CheckedChanged);
        // 
        // rdSoHoaDon
        // 
        this.rdSoHoaDon.AutoSize = true;
        this.rdSoHoaDon.BackColor = System.Drawing.Color.Transparent;
        this.rdSoHoaDon.Location = new System.Drawing.Point(76, 106);
        this.rdSoHoaDon.Name = "rdSoHoaDon";
        this.rdSoHoaDon.Size = new System.Drawing.Size(81, 17);
        this.rdSoHoaDon.TabIndex = 4;
        this.rdSoHoaDon.TabStop = true;
        this.rdSoHoaDon.Text = "Số hóa đơn";
        this.rdSoHoaDon.UseVisualStyleBackColor = false;
        this.rdSoHoaDon.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
        // 
        // rdTrangIn
        // 
        this.rdTrangIn.AutoSize = true;
        this.rdTrangIn.BackColor = System.Drawing.Color.Transparent;
        this.rdTrangIn.Location = new System.Drawing.Point(76, 83);
        this.rdTrangIn.Name = "rdTrangIn";
        this.rdTrangIn.Size = new System.Drawing.Size(64, 17);
        this.rdTrangIn.TabIndex = 3;
        this.rdTrangIn.TabStop = true;
        this.rdTrangIn.Text = "Trang in";
        this.rdTrangIn.UseVisualStyleBackColor = false;
        this.rdTrangIn.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
        // 
        // rdMauHoaDon
        // 
        this.rdMauHoaDon.AutoSize = true;
        this.rdMauHoaDon.BackColor = System.Drawing.Color.Transparent;
        this.rdMauHoaDon.Location = new System.Drawing.Point(76, 60);
        this.rdMauHoaDon.Name = "rdMauHoaDon";
        this.rdMauHoaDon.Size = new System.Drawing.Size(89, 17);
        this.rdMauHoaDon.TabIndex = 2;
        this.rdMauHoaDon.TabStop = true;
        this.rdMauHoaDon.Text = "Mẫu hóa đơn";
        this.rdMauHoaDon.UseVisualStyleBackColor = false;
        this.rdMauHoaDon.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
        // 
        // rdNormal
        // 
        this.rdNormal.AutoSize = true;
        this.rdNormal.BackColor = System.Drawing.Color.Transparent;
        this.rdNormal.Location = new System.Drawing.Point(76, 37);
        this.rdNormal.Name = "rdNormal";
        this.rdNormal.Size = new System.Drawing.Size(82, 17);
        this.rdNormal.TabIndex = 1;
        this.rdNormal.TabStop = true;
        this.rdNormal.Text = "Bình thường";
        this.rdNormal.UseVisualStyleBackColor = false;
        this.rdNormal.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.Enabled = false;
        this.btnOK.Location = new System.Drawing.Point(253, 242);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 30);
        this.btnOK.TabIndex = 8;
        this.btnOK.Text = "Ghi dữ liệu";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(334, 242);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 30);
        this.btnCancel.TabIndex = 9;
        this.btnCancel.Text = "Thoát";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.Controls.Add(this.label1);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(421, 39);
        this.panel1.TabIndex = 3;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(12, 12);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(134, 13);
        this.label1.TabIndex = 1;
        this.label1.Text = "Chi tiết nhóm tùy chọn";
        // 
        // manager
        // 
        this.manager.CancelButton = null;
        this.manager.CancelStripButton = null;
        this.manager.SaveButton = this.btnOK;
        this.manager.SaveStripButton = null;
        no1UpdateList1.FieldMapper = this.fieldMapper;
        this.manager.UpdateList.Add(no1UpdateList1);
        // 
        // rdAn
        // 
        this.rdAn.AutoSize = true;
        this.rdAn.BackColor = System.Drawing.Color.Transparent;
        this.rdAn.Location = new System.Drawing.Point(76, 192);
        this.rdAn.Name = "rdAn";
        this.rdAn.Size = new System.Drawing.Size(108, 17);
        this.rdAn.TabIndex = 7;
        this.rdAn.TabStop = true;
        this.rdAn.Text = "Ẩn không hiển thị";
        this.rdAn.UseVisualStyleBackColor = false;
        this.rdAn.CheckedChanged += new System.EventHandler(this.rdType_CheckedChanged);
        // 
        // ConfigGroupEditForm
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(421, 323);
        this.Controls.Add(this.kryptonPanel1);
        this.Controls.Add(this.panel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SCONFIGGROUPAe";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "NHÓM TÙY CHỌN";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigGroupEditForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.lueNOTE)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
        this.kryptonPanel1.ResumeLayout(false);
        this.kryptonPanel1.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.manager)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
    private ElleTix.Sys.No1Picture picIMAGE;
    private ElleTix.Sys.No1Label lblMAUHOADON;
    private System.Windows.Forms.RadioButton rdMauHoaDon;
    private System.Windows.Forms.Label lblHint;
    private ElleTix.Sys.No1Label lblNAME;
    private ElleTix.Sys.No1TextBox txtNAME;
    private ElleTix.Sys.No1Label lblNOTE;
    private ElleTix.Sys.No1LookupEdit lueNOTE;
    private System.Windows.Forms.RadioButton rdNormal;
    private System.Windows.Forms.RadioButton rdNguoiDungThietKe;
    private System.Windows.Forms.RadioButton rdTrangIn;
    private System.Windows.Forms.RadioButton rdSoHoaDon;
    private System.Windows.Forms.RadioButton rdAn;
    private ElleTix.Sys.No1FieldMapper fieldMapper;
    private ElleTix.Sys.No1Manager manager;
}
