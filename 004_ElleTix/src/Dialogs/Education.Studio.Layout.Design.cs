/*
 * Shows a dialog that lists object rows in a read-only grid and hands the text box to the grid as
 * its search box. Selecting a row enables OK; a double-click also triggers OK, and the caller then
 * reads SelectedConfigRow. On OK, the search text is kept for the next dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;

using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ComponentFactory.Krypton.Toolkit;

namespace Dialogs
{
	internal class ObjectSearchForm : No1Form
	{
		/// <summary>
		/// Shared by every instance and written only on OK, so text typed before Cancel is not
		/// kept.
		/// </summary>
		private static string lastSearchText;
		
		private IContainer components;
		private KryptonPanel kryptonPanel1;
		private MiscDataGridView grMain;
		private No1TextBox txtTim;
		private No1Label no1Label1;
		private Button btnOK;
		private Button btnCancel;
		private DataGridViewTextBoxColumn colNoiDung;
		private DataGridViewImageColumn colLoaiDoiTuong;

		private void grMain_SelectionChanged(object sender, System.EventArgs e)
		{
			// OK stays disabled while no row is selected.
			btnOK.Enabled = (grMain.SelectedRows.Count > 0);
		}

		public DbMapping.SCONFIGRow SelectedConfigRow()
		{
			return new DbMapping.SCONFIGRow((DataRow)grMain.SelectedRow);
		}

		private void grMain_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// Header cells report a negative index, so double-clicking them does nothing.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			btnOK.PerformClick();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			lastSearchText = txtTim.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			kryptonPanel1 = new KryptonPanel();
			btnOK = new Button();
			btnCancel = new Button();
			no1Label1 = new No1Label();
			grMain = new MiscDataGridView();
			colNoiDung = new DataGridViewTextBoxColumn();
			colLoaiDoiTuong = new DataGridViewImageColumn();
			txtTim = new No1TextBox();
			((ISupportInitialize)kryptonPanel1).BeginInit();
			kryptonPanel1.SuspendLayout();
			((ISupportInitialize)grMain).BeginInit();
			SuspendLayout();
			kryptonPanel1.Controls.Add(btnOK);
			kryptonPanel1.Controls.Add(btnCancel);
			kryptonPanel1.Controls.Add(no1Label1);
			kryptonPanel1.Controls.Add(grMain);
			kryptonPanel1.Controls.Add(txtTim);
			kryptonPanel1.Dock = DockStyle.Fill;
			kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			kryptonPanel1.Name = "kryptonPanel1";
			kryptonPanel1.Size = new System.Drawing.Size(332, 323);
			kryptonPanel1.TabIndex = 0;
			btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOK.Enabled = false;
			btnOK.Location = new System.Drawing.Point(173, 291);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 27);
			btnOK.TabIndex = 2;
			btnOK.Text = "Mở";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(254, 291);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 27);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Thoát";
			btnCancel.UseVisualStyleBackColor = true;
			no1Label1.AutoSize = true;
			no1Label1.BackColor = System.Drawing.Color.Transparent;
			no1Label1.Location = new System.Drawing.Point(7, 7);
			no1Label1.Name = "no1Label1";
			no1Label1.Size = new System.Drawing.Size(53, 13);
			no1Label1.TabIndex = 10;
			no1Label1.Text = "Nội dung:";
			grMain.AllowUserToAddRows = false;
			grMain.AllowUserToDeleteRows = false;
			grMain.AllowUserToOrderColumns = true;
			grMain.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(229, 247, 252);
			grMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grMain.BackgroundColor = System.Drawing.Color.White;
			grMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			grMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
			grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grMain.ColumnHeadersVisible = false;
			grMain.Columns.AddRange(new DataGridViewColumn[2]
			{
				colNoiDung,
				colLoaiDoiTuong
			});
			grMain.DeleteButton = null;
			grMain.EditButton = null;
			grMain.GUID = "0d527d49-9429-4227-8734-3cf9b34a66cd";
			grMain.Location = new System.Drawing.Point(3, 29);
			grMain.Name = "grMain";
			grMain.ReadOnly = true;
			grMain.RowHeadersVisible = false;
			grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			grMain.SearchTextBox = txtTim;
			grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grMain.ShowCellToolTips = false;
			grMain.Size = new System.Drawing.Size(326, 259);
			grMain.TabIndex = 1;
			grMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(grMain_CellMouseDoubleClick);
			grMain.SelectionChanged += new System.EventHandler(grMain_SelectionChanged);
			colNoiDung.DataPropertyName = "NEWCAPTION";
			colNoiDung.HeaderText = "Tùy chọn";
			colNoiDung.Name = "colNoiDung";
			colNoiDung.ReadOnly = true;
			colLoaiDoiTuong.DataPropertyName = "LOAI";
			colLoaiDoiTuong.FillWeight = 30f;
			colLoaiDoiTuong.HeaderText = "Loại đối tượng";
			colLoaiDoiTuong.Name = "colLoaiDoiTuong";
			colLoaiDoiTuong.ReadOnly = true;
			txtTim.EnterKeyNextControl = false;
			txtTim.Location = new System.Drawing.Point(66, 4);
			txtTim.Name = "txtTim";
			txtTim.Size = new System.Drawing.Size(263, 20);
			txtTim.TabIndex = 0;
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(332, 323);
			Controls.Add(kryptonPanel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ObjectSearch";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Tìm kiếm đối tượng";
			((ISupportInitialize)kryptonPanel1).EndInit();
			kryptonPanel1.ResumeLayout(false);
			kryptonPanel1.PerformLayout();
			((ISupportInitialize)grMain).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// The objects to choose from (rows with CAPTION and LOAI, the kind's picture); the list is
		/// searched by the text box, which starts with the text of the last search.
		/// </summary>
		public ObjectSearchForm(DataTable objects)
		{
			InitializeComponent();
			// Modifies the caller's table; checking first keeps a reused table from getting the
			// column twice.
			if (!objects.Columns.Contains("NEWCAPTION"))
			{
				objects.Columns.Add("NEWCAPTION", typeof(string));
				foreach (DataRow row in objects.Rows) row["NEWCAPTION"] = row["CAPTION"];
			}
			grMain.DataSource = objects;
			txtTim.Text = lastSearchText;
		}

		static ObjectSearchForm()
		{
			lastSearchText = "";
		}
	}
}
