/*
 * Add/edit dialog for one SCONFIGGROUPS row. The field mapper binds the name box, image picker and
 * Form lookup to their columns. The radio group is stored as a numeric FORMTYPE that is written on
 * save and read back on reload. Callers either seed a new row's tree placement with SetData or
 * fill an existing row with ReLoad. OK gives a new row its key, writes FORMTYPE and saves through
 * the manager, which holds the mapper in its update list and also decides whether the form may
 * close.
 */
namespace App.SystemConfig
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	
	using DbMapping;
	using FastReport;
	using FastReport.Data;
	using ElleTix.Sys;
	using ElleTix.Utils;
	using SourceGrid;
	
	internal class SystemConfigGroupForm: No1Form, IAddEditForm, ITreeQuickAdd
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.Button btnCancel;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Label label1;

		private ElleTix.Sys.No1FieldMapper fieldMapper;

		private ElleTix.Sys.No1Manager manager;

		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

		private ElleTix.Sys.No1Picture picImage;

		private ElleTix.Sys.No1TextBox txtName;

		private ElleTix.Sys.No1Label lblName;

		private ElleTix.Sys.No1Label lblType;

		private System.Windows.Forms.RadioButton rdNormal;

		private System.Windows.Forms.RadioButton rdTrangIn;

		private System.Windows.Forms.RadioButton rdMauHoaDon;

		private System.Windows.Forms.RadioButton rdSoHoaDon;

		private System.Windows.Forms.RadioButton rdNguoiDungThietKe;

		private ElleTix.Sys.No1LookupEdit lueNote;

		private ElleTix.Sys.No1Label lblNote;

		private System.Windows.Forms.Label lblHint;

		private System.Windows.Forms.RadioButton rdAn;

		private void btnOK_Click(object sender, EventArgs e)
		{
			// An empty ID marks an unsaved row, so only new rows get a key and item type, and
			// edits keep the existing key.
			if (this.fieldMapper.ID.Length == 0)
			{
				this.fieldMapper[SCONFIGGROUPInfo.SCONFIGGROUPID].Value = DbUtils.GetMaxAutoID(Tables.SCONFIGGROUPS.ToString());
				this.fieldMapper[SCONFIGGROUPInfo.ITEMTYPE].Value = TreeItemType.Data;
			}
			// Checks the options in order: Normal 0, MauHoaDon 30, TrangIn 60, SoHoaDon 90, An
			// 600, and 120 otherwise, including when rdNguoiDungThietKe or nothing is checked. For
			// example, rdTrangIn gives 60.
			this.fieldMapper[SCONFIGGROUPInfo.FORMTYPE].Value = (this.rdNormal.Checked?0:(this.rdMauHoaDon.Checked?30:(this.rdTrangIn.Checked?60:(this.rdSoHoaDon.Checked?90:(this.rdAn.Checked?600:120)))));
			// On a failed save the dialog stays open with no OK result.
			if (!this.manager.Update())
				return;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		public DataRow GetDataRow()
		{
			return (DataRow)this.fieldMapper.GetDataRow();
		}
		
		public void SetData(string c, string e, string g)
		{
			this.fieldMapper[SCONFIGGROUPInfo.SCONFIGGROUPIDPARENT].Value = g;
			this.fieldMapper[SCONFIGGROUPInfo.TREEID].Value = c;
			this.fieldMapper[SCONFIGGROUPInfo.TREELEVEL].Value = e;
			// Presetting these tree fields alone does not leave the form changed or ready to save.
			this.fieldMapper.IsChanged = false;
			this.btnOK.Enabled = false;
		}
		
		public string GetID()
		{
			return this.fieldMapper.ID;
		}
		
		public void ReLoad(string c)
		{
			this.fieldMapper.Fill(c);
			// A FORMTYPE other than the six codes leaves every option unchecked.
			int formType = this.fieldMapper[SCONFIGGROUPInfo.FORMTYPE].ToInt();
			this.rdNormal.Checked = (formType == 0);
			this.rdMauHoaDon.Checked = (formType == 30);
			this.rdTrangIn.Checked = (formType == 60);
			this.rdSoHoaDon.Checked = (formType == 90);
			this.rdNguoiDungThietKe.Checked = (formType == 120);
			this.rdAn.Checked = (formType == 600);
		}
		
		public void SetValue(string c, object e)
		{
		}

		private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The manager's CanClose can veto closing.
			e.Cancel = !this.manager.CanClose;
		}

		private void Option_CheckedChanged(object sender, EventArgs e)
		{
			this.btnOK.Enabled = true;
		}

		private void rdNguoiDungThietKe_CheckedChanged(object sender, EventArgs e)
		{
			// The Form lookup is usable only while the user-designed option is checked.
			this.lblNote.Enabled = this.rdNguoiDungThietKe.Checked;
			this.lueNote.Enabled = this.rdNguoiDungThietKe.Checked;
			this.btnOK.Enabled = true;
		}

		private void lueNote_CustomLoadData(object sender, ElleTix.Sys.CustomLoadDataArgs e)
		{
			// Joins any existing filter with AND, so "A = 1" becomes "A = 1 AND FORMTYPE = 5".
			if (e.Where.Length > 0)
				e.Where = e.Where + " AND ";
			e.Where = e.Where + "FORMTYPE = " + 5.ToString();
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool c)
		{
			if (c && this.components != null)
				this.components.Dispose();
			base.Dispose(c);
		}
		
		private void InitializeComponent()
		{
			ElleTix.Sys.No1FieldMap mapId = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapImage = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapItemType = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapName = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapNote = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapTreeLevel = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapTreeId = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapRef = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapParent = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1FieldMap mapFormType = new ElleTix.Sys.No1FieldMap();
			ElleTix.Sys.No1UpdateList updateList = new ElleTix.Sys.No1UpdateList();
			this.picImage = new ElleTix.Sys.No1Picture();
			this.txtName = new ElleTix.Sys.No1TextBox();
			this.lblName = new ElleTix.Sys.No1Label();
			this.lueNote = new ElleTix.Sys.No1LookupEdit();
			this.lblNote = new ElleTix.Sys.No1Label();
			this.lblType = new ElleTix.Sys.No1Label();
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
			((System.ComponentModel.ISupportInitialize)(this.lueNote)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.manager)).BeginInit();
			this.SuspendLayout();
			// 
			// picImage
			// 
			this.picImage.BackColor = System.Drawing.Color.Transparent;
			this.picImage.EditValue = null;
			this.picImage.Location = new System.Drawing.Point(267, 10);
			this.picImage.Name = "IMAGE";
			this.picImage.ResizeH = 16;
			this.picImage.ResizeW = 16;
			this.picImage.Size = new System.Drawing.Size(144, 103);
			this.picImage.TabIndex = 10;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(76, 10);
			this.txtName.Name = "txtNAME";
			this.txtName.Size = new System.Drawing.Size(185, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Location = new System.Drawing.Point(10, 13);
			this.lblName.Name = "lblNAME";
			this.lblName.Size = new System.Drawing.Size(58, 13);
			this.lblName.TabIndex = 6;
			this.lblName.Text = "Tên nhóm:";
			// 
			// lueNote
			// 
			this.lueNote.BackColor = System.Drawing.Color.White;
			this.lueNote.Enabled = false;
			this.lueNote.Location = new System.Drawing.Point(146, 152);
			this.lueNote.Name = "lueNOTE";
			this.lueNote.Size = new System.Drawing.Size(265, 21);
			this.lueNote.TabIndex = 6;
			this.lueNote.CustomLoadData += new ElleTix.Sys.CustomLoadDataHandler(this.lueNote_CustomLoadData);
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.BackColor = System.Drawing.Color.Transparent;
			this.lblNote.Enabled = false;
			this.lblNote.Location = new System.Drawing.Point(101, 156);
			this.lblNote.Name = "lblNOTE";
			this.lblNote.Size = new System.Drawing.Size(33, 13);
			this.lblNote.TabIndex = 17;
			this.lblNote.Text = "Form:";
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.BackColor = System.Drawing.Color.Transparent;
			this.lblType.Location = new System.Drawing.Point(10, 39);
			this.lblType.Name = "lblMAUHOADON";
			this.lblType.Size = new System.Drawing.Size(30, 13);
			this.lblType.TabIndex = 11;
			this.lblType.Text = "Loại:";
			// 
			// fieldMapper
			// 
			this.fieldMapper.ID = "";
			mapId.DataField = SCONFIGGROUPInfo.SCONFIGGROUPID;
			mapId.EditControl = null;
			mapId.LabelControl = null;
			mapImage.DataField = SCONFIGGROUPInfo.IMAGE;
			mapImage.EditControl = this.picImage;
			mapImage.LabelControl = null;
			mapItemType.DataField = SCONFIGGROUPInfo.ITEMTYPE;
			mapItemType.EditControl = null;
			mapItemType.LabelControl = null;
			mapName.AllowDuplicate = false;
			mapName.AllowEmpty = false;
			mapName.DataField = SCONFIGGROUPInfo.NAME;
			mapName.EditControl = this.txtName;
			mapName.LabelControl = this.lblName;
			mapNote.DataField = SCONFIGGROUPInfo.NOTE;
			mapNote.EditControl = this.lueNote;
			mapNote.LabelControl = this.lblNote;
			mapTreeLevel.DataField = SCONFIGGROUPInfo.TREELEVEL;
			mapTreeLevel.EditControl = null;
			mapTreeLevel.LabelControl = null;
			mapTreeId.DataField = SCONFIGGROUPInfo.TREEID;
			mapTreeId.EditControl = null;
			mapTreeId.LabelControl = null;
			mapRef.DataField = SCONFIGGROUPInfo.REFID;
			mapRef.EditControl = null;
			mapRef.LabelControl = null;
			mapRef.RefTable = Tables.SCONFIGS;
			mapParent.DataField = SCONFIGGROUPInfo.SCONFIGGROUPIDPARENT;
			mapParent.EditControl = null;
			mapParent.LabelControl = null;
			mapFormType.DataField = SCONFIGGROUPInfo.FORMTYPE;
			mapFormType.EditControl = null;
			mapFormType.LabelControl = this.lblType;
			this.fieldMapper.Maps.Add(mapId);
			this.fieldMapper.Maps.Add(mapImage);
			this.fieldMapper.Maps.Add(mapItemType);
			this.fieldMapper.Maps.Add(mapName);
			this.fieldMapper.Maps.Add(mapNote);
			this.fieldMapper.Maps.Add(mapTreeLevel);
			this.fieldMapper.Maps.Add(mapTreeId);
			this.fieldMapper.Maps.Add(mapRef);
			this.fieldMapper.Maps.Add(mapParent);
			this.fieldMapper.Maps.Add(mapFormType);
			this.fieldMapper.Table = Tables.SCONFIGGROUPS;
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.rdAn);
			this.kryptonPanel1.Controls.Add(this.lblHint);
			this.kryptonPanel1.Controls.Add(this.lueNote);
			this.kryptonPanel1.Controls.Add(this.lblNote);
			this.kryptonPanel1.Controls.Add(this.rdNguoiDungThietKe);
			this.kryptonPanel1.Controls.Add(this.rdSoHoaDon);
			this.kryptonPanel1.Controls.Add(this.rdTrangIn);
			this.kryptonPanel1.Controls.Add(this.rdMauHoaDon);
			this.kryptonPanel1.Controls.Add(this.rdNormal);
			this.kryptonPanel1.Controls.Add(this.lblType);
			this.kryptonPanel1.Controls.Add(this.picImage);
			this.kryptonPanel1.Controls.Add(this.txtName);
			this.kryptonPanel1.Controls.Add(this.lblName);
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
			this.rdSoHoaDon.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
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
			this.rdTrangIn.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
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
			this.rdMauHoaDon.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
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
			this.rdNormal.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
			updateList.FieldMapper = this.fieldMapper;
			this.manager.UpdateList.Add(updateList);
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
			this.rdAn.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
			// 
			// SystemConfigGroupForm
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
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.lueNote)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldMapper)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.manager)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
