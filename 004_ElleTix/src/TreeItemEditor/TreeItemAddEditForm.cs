/*
 * Dialog that adds or edits one row of a tree-structured table chosen at run time, storing its
 * name, note and image. The caller sets Table and the caption, passes parent details through
 * SetData for a new item, and calls ReLoad with an item id (empty for add) before showing the
 * form. Form_Load builds the labels from the caption, and any edit enables OK. btnOK_Click
 * validates the input, runs an INSERT or UPDATE through a Firebird command, raises the saved
 * event, records tracking and closes with OK. Afterwards IsDataSaved and GetID tell the caller the
 * outcome and the row's id.
 */
using System;
using System.Runtime.CompilerServices;

namespace TreeItemEditor
{
    internal class TreeItemAddEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd, ElleTix.Sys.ISaveStateSupport, ElleTix.Sys.ITestingSupport
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label4;
        private ElleTix.Sys.No1TextBox txtName;
        private ElleTix.Sys.No1TextBox txtNotes;
        private ElleTix.Sys.No1LookupEdit cboImage;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        internal System.Windows.Forms.Label lblNote;
        private string caption;
        private string table;
        /// <summary>
        /// Empty means add mode. On insert btnOK_Click replaces it with a new GUID, so after a save
        /// it always holds the stored row's id.
        /// </summary>
        private string id;
        /// <summary>
        /// These three are set only by SetData and read only by the INSERT branch; if SetData is
        /// never called they stay null.
        /// </summary>
        private string parentId;
        private string parentDir;
        private string sortOrder;
        /// <summary>
        /// Becomes true only after the SQL has run without throwing.
        /// </summary>
        private bool dataSaved;

