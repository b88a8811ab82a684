/*
 * Edits one SGROUPUSER row through a No1FieldMapper. ReLoad fills the mapper by id, and the bound
 * controls edit the image, group name and description. SetData writes the audit user, library name
 * and notes, which have no control on the form. On accept, an empty mapper ID marks a new row,
 * which gets a key and edit mode 0 before Update. The dialog closes with OK only when Update
 * returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;
using System.Data;
using DbMapping;

namespace GroupUserEditor
{
    internal class GroupUserEditForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        /// <summary>The editor of a user group (SGROUPUSER), as the user management's group tree opens it.</summary>
        public GroupUserEditForm()
        {
            InitializeComponent();
            ResizeByFactor();
        }

        public void ReLoad(string id)
        {
            mapper.Fill(id);
        }

        public void SetData(string audit, string slibname, string notes)
        {
            mapper[SGROUPUSERInfo.LAST_USER_ID].Value = audit;

            // NOTES has no edit control, since txtNotes is bound to DESCRIPTION, so notes reach
            // the row only through this call.
            mapper[SGROUPUSERInfo.NOTES].Value = notes;
            mapper[SGROUPUSERInfo.LIBNAME].Value = slibname;
        }


        public DataRow GetDataRow()
        {
            return mapper.GetDataRow();
        }

        public string GetID()
        {
            return (string)mapper.ID;
        }

        public void SetValue(string column, object value)
        {
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GroupUserEditForm));
            No1FieldMap mapImage = new No1FieldMap();
            No1FieldMap mapGroupName = new No1FieldMap();
            No1FieldMap mapDescription = new No1FieldMap();
            No1FieldMap mapLibName = new No1FieldMap();
            No1FieldMap mapLastUserId = new No1FieldMap();
            No1FieldMap mapNotes = new No1FieldMap();
            No1FieldMap mapPkey = new No1FieldMap();
            No1FieldMap mapEditMode = new No1FieldMap();
            comboBox_IMAGEID = new ElleTix.Sys.No1LookupEdit();
            lblAnh = new System.Windows.Forms.Label();
            txtName = new ElleTix.Sys.No1TextBox();
            lblTenNhom = new System.Windows.Forms.Label();
            txtNotes = new ElleTix.Sys.No1TextBox();
            lblDienGiai = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            imageBox = new System.Windows.Forms.PictureBox();
            mapper = new No1FieldMapper();
            panel1 = new System.Windows.Forms.Panel();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            KryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            ((System.ComponentModel.ISupportInitialize)(comboBox_IMAGEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mapper)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(KryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(KryptonGroupBox1.Panel)).BeginInit();
            KryptonGroupBox1.Panel.SuspendLayout();
            KryptonGroupBox1.SuspendLayout();
            SuspendLayout();
            comboBox_IMAGEID.Location = new Point(284, 9);
            comboBox_IMAGEID.LookupStyle = ElleTix.Sys.LookupStyle.Image;
            comboBox_IMAGEID.Name = "cboSIMAGEID";
            comboBox_IMAGEID.Size = new Size(50, 21);
            comboBox_IMAGEID.TabIndex = 1;
            lblAnh.AutoSize = true;
            lblAnh.BackColor = Color.Transparent;
            lblAnh.Location = new Point(249, 12);
            lblAnh.Name = "lblAnh";
            lblAnh.Size = new Size(29, 13);
            lblAnh.TabIndex = 4;
            lblAnh.Text = "Ảnh:";
            txtName.Location = new Point(77, 9);
            txtName.Name = "txtName";
            txtName.Size = new Size(166, 20);
            txtName.TabIndex = 0;
            lblTenNhom.AutoSize = true;
            lblTenNhom.BackColor = Color.Transparent;
            lblTenNhom.Location = new Point(13, 12);
            lblTenNhom.Name = "lblTenNhom";
            lblTenNhom.Size = new Size(58, 13);
            lblTenNhom.TabIndex = 0;
            lblTenNhom.Text = "Tên nhóm:";
            txtNotes.Location = new Point(77, 35);
            txtNotes.Multiline = true;
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new Size(257, 91);
            txtNotes.TabIndex = 2;
            lblDienGiai.AutoSize = true;
            lblDienGiai.BackColor = Color.Transparent;
            lblDienGiai.Location = new Point(13, 46);
            lblDienGiai.Name = "lblDienGiai";
            lblDienGiai.Size = new Size(51, 13);
            lblDienGiai.TabIndex = 2;
            lblDienGiai.Text = "Diễn giải:";
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(48, 15);
            label1.Name = "label1";
            label1.Size = new Size(236, 13);
            label1.TabIndex = 1;
            label1.Text = "Thêm/sửa thông tin nhóm người sử dụng";
            btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(280, 219);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Hủy bỏ";
            btnCancel.UseVisualStyleBackColor = true;
            btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnOK.DialogResult = DialogResult.None;
            btnOK.Location = new Point(199, 219);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.TabIndex = 1;
            btnOK.Text = "Chấp nhận";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            imageBox.Image = (Image)resources.GetObject("pictureBox1.Image");
            imageBox.Location = new Point(12, 9);
            imageBox.Name = "pictureBox1";
            imageBox.Size = new Size(24, 24);
            imageBox.SizeMode = PictureBoxSizeMode.AutoSize;
            imageBox.TabIndex = 2;
            imageBox.TabStop = false;
            mapper.ID = "";
            mapImage.DataField = SGROUPUSERInfo.SIMAGEID;
            mapImage.EditControl = comboBox_IMAGEID;
            mapImage.LabelControl = lblAnh;
            mapGroupName.DataField = SGROUPUSERInfo.GROUPNAME;
            mapGroupName.EditControl = txtName;
            mapGroupName.LabelControl = lblTenNhom;
            mapDescription.DataField = SGROUPUSERInfo.DESCRIPTION;
            mapDescription.EditControl = txtNotes;
            mapDescription.LabelControl = lblDienGiai;
            mapLibName.DataField = SGROUPUSERInfo.LIBNAME;
            mapLibName.EditControl = null;
            mapLibName.LabelControl = null;
            mapLastUserId.DataField = SGROUPUSERInfo.LAST_USER_ID;
            mapLastUserId.EditControl = null;
            mapLastUserId.LabelControl = null;
            mapNotes.DataField = SGROUPUSERInfo.NOTES;
            mapNotes.EditControl = null;
            mapNotes.LabelControl = null;
            mapPkey.DataField = SGROUPUSERInfo.PKEY;
            mapPkey.EditControl = null;
            mapPkey.LabelControl = null;
            mapEditMode.DataField = SGROUPUSERInfo.EDIT_MODE;
            mapEditMode.EditControl = null;
            mapEditMode.LabelControl = null;
            mapper.Maps.Add(mapImage);
            mapper.Maps.Add(mapGroupName);
            mapper.Maps.Add(mapDescription);
            mapper.Maps.Add(mapLibName);
            mapper.Maps.Add(mapLastUserId);
            mapper.Maps.Add(mapNotes);
            mapper.Maps.Add(mapPkey);
            mapper.Maps.Add(mapEditMode);
            mapper.Table = "SGROUPUSER";
            panel1.BackColor = Color.White;
            panel1.Controls.Add(label1);
            panel1.Controls.Add(imageBox);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(367, 41);
            panel1.TabIndex = 4;
            kryptonPanel1.Controls.Add(btnCancel);
            kryptonPanel1.Controls.Add(btnOK);
            kryptonPanel1.Controls.Add(KryptonGroupBox1);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new Size(367, 253);
            kryptonPanel1.TabIndex = 0;
            KryptonGroupBox1.Location = new Point(8, 47);
            KryptonGroupBox1.Name = "kryptonGroupBox1";
            KryptonGroupBox1.Panel.Controls.Add(txtNotes);
            KryptonGroupBox1.Panel.Controls.Add(lblTenNhom);
            KryptonGroupBox1.Panel.Controls.Add(txtName);
            KryptonGroupBox1.Panel.Controls.Add(lblDienGiai);
            KryptonGroupBox1.Panel.Controls.Add(comboBox_IMAGEID);
            KryptonGroupBox1.Panel.Controls.Add(lblAnh);
            KryptonGroupBox1.Size = new Size(349, 166);
            KryptonGroupBox1.TabIndex = 0;
            KryptonGroupBox1.Values.Heading = "Thông tin chi tiết";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(367, 253);
            Controls.Add(panel1);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupUserAe";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Nhóm người sử dụng";
            ((System.ComponentModel.ISupportInitialize)(comboBox_IMAGEID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mapper)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
            kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(KryptonGroupBox1.Panel)).EndInit();
            KryptonGroupBox1.Panel.ResumeLayout(false);
            KryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(KryptonGroupBox1)).EndInit();
            KryptonGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty mapper ID is taken as adding a new group rather than editing one.
            bool isEdit = ((string)mapper.ID).Length != 0;

            if (!isEdit)
            {
                this.mapper[SGROUPUSERInfo.PKEY].Value = DbUtils.GetMaxAutoID("SGROUPUSER");
                this.mapper[SGROUPUSERInfo.EDIT_MODE].Value = 0;
            }

            bool isAllowSave = mapper.Update();

            // btnOK has DialogResult.None, so a failed Update leaves the dialog open with the
            // entered values.
            if (isAllowSave == false)
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private System.ComponentModel.IContainer components;
        private PictureBox imageBox;
        internal No1FieldMapper mapper;

        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox KryptonGroupBox1;
        private No1TextBox txtName;
        private Label lblTenNhom;
        private Label lblDienGiai;
        private No1TextBox txtNotes;
        private Button btnOK;
        private Button btnCancel;
        private Label label1;
        private No1LookupEdit comboBox_IMAGEID;
        private Label lblAnh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
