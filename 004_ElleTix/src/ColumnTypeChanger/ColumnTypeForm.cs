/*
 * Changes the declared type of columns in the database behind Config.DbAccess: either one column
 * picked by hand, or every column whose name ends in ID and is not yet VARCHAR(36). Table names
 * fill cboTable at construction. Picking a table loads its field schema into columnTable and
 * cboField, and picking a field shows its current type. Both apply buttons build a ColumnChange
 * list for ApplyChanges. ApplyChanges runs the backup panel, drops every stored procedure,
 * rewrites each column through a temporary copy and then recreates the procedures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ColumnTypeChanger
{
    internal class ColumnTypeForm : Form
    {
        /// <summary>
        /// One pending column rewrite. The fields are typed object, so readers cast them back to
        /// string. Only FindIdColumns sets OldDataType, for the check listing.
        /// </summary>
        private class ColumnChange
        {
            public object OldDataType;
            public object TableName;
            public object ColumnName;
            public object NewDataType;

            public ColumnChange(string tableName, string columnName, string newDataType)
            {
                TableName = tableName;
                ColumnName = columnName;
                NewDataType = newDataType;
            }
        }

        private App.Backup.BackupPanel accessors;
        /// <summary>
        /// Field schema of the table last picked in cboTable; its row order matches cboField's
        /// items.
        /// </summary>
        private DataTable columnTable;
        private IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboTable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDuLieuCu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDuLieuMoi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboField;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnKiemTra;
        private System.Windows.Forms.TextBox txtKiemTra;
        private System.Windows.Forms.Button btnTuDongThucHien;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

        public ColumnTypeForm(App.Backup.BackupPanel controlAccessors)
        {
            InitializeComponent();
            components = null;

            accessors = controlAccessors;
            DataTable tables = SchemaUtils.GetTableList(Config.DbAccess);

            // Each row's Name becomes one cboTable item, and FindIdColumns later walks these items
            // as its list of tables.
            foreach (DataRow row in tables.Rows)
            {
                string name = row["Name"].ToString();
                cboTable.Items.Add(name);
            }
        }

        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboField.Items.Clear();

            // Reloaded on every table pick so cboField and columnTable stay in step; TENCOT
            // supplies field names and DULIEU their type text.
            columnTable = (DataTable)App.TableDesigner.BindingAccessors.BuildFieldSchema(cboTable.Text.ToString(), null);

            foreach (DataRow row in columnTable.Rows)
            {
                cboField.Items.Add(row["TENCOT"].ToString());
            }
        }

        private void cboField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (columnTable == null)
            {
                return;
            }
            if (cboField.SelectedIndex < 0)
            {
                return;
            }
            // SelectedIndex serves as a row index into columnTable, which holds because the items
            // were added in row order.
            txtDuLieuCu.Text = columnTable.Rows[cboField.SelectedIndex]["DULIEU"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The old type box is read-only and only filled by a field pick, so an empty value
            // means no field was chosen.
            if (txtDuLieuCu.Text.Length == 0)
            {
                Msg.ShowWarning("Mời bạn nhập thông tin");
                return;
            }
            if (txtDuLieuMoi.Text.Length == 0)
            {
                Msg.ShowWarning("Mời bạn nhập thông tin");
                return;
            }

            List<ColumnChange> changes = new List<ColumnChange>();

            changes.Add(new ColumnChange(cboTable.Text, cboField.Text, txtDuLieuMoi.Text));

            ApplyChanges(changes);
        }

        private void ApplyChanges(List<ColumnChange> changes)
        {
            // The backup runs before any procedure is dropped or any column is touched.
            accessors.RunBackup();

            DataTable storeList = SchemaUtils.GetStoreList(Config.DbAccess);
            // DEFINE is an extra in-memory column that keeps each procedure's text while the
            // procedure itself is dropped.
            storeList.Columns.Add("DEFINE", typeof(string));

            foreach (DataRow row in storeList.Rows)
            {
                row["DEFINE"] = SchemaUtils.GetStoredDefinition(Config.DbAccess, row["NAME"].ToString(), false);
                // Every procedure is dropped before any column change, and they come back only
                // from the DEFINE text saved just above.
                Config.DbAccess.ExecSql("DROP PROCEDURE " + row["NAME"].ToString());
            }

            try
            {
                foreach (ColumnChange change in changes)
                {
                    ChangeColumnType(((string)(change.TableName)), (string)(change.ColumnName), (string)(change.NewDataType));
                }
            }
            finally
            {
                // Procedures are recreated only after every column change, in the order GetStoreList
                // returned them, and also when a change fails, as their definitions are held only here.
                foreach (DataRow row in storeList.Rows)
                {
                    string definition = row["DEFINE"].ToString();
                    Config.DbAccess.ExecSql(definition);
                }
            }

            // Reached only when no exception escaped the column changes or the recreation of the
            // procedures.
            Msg.ShowInfo("Thực hiện thành công");
        }

        private void ChangeColumnType(string tableName, string columnName, string dataType)
        {
            // Only the table name is trimmed. An empty one is skipped, such as the change the auto
            // button appends when no table is chosen.
            tableName = tableName.Trim();

            if (tableName == "") return;

            // The column is rewritten in six steps: add NAME_TEMP with the new type and copy the
            // values into it, drop the original, add it back with the new type, copy the values
            // back, then drop the temporary. For example, CUSTOMERID passes through
            // CUSTOMERID_TEMP and ends under its own name.
            Config.DbAccess.ExecSql("ALTER TABLE " + tableName + " ADD " + columnName + "_TEMP " + dataType);

            Config.DbAccess.ExecSql("UPDATE " + tableName + " SET " + columnName + "_TEMP = " + columnName);

            Config.DbAccess.ExecSql("ALTER TABLE " + tableName + " DROP " + columnName);

            Config.DbAccess.ExecSql("ALTER TABLE " + tableName + " ADD " + columnName + " " + dataType);

            Config.DbAccess.ExecSql("UPDATE " + tableName + " SET " + columnName + " = " + columnName + "_TEMP");

            Config.DbAccess.ExecSql("ALTER TABLE " + tableName + " DROP " + columnName + "_TEMP");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnKiemTra_Click(object sender, EventArgs e)
        {
            StringBuilder builder = new StringBuilder();

            // Read-only pass. Each match is listed as table, arrow, column and current type, and
            // nothing in the database changes.
            List<ColumnChange> changes = FindIdColumns();

            foreach (ColumnChange change in changes)
            {
                builder.AppendLine(((string)(change.TableName)) + "  ==>  " + ((string)(change.ColumnName)) + " " + ((string)(change.OldDataType)));
            }

            txtKiemTra.Text = builder.ToString();
            Msg.ShowInfo("Kiểm tra xong");
        }

        private List<ColumnChange> FindIdColumns()
        {
            List<ColumnChange> result = new List<ColumnChange>();

            // Walks every table in cboTable, not just the selected one, loading each schema
            // afresh.
            for (int index = 0; index < cboTable.Items.Count; index++)
            {
                string tbl = cboTable.Items[index].ToString();
                if (tbl.Length == 0) continue;
                DataTable columns = (DataTable)App.TableDesigner.BindingAccessors.BuildFieldSchema(tbl, null);

                foreach (DataRow column in columns.Rows)
                {
                    // The suffix ID and the type string are both matched exactly and
                    // case-sensitively, so a column typed varchar(36) would still be listed.
                    // Example: ORDERID typed INT yields a change to VARCHAR(36) with OldDataType
                    // INT.
                    if (column["TENCOT"].ToString().EndsWith("ID"))
                    {
                        if (column["DULIEU"].ToString() != "VARCHAR(36)")
                        {
                            ColumnChange change = new ColumnChange(tbl, column["TENCOT"].ToString(), "VARCHAR(36)");
                            change.OldDataType = column["DULIEU"].ToString();
                            result.Add(change);
                        }
                    }
                }
            }

            return result;
        }

        private void btnTuDongThucHien_Click(object sender, EventArgs e)
        {
            // A chosen table needs its column and new type, as in btnOK, before anything is dropped.
            if (cboTable.Text.Trim().Length > 0 && (cboField.Text.Length == 0 || txtDuLieuMoi.Text.Length == 0))
            {
                Msg.ShowWarning("Mời bạn nhập thông tin");
                return;
            }

            // Every ID column found is changed, followed by the hand-picked change taken from the
            // form fields.
            List<ColumnChange> changes = FindIdColumns();

            changes.Add(new ColumnChange(cboTable.Text, cboField.Text, txtDuLieuMoi.Text));

            ApplyChanges(changes);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The constructor sets components to null, so only the base disposal does work
                // here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            cboTable = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            txtDuLieuCu = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtDuLieuMoi = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            cboField = new System.Windows.Forms.ComboBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            btnKiemTra = new System.Windows.Forms.Button();
            txtKiemTra = new System.Windows.Forms.TextBox();
            btnTuDongThucHien = new System.Windows.Forms.Button();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
            kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 13);
            label1.TabIndex = 0;
            label1.Text = "Bảng dữ liệu";
            // 
            // cboTable
            // 
            cboTable.FormattingEnabled = true;
            cboTable.Location = new System.Drawing.Point(100, 12);
            cboTable.Name = "cboTable";
            cboTable.Size = new System.Drawing.Size(327, 21);
            cboTable.TabIndex = 0;
            cboTable.SelectedIndexChanged += new System.EventHandler(cboTable_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(12, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(57, 13);
            label2.TabIndex = 2;
            label2.Text = "Cột dữ liệu";
            // 
            // txtDuLieuCu
            // 
            txtDuLieuCu.Location = new System.Drawing.Point(100, 65);
            txtDuLieuCu.Name = "txtDuLieuCu";
            txtDuLieuCu.ReadOnly = true;
            txtDuLieuCu.Size = new System.Drawing.Size(327, 20);
            txtDuLieuCu.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Location = new System.Drawing.Point(12, 68);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(77, 13);
            label3.TabIndex = 4;
            label3.Text = "Kiểu dữ liệu cũ";
            // 
            // txtDuLieuMoi
            // 
            txtDuLieuMoi.Location = new System.Drawing.Point(100, 91);
            txtDuLieuMoi.Name = "txtDuLieuMoi";
            txtDuLieuMoi.Size = new System.Drawing.Size(327, 20);
            txtDuLieuMoi.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(12, 94);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(81, 13);
            label4.TabIndex = 6;
            label4.Text = "Kiểu dữ liệu mới";
            // 
            // cboField
            // 
            cboField.FormattingEnabled = true;
            cboField.Location = new System.Drawing.Point(100, 39);
            cboField.Name = "cboField";
            cboField.Size = new System.Drawing.Size(327, 21);
            cboField.TabIndex = 1;
            cboField.SelectedIndexChanged += new System.EventHandler(cboField_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(352, 300);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 31);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Hủy bỏ";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(271, 300);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 31);
            btnOK.TabIndex = 7;
            btnOK.Text = "Thực hiện";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnKiemTra
            // 
            btnKiemTra.Location = new System.Drawing.Point(100, 117);
            btnKiemTra.Name = "btnKiemTra";
            btnKiemTra.Size = new System.Drawing.Size(88, 31);
            btnKiemTra.TabIndex = 4;
            btnKiemTra.Text = "Kiểm tra";
            btnKiemTra.UseVisualStyleBackColor = true;
            btnKiemTra.Click += new EventHandler(btnKiemTra_Click);
            // 
            // txtKiemTra
            // 
            txtKiemTra.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txtKiemTra.Location = new System.Drawing.Point(100, 154);
            txtKiemTra.Multiline = true;
            txtKiemTra.Name = "txtKiemTra";
            txtKiemTra.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtKiemTra.Size = new System.Drawing.Size(327, 140);
            txtKiemTra.TabIndex = 6;
            // 
            // btnTuDongThucHien
            // 
            btnTuDongThucHien.Location = new System.Drawing.Point(302, 117);
            btnTuDongThucHien.Name = "btnTuDongThucHien";
            btnTuDongThucHien.Size = new System.Drawing.Size(125, 31);
            btnTuDongThucHien.TabIndex = 5;
            btnTuDongThucHien.Text = "Tự động thực hiện";
            btnTuDongThucHien.UseVisualStyleBackColor = true;
            btnTuDongThucHien.Click += new EventHandler(btnTuDongThucHien_Click);
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(btnTuDongThucHien);
            kryptonPanel1.Controls.Add(cboTable);
            kryptonPanel1.Controls.Add(txtKiemTra);
            kryptonPanel1.Controls.Add(label1);
            kryptonPanel1.Controls.Add(btnKiemTra);
            kryptonPanel1.Controls.Add(label2);
            kryptonPanel1.Controls.Add(btnOK);
            kryptonPanel1.Controls.Add(label3);
            kryptonPanel1.Controls.Add(btnCancel);
            kryptonPanel1.Controls.Add(txtDuLieuCu);
            kryptonPanel1.Controls.Add(cboField);
            kryptonPanel1.Controls.Add(label4);
            kryptonPanel1.Controls.Add(txtDuLieuMoi);
            kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new System.Drawing.Size(439, 340);
            kryptonPanel1.TabIndex = 0;
            // 
            // ColumnTypeForm
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(439, 340);
            this.Controls.Add(kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeDataType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ĐỔI KIỂU DỮ LIỆU";
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
