/*
 * Edits a template's formatting for seven named sections (font, colors, outer and cell borders,
 * border style and height), all held in one DataTable row whose column names are a section prefix
 * plus a property. The constructor builds the columns, loads the given bytes or adds a default
 * row, and shows the first section. Selecting a tree node whose Tag names a section makes
 * FillControl copy that section's columns into the controls. Every control change event runs
 * SaveControl, which writes the controls back into the current section, while the shared isFilling
 * flag blocks those writes whenever controls are being set from code. Flag columns use 30 for on
 * and 0 for off, and Value returns the table serialized to bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Designer;

class StyleTemplateForm : ElleTix.Sys.No1Form
{
    /// <summary>
    /// Section prefix that SaveControl writes to; FillControl sets it, and it stays null until the
    /// first fill, which the constructor tests.
    /// </summary>
    private string currentSection;
    /// <summary>
    /// Only row 0 is read or written; any further rows loaded from data are carried along
    /// untouched.
    /// </summary>
    private DataTable styleTable;
    /// <summary>
    /// True while controls are set from code, so the SaveControl calls made by the change handlers
    /// return without writing half-loaded values.
    /// </summary>
    private bool isFilling;
    private IContainer components;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private Label label1;
    private Label label2;
    private Label label3;
    private ComboBox cboFont;
    private NumericUpDown spFontSize;
    private CheckBox chkNghieng;
    private CheckBox chkDam;
    private Label label4;
    private Label label6;
    private Label label5;
    private CheckBox chkBorderTop;
    private CheckBox chkBorderRight;
    private CheckBox chkBorderLeft;
    private CheckBox chkBorderBottom;
    private Label label7;
    private ComboBox cboBorderStyle;
    private Button btnCancel;
    private Button btnOK;
    private CheckBox chkGachChan;
    private TreeView tvMain;
    private Label lblMauChu;
    private Label lblMauNen;
    private Label lblMauKhung;
    private ColorDialog colorDialog1;
    private NumericUpDown spChieuCao;
    private Label label8;
    private Label lblKhungO;
    private CheckBox chkBorderCellRight;
    private CheckBox chkBorderCellLeft;
    private CheckBox chkBorderCellBottom;
    private CheckBox chkBorderCellTop;
    private Label label10;
    private Label label11;

    /// <summary>
    /// Opens a template's style (STEMPLATE.TEMPLATE, the one-row table Value returns); no data or an empty
    /// array starts from the default style of every section. The first section is shown.
    /// </summary>
    public StyleTemplateForm(byte[] data)
    {
        // The designer's value assignments raise the change events; nothing is saved until a section is filled.
        isFilling = true;
        InitializeComponent();
        styleTable = CreateStyleTableSchema();
        if (data != null && data.Length > 0)
            ConvertTo.DataTable(data, styleTable);
        // Also covers data that loads no rows, since FillControl and SaveControl both index
        // Rows[0].
        if (styleTable.Rows.Count == 0)
            ApplyStyleToRow(styleTable);
        foreach (FontFamily family in FontFamily.Families)
            cboFont.Items.Add(family.Name);
        tvMain.ExpandAll();
        isFilling = false;
        tvMain.SelectedNode = tvMain.Nodes[0];
        // The tree raises no AfterSelect for a node selected before the handle exists.
        if (currentSection == null)
            FillControl(tvMain.Nodes[0].Tag.ToString());
    }

    /// <summary>
    /// Computed on each read from styleTable, so it includes every change SaveControl has written
    /// so far.
    /// </summary>
    public byte[] Value
    {
        get { return ConvertTo.DataTableToArray(styleTable); }
    }

    /// <summary>
    /// Adds one row of defaults for every section: Tahoma 9, white back, black text, gray outer and
    /// cell border colors, all eight border flags on (30), BORDERSTYLE item 1 and height 0.5. Only
    /// DATA starts with FONTBOLD 0; the other six sections start bold.
    /// </summary>
    internal static void ApplyStyleToRow(DataTable table)
    {
        string[] CellSettings = GetSectionNames();
        DataRow dr = table.NewRow();
        foreach (string st in CellSettings)
        {
            dr[st + "FONTNAME"] = "Tahoma";
            dr[st + "FONTSIZE"] = 9;
            dr[st + "FONTBOLD"] = st == "DATA" ? 0 : 30;
            dr[st + "FONTITALIC"] = 0;
            dr[st + "FONTUNDERLINE"] = 0;
            dr[st + "BACKCOLOR"] = Color.White.ToArgb();
            dr[st + "FORECOLOR"] = Color.Black.ToArgb();
            dr[st + "BORDERCOLOR"] = Color.Gray.ToArgb();
            dr[st + "BORDERTOP"] = 30;
            dr[st + "BORDERBOTTOM"] = 30;
            dr[st + "BORDERLEFT"] = 30;
            dr[st + "BORDERRIGHT"] = 30;
            dr[st + "BORDERSTYLE"] = 1;
            dr[st + "HEIGHT"] = 0.5f;
            dr[st + "CELLBORDERCOLOR"] = Color.Gray.ToArgb();
            dr[st + "CELLBORDERLEFT"] = 30;
            dr[st + "CELLBORDERTOP"] = 30;
            dr[st + "CELLBORDERRIGHT"] = 30;
            dr[st + "CELLBORDERBOTTOM"] = 30;
        }
        table.Rows.Add(dr);
    }

    /// <summary>
    /// The two group parent nodes carry no Tag, so selecting them leaves the editor on the last
    /// section shown; each leaf Tag is a prefix from GetSectionNames.
    /// </summary>
    private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (e.Node != null)
        {
            if (e.Node.Tag != null && e.Node.Tag.ToString().Length > 0)
            {
                string st = e.Node.Tag.ToString();
                FillControl(st);
            }
        }
        
    }

    /// <summary>
    /// Copies one section's 19 columns into the controls under isFilling, so the change events this
    /// raises write nothing back. A flag column shows as checked only when it equals 30; 0 or any
    /// other number unchecks it. Colors are stored as ARGB ints and shown as the BackColor of the
    /// clickable labels.
    /// </summary>
    private void FillControl(string CellSetting)
    {
        DataRow dr;
        isFilling = true;
        currentSection = CellSetting;
        dr = styleTable.Rows[0];
        cboFont.Text = dr[CellSetting + "FONTNAME"].ToString();
        spFontSize.Value = ConvertTo.Int(dr[CellSetting + "FONTSIZE"]);
        chkDam.Checked = ConvertTo.Int(dr[CellSetting + "FONTBOLD"]) == 30;
        chkNghieng.Checked = ConvertTo.Int(dr[CellSetting + "FONTITALIC"]) == 30;
        chkGachChan.Checked = ConvertTo.Int(dr[CellSetting + "FONTUNDERLINE"]) == 30;
        lblMauNen.BackColor = Color.FromArgb(ConvertTo.Int(dr[CellSetting + "BACKCOLOR"]));
        lblMauChu.BackColor = Color.FromArgb(ConvertTo.Int(dr[CellSetting + "FORECOLOR"]));
        lblMauKhung.BackColor = Color.FromArgb(ConvertTo.Int(dr[CellSetting + "BORDERCOLOR"]));
        chkBorderTop.Checked = ConvertTo.Int(dr[CellSetting + "BORDERTOP"]) == 30;
        chkBorderBottom.Checked = ConvertTo.Int(dr[CellSetting + "BORDERBOTTOM"]) == 30;
        chkBorderLeft.Checked = ConvertTo.Int(dr[CellSetting + "BORDERLEFT"]) == 30;
        chkBorderRight.Checked = ConvertTo.Int(dr[CellSetting + "BORDERRIGHT"]) == 30;
        // BORDERSTYLE is used directly as the combo index, so it must lie from -1 to 4 for the
        // five items; the spinners likewise throw when a stored size or height falls outside their
        // default 0 to 100 range.
        cboBorderStyle.SelectedIndex = ConvertTo.Int(dr[CellSetting + "BORDERSTYLE"]);
        spChieuCao.Value = ConvertTo.Decimal(dr[CellSetting + "HEIGHT"]);
        lblKhungO.BackColor = Color.FromArgb(ConvertTo.Int(dr[CellSetting + "CELLBORDERCOLOR"]));
        chkBorderCellTop.Checked = ConvertTo.Int(dr[CellSetting + "CELLBORDERTOP"]) == 30;
        chkBorderCellBottom.Checked = ConvertTo.Int(dr[CellSetting + "CELLBORDERBOTTOM"]) == 30;
        chkBorderCellLeft.Checked = ConvertTo.Int(dr[CellSetting + "CELLBORDERLEFT"]) == 30;
        chkBorderCellRight.Checked = ConvertTo.Int(dr[CellSetting + "CELLBORDERRIGHT"]) == 30;
        isFilling = false;
    }

    /// <summary>
    /// Rewrites every field of the current section, not just the one that changed, which lets a few
    /// shared handlers serve all controls. Example: checking chkDam while TOTAL is shown stores
    /// TOTALFONTBOLD = 30; unchecking it stores 0.
    /// </summary>
    private void SaveControl()
    {
        if (isFilling) return;

        string CellSetting = currentSection;
        DataRow dr = styleTable.Rows[0];
        dr[CellSetting + "FONTNAME"] = cboFont.Text;
        // The cast truncates toward zero; the size spinner has no decimal places, so whole sizes
        // pass through unchanged.
        dr[CellSetting + "FONTSIZE"] = (int)spFontSize.Value;
        dr[CellSetting + "FONTBOLD"] = chkDam.Checked ? 30 : 0;
        dr[CellSetting + "FONTITALIC"] = chkNghieng.Checked ? 30 : 0;
        dr[CellSetting + "FONTUNDERLINE"] = chkGachChan.Checked ? 30 : 0;
        dr[CellSetting + "BACKCOLOR"] = lblMauNen.BackColor.ToArgb();
        dr[CellSetting + "FORECOLOR"] = lblMauChu.BackColor.ToArgb();
        dr[CellSetting + "BORDERCOLOR"] = lblMauKhung.BackColor.ToArgb();
        dr[CellSetting + "BORDERTOP"] = chkBorderTop.Checked ? 30 : 0;
        dr[CellSetting + "BORDERBOTTOM"] = chkBorderBottom.Checked ? 30 : 0;
        dr[CellSetting + "BORDERLEFT"] = chkBorderLeft.Checked ? 30 : 0;
        dr[CellSetting + "BORDERRIGHT"] = chkBorderRight.Checked ? 30 : 0;
        dr[CellSetting + "BORDERSTYLE"] = cboBorderStyle.SelectedIndex;
        dr[CellSetting + "HEIGHT"] = spChieuCao.Value;
        dr[CellSetting + "CELLBORDERCOLOR"] = lblKhungO.BackColor.ToArgb();
        dr[CellSetting + "CELLBORDERTOP"] = chkBorderCellTop.Checked ? 30 : 0;
        dr[CellSetting + "CELLBORDERBOTTOM"] = chkBorderCellBottom.Checked ? 30 : 0;
        dr[CellSetting + "CELLBORDERLEFT"] = chkBorderCellLeft.Checked ? 30 : 0;
        dr[CellSetting + "CELLBORDERRIGHT"] = chkBorderCellRight.Checked ? 30 : 0;
    }

    /// <summary>
    /// Shared by the four color labels. The clicked label's BackColor is itself the edited value,
    /// so it is set first and SaveControl then reads it back; cancelling the color dialog changes
    /// nothing.
    /// </summary>
    private void lblColor_Click_1(object sender, EventArgs e)
    {
        if (colorDialog1.ShowDialog() != DialogResult.OK) return;
        (sender as Control).BackColor = colorDialog1.Color;
        SaveControl();
    }

    /// <summary>
    /// Shared by all eleven check boxes.
    /// </summary>
    private void chkBorderBottom_CheckedChanged(object sender, EventArgs e)
    {
        SaveControl();
    }

    /// <summary>
    /// Shared by the font-size and height spinners.
    /// </summary>
    private void nudHeight_ValueChanged(object sender, EventArgs e)
    {
        SaveControl();
    }

    /// <summary>
    /// Shared by the font and border-style combo boxes.
    /// </summary>
    private void cboFont_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveControl();
    }

    /// <summary>
    /// Lays out one wide row: 19 columns per section times 7 sections gives 133 columns, each named
    /// prefix plus property, such as GROUPHEADER1FONTSIZE. HEIGHT is decimal to match the
    /// two-decimal height spinner, FONTNAME is a string, and the rest are Int32.
    /// </summary>
    internal static DataTable CreateStyleTableSchema()
    {
        DataTable dtCellSetting = new DataTable();
        dtCellSetting.TableName = "Data";
        string[] CellSettings = GetSectionNames();
        foreach (string CellSetting in CellSettings)
        {
            dtCellSetting.Columns.Add(CellSetting + "FONTNAME", typeof(string));
            dtCellSetting.Columns.Add(CellSetting + "FONTSIZE", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "FONTBOLD", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "FONTITALIC", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "FONTUNDERLINE", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BACKCOLOR", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "FORECOLOR", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BORDERCOLOR", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BORDERTOP", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BORDERBOTTOM", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BORDERLEFT", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BORDERRIGHT", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "BORDERSTYLE", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "HEIGHT", typeof(decimal));
            dtCellSetting.Columns.Add(CellSetting + "CELLBORDERCOLOR", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "CELLBORDERTOP", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "CELLBORDERBOTTOM", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "CELLBORDERLEFT", typeof(Int32));
            dtCellSetting.Columns.Add(CellSetting + "CELLBORDERRIGHT", typeof(Int32));
        }
        return dtCellSetting;
    }

    /// <summary>
    /// Returns the seven prefixes in column order. Each one must equal a leaf node Tag set in
    /// InitializeComponent, or FillControl and SaveControl would index columns that do not exist.
    /// </summary>
    internal static string[] GetSectionNames()
    {
        string[] CellSettings = new string[7];
        CellSettings[0] = "COLUMN";
        CellSettings[1] = "DATA";
        CellSettings[2] = "GROUPHEADER1";
        CellSettings[3] = "GROUPFOOTER1";
        CellSettings[4] = "GROUPHEADER2";
        CellSettings[5] = "GROUPFOOTER2";
        CellSettings[6] = "TOTAL";
        return CellSettings;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Gives the leaf tree nodes the section prefixes as Tag and leaves the two group parents
    /// without one. It wires every editing control's change event to one of the four save handlers,
    /// and the events its assignments raise are absorbed by the constructor's isFilling guard.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Tiêu để cột");
        System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Dữ liệu chi tiết");
        System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Header");
        System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Footer");
        System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Nhóm cha", new System.Windows.Forms.TreeNode[] {
        treeNode3,
        treeNode4});
        System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Header");
        System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Footer");
        System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Nhóm con", new System.Windows.Forms.TreeNode[] {
        treeNode6,
        treeNode7});
        System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Tổng cộng");
        this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
        this.tvMain = new System.Windows.Forms.TreeView();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOK = new System.Windows.Forms.Button();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.lblKhungO = new System.Windows.Forms.Label();
        this.chkBorderCellRight = new System.Windows.Forms.CheckBox();
        this.chkBorderCellLeft = new System.Windows.Forms.CheckBox();
        this.chkBorderCellBottom = new System.Windows.Forms.CheckBox();
        this.chkBorderCellTop = new System.Windows.Forms.CheckBox();
        this.label10 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.spChieuCao = new System.Windows.Forms.NumericUpDown();
        this.label8 = new System.Windows.Forms.Label();
        this.lblMauNen = new System.Windows.Forms.Label();
        this.lblMauKhung = new System.Windows.Forms.Label();
        this.lblMauChu = new System.Windows.Forms.Label();
        this.chkGachChan = new System.Windows.Forms.CheckBox();
        this.cboBorderStyle = new System.Windows.Forms.ComboBox();
        this.label7 = new System.Windows.Forms.Label();
        this.chkBorderRight = new System.Windows.Forms.CheckBox();
        this.chkBorderLeft = new System.Windows.Forms.CheckBox();
        this.chkBorderBottom = new System.Windows.Forms.CheckBox();
        this.chkBorderTop = new System.Windows.Forms.CheckBox();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.cboFont = new System.Windows.Forms.ComboBox();
        this.spFontSize = new System.Windows.Forms.NumericUpDown();
        this.chkNghieng = new System.Windows.Forms.CheckBox();
        this.chkDam = new System.Windows.Forms.CheckBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
        this.kryptonPanel1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spChieuCao)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spFontSize)).BeginInit();
        this.SuspendLayout();
        // 
        // kryptonPanel1
        // 
        this.kryptonPanel1.Controls.Add(this.tvMain);
        this.kryptonPanel1.Controls.Add(this.btnCancel);
        this.kryptonPanel1.Controls.Add(this.btnOK);
        this.kryptonPanel1.Controls.Add(this.tabControl1);
        this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
        this.kryptonPanel1.Name = "kryptonPanel1";
        this.kryptonPanel1.Size = new System.Drawing.Size(527, 325);
        this.kryptonPanel1.TabIndex = 0;
        // 
        // tvMain
        // 
        this.tvMain.ItemHeight = 21;
        this.tvMain.Location = new System.Drawing.Point(3, 3);
        this.tvMain.Name = "tvMain";
        treeNode1.Name = "Tiêu để cột";
        treeNode1.Tag = "COLUMN";
        treeNode1.Text = "Tiêu để cột";
        treeNode2.Name = "Node0";
        treeNode2.Tag = "DATA";
        treeNode2.Text = "Dữ liệu chi tiết";
        treeNode3.Name = "Node2";
        treeNode3.Tag = "GROUPHEADER1";
        treeNode3.Text = "Header";
        treeNode4.Name = "Node3";
        treeNode4.Tag = "GROUPFOOTER1";
        treeNode4.Text = "Footer";
        treeNode5.Name = "Node1";
        treeNode5.Text = "Nhóm cha";
        treeNode6.Name = "Node5";
        treeNode6.Tag = "GROUPHEADER2";
        treeNode6.Text = "Header";
        treeNode7.Name = "Node7";
        treeNode7.Tag = "GROUPFOOTER2";
        treeNode7.Text = "Footer";
        treeNode8.Name = "Node4";
        treeNode8.Text = "Nhóm con";
        treeNode9.Name = "Node8";
        treeNode9.Tag = "TOTAL";
        treeNode9.Text = "Tổng cộng";
        this.tvMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
        treeNode1,
        treeNode2,
        treeNode5,
        treeNode8,
        treeNode9});
        this.tvMain.Size = new System.Drawing.Size(147, 285);
        this.tvMain.TabIndex = 6;
        this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(449, 294);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 28);
        this.btnCancel.TabIndex = 5;
        this.btnCancel.Text = "Hủy bỏ";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.Location = new System.Drawing.Point(368, 294);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 28);
        this.btnOK.TabIndex = 4;
        this.btnOK.Text = "Chấp nhận";
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Location = new System.Drawing.Point(152, 3);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(371, 285);
        this.tabControl1.TabIndex = 3;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.lblKhungO);
        this.tabPage1.Controls.Add(this.chkBorderCellRight);
        this.tabPage1.Controls.Add(this.chkBorderCellLeft);
        this.tabPage1.Controls.Add(this.chkBorderCellBottom);
        this.tabPage1.Controls.Add(this.chkBorderCellTop);
        this.tabPage1.Controls.Add(this.label10);
        this.tabPage1.Controls.Add(this.label11);
        this.tabPage1.Controls.Add(this.spChieuCao);
        this.tabPage1.Controls.Add(this.label8);
        this.tabPage1.Controls.Add(this.lblMauNen);
        this.tabPage1.Controls.Add(this.lblMauKhung);
        this.tabPage1.Controls.Add(this.lblMauChu);
        this.tabPage1.Controls.Add(this.chkGachChan);
        this.tabPage1.Controls.Add(this.cboBorderStyle);
        this.tabPage1.Controls.Add(this.label7);
        this.tabPage1.Controls.Add(this.chkBorderRight);
        this.tabPage1.Controls.Add(this.chkBorderLeft);
        this.tabPage1.Controls.Add(this.chkBorderBottom);
        this.tabPage1.Controls.Add(this.chkBorderTop);
        this.tabPage1.Controls.Add(this.label6);
        this.tabPage1.Controls.Add(this.label5);
        this.tabPage1.Controls.Add(this.cboFont);
        this.tabPage1.Controls.Add(this.spFontSize);
        this.tabPage1.Controls.Add(this.chkNghieng);
        this.tabPage1.Controls.Add(this.chkDam);
        this.tabPage1.Controls.Add(this.label4);
        this.tabPage1.Controls.Add(this.label3);
        this.tabPage1.Controls.Add(this.label2);
        this.tabPage1.Controls.Add(this.label1);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(363, 259);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Thiết lập";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // lblKhungO
        // 
        this.lblKhungO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblKhungO.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblKhungO.Location = new System.Drawing.Point(254, 113);
        this.lblKhungO.Name = "lblKhungO";
        this.lblKhungO.Size = new System.Drawing.Size(53, 20);
        this.lblKhungO.TabIndex = 28;
        this.lblKhungO.Click += new System.EventHandler(this.lblColor_Click_1);
        // 
        // chkBorderCellRight
        // 
        this.chkBorderCellRight.AutoSize = true;
        this.chkBorderCellRight.Location = new System.Drawing.Point(304, 168);
        this.chkBorderCellRight.Name = "chkBorderCellRight";
        this.chkBorderCellRight.Size = new System.Drawing.Size(47, 17);
        this.chkBorderCellRight.TabIndex = 27;
        this.chkBorderCellRight.Text = "Phải";
        this.chkBorderCellRight.UseVisualStyleBackColor = true;
        this.chkBorderCellRight.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkBorderCellLeft
        // 
        this.chkBorderCellLeft.AutoSize = true;
        this.chkBorderCellLeft.Location = new System.Drawing.Point(254, 168);
        this.chkBorderCellLeft.Name = "chkBorderCellLeft";
        this.chkBorderCellLeft.Size = new System.Drawing.Size(44, 17);
        this.chkBorderCellLeft.TabIndex = 26;
        this.chkBorderCellLeft.Text = "Trái";
        this.chkBorderCellLeft.UseVisualStyleBackColor = true;
        this.chkBorderCellLeft.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkBorderCellBottom
        // 
        this.chkBorderCellBottom.AutoSize = true;
        this.chkBorderCellBottom.Location = new System.Drawing.Point(278, 191);
        this.chkBorderCellBottom.Name = "chkBorderCellBottom";
        this.chkBorderCellBottom.Size = new System.Drawing.Size(48, 17);
        this.chkBorderCellBottom.TabIndex = 25;
        this.chkBorderCellBottom.Text = "Dưới";
        this.chkBorderCellBottom.UseVisualStyleBackColor = true;
        this.chkBorderCellBottom.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkBorderCellTop
        // 
        this.chkBorderCellTop.AutoSize = true;
        this.chkBorderCellTop.Location = new System.Drawing.Point(278, 144);
        this.chkBorderCellTop.Name = "chkBorderCellTop";
        this.chkBorderCellTop.Size = new System.Drawing.Size(48, 17);
        this.chkBorderCellTop.TabIndex = 24;
        this.chkBorderCellTop.Text = "Trên";
        this.chkBorderCellTop.UseVisualStyleBackColor = true;
        this.chkBorderCellTop.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(205, 141);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(50, 13);
        this.label10.TabIndex = 23;
        this.label10.Text = "Khung ô:";
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(182, 116);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(73, 13);
        this.label11.TabIndex = 22;
        this.label11.Text = "Màu khung ô:";
        // 
        // spChieuCao
        // 
        this.spChieuCao.DecimalPlaces = 2;
        this.spChieuCao.Location = new System.Drawing.Point(295, 57);
        this.spChieuCao.Name = "spChieuCao";
        this.spChieuCao.Size = new System.Drawing.Size(53, 20);
        this.spChieuCao.TabIndex = 21;
        this.spChieuCao.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(207, 60);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(81, 13);
        this.label8.TabIndex = 20;
        this.label8.Text = "Chiều cao (cm):";
        // 
        // lblMauNen
        // 
        this.lblMauNen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblMauNen.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblMauNen.Location = new System.Drawing.Point(81, 57);
        this.lblMauNen.Name = "lblMauNen";
        this.lblMauNen.Size = new System.Drawing.Size(53, 20);
        this.lblMauNen.TabIndex = 19;
        this.lblMauNen.Click += new System.EventHandler(this.lblColor_Click_1);
        // 
        // lblMauKhung
        // 
        this.lblMauKhung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblMauKhung.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblMauKhung.Location = new System.Drawing.Point(81, 110);
        this.lblMauKhung.Name = "lblMauKhung";
        this.lblMauKhung.Size = new System.Drawing.Size(53, 20);
        this.lblMauKhung.TabIndex = 18;
        this.lblMauKhung.Click += new System.EventHandler(this.lblColor_Click_1);
        // 
        // lblMauChu
        // 
        this.lblMauChu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblMauChu.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblMauChu.Location = new System.Drawing.Point(81, 84);
        this.lblMauChu.Name = "lblMauChu";
        this.lblMauChu.Size = new System.Drawing.Size(53, 20);
        this.lblMauChu.TabIndex = 17;
        this.lblMauChu.Click += new System.EventHandler(this.lblColor_Click_1);
        // 
        // chkGachChan
        // 
        this.chkGachChan.AutoSize = true;
        this.chkGachChan.Location = new System.Drawing.Point(282, 33);
        this.chkGachChan.Name = "chkGachChan";
        this.chkGachChan.Size = new System.Drawing.Size(79, 17);
        this.chkGachChan.TabIndex = 16;
        this.chkGachChan.Text = "Gạch chân";
        this.chkGachChan.UseVisualStyleBackColor = true;
        this.chkGachChan.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // cboBorderStyle
        // 
        this.cboBorderStyle.FormattingEnabled = true;
        this.cboBorderStyle.Items.AddRange(new object[] {
        "Không",
        "Liền nét",
        "Chấm",
        "Đứt",
        "Chấm đứt"});
        this.cboBorderStyle.Location = new System.Drawing.Point(81, 221);
        this.cboBorderStyle.Name = "cboBorderStyle";
        this.cboBorderStyle.Size = new System.Drawing.Size(195, 21);
        this.cboBorderStyle.TabIndex = 15;
        this.cboBorderStyle.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(6, 224);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(64, 13);
        this.label7.TabIndex = 14;
        this.label7.Text = "Kiểu khung:";
        // 
        // chkBorderRight
        // 
        this.chkBorderRight.AutoSize = true;
        this.chkBorderRight.Location = new System.Drawing.Point(131, 165);
        this.chkBorderRight.Name = "chkBorderRight";
        this.chkBorderRight.Size = new System.Drawing.Size(47, 17);
        this.chkBorderRight.TabIndex = 13;
        this.chkBorderRight.Text = "Phải";
        this.chkBorderRight.UseVisualStyleBackColor = true;
        this.chkBorderRight.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkBorderLeft
        // 
        this.chkBorderLeft.AutoSize = true;
        this.chkBorderLeft.Location = new System.Drawing.Point(81, 165);
        this.chkBorderLeft.Name = "chkBorderLeft";
        this.chkBorderLeft.Size = new System.Drawing.Size(44, 17);
        this.chkBorderLeft.TabIndex = 12;
        this.chkBorderLeft.Text = "Trái";
        this.chkBorderLeft.UseVisualStyleBackColor = true;
        this.chkBorderLeft.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkBorderBottom
        // 
        this.chkBorderBottom.AutoSize = true;
        this.chkBorderBottom.Location = new System.Drawing.Point(105, 188);
        this.chkBorderBottom.Name = "chkBorderBottom";
        this.chkBorderBottom.Size = new System.Drawing.Size(48, 17);
        this.chkBorderBottom.TabIndex = 11;
        this.chkBorderBottom.Text = "Dưới";
        this.chkBorderBottom.UseVisualStyleBackColor = true;
        this.chkBorderBottom.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkBorderTop
        // 
        this.chkBorderTop.AutoSize = true;
        this.chkBorderTop.Location = new System.Drawing.Point(105, 141);
        this.chkBorderTop.Name = "chkBorderTop";
        this.chkBorderTop.Size = new System.Drawing.Size(48, 17);
        this.chkBorderTop.TabIndex = 10;
        this.chkBorderTop.Text = "Trên";
        this.chkBorderTop.UseVisualStyleBackColor = true;
        this.chkBorderTop.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(6, 142);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(41, 13);
        this.label6.TabIndex = 9;
        this.label6.Text = "Khung:";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(6, 114);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(64, 13);
        this.label5.TabIndex = 8;
        this.label5.Text = "Màu khung:";
        // 
        // cboFont
        // 
        this.cboFont.FormattingEnabled = true;
        this.cboFont.Location = new System.Drawing.Point(81, 4);
        this.cboFont.Name = "cboFont";
        this.cboFont.Size = new System.Drawing.Size(267, 21);
        this.cboFont.TabIndex = 7;
        this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
        // 
        // spFontSize
        // 
        this.spFontSize.Location = new System.Drawing.Point(81, 31);
        this.spFontSize.Name = "spFontSize";
        this.spFontSize.Size = new System.Drawing.Size(53, 20);
        this.spFontSize.TabIndex = 6;
        this.spFontSize.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
        // 
        // chkNghieng
        // 
        this.chkNghieng.AutoSize = true;
        this.chkNghieng.Location = new System.Drawing.Point(210, 33);
        this.chkNghieng.Name = "chkNghieng";
        this.chkNghieng.Size = new System.Drawing.Size(66, 17);
        this.chkNghieng.TabIndex = 5;
        this.chkNghieng.Text = "Nghiêng";
        this.chkNghieng.UseVisualStyleBackColor = true;
        this.chkNghieng.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // chkDam
        // 
        this.chkDam.AutoSize = true;
        this.chkDam.Location = new System.Drawing.Point(156, 33);
        this.chkDam.Name = "chkDam";
        this.chkDam.Size = new System.Drawing.Size(48, 17);
        this.chkDam.TabIndex = 4;
        this.chkDam.Text = "Đậm";
        this.chkDam.UseVisualStyleBackColor = true;
        this.chkDam.CheckedChanged += new System.EventHandler(this.chkBorderBottom_CheckedChanged);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(6, 34);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(63, 13);
        this.label4.TabIndex = 3;
        this.label4.Text = "Kích thước:";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(6, 88);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(52, 13);
        this.label3.TabIndex = 2;
        this.label3.Text = "Màu chữ:";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(6, 7);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(52, 13);
        this.label2.TabIndex = 1;
        this.label2.Text = "Font chữ:";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(6, 58);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(52, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "Màu nền:";
        // 
        // StyleTemplateForm
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(527, 325);
        this.Controls.Add(this.kryptonPanel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TemplateStyle";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Định dạng";
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
        this.kryptonPanel1.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spChieuCao)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spFontSize)).EndInit();
        this.ResumeLayout(false);
    }
}
