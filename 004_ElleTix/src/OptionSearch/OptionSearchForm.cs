/*
 * Shows a dialog that lists configuration rows by their NEWCAPTION text and returns the row the
 * user picks. The search box is linked to the grid and narrows the list as the user types. The
 * constructor loads the table and stores a fixed extra condition, which the OnCustomFilter handler
 * ANDs into the filter text it receives. Selecting a row enables the confirm button.
 * Double-clicking a cell clicks that button, which closes the dialog with DialogResult.OK. The
 * caller then reads SelectedKey or GetSelectedConfigRow.
 */
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OptionSearch
{
    internal class OptionSearchForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// Extra filter expression from the caller, never null once the constructor has run.
        /// </summary>
        private string searchCondition;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private KryptonPanel kryptonPanel1;
        private ElleTix.Sys.MiscDataGridView grMain;
        private ElleTix.Sys.No1TextBox txtTim;
        private ElleTix.Sys.No1Label no1Label1;
        private Button btnOK;
        private Button btnCancel;
        private DataGridViewTextBoxColumn colNoiDung;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var c = new System.Windows.Forms.DataGridViewCellStyle();
            kryptonPanel1 = new KryptonPanel();
            btnOK = new Button();
            btnCancel = new Button();
            no1Label1 = new ElleTix.Sys.No1Label();
            grMain = new ElleTix.Sys.MiscDataGridView();
            colNoiDung = new DataGridViewTextBoxColumn();
            txtTim = new ElleTix.Sys.No1TextBox();
            ((ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((ISupportInitialize)grMain).BeginInit();
            SuspendLayout();
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(btnOK);
            kryptonPanel1.Controls.Add(btnCancel);
            kryptonPanel1.Controls.Add(no1Label1);
            kryptonPanel1.Controls.Add(grMain);
            kryptonPanel1.Controls.Add(txtTim);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new Size(332, 323);
            kryptonPanel1.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnOK.Location = new Point(173, 291);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 27);
            btnOK.TabIndex = 2;
            btnOK.Text = "Mở";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(254, 291);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 27);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Thoát";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // no1Label1
            // 
            no1Label1.AutoSize = true;
            no1Label1.BackColor = Color.Transparent;
            no1Label1.Location = new Point(7, 7);
            no1Label1.Name = "no1Label1";
            no1Label1.Size = new Size(53, 13);
            no1Label1.TabIndex = 10;
            no1Label1.Text = "Nội dung:";
            // 
            // grMain
            // 
            grMain.AllowUserToAddRows = false;
            grMain.AllowUserToDeleteRows = false;
            grMain.AllowUserToOrderColumns = true;
            grMain.AllowUserToResizeRows = false;
            c.BackColor = Color.FromArgb(229, 247, 252);
            grMain.AlternatingRowsDefaultCellStyle = c;
            grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grMain.BackgroundColor = Color.White;
            grMain.BorderStyle = BorderStyle.Fixed3D;
            grMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
            grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grMain.ColumnHeadersVisible = false;
            grMain.Columns.AddRange(new DataGridViewColumn[] {
            colNoiDung});
            grMain.DeleteButton = null;
            grMain.EditButton = null;
            grMain.GUID = "0d527d49-9429-4227-8734-3cf9b34a66cd";
            grMain.Location = new Point(3, 29);
            grMain.Name = "grMain";
            grMain.ReadOnly = true;
            grMain.RowHeadersVisible = false;
            grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grMain.SearchTextBox = txtTim;
            grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grMain.ShowCellToolTips = false;
            grMain.Size = new Size(326, 259);
            grMain.TabIndex = 1;
            grMain.OnCustomFilter += grMain_OnCustomFilter;
            grMain.CellMouseDoubleClick += grMain_CellMouseDoubleClick;
            grMain.SelectionChanged += grMain_SelectionChanged;
            // 
            // colNoiDung
            // 
            colNoiDung.DataPropertyName = "NEWCAPTION";
            colNoiDung.HeaderText = "Tùy chọn";
            colNoiDung.Name = "colNoiDung";
            colNoiDung.ReadOnly = true;
            // 
            // txtTim
            // 
            txtTim.EnterKeyNextControl = false;
            txtTim.Location = new Point(66, 4);
            txtTim.Name = "txtTim";
            txtTim.Size = new Size(263, 20);
            txtTim.TabIndex = 0;
            // 
            // SystemConfigurationSearch
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(332, 323);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SystemConfigurationSearch";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tìm kiếm tùy chọn";
            ((ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ((ISupportInitialize)grMain).EndInit();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Finds a setting among the rows of configs (their NEWCAPTION shown) that meet condition;
        /// the search box narrows the list as it is typed.
        /// </summary>
        public OptionSearchForm(DataTable configs, string condition)
        {
            InitializeComponent();
            // Null becomes empty so grMain_OnCustomFilter can read Length without a null check.
            searchCondition = condition ?? "";
            // Keeps the grid to the designer's single NEWCAPTION column instead of one column per
            // table field.
            grMain.AutoGenerateColumns = false;
            grMain.LoadDataSearchable(configs);
            grMain.Filter = "";
            ResizeByFactor();
        }

        /// <summary>The chosen setting (its SCONFIG row).</summary>
        public object SelectedKey { get { return GetSelectedConfigRow(); } }

        public DbMapping.SCONFIGRow GetSelectedConfigRow()
        {
            // The cast throws when SelectedRow is a non-null object other than a DataRow.
            return new DbMapping.SCONFIGRow((System.Data.DataRow)grMain.SelectedRow);
        }

        private void grMain_SelectionChanged(object sender, System.EventArgs e)
        {
            // Keeps the confirm button enabled only while a row is selected.
            btnOK.Enabled = grMain.SelectedRows.Count > 0;
        }

        private void grMain_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // A negative index means the click landed on a header, so it confirms nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // PerformClick does nothing while the button is disabled, so a double-click confirms
            // only with a row selected.
            btnOK.PerformClick();
        }

        /// <summary>
        /// Adds searchCondition to the filter text the grid builds from the search box, joined with
        /// AND and wrapped in parentheses so an OR inside it stays grouped. Nothing is added when
        /// it is empty; it must not be null here.
        /// </summary>
        private void grMain_OnCustomFilter(ref string filter)
        {
            if (searchCondition.Length <= 0)
                return;
            if (filter.Length > 0)
                filter = filter + " AND ";
            // For a grid filter "X" and condition "A OR B" the result is "X AND (A OR B)". With an
            // empty grid filter it is just "(A OR B)".
            filter = filter + "(" + searchCondition + ")";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
