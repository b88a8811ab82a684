/*
 * A modal dialog for adding or editing one row of the SANALYSIS table. fieldMapper binds each
 * table column to its edit control, and manager saves that mapper when the OK button is pressed.
 * Some columns have no control and are filled only in code: ID and ITEMTYPE in btnOK_Click, and
 * DATATYPE, COLUMNNAME and VALUE in SetData. The analysis column can only be filled through the
 * paste button, from an item copied into ColumnTreeView's clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using ElleTix.Sys;
using DbMapping;
using ColumnTreeEditor;
using FieldTypes;
namespace AnalysisForms
{
    internal class AnalysisEditForm : KryptonForm, IAddEditForm, ITreeQuickAdd
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private ElleTix.Sys.No1FieldMapper fieldMapper;
        private ElleTix.Sys.No1Manager manager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ElleTix.Sys.No1TextBox txtNAME;
        private ElleTix.Sys.No1Label lblNAME;
        private ElleTix.Sys.No1LookupEdit lueSIMAGEID;
        private ElleTix.Sys.No1Label lblSIMAGEID;
        private ElleTix.Sys.No1Label no1Label1;
        private ElleTix.Sys.No1ComboBox no1ComboBox1;
        private ColumnTreeView view;
        private ElleTix.Sys.No1TextBox txtNOTE;
        private ElleTix.Sys.No1Label lblNOTE;
        private ElleTix.Sys.No1TextBox txtCOTTONG;
        private ElleTix.Sys.No1Label lblCOTTONG;
        private System.Windows.Forms.Button btnPaste;

        public AnalysisEditForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// An empty ID marks a row that has not been saved yet. Such a row gets a new ID from the
        /// table's maximum auto ID and ITEMTYPE Data before Update runs. DialogResult is set to OK
        /// only when Update returns true, so a failed save leaves the dialog open.
        /// </summary>
        private void btnOK_Click(object c, EventArgs e)
        {
            if (((string)this.fieldMapper.ID).Length == 0)
            {
                this.fieldMapper[SANALYSISInfo.ID].Value = DbUtils.GetMaxAutoID(DbMapping.Tables.SANALYSIS.ToString());
                this.fieldMapper[SANALYSISInfo.ITEMTYPE].Value = TreeItemType.Data;
            }
            if (this.manager.Update())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        public System.Data.DataRow GetDataRow()
        {
            return this.fieldMapper.GetDataRow();
        }
        /// <summary>
        /// These three fields have no edit control. Clearing IsChanged and disabling OK afterwards
        /// means the preset values alone do not count as user edits.
        /// </summary>
        public void SetData(string colName, string value, string bType)
        {
            this.fieldMapper[SANALYSISInfo.DATATYPE].Value = bType;
            this.fieldMapper[SANALYSISInfo.COLUMNNAME].Value = colName;
            this.fieldMapper[SANALYSISInfo.VALUE].Value = value;
            this.fieldMapper.IsChanged = false;
            this.btnOK.Enabled = false;
        }
        public string GetID()
        {
            return (string)this.fieldMapper.ID;
        }
        public void ReLoad(string id)
        {
            this.fieldMapper.Fill(id);
        }
        public void SetValue(string field, object value)
        {
        }
        /// <summary>
        /// Closing is cancelled whenever the manager reports it cannot close.
        /// </summary>
        private void AnalysisEditForm_FormClosing(object c, FormClosingEventArgs e)
        {
            e.Cancel = !this.manager.CanClose;
        }
        /// <summary>
        /// The clipboard text is accepted only if it resolves to a column row whose control type is
        /// the number type. That row's NAME goes into the read-only txtCOTTONG. An empty clipboard
        /// and an unresolved row both show the same warning.
        /// </summary>
        private void btnPaste_Click(object c, EventArgs e)
        {
            if (ElleTix.Utils.ConvertTo.String(ColumnTreeView.ClipboardItems).Length == 0)
            {
                Msg.ShowWarning("Mời bạn chép cột tổng trước");
                return;
            }
            else
            {
                SCOLUMNRow r = new SCOLUMNRow((string)ColumnTreeView.ClipboardItems);
                if (r.IsNull == false)
                {
                    if ((string)r.CONTROLTYPE == FieldTypeRegistry.NumberTypeName)
                    {
                        this.txtCOTTONG.Text = (string)r.NAME;
                        return;
                    }
                    else
                    {
                        Msg.ShowWarning("Cột phân tích phải là cột có giá trị là số");
                        return;
                    }
                }
                else
                {
                    Msg.ShowWarning("Mời bạn chép cột tổng trước");
                    return;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// mapName is set to reject empty and duplicate values, and mapTotalColumn to reject empty
        /// ones. The manager's update list holds this one field mapper.
        /// </summary>
        private void InitializeComponent()
        {
            No1FieldMap mapReportType = new No1FieldMap();
            No1FieldMap mapId = new No1FieldMap();
            No1FieldMap mapData = new No1FieldMap();
            No1FieldMap mapItemType = new No1FieldMap();
            No1FieldMap mapName = new No1FieldMap();
            No1FieldMap mapNote = new No1FieldMap();
            No1FieldMap mapValue = new No1FieldMap();
            No1FieldMap mapColumnName = new No1FieldMap();
            No1FieldMap mapImage = new No1FieldMap();
            No1FieldMap mapDataType = new No1FieldMap();
            No1FieldMap mapTotalColumn = new No1FieldMap();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisEditForm));
            ElleTix.Sys.No1UpdateList updateList = new ElleTix.Sys.No1UpdateList();
            this.no1ComboBox1 = new ElleTix.Sys.No1ComboBox();
            this.view = new ColumnTreeView();
            this.txtNAME = new ElleTix.Sys.No1TextBox();
            this.lblNAME = new ElleTix.Sys.No1Label();
            this.txtNOTE = new ElleTix.Sys.No1TextBox();
            this.lblNOTE = new ElleTix.Sys.No1Label();
            this.lueSIMAGEID = new ElleTix.Sys.No1LookupEdit();
            this.lblSIMAGEID = new ElleTix.Sys.No1Label();
            this.txtCOTTONG = new ElleTix.Sys.No1TextBox();
            this.lblCOTTONG = new ElleTix.Sys.No1Label();
            this.fieldMapper = new ElleTix.Sys.No1FieldMapper();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnPaste = new System.Windows.Forms.Button();
            this.no1Label1 = new ElleTix.Sys.No1Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.manager = new ElleTix.Sys.No1Manager();
            ((System.ComponentModel.ISupportInitialize)(this.lueSIMAGEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manager)).BeginInit();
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
            this.lueSIMAGEID.LookupStyle = LookupStyle.Image;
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
            // fieldMapper
            // 
            this.fieldMapper.ID = "";
            mapReportType.DataField = SANALYSISInfo.REPORTTYPE;
            mapReportType.EditControl = this.no1ComboBox1;
            mapReportType.LabelControl = null;
            mapId.DataField = SANALYSISInfo.ID;
            mapId.EditControl = null;
            mapId.LabelControl = null;
            mapData.DataField = SANALYSISInfo.DATA;
            mapData.EditControl = this.view;
            mapData.LabelControl = null;
            mapItemType.DataField = SANALYSISInfo.ITEMTYPE;
            mapItemType.EditControl = null;
            mapItemType.LabelControl = null;
            mapName.AllowDuplicate = false;
            mapName.AllowEmpty = false;
            mapName.DataField = SANALYSISInfo.NAME;
            mapName.EditControl = this.txtNAME;
            mapName.LabelControl = this.lblNAME;
            mapNote.DataField = SANALYSISInfo.NOTE;
            mapNote.EditControl = this.txtNOTE;
            mapNote.LabelControl = this.lblNOTE;
            mapValue.DataField = SANALYSISInfo.VALUE;
            mapValue.EditControl = null;
            mapValue.LabelControl = null;
            mapColumnName.DataField = SANALYSISInfo.COLUMNNAME;
            mapColumnName.EditControl = null;
            mapColumnName.LabelControl = null;
            mapImage.DataField = SANALYSISInfo.SIMAGEID;
            mapImage.EditControl = this.lueSIMAGEID;
            mapImage.LabelControl = this.lblSIMAGEID;
            mapDataType.DataField = SANALYSISInfo.DATATYPE;
            mapDataType.EditControl = null;
            mapDataType.LabelControl = null;
            mapTotalColumn.AllowEmpty = false;
            mapTotalColumn.DataField = SANALYSISInfo.COTTONG;
            mapTotalColumn.EditControl = this.txtCOTTONG;
            mapTotalColumn.LabelControl = this.lblCOTTONG;
            this.fieldMapper.Maps.Add(mapReportType);
            this.fieldMapper.Maps.Add(mapId);
            this.fieldMapper.Maps.Add(mapData);
            this.fieldMapper.Maps.Add(mapItemType);
            this.fieldMapper.Maps.Add(mapName);
            this.fieldMapper.Maps.Add(mapNote);
            this.fieldMapper.Maps.Add(mapValue);
            this.fieldMapper.Maps.Add(mapColumnName);
            this.fieldMapper.Maps.Add(mapImage);
            this.fieldMapper.Maps.Add(mapDataType);
            this.fieldMapper.Maps.Add(mapTotalColumn);
            this.fieldMapper.Table = DbMapping.Tables.SANALYSIS;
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
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(789, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Ghi dữ liệu";
            this.btnOK.UseVisualStyleBackColor = true; //Đổi style nút
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(870, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true; //Đổi style nút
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
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Chi tiết phân tích";
            // 
            // manager
            // 
            this.manager.CancelButton = null;
            this.manager.CancelStripButton = null;
            this.manager.SaveButton = this.btnOK;
            this.manager.SaveStripButton = null;
            updateList.FieldMapper = this.fieldMapper;
            this.manager.UpdateList.Add(updateList);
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnalysisEditForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lueSIMAGEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
