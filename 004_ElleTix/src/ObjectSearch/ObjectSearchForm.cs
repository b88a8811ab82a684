/*
 * A selection dialog that shows rows (a caption text and a type image) in a read-only,
 * full-row-select grid whose search box is the text box above it. OK is enabled only while a row
 * is selected, and double-clicking a cell acts as OK. After an OK result, the caller reads the
 * chosen row through GetSelectedConfigRow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace ObjectSearch
{
    internal class ObjectSearchForm : No1Form
    {
        /// <summary>
        /// Static, so the last confirmed search text outlives each dialog instance.
        /// </summary>
        private static string _SearchText = "";

        private IContainer components = null;
        private KryptonPanel kryptonPanel1;
        private MiscDataGridView grMain;
        private No1TextBox txtTim;
        private No1Label no1Label1;
        private Button btnOK;
        private Button btnCancel;
        private DataGridViewTextBoxColumn colNoiDung;
        private DataGridViewImageColumn colLoaiDoiTuong;

        public DbMapping.SCONFIGRow GetSelectedConfigRow()
        {
            // Casts the grid's selected row to a DataRow and wraps it.
            return new DbMapping.SCONFIGRow((DataRow)grMain.SelectedRow);
        }

        private void grMain_SelectionChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = grMain.SelectedRows.Count > 0;
        }

        private void grMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // btnOK has DialogResult.OK, so this also closes the dialog with that result.
            btnOK.PerformClick();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _SearchText = txtTim.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.kryptonPanel1 = new KryptonPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.no1Label1 = new No1Label();
            this.grMain = new MiscDataGridView();
            this.colNoiDung = new DataGridViewTextBoxColumn();
            this.colLoaiDoiTuong = new DataGridViewImageColumn();
            this.txtTim = new No1TextBox();
            ((ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize)(this.grMain)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Controls.Add(this.no1Label1);
            this.kryptonPanel1.Controls.Add(this.grMain);
            this.kryptonPanel1.Controls.Add(this.txtTim);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(332, 323);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(173, 291);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Mở";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(254, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Thoát";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // no1Label1
            // 
            this.no1Label1.AutoSize = true;
            this.no1Label1.BackColor = Color.Transparent;
            this.no1Label1.Location = new Point(7, 7);
            this.no1Label1.Name = "no1Label1";
            this.no1Label1.Size = new Size(53, 13);
            this.no1Label1.TabIndex = 10;
            this.no1Label1.Text = "Nội dung:";
            // 
            // grMain
            // 
            this.grMain.AllowUserToAddRows = false;
            this.grMain.AllowUserToDeleteRows = false;
            this.grMain.AllowUserToOrderColumns = true;
            this.grMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(229, 247, 252);
            this.grMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grMain.BackgroundColor = Color.White;
            this.grMain.BorderStyle = BorderStyle.Fixed3D;
            this.grMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grMain.ColumnHeadersVisible = false;
            this.grMain.Columns.AddRange(new DataGridViewColumn[] {
            this.colNoiDung,
            this.colLoaiDoiTuong});
            this.grMain.DeleteButton = null;
            this.grMain.EditButton = null;
            this.grMain.GUID = "0d527d49-9429-4227-8734-3cf9b34a66cd";
            this.grMain.Location = new Point(3, 29);
            this.grMain.Name = "grMain";
            this.grMain.ReadOnly = true;
            this.grMain.RowHeadersVisible = false;
            this.grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grMain.SearchTextBox = this.txtTim;
            this.grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grMain.ShowCellToolTips = false;
            this.grMain.Size = new Size(326, 259);
            this.grMain.TabIndex = 1;
            this.grMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.grMain_CellMouseDoubleClick);
            this.grMain.SelectionChanged += new EventHandler(this.grMain_SelectionChanged);
            // 
            // colNoiDung
            // 
            this.colNoiDung.DataPropertyName = "NEWCAPTION";
            this.colNoiDung.HeaderText = "Tùy chọn";
            this.colNoiDung.Name = "colNoiDung";
            this.colNoiDung.ReadOnly = true;
            // 
            // colLoaiDoiTuong
            // 
            this.colLoaiDoiTuong.DataPropertyName = "LOAI";
            this.colLoaiDoiTuong.FillWeight = 30F;
            this.colLoaiDoiTuong.HeaderText = "Loại đối tượng";
            this.colLoaiDoiTuong.Name = "colLoaiDoiTuong";
            this.colLoaiDoiTuong.ReadOnly = true;
            // 
            // txtTim
            // 
            this.txtTim.EnterKeyNextControl = false;
            this.txtTim.Location = new Point(66, 4);
            this.txtTim.Name = "txtTim";
            this.txtTim.Size = new Size(263, 20);
            this.txtTim.TabIndex = 0;
            // 
            // ObjectSearchForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(332, 323);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tìm kiếm đối tượng";
            ((ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((ISupportInitialize)(this.grMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
