/*
 * A modal picker lists tables by NAME and DESCRIPTION in a read-only, searchable grid. Selecting a
 * row enables OK, and double-clicking a row acts as OK. After the dialog closes with OK, the
 * caller reads STABLEDESCID and COLID from the selected row.
 */
namespace App.Tables
{
    using ComponentFactory.Krypton.Toolkit;
    using ElleTix.Sys;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class AddTableDialog : No1Form
    {
        private IContainer components = null;
        private KryptonPanel kryptonPanel1;
        private Button btnOK;
        private Button btnCancel;
        private No1Label no1Label1;
        private MiscDataGridView grMain;
        private No1TextBox txtSearch;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read only after OK; OnGridSelectionChanged keeps OK disabled until a row is selected.
        /// </summary>
        public string STABLEDESCID { get=> this.grMain.SelectedRow["ID"].ToString(); }

        public string COLID { get=> this.grMain.SelectedRow["COLID"].ToString(); }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = this.grMain.SelectedRows.Count > 0;
        }

        private void OnGridCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reuses btnOK so its DialogResult.OK closes the dialog; this has no effect while OK
            // is disabled.
            this.btnOK.PerformClick();
        }

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.btnOK = new Button();
            this.no1Label1 = new No1Label();
            this.grMain = new MiscDataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.colTitle = new DataGridViewTextBoxColumn();
            this.txtSearch = new No1TextBox();
            this.btnCancel = new Button();
            ((ISupportInitialize) this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize) this.grMain).BeginInit();
            base.SuspendLayout();
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.no1Label1);
            this.kryptonPanel1.Controls.Add(this.grMain);
            this.kryptonPanel1.Controls.Add(this.txtSearch);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(333, 328);
            this.kryptonPanel1.TabIndex = 0;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(168, 293);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 27);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.no1Label1.AutoSize = true;
            this.no1Label1.BackColor = Color.Transparent;
            this.no1Label1.Location = new Point(7, 8);
            this.no1Label1.Name = "no1Label1";
            this.no1Label1.Size = new Size(53, 13);
            this.no1Label1.TabIndex = 13;
            this.no1Label1.Text = "Nội dung:";
            this.grMain.AllowUserToAddRows = false;
            this.grMain.AllowUserToDeleteRows = false;
            this.grMain.AllowUserToOrderColumns = true;
            this.grMain.AllowUserToResizeRows = false;
            this.grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grMain.BackgroundColor = Color.White;
            this.grMain.BorderStyle = BorderStyle.Fixed3D;
            this.grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grMain.ColumnHeadersVisible = false;
            this.grMain.Columns.AddRange(this.colName, this.colTitle);
            this.grMain.DeleteButton = null;
            this.grMain.EditButton = null;
            this.grMain.GUID = "0d527d49-9429-4227-8734-3cf9b34a66cd";
            this.grMain.Location = new Point(3, 30);
            this.grMain.Name = "grMain";
            this.grMain.ReadOnly = true;
            this.grMain.RowHeadersVisible = false;
            this.grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SearchTextBox = this.txtSearch;
            this.grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grMain.Size = new Size(326, 259);
            this.grMain.TabIndex = 12;
            this.grMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.OnGridCellMouseDoubleClick);
            this.grMain.SelectionChanged += new EventHandler(this.OnGridSelectionChanged);
            this.colName.DataPropertyName = "NAME";
            this.colName.HeaderText = "Tên bảng";
            this.colName.Name = "colNoiDung";
            this.colName.ReadOnly = true;
            this.colTitle.DataPropertyName = "DESCRIPTION";
            this.colTitle.HeaderText = "Tiêu đề";
            this.colTitle.Name = "colTieuDe";
            this.colTitle.ReadOnly = true;
            this.txtSearch.Location = new Point(66, 5);
            this.txtSearch.Name = "txtTim";
            this.txtSearch.Size = new Size(263, 20);
            this.txtSearch.TabIndex = 11;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(249, 293);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(333, 328);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "AddTableToView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thêm bảng";
            ((ISupportInitialize) this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((ISupportInitialize) this.grMain).EndInit();
            base.ResumeLayout(false);
        }
    }
}
