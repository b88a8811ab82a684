/*
 * A dialog that adds or edits one SGROUPUSER row through a field mapper. InitializeComponent binds
 * the name, notes and image controls to their columns, and also maps grade, parent, path, auto-id
 * and deleted with no edit control. Callers place the record in the tree with SetData or fill it
 * by id with ReLoad. The OK handler then saves through the mapper, and GetID and GetDataRow read
 * the mapper's state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;
using DbMapping;
namespace GroupUsers
{
    internal class GroupUserEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm
    , ElleTix.Sys.ITreeQuickAdd
    {
        private global::System.ComponentModel.IContainer components = null;
        private global::System.Windows.Forms.PictureBox pictureBox1;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label lblTenNhom;
        private global::System.Windows.Forms.Label lblDienGiai;
        private global::System.Windows.Forms.Label lblAnh;
        private global::System.Windows.Forms.Button btnCancel;
        private global::System.Windows.Forms.Button btnOK;
        private No1TextBox txtNotes;
        private No1TextBox txtName;
        private No1LookupEdit cboSIMAGEID;
        private No1FieldMapper fieldMapper;
        private global::System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        protected override void Dispose(bool disposing)
        {
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(GroupUserEditForm));
            {
                ElleTix.Sys.No1FieldMap imageMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap nameMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap notesMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap gradeMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap parentMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap pathMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap autoIdMap = new ElleTix.Sys.No1FieldMap();
                ElleTix.Sys.No1FieldMap deletedMap = new ElleTix.Sys.No1FieldMap();
                cboSIMAGEID = new ElleTix.Sys.No1LookupEdit();
                lblAnh = new System.Windows.Forms.Label();
                txtName = new ElleTix.Sys.No1TextBox();
                lblTenNhom = new System.Windows.Forms.Label();
                txtNotes = new ElleTix.Sys.No1TextBox();
                lblDienGiai = new System.Windows.Forms.Label();
                label1 = new System.Windows.Forms.Label();
                btnCancel = new System.Windows.Forms.Button();
                btnOK = new System.Windows.Forms.Button();
                pictureBox1 = new System.Windows.Forms.PictureBox();
                fieldMapper = new ElleTix.Sys.No1FieldMapper();
                panel1 = new System.Windows.Forms.Panel();
                kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
                kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
                ((System.ComponentModel.ISupportInitialize)(cboSIMAGEID)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(fieldMapper)).BeginInit();
                panel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
                kryptonPanel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(kryptonGroupBox1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(kryptonGroupBox1.Panel)).BeginInit();
                kryptonGroupBox1.Panel.SuspendLayout();
                kryptonGroupBox1.SuspendLayout();
                SuspendLayout();
                cboSIMAGEID.Location = new System.Drawing.Point(284, 9);
                cboSIMAGEID.LookupStyle = ElleTix.Sys.LookupStyle.Image;
                cboSIMAGEID.Name = "cboSIMAGEID";
                cboSIMAGEID.Size = new System.Drawing.Size(50, 21);
                cboSIMAGEID.TabIndex = 1;
                lblAnh.AutoSize = true;
                lblAnh.BackColor = System.Drawing.Color.Transparent;
                lblAnh.Location = new System.Drawing.Point(249, 12);
                lblAnh.Name = "lblAnh";
                lblAnh.Size = new System.Drawing.Size(29, 13);
                lblAnh.TabIndex = 4;
                lblAnh.Text = "Ảnh:";
                txtName.Location = new System.Drawing.Point(77, 9);
                txtName.Name = "txtName";
                txtName.Size = new System.Drawing.Size(166, 20);
                txtName.TabIndex = 0;
                lblTenNhom.AutoSize = true;
                lblTenNhom.BackColor = System.Drawing.Color.Transparent;
                lblTenNhom.Location = new System.Drawing.Point(13, 12);
                lblTenNhom.Name = "lblTenNhom";
                lblTenNhom.Size = new System.Drawing.Size(58, 13);
                lblTenNhom.TabIndex = 0;
                lblTenNhom.Text = "Tên nhóm:";
                txtNotes.Location = new System.Drawing.Point(77, 35);
                txtNotes.Multiline = true;
                txtNotes.Name = "txtNotes";
                txtNotes.Size = new System.Drawing.Size(257, 91);
                txtNotes.TabIndex = 2;
                lblDienGiai.AutoSize = true;
                lblDienGiai.BackColor = System.Drawing.Color.Transparent;
                lblDienGiai.Location = new System.Drawing.Point(13, 46);
                lblDienGiai.Name = "lblDienGiai";
                lblDienGiai.Size = new System.Drawing.Size(51, 13);
                lblDienGiai.TabIndex = 2;
                lblDienGiai.Text = "Diễn giải:";
                label1.AutoSize = true;
                label1.BackColor = System.Drawing.Color.Transparent;
                label1.Font = new System.Drawing.Font(
                "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label1.Location = new System.Drawing.Point(48, 15);
                label1.Name = "label1";
                label1.Size = new System.Drawing.Size(236, 13);
                label1.TabIndex = 1;
                label1.Text = "Thêm/sửa thông tin nhóm người sử dụng";
                btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(
                (System.Windows.Forms.AnchorStyles.Bottom |
                System.Windows.Forms.AnchorStyles.Right)));
                btnCancel.DialogResult =
                System.Windows.Forms.DialogResult.Cancel;
                btnCancel.Location = new System.Drawing.Point(280, 219);
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new System.Drawing.Size(75, 25);
                btnCancel.TabIndex = 2;
                btnCancel.Text = "Hủy bỏ";
                btnCancel.UseVisualStyleBackColor = true;
                btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(
                (System.Windows.Forms.AnchorStyles.Bottom |
                System.Windows.Forms.AnchorStyles.Right)));
                btnOK.DialogResult =
                System.Windows.Forms.DialogResult.None;
                btnOK.Location = new System.Drawing.Point(199, 219);
                btnOK.Name = "btnOK";
                btnOK.Size = new System.Drawing.Size(75, 25);
                btnOK.TabIndex = 1;
                btnOK.Text = "Chấp nhận";
                btnOK.UseVisualStyleBackColor = true;
                btnOK.Click += new System.EventHandler(this.btnOK_Click);
                pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
                pictureBox1.Location = new System.Drawing.Point(12, 9);
                pictureBox1.Name = "pictureBox1";
                pictureBox1.Size = new System.Drawing.Size(24, 24);
                pictureBox1.SizeMode =
                System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                pictureBox1.TabIndex = 2;
                pictureBox1.TabStop = false;
                fieldMapper.ID = "";
                imageMap.DataField = DbMapping.SGROUPUSERInfo.SIMAGEID;
                imageMap.EditControl = cboSIMAGEID;
                imageMap.LabelControl = lblAnh;
                nameMap.DataField = DbMapping.SGROUPUSERInfo.NAME;
                nameMap.EditControl = txtName;
                nameMap.LabelControl = lblTenNhom;
                notesMap.DataField = DbMapping.SGROUPUSERInfo.NOTES;
                notesMap.EditControl = txtNotes;
                notesMap.LabelControl = lblDienGiai;
                gradeMap.DataField = DbMapping.SGROUPUSERInfo.GRADE;
                gradeMap.EditControl = null;
                gradeMap.LabelControl = null;
                parentMap.DataField = DbMapping.SGROUPUSERInfo.PARENTID;
                parentMap.EditControl = null;
                parentMap.LabelControl = null;
                pathMap.DataField = DbMapping.SGROUPUSERInfo.PATH;
                pathMap.EditControl = null;
                pathMap.LabelControl = null;
                autoIdMap.DataField = DbMapping.SGROUPUSERInfo.AUTOID;
                autoIdMap.EditControl = null;
                autoIdMap.LabelControl = null;
                deletedMap.DataField = DbMapping.SGROUPUSERInfo.DELETED;
                deletedMap.EditControl = null;
                deletedMap.LabelControl = null;
                fieldMapper.Maps.Add(imageMap);
                fieldMapper.Maps.Add(nameMap);
                fieldMapper.Maps.Add(notesMap);
                fieldMapper.Maps.Add(gradeMap);
                fieldMapper.Maps.Add(parentMap);
                fieldMapper.Maps.Add(pathMap);
                fieldMapper.Maps.Add(autoIdMap);
                fieldMapper.Maps.Add(deletedMap);
                fieldMapper.Table = "SGROUPUSER";
                panel1.BackColor = System.Drawing.Color.White;
                panel1.Controls.Add(label1);
                panel1.Controls.Add(pictureBox1);
                panel1.Dock = System.Windows.Forms.DockStyle.Top;
                panel1.Location = new System.Drawing.Point(0, 0);
                panel1.Name = "panel1";
                panel1.Size = new System.Drawing.Size(367, 41);
                panel1.TabIndex = 4;
                kryptonPanel1.Controls.Add(btnCancel);
                kryptonPanel1.Controls.Add(btnOK);
                kryptonPanel1.Controls.Add(kryptonGroupBox1);
                kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                kryptonPanel1.Location = new System.Drawing.Point(0, 0);
                kryptonPanel1.Name = "kryptonPanel1";
                kryptonPanel1.Size = new System.Drawing.Size(367, 253);
                kryptonPanel1.TabIndex = 0;
                kryptonGroupBox1.Location = new System.Drawing.Point(8, 47);
                kryptonGroupBox1.Name = "kryptonGroupBox1";
                kryptonGroupBox1.Panel.Controls.Add(txtNotes);
                kryptonGroupBox1.Panel.Controls.Add(lblTenNhom);
                kryptonGroupBox1.Panel.Controls.Add(txtName);
                kryptonGroupBox1.Panel.Controls.Add(lblDienGiai);
                kryptonGroupBox1.Panel.Controls.Add(cboSIMAGEID);
                kryptonGroupBox1.Panel.Controls.Add(lblAnh);
                kryptonGroupBox1.Size = new System.Drawing.Size(349, 166);
                kryptonGroupBox1.TabIndex = 0;
                kryptonGroupBox1.Values.Heading = "Thông tin chi tiết";
                AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                ClientSize = new System.Drawing.Size(367, 253);
                Controls.Add(panel1);
                Controls.Add(kryptonPanel1);
                FormBorderStyle =
                System.Windows.Forms.FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = "GroupUserAe";
                ShowIcon = false;
                ShowInTaskbar = false;
                StartPosition =
                System.Windows.Forms.FormStartPosition.CenterScreen;
                Text = "Nhóm người sử dụng";
                ((System.ComponentModel.ISupportInitialize)(cboSIMAGEID)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(fieldMapper)).EndInit();
                panel1.ResumeLayout(false);
                panel1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
                kryptonPanel1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(kryptonGroupBox1.Panel)).EndInit();
                kryptonGroupBox1.Panel.ResumeLayout(false);
                kryptonGroupBox1.Panel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(kryptonGroupBox1)).EndInit();
                kryptonGroupBox1.ResumeLayout(false);
                ResumeLayout(false);
            }
        }
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // A blank mapper ID means a new record; InitializeComponent starts ID as "".
            bool isNew = fieldMapper.ID.Length == 0;
            {
                if (isNew)
                {
                    // Only new rows get AUTOID from the table helper and DELETED set to 0; edits
                    // keep their loaded values.
                    fieldMapper[DbMapping.SGROUPUSERInfo.AUTOID].Value =
                    ElleTix.Sys.DbUtils.GetMaxAutoID("SGROUPUSER");
                    fieldMapper[DbMapping.SGROUPUSERInfo.DELETED].Value = 0;
                }
                // OK's DialogResult is None, so a failed Update leaves the dialog open.
                if (!fieldMapper.Update()) return;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        public void ReLoad(string id)
        {
            fieldMapper.Fill(id);
        }
        public void SetData(string parentId, string grade, string path)
        {
            {
                // These columns have no edit control on this form, so this call is how the form
                // sets them.
                fieldMapper[DbMapping.SGROUPUSERInfo.PARENTID].Value = parentId;
                fieldMapper[DbMapping.SGROUPUSERInfo.GRADE].Value = grade;
                fieldMapper[DbMapping.SGROUPUSERInfo.PATH].Value = path;
            }
        }
        public System.Data.DataRow GetDataRow()
        {
            return fieldMapper.GetDataRow();
        }
        public string GetID()
        {
            return fieldMapper.ID;
        }
        public void SetValue(string name, object value)
        {
        }
    }
}
