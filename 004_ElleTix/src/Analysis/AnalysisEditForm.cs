/*
 * Dialog that edits one SANALYSIS record. A field mapper binds table columns to controls:
 * report-type combo, column tree editor for details, name and note boxes, image lookup and a
 * read-only analysis-column box. A manager holds that mapper in its update list and uses btnOK as
 * its save button. Callers either fill the form by key with ReLoad, or preset parent, description
 * and image with SetData. OK then assigns an ID if needed, runs the manager's update and closes
 * with OK only on success.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms ;
using ElleTix.Sys;
using ElleTix.Db;
using DbMapping;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Sql;
using ComponentFactory.Krypton.Toolkit;
using SourceGrid;
using ComponentFactory.Krypton.Navigator;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing.Printing;
using Ionic.Zip;
using ColumnDesigner;
using FieldTypes;

namespace Analysis
{
    internal class AnalysisEditForm : ComponentFactory.Krypton.Toolkit.KryptonForm, IAddEditForm, ITreeQuickAdd
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the current row; ReLoad fills it, and GetDataRow and GetID read it back.
        /// </summary>
        No1FieldMapper No1FieldMapper;
        /// <summary>
        /// Saves through the mapper on OK and decides whether the form may close.
        /// </summary>
        No1Manager No1Manager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ElleTix.Sys.No1TextBox txtNAME;
        private ElleTix.Sys.No1Label lblNAME;
        private ElleTix.Sys.No1LookupEdit lueSIMAGEID;
        private ElleTix.Sys.No1Label lblSIMAGEID;
        private ElleTix.Sys.No1Label no1Label1;
        private ElleTix.Sys.No1ComboBox no1ComboBox1;
        private ColumnTreeEditor view;
        private ElleTix.Sys.No1TextBox txtNOTE;
        private ElleTix.Sys.No1Label lblNOTE;
        private ElleTix.Sys.No1TextBox txtCOTTONG;
        private ElleTix.Sys.No1Label lblCOTTONG;
        private System.Windows.Forms.Button btnPaste;

        public AnalysisEditForm()
        {
            InitializeComponent();
        }

        #region IAddEditForm Members
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty ID marks an unsaved record. It takes the next auto ID for SANALYSIS and is
            // typed TreeItemType.Data before Update runs.
            if (((string)No1FieldMapper.ID).Length == 0)
            {
                No1FieldMapper[SANALYSISInfo.ID].Value = DbUtils.GetMaxAutoID(Tables.SANALYSIS.ToString());
                No1FieldMapper[SANALYSISInfo.ITEMTYPE].Value = TreeItemType.Data;
            }
            // When Update returns false, no DialogResult is set, so the dialog stays open for
            // correction.
            if (!No1Manager.Update()) return;
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public DataRow GetDataRow()
        {
            return No1FieldMapper.GetDataRow();
        }

        /// <summary>
        /// The Name argument is stored in PARENT and Note in DESCRIPTION. Clearing IsChanged and
        /// disabling OK afterwards keeps these presets from counting as user edits.
        /// </summary>
        public void SetData(string Name, string Note, string Simage)
        {
            No1FieldMapper[SANALYSISInfo.SIMAGE].Value = Simage;
            No1FieldMapper[SANALYSISInfo.PARENT].Value = Name;
            No1FieldMapper[SANALYSISInfo.DESCRIPTION].Value = Note;
            No1FieldMapper.IsChanged = false;
            this.btnOK.Enabled = false;
        }

        public string GetID()
        {
            return (string)No1FieldMapper.ID;
        }

        public void ReLoad(string key)
        {
            No1FieldMapper.Fill(key);
        }

        public void SetValue(string fieldname, object value)
        {

        }
        #endregion

        /// <summary>
        /// Cancels the close whenever No1Manager.CanClose is false.
        /// </summary>
        private void SANALY_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !No1Manager.CanClose;
        }

        /// <summary>
        /// Takes the column from the static ColumnTreeEditor.ColumnDefinitions. It warns and stops
        /// if that is empty, parses to a null row, or is not NumberType; otherwise the column NAME
        /// goes into read-only txtCOTTONG.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (ColumnTreeEditor.ColumnDefinitions.Length == 0)
            {
                Msg.ShowWarning("Mời bạn chép cột tổng trước");
                return;
            }
            DbMapping.SCOLUMNRow rowCol = new DbMapping.SCOLUMNRow(ColumnTreeEditor.ColumnDefinitions);
            if (rowCol.IsNull)
            {
                Msg.ShowWarning("Mời bạn chép cột tổng trước");
                return;
            }
            if (rowCol.CONTROLTYPE != FieldTypeNames.NumberType)
            {
                Msg.ShowWarning("Cột phân tích phải là cột có giá trị là số");
                return;
            }
            txtCOTTONG.Text = rowCol.NAME;
        }

        /// <summary>
        /// NAME may be neither empty nor duplicate, COTTONG may not be empty, and btnOK starts
        /// disabled.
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
            ElleTix.Sys.No1FieldMap no1FieldMap11 = new ElleTix.Sys.No1FieldMap();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisEditForm));
            ElleTix.Sys.No1UpdateList no1UpdateList1 = new ElleTix.Sys.No1UpdateList();
            this.no1ComboBox1 = new ElleTix.Sys.No1ComboBox();
            this.view = new ColumnTreeEditor();
            this.txtNAME = new ElleTix.Sys.No1TextBox();
            this.lblNAME = new ElleTix.Sys.No1Label();
            this.txtNOTE = new ElleTix.Sys.No1TextBox();
            this.lblNOTE = new ElleTix.Sys.No1Label();
            this.lueSIMAGEID = new ElleTix.Sys.No1LookupEdit();
            this.lblSIMAGEID = new ElleTix.Sys.No1Label();
            this.txtCOTTONG = new ElleTix.Sys.No1TextBox();
            this.lblCOTTONG = new ElleTix.Sys.No1Label();
            this.No1FieldMapper = new ElleTix.Sys.No1FieldMapper();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnPaste = new System.Windows.Forms.Button();
            this.no1Label1 = new ElleTix.Sys.No1Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.No1Manager = new ElleTix.Sys.No1Manager();
            ((System.ComponentModel.ISupportInitialize)(this.lueSIMAGEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.No1FieldMapper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.No1Manager)).BeginInit();
            this.SuspendLayout();
            // 
            // no1ComboBox1
            // 
            this.no1ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.no1ComboBox1.EditValue = -1;
            this.no1ComboBox1.FormattingEnabled = true;
            this.no1ComboBox1.Items.AddRange(new object[] {
            "Báo cáo tổng hợp",
            "Báo cáo so sánh với năm ngoái",
            "Báo cáo có trung bình và số đếm"});
            this.no1ComboBox1.Location = new System.Drawing.Point(76, 36);
            this.no1ComboBox1.LockEvent = false;
            this.no1ComboBox1.Name = "no1ComboBox1";
            this.no1ComboBox1.Size = new System.Drawing.Size(283, 21);
            this.no1ComboBox1.TabIndex = 2;
            // 
            // view
            // 
            this.view.Location = new System.Drawing.Point(3, 63);
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(951, 306);
            this.view.TabIndex = 4;
            // 
            // txtNAME
            // 
            this.txtNAME.Location = new System.Drawing.Point(76, 10);
            this.txtNAME.Name = "txtNAME";
            this.txtNAME.Size = new System.Drawing.Size(283, 20);
            this.txtNAME.TabIndex = 0;
            // 
            // lblNAME
            // 
            this.lblNAME.AutoSize = true;
            this.lblNAME.BackColor = System.Drawing.Color.Transparent;
            this.lblNAME.Location = new System.Drawing.Point(10, 13);
            this.lblNAME.Name = "lblNAME";
            this.lblNAME.Size = new System.Drawing.Size(53, 13);
            this.lblNAME.TabIndex = 6;
            this.lblNAME.Text = "Nội dung:";
            // 
            // txtNOTE
            // 
            this.txtNOTE.Location = new System.Drawing.Point(446, 9);
            this.txtNOTE.Multiline = true;
            this.txtNOTE.Name = "txtNOTE";
            this.txtNOTE.Size = new System.Drawing.Size(231, 21);
            this.txtNOTE.TabIndex = 1;
            // 
            // lblNOTE
            // 
            this.lblNOTE.AutoSize = true;
            this.lblNOTE.BackColor = System.Drawing.Color.Transparent;
            this.lblNOTE.Location = new System.Drawing.Point(365, 14);
            this.lblNOTE.Name = "lblNOTE";
            this.lblNOTE.Size = new System.Drawing.Size(47, 13);
            this.lblNOTE.TabIndex = 13;
            this.lblNOTE.Text = "Tiêu đề:";
            // 
            // lueSIMAGEID
            // 
            this.lueSIMAGEID.BackColor = System.Drawing.Color.White;
            this.lueSIMAGEID.Location = new System.Drawing.Point(891, 10);
            this.lueSIMAGEID.LookupStyle = ElleTix.Sys.LookupStyle.Image;
            this.lueSIMAGEID.Name = "lueSIMAGEID";
            this.lueSIMAGEID.Size = new System.Drawing.Size(54, 21);
            this.lueSIMAGEID.TabIndex = 7;
            this.lueSIMAGEID.TabStop = false;
            // 
            // lblSIMAGEID
            // 
            this.lblSIMAGEID.AutoSize = true;
            this.lblSIMAGEID.BackColor = System.Drawing.Color.Transparent;
            this.lblSIMAGEID.Location = new System.Drawing.Point(824, 14);
            this.lblSIMAGEID.Name = "lblSIMAGEID";
            this.lblSIMAGEID.Size = new System.Drawing.Size(61, 13);
            this.lblSIMAGEID.TabIndex = 8;
            this.lblSIMAGEID.Text = "Biểu tượng:";
            // 
            // txtCOTTONG
            // 
            this.txtCOTTONG.Location = new System.Drawing.Point(446, 36);
            this.txtCOTTONG.Name = "txtCOTTONG";
            this.txtCOTTONG.ReadOnly = true;
            this.txtCOTTONG.Size = new System.Drawing.Size(231, 20);
            this.txtCOTTONG.TabIndex = 3;
            // 
            // lblCOTTONG
            // 
            this.lblCOTTONG.AutoSize = true;
            this.lblCOTTONG.BackColor = System.Drawing.Color.Transparent;
            this.lblCOTTONG.Location = new System.Drawing.Point(365, 40);
            this.lblCOTTONG.Name = "lblCOTTONG";
            this.lblCOTTONG.Size = new System.Drawing.Size(75, 13);
            this.lblCOTTONG.TabIndex = 14;
            this.lblCOTTONG.Text = "Cột phân tích:";
            // 
            // No1FieldMapper
            // 
            this.No1FieldMapper.ID = "";
            no1FieldMap1.DataField = SANALYSISInfo.REPORTTYPE;
            no1FieldMap1.EditControl = this.no1ComboBox1;
            no1FieldMap1.LabelControl = null;
            no1FieldMap2.DataField = SANALYSISInfo.ID;
            no1FieldMap2.EditControl = null;
            no1FieldMap2.LabelControl = null;
            no1FieldMap3.DataField = SANALYSISInfo.DETAILS;
            no1FieldMap3.EditControl = this.view;
            no1FieldMap3.LabelControl = null;
            no1FieldMap4.DataField = SANALYSISInfo.ITEMTYPE;
            no1FieldMap4.EditControl = null;
            no1FieldMap4.LabelControl = null;
            no1FieldMap5.AllowDuplicate = false;
            no1FieldMap5.AllowEmpty = false;
            no1FieldMap5.DataField = SANALYSISInfo.NAME;
            no1FieldMap5.EditControl = this.txtNAME;
            no1FieldMap5.LabelControl = this.lblNAME;
            no1FieldMap6.DataField = SANALYSISInfo.NOTE;
            no1FieldMap6.EditControl = this.txtNOTE;
            no1FieldMap6.LabelControl = this.lblNOTE;
            no1FieldMap7.DataField = SANALYSISInfo.DESCRIPTION;
            no1FieldMap7.EditControl = null;
            no1FieldMap7.LabelControl = null;
            no1FieldMap8.DataField = SANALYSISInfo.PARENT;
            no1FieldMap8.EditControl = null;
            no1FieldMap8.LabelControl = null;
            no1FieldMap9.DataField = SANALYSISInfo.SIMAGEID;
            no1FieldMap9.EditControl = this.lueSIMAGEID;
            no1FieldMap9.LabelControl = this.lblSIMAGEID;
            no1FieldMap10.DataField = SANALYSISInfo.SIMAGE;
            no1FieldMap10.EditControl = null;
            no1FieldMap10.LabelControl = null;
            no1FieldMap11.AllowEmpty = false;
            no1FieldMap11.DataField = SANALYSISInfo.COTTONG;
            no1FieldMap11.EditControl = this.txtCOTTONG;
            no1FieldMap11.LabelControl = this.lblCOTTONG;
            this.No1FieldMapper.Maps.Add(no1FieldMap1);
            this.No1FieldMapper.Maps.Add(no1FieldMap2);
            this.No1FieldMapper.Maps.Add(no1FieldMap3);
            this.No1FieldMapper.Maps.Add(no1FieldMap4);
            this.No1FieldMapper.Maps.Add(no1FieldMap5);
            this.No1FieldMapper.Maps.Add(no1FieldMap6);
            this.No1FieldMapper.Maps.Add(no1FieldMap7);
            this.No1FieldMapper.Maps.Add(no1FieldMap8);
            this.No1FieldMapper.Maps.Add(no1FieldMap9);
            this.No1FieldMapper.Maps.Add(no1FieldMap10);
            this.No1FieldMapper.Maps.Add(no1FieldMap11);
            this.No1FieldMapper.Table = Tables.SANALYSIS;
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
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 39);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(957, 417);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // btnPaste
            // 
            this.btnPaste.Image = ElleTix.Sys.Properties.Resources.Paste;
            this.btnPaste.Location = new System.Drawing.Point(683, 35);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(38, 24);
            this.btnPaste.TabIndex = 15;
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // no1Label1
            // 
            this.no1Label1.AutoSize = true;
            this.no1Label1.BackColor = System.Drawing.Color.Transparent;
            this.no1Label1.Location = new System.Drawing.Point(10, 39);
            this.no1Label1.Name = "no1Label1";
            this.no1Label1.Size = new System.Drawing.Size(30, 13);
            this.no1Label1.TabIndex = 11;
            this.no1Label1.Text = "Loại:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(789, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Ghi dữ liệu";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(870, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(957, 39);
            this.panel1.TabIndex = 3;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chi tiết phân tích";
            // 
            // No1Manager
            // 
            this.No1Manager.CancelButton = null;
            this.No1Manager.CancelStripButton = null;
            this.No1Manager.SaveButton = this.btnOK;
            this.No1Manager.SaveStripButton = null;
            no1UpdateList1.FieldMapper = this.No1FieldMapper;
            this.No1Manager.UpdateList.Add(no1UpdateList1);
            // 
            // AnalysisEditForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(957, 456);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SANALYSISAe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PHÂN TÍCH";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SANALY_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lueSIMAGEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.No1FieldMapper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.No1Manager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
