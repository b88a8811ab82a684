/*
 * A dialog that adds or edits one row of the SANALYSIS table. Each field is bound to a control or
 * kept hidden through the field mapper, and the manager saves that mapper when OK is pressed.
 * Callers either preset hidden values with SetData or load an existing row with ReLoad, then read
 * the result back with GetID and GetDataRow. The paste button fills the analysis column from a
 * column copied elsewhere.
 */
namespace App.Analysis
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Resources;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using ComponentFactory.Krypton.Navigator;

    using DbMapping;
    using ElleTix.Db;
    using ElleTix.Sys;
    using ElleTix.Sys.MainForm;
    using ElleTix.Utils;
    using ElleTix.Utils.HTML;
    using JK6wePVpvOJCEmQulft;
    using UcFsRw3mwEH2SFZqfyV;

    internal class AnalysisEditForm : KryptonForm, IAddEditForm, ITreeQuickAdd
    {
        private IContainer components = null;

        No1FieldMapper Mapper;
        No1Manager Manager;

        private Button btnOK;
        private Button btnCancel;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label1;
        private KryptonPanel kryptonPanel1;
        private No1TextBox txtNAME;
        private No1Label lblNAME;
        private No1LookupEdit lueSIMAGEID;
        private No1Label lblSIMAGEID;
        private No1Label no1Label1;
        private No1ComboBox no1ComboBox1;
        private AnalysisView view;
        private No1TextBox txtNOTE;
        private No1Label lblNOTE;
        private No1TextBox txtCOTTONG;
        private No1Label lblCOTTONG;
        private Button btnPaste;

        public AnalysisEditForm()
        {
            InitializeComponent();
        }


        #region Sự kiện
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty ID marks a new row, so it takes the next auto ID for the table and is typed
            // as a data item before saving. Existing rows keep their ID and type.
            if (((string)Mapper.ID).Length == 0)
            {
                Mapper[SANALYSISInfo.ID].Value = DbUtils.GetMaxAutoID(Tables.SANALYSIS.ToString());
                Mapper[SANALYSISInfo.ITEMTYPE].Value = TreeItemType.Data;
            }

            // When the update fails, the dialog stays open and no result is set.
            if (!Manager.Update())
                return;

            DialogResult = DialogResult.OK;
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // The copied column ID is shared through AnalysisView, and an empty value means
            // nothing was copied. A copied column that no longer exists, or that is not numeric,
            // is rejected with a warning.
            if (AnalysisView.CopiedColumnId.Length == 0)
            {
                Msg.ShowWarning("Mời bạn chép cột tổng trước");
                return;
            }

            DbMapping.SCOLUMNRow row = new DbMapping.SCOLUMNRow(AnalysisView.CopiedColumnId);
            if (row.IsNull)
            {
                Msg.ShowWarning("Mời bạn chép cột tổng trước");
                return;
            }
            if (row.CONTROLTYPE != ControlTypes.Numeric)
            {
                Msg.ShowWarning("Cột phân tích phải là cột có giá trị là số");
                return;
            }

            // Only the column's name is stored, in a read-only box bound to COTTONG, which may not
            // be empty.
            txtCOTTONG.Text = row.NAME;
        }

        private void AnalysisEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !Manager.CanClose;
        }
        #endregion

        #region IAddEditForm Members

        public DataRow GetDataRow()
        {
            return Mapper.GetDataRow();
        }

        public void SetData(string field, string value, string text)
        {
            // These columns have no edit control. Clearing IsChanged and disabling OK keeps the
            // preset values from counting as a user edit.
            Mapper[SANALYSISInfo.TEXT].Value = text;
            Mapper[SANALYSISInfo.FIELD].Value = field;
            Mapper[SANALYSISInfo.VALUE].Value = value;
            Mapper.IsChanged = false;
            btnOK.Enabled = false;
        }

        public string GetID()
        {
            return (string)Mapper.ID;
        }

        public void ReLoad(string id)
        {
            // Loads the stored row with this ID into the bound controls.
            this.Mapper.Fill(id);
        }

        #endregion


        #region ITreeQuickAdd Members
        public void SetValue(string k, object o)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Free other state (managed objects).
                components.Dispose();
            }
            // Call base class implementation.
            base.Dispose(disposing);
        }

        /// <summary>
        /// NAME must be non-empty and unique, and COTTONG must be non-empty. ID, ITEMTYPE, VALUE,
        /// FIELD and TEXT have no control and are set only in code.
        /// </summary>
        private void InitializeComponent()
        {
            No1FieldMap m_SORTRPT = new No1FieldMap();
            No1FieldMap m_ID = new No1FieldMap();
            No1FieldMap m_CONTENT = new No1FieldMap();
            No1FieldMap m_ITEMTYPE = new No1FieldMap();
            No1FieldMap m_NAME = new No1FieldMap();
            No1FieldMap m_NOTE = new No1FieldMap();
            No1FieldMap m_VALUE = new No1FieldMap();
            No1FieldMap m_FIELD = new No1FieldMap();
            No1FieldMap m_SIMAGEID = new No1FieldMap();
            No1FieldMap m_TEXT = new No1FieldMap();
            No1FieldMap m_COTTONG = new No1FieldMap();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AnalysisEditForm));
            No1UpdateList updateList = new No1UpdateList();
            this.no1ComboBox1 = new No1ComboBox();
            this.view = new AnalysisView();
            this.txtNAME = new No1TextBox();
            this.lblNAME = new No1Label();
            this.txtNOTE = new No1TextBox();
            this.lblNOTE = new No1Label();
            this.lueSIMAGEID = new No1LookupEdit();
            this.lblSIMAGEID = new No1Label();
            this.txtCOTTONG = new No1TextBox();
            this.lblCOTTONG = new No1Label();
            this.Mapper = new No1FieldMapper();
            this.kryptonPanel1 = new KryptonPanel();
            this.btnPaste = new Button();
            this.no1Label1 = new No1Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.Manager = new No1Manager();
            ((ISupportInitialize)(this.lueSIMAGEID)).BeginInit();
            ((ISupportInitialize)(this.Mapper)).BeginInit();
            ((ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.Manager)).BeginInit();
            this.SuspendLayout();
            // 
            // no1ComboBox1
            // 
            this.no1ComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.no1ComboBox1.EditValue = -1;
            this.no1ComboBox1.FormattingEnabled = true;
            this.no1ComboBox1.Items.AddRange(new object[] {
                "Báo cáo tổng hợp",
                "Báo cáo so sánh với năm ngoái",
                "Báo cáo có trung bình và số đếm"});
            this.no1ComboBox1.Location = new Point(76, 36);
            this.no1ComboBox1.LockEvent = false;
            this.no1ComboBox1.Name = "no1ComboBox1";
            this.no1ComboBox1.Size = new Size(283, 21);
            this.no1ComboBox1.TabIndex = 2;
            // 
            // view
            // 
            this.view.Location = new Point(3, 63);
            this.view.Name = "view";
            this.view.Size = new Size(951, 306);
            this.view.TabIndex = 4;
            // 
            // txtNAME
            // 
            this.txtNAME.Location = new Point(76, 10);
            this.txtNAME.Name = "txtNAME";
            this.txtNAME.Size = new Size(283, 20);
            this.txtNAME.TabIndex = 0;
            // 
            // lblNAME
            // 
            this.lblNAME.AutoSize = true;
            this.lblNAME.BackColor = Color.Transparent;
            this.lblNAME.Location = new Point(10, 13);
            this.lblNAME.Name = "lblNAME";
            this.lblNAME.Size = new Size(53, 13);
            this.lblNAME.TabIndex = 6;
            this.lblNAME.Text = "Nội dung:";
            // 
            // txtNOTE
            // 
            this.txtNOTE.Location = new Point(446, 9);
            this.txtNOTE.Multiline = true;
            this.txtNOTE.Name = "txtNOTE";
            this.txtNOTE.Size = new Size(231, 21);
            this.txtNOTE.TabIndex = 1;
            // 
            // lblNOTE
            // 
            this.lblNOTE.AutoSize = true;
            this.lblNOTE.BackColor = Color.Transparent;
            this.lblNOTE.Location = new Point(365, 14);
            this.lblNOTE.Name = "lblNOTE";
            this.lblNOTE.Size = new Size(47, 13);
            this.lblNOTE.TabIndex = 13;
            this.lblNOTE.Text = "Tiêu đề:";
            // 
            // lueSIMAGEID
            // 
            this.lueSIMAGEID.BackColor = Color.White;
            this.lueSIMAGEID.Location = new Point(891, 10);
            this.lueSIMAGEID.LookupStyle = LookupStyle.Image;
            this.lueSIMAGEID.Name = "lueSIMAGEID";
            this.lueSIMAGEID.Size = new Size(54, 21);
            this.lueSIMAGEID.TabIndex = 7;
            this.lueSIMAGEID.TabStop = false;
            // 
            // lblSIMAGEID
            // 
            this.lblSIMAGEID.AutoSize = true;
            this.lblSIMAGEID.BackColor = Color.Transparent;
            this.lblSIMAGEID.Location = new Point(824, 14);
            this.lblSIMAGEID.Name = "lblSIMAGEID";
            this.lblSIMAGEID.Size = new Size(61, 13);
            this.lblSIMAGEID.TabIndex = 8;
            this.lblSIMAGEID.Text = "Biểu tượng:";
            // 
            // txtCOTTONG
            // 
            this.txtCOTTONG.Location = new Point(446, 36);
            this.txtCOTTONG.Name = "txtCOTTONG";
            this.txtCOTTONG.ReadOnly = true;
            this.txtCOTTONG.Size = new Size(231, 20);
            this.txtCOTTONG.TabIndex = 3;
            // 
            // lblCOTTONG
            // 
            this.lblCOTTONG.AutoSize = true;
            this.lblCOTTONG.BackColor = Color.Transparent;
            this.lblCOTTONG.Location = new Point(365, 40);
            this.lblCOTTONG.Name = "lblCOTTONG";
            this.lblCOTTONG.Size = new Size(75, 13);
            this.lblCOTTONG.TabIndex = 14;
            this.lblCOTTONG.Text = "Cột phân tích:";
            // 
            // Mapper
            // 
            this.Mapper.ID = "";
            m_SORTRPT.DataField = SANALYSISInfo.SORTRPT;
            m_SORTRPT.EditControl = this.no1ComboBox1;
            m_SORTRPT.LabelControl = null;
            m_ID.DataField = SANALYSISInfo.ID;
            m_ID.EditControl = null;
            m_ID.LabelControl = null;
            m_CONTENT.DataField = SANALYSISInfo.CONTENT;
            m_CONTENT.EditControl = this.view;
            m_CONTENT.LabelControl = null;
            m_ITEMTYPE.DataField = SANALYSISInfo.ITEMTYPE;
            m_ITEMTYPE.EditControl = null;
            m_ITEMTYPE.LabelControl = null;
            m_NAME.AllowDuplicate = false;
            m_NAME.AllowEmpty = false;
            m_NAME.DataField = SANALYSISInfo.NAME;
            m_NAME.EditControl = this.txtNAME;
            m_NAME.LabelControl = this.lblNAME;
            m_NOTE.DataField = SANALYSISInfo.NOTE;
            m_NOTE.EditControl = this.txtNOTE;
            m_NOTE.LabelControl = this.lblNOTE;
            m_VALUE.DataField = SANALYSISInfo.VALUE;
            m_VALUE.EditControl = null;
            m_VALUE.LabelControl = null;
            m_FIELD.DataField = SANALYSISInfo.FIELD;
            m_FIELD.EditControl = null;
            m_FIELD.LabelControl = null;
            m_SIMAGEID.DataField = SANALYSISInfo.SIMAGEID;
            m_SIMAGEID.EditControl = this.lueSIMAGEID;
            m_SIMAGEID.LabelControl = this.lblSIMAGEID;
            m_TEXT.DataField = SANALYSISInfo.TEXT;
            m_TEXT.EditControl = null;
            m_TEXT.LabelControl = null;
            m_COTTONG.AllowEmpty = false;
            m_COTTONG.DataField = SANALYSISInfo.COTTONG;
            m_COTTONG.EditControl = this.txtCOTTONG;
            m_COTTONG.LabelControl = this.lblCOTTONG;
            this.Mapper.Maps.Add(m_SORTRPT);
            this.Mapper.Maps.Add(m_ID);
            this.Mapper.Maps.Add(m_CONTENT);
            this.Mapper.Maps.Add(m_ITEMTYPE);
            this.Mapper.Maps.Add(m_NAME);
            this.Mapper.Maps.Add(m_NOTE);
            this.Mapper.Maps.Add(m_VALUE);
            this.Mapper.Maps.Add(m_FIELD);
            this.Mapper.Maps.Add(m_SIMAGEID);
            this.Mapper.Maps.Add(m_TEXT);
            this.Mapper.Maps.Add(m_COTTONG);
            this.Mapper.Table = Tables.SANALYSIS;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.btnPaste);
            this.kryptonPanel1.Controls.Add(this.txtCOTTONG);
            this.kryptonPanel1.Controls.Add(this.lblCOTTONG);
            this.kryptonPanel1.Controls.Add(this.txtNOTE);
            this.kryptonPanel1.Controls.Add(this.lblNOTE);
            this.kryptonPanel1.Controls.Add(this.view);
            this.kryptonPanel1.Controls.Add(this.no1Label1);
            this.kryptonPanel1.Controls.Add(this.no1ComboBox1);
            this.kryptonPanel1.Controls.Add(this.lueSIMAGEID);
            this.kryptonPanel1.Controls.Add(this.lblSIMAGEID);
            this.kryptonPanel1.Controls.Add(this.txtNAME);
            this.kryptonPanel1.Controls.Add(this.lblNAME);
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 39);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(957, 417);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // btnPaste
            // 
            this.btnPaste.Image = ElleTix.Sys.Properties.Resources.Paste;
            this.btnPaste.Location = new Point(683, 35);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new Size(38, 24);
            this.btnPaste.TabIndex = 15;
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            // 
            // no1Label1
            // 
            this.no1Label1.AutoSize = true;
            this.no1Label1.BackColor = Color.Transparent;
            this.no1Label1.Location = new Point(10, 39);
            this.no1Label1.Name = "no1Label1";
            this.no1Label1.Size = new Size(30, 13);
            this.no1Label1.TabIndex = 11;
            this.no1Label1.Text = "Loại:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(789, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Ghi dữ liệu";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(870, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(957, 39);
            this.panel1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(8, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(46, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(106, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chi tiết phân tích";
            // 
            // Manager
            // 
            this.Manager.CancelButton = null;
            this.Manager.CancelStripButton = null;
            this.Manager.SaveButton = this.btnOK;
            this.Manager.SaveStripButton = null;
            updateList.FieldMapper = this.Mapper;
            this.Manager.UpdateList.Add(updateList);
            // 
            // AnalysisEditForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(957, 456);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SANALYSISAe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PHÂN TÍCH";
            this.FormClosing += new FormClosingEventHandler(this.AnalysisEditForm_FormClosing);
            ((ISupportInitialize)(this.lueSIMAGEID)).EndInit();
            ((ISupportInitialize)(this.Mapper)).EndInit();
            ((ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.Manager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