        public TreeItemAddEditForm()
        {
            InitializeComponent();
            id = "";
            caption = "";
            cboImage.Table = "SIMAGE";
            // Edits to any of the three inputs enable OK. ReLoad's assignments also fire these
            // events, which is why Form_Load disables OK again.
            txtName.TextChanged += Control_EditValueChanged;
            txtNotes.TextChanged += Control_EditValueChanged;
            // The lambda drops the event's second argument and passes EventArgs.Empty, so a single
            // handler serves all three controls.
            cboImage.EditValueChanged += (o, v) => Control_EditValueChanged(o, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeItemAddEditForm));
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblCaption = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.Label();
            lblNote = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtNotes = new ElleTix.Sys.No1TextBox();
            txtName = new ElleTix.Sys.No1TextBox();
            cboImage = new ElleTix.Sys.No1LookupEdit();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btnOK.Enabled = false;
            btnOK.Location = new System.Drawing.Point(269, 168);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 3;
            btnOK.Text = "Ghi dữ liệu";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(350, 168);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Thoát";
            btnCancel.UseVisualStyleBackColor = true;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(lblCaption);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(433, 30);
            panel1.TabIndex = 7;
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(12, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(24, 24);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 10;
            pictureBox1.TabStop = false;
            lblCaption.AutoSize = true;
            lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCaption.Location = new System.Drawing.Point(40, 9);
            lblCaption.Name = "lblCaption";
            lblCaption.Size = new System.Drawing.Size(189, 13);
            lblCaption.TabIndex = 1;
            lblCaption.Text = "Thêm mới / sửa <tên đối tượng>";
            lblName.AutoEllipsis = true;
            lblName.BackColor = System.Drawing.Color.Transparent;
            lblName.Location = new System.Drawing.Point(10, 38);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(122, 13);
            lblName.TabIndex = 10;
            lblName.Text = "Tên <tên đối tượng>:";
            lblNote.AutoSize = true;
            lblNote.BackColor = System.Drawing.Color.Transparent;
            lblNote.Location = new System.Drawing.Point(10, 65);
            lblNote.Name = "lblNote";
            lblNote.Size = new System.Drawing.Size(47, 13);
            lblNote.TabIndex = 12;
            lblNote.Text = "Ghi chú:";
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(340, 39);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(29, 13);
            label4.TabIndex = 14;
            label4.Text = "Ảnh:";
            txtNotes.Location = new System.Drawing.Point(138, 63);
            txtNotes.MaxLength = 255;
            txtNotes.Multiline = true;
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new System.Drawing.Size(288, 100);
            txtNotes.TabIndex = 2;
            txtNotes.Leave += txtNotes_Leave;
            txtNotes.Enter += txtNotes_Enter;
            txtName.EnterKeyNextControl = false;
            txtName.Location = new System.Drawing.Point(138, 36);
            txtName.MaxLength = 255;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(190, 20);
            txtName.TabIndex = 0;
            txtName.KeyDown += txtName_KeyDown;
            cboImage.BackColor = System.Drawing.Color.White;
            cboImage.Location = new System.Drawing.Point(375, 36);
            cboImage.LookupStyle = ElleTix.Sys.LookupStyle.Image;
            cboImage.Name = "cboImage";
            cboImage.Size = new System.Drawing.Size(51, 21);
            cboImage.TabIndex = 1;
            kryptonPanel1.Controls.Add(cboImage);
            kryptonPanel1.Controls.Add(lblName);
            kryptonPanel1.Controls.Add(txtNotes);
            kryptonPanel1.Controls.Add(btnCancel);
            kryptonPanel1.Controls.Add(txtName);
            kryptonPanel1.Controls.Add(btnOK);
            kryptonPanel1.Controls.Add(label4);
            kryptonPanel1.Controls.Add(lblNote);
            kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new System.Drawing.Size(433, 199);
            kryptonPanel1.TabIndex = 0;
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(433, 199);
            Controls.Add(panel1);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DefaultTreeAeForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "<tên đối tượng>";
            Load += Form_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCaption()
        {
            return caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCaption(string value)
        {
            caption = value;
        }

        public string Table
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return table;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                table = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReLoad(string itemId)
        {
            id = itemId;
            // An empty id leaves the fields blank for a new item. itemId must not be null, because
            // Length is read here.
            if (itemId.Length <= 0)
            {
                return;
            }
            // GetDataRow queries by the id stored just above, so that assignment has to come
            // first.
            System.Data.DataRow row = GetDataRow();
            txtName.Text = row["NAME"].ToString();
            txtNotes.Text = row["NOTE"].ToString();
            // The SIMAGEID value is passed through unchanged, so a database null reaches the
            // lookup as it stands.
            cboImage.EditValue = row["SIMAGEID"];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Control_EditValueChanged(object o, EventArgs e)
        {
            btnOK.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetID()
        {
            return id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(string fieldName, object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(string parentID, string parentDir, string sortOrder)
        {
            parentId = parentID;
            this.parentDir = parentDir;
            this.sortOrder = sortOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Data.DataRow GetDataRow()
        {
            // Single quotes in the id are doubled for the string literal, so O'B becomes O''B. The
            // table name goes inside a double-quoted identifier.
            System.Data.DataRow row = (System.Data.DataRow)ElleTix.Sys.Config.Db.GetFirstRow("SELECT * FROM \"" + table + "\" WHERE ID = '" + id.Replace("'", "''") + "'");
            return row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object o, System.EventArgs e)
        {
            // The name is trimmed first, so a name of only spaces is rejected as empty.
            if (txtName.Text.Trim().Length == 0)
            {
                ElleTix.Sys.Msg.ShowWarning("Tên " + caption + " không thể trống");
                return;
            }
            // The current id is passed along with the name; it is empty when adding.
            if (ElleTix.Sys.DbUtils.IsDataExists(table, "NAME", txtName.Text.Trim(), id))
            {
                ElleTix.Sys.Msg.ShowWarning(ElleTix.Sys.UiUtils.UpperFirstChar(caption) + " '" + txtName.Text.Trim() + "' đã tồn tại trong hệ thống!");
                return;
            }

            FirebirdSql.Data.FirebirdClient.FbCommand cmd = (FirebirdSql.Data.FirebirdClient.FbCommand)ElleTix.Sys.Config.Db.GetCommand("");
            // Add mode is decided before the id is replaced below, so the tracking call still
            // tells an add from an edit.
            bool isAdd = id.Length == 0;
            string query;
            if (!isAdd)
            {
                query = "UPDATE \"" + table + "\" SET TIMEMODIFIED = CURRENT_TIMESTAMP, USERMODIFIEDID = @USERID, SIMAGEID = @SIMAGEID, NAME = @NAME, NOTE = @NOTE WHERE ID = @ID";
            }
            else
            {
                // The id is created before any parameters are bound, so @ID and later GetID both
                // return this GUID.
                id = System.Guid.NewGuid().ToString();
                string[] a = new string[5];
                a[0] = "INSERT INTO \"";
                a[1] = table;
                a[2] = "\"(ID, AUTOID, ITEMTYPE, USERCREATEDID, TIMECREATED, STATUS, PARENTID, PARENTDIR, SORTORDER, SIMAGEID, NAME, NOTE)VALUES(@ID, @AUTOID, ";
                // ITEMTYPE is written into the SQL text as the literal 0 rather than bound as a
                // parameter.
                a[3] = 0.ToString();
                a[4] = ", @USERID, CURRENT_TIMESTAMP, 30, @PARENTID, @PARENTDIR, @SORTORDER, @SIMAGEID, @NAME, @NOTE)";
                query = string.Concat(a);
                // AUTOID is read from GetMaxAutoID at save time, not when the form opens.
                cmd.Parameters.Add("@AUTOID", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt).Value = ElleTix.Sys.DbUtils.GetMaxAutoID(table);
                cmd.Parameters.Add("@PARENTID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = parentId;
                cmd.Parameters.Add("@PARENTDIR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = parentDir;
                cmd.Parameters.Add("@SORTORDER", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = sortOrder;
            }
            cmd.CommandText = query;
            // These parameters are used by both the UPDATE and the INSERT, so they are bound after
            // the branch.
            cmd.Parameters.Add("@ID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = id;
            cmd.Parameters.Add("@USERID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = ElleTix.Db.DbConfig.UserID;
            cmd.Parameters.Add("@NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = txtName.Text.Trim();
            cmd.Parameters.Add("@NOTE", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = txtNotes.Text.Trim();
            cmd.Parameters.Add("@SIMAGEID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar).Value = cboImage.EditValue;
            ElleTix.Sys.Config.Db.ExecSql(cmd);

            // The saved event is raised before tracking runs and before the dialog closes.
            ElleTix.Sys.MiraRix.RaiseOnRecordSaved(id, true, (DbMapping.STABLEDESCRow)ElleTix.Sys.Config.GetTableDesc(table), -1, (ElleTix.Sys.AeController)null);
            DbMapping.STABLEDESCRow rowdesc = (DbMapping.STABLEDESCRow)ElleTix.Sys.Config.GetTableDesc(table);
            ElleTix.Sys.Config.Track(string.Format("{0} '{1}'", isAdd ? "Thêm" : "Cập nhật", txtName.Text), isAdd ? ElleTix.Sys.TrackingMode.Add : ElleTix.Sys.TrackingMode.Edit, rowdesc.ID, 0, id, caption);
            // If ExecSql throws, this line is never reached, so dataSaved stays false and the
            // dialog stays open.
            dataSaved = true;
            // Setting DialogResult on a modal form closes it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtNotes_Enter(object o, EventArgs e)
        {
            // While the multiline note has focus, Enter must insert a line break, so the accept
            // button is detached; Leave restores it.
            AcceptButton = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtNotes_Leave(object o, EventArgs e)
        {
            AcceptButton = btnOK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_Load(object o, System.EventArgs e)
        {
            // A null caption is replaced with an empty string for the label texts.
            if (id.Length > 0)
            {
                lblCaption.Text = "Chỉnh sửa " + (caption == null ? "" : caption.ToLower());
            }
            else
            {
                lblCaption.Text = "Thêm mới " + (caption == null ? "" : caption.ToLower());
            }
            this.Text = ElleTix.Sys.UiUtils.UpperFirstChar(caption);
            lblName.Text = "Tên " + (caption == null ? "" : caption.ToLower());
            // This undoes the enabling caused by ReLoad filling the fields, so OK starts disabled
            // until the user edits something.
            btnOK.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsDataSaved()
        {
            return dataSaved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAutoTest()
        {
            // Setting the text raises TextChanged, which normally enables OK so that PerformClick
            // goes through the full save path.
            txtName.Text = (string)ValueHelpers.DisplayContext.GenerateRandomValue(table, "NAME", true);
            btnOK.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtName_KeyDown(object o, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return triggers a save from the name box; every other key is left to the text
            // box.
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                return;
            }
            btnOK.PerformClick();
        }
    }
}
