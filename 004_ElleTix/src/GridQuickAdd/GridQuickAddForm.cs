/*
 * Shows the values of a string dictionary as a sorted list, each row with an "add" button.
 * Clicking a button opens an add/edit form prefilled with that value. If that form returns OK, the
 * row is removed and RowDeleted is set. The constructor binds a two-column DataTable to the grid.
 * The click handler takes the form type from config, or uses TreeItemAddEditForm when config is
 * null.
 */
namespace GridQuickAdd
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ElleTix.Sys;
    using TreeItemEditor;

    internal class GridQuickAddForm : No1Form
	{
		private TableAddEditConfig config;
		/// <summary>
		/// Becomes true after any add dialog returns OK; callers can read it once this dialog
		/// closes.
		/// </summary>
		public bool RowDeleted;
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private DataGridView grMain;
		private Button btnExit;
		private DataGridViewTextBoxColumn colNoiDung;
		private DataGridViewButtonColumn colThem;

        public GridQuickAddForm(Dictionary<string, string> items, TableAddEditConfig config, string objectName) : base()
		{
			this.RowDeleted = false;
			this.components = null;
			this.InitializeComponent();
			this.config = config;
			this.Text = this.Text.Replace("<đối tượng>", objectName);
			this.grMain.AutoGenerateColumns = false;
			DataTable table = new DataTable();
			table.Columns.Add("NAME", typeof(string));
			table.Columns.Add("THEM", typeof(string));
			List<string> list = new List<string>();
			foreach (string value in items.Values)
			{
				string item = value;
				list.Add(item);
			}
			// Keys are dropped, duplicate values stay as separate rows, and the order comes from
			// the default string comparer.
			list.Sort();

            DataRow row;
			foreach (string str in list)
			{
				var item = str;
				row = table.NewRow();
				row["NAME"] = item;
				row["THEM"] = "Thêm";
				table.Rows.Add(row);
			}
			this.grMain.DataSource = table;
			base.ResizeByFactor();
		}

        private void grMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Clicks on the column header arrive with a row index of -1.
			if (e.RowIndex < 0)
			{
				return;
			}
			if (this.grMain.Columns[e.ColumnIndex] != this.colThem)
			{
				return;
			}
			Type addEditType;
			if (this.config == null)
			{
				addEditType = typeof(TreeItemAddEditForm);
			}
			else
			{
				addEditType = this.config.AddEditType;
			}
			if (addEditType == null)
			{
				return;
			}
			ITreeQuickAdd quickAdd = UiUtils.CreateObjectFromClass<ITreeQuickAdd>(addEditType);
			if (quickAdd == null)
			{
				return;
			}
			DataRow dataRow = (this.grMain.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
			(quickAdd as IAddEditForm).ReLoad("");
			Form form = quickAdd as Form;
			Control[] found = form.Controls.Find("txtNAME", true);
			// The value is prefilled only when exactly one nested control named txtNAME exists and
			// it is a TextBox; the accept button is then enabled explicitly.
			if (found.Length == 1 && found[0] is TextBox)
			{
				(found[0] as TextBox).Text = dataRow["NAME"].ToString();
				object acceptButton = form.AcceptButton;
				if (acceptButton != null)
				{
					((Control)acceptButton).Enabled = true;
				}
			}
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.RowDeleted = true;
			// Runs only on OK, so a cancelled add leaves the row listed.
			this.grMain.Rows.RemoveAt(e.RowIndex);
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// btnExit carries DialogResult.Cancel, so clicking it closes the dialog without a separate
        /// handler.
        /// </summary>
        private void InitializeComponent()
		{
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.btnExit = new Button();
			this.grMain = new DataGridView();
			this.colNoiDung = new DataGridViewTextBoxColumn();
			this.colThem = new DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)this.kryptonPanel1).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.grMain).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.btnExit);
			this.kryptonPanel1.Controls.Add(this.grMain);
			this.kryptonPanel1.Dock = DockStyle.Fill;
			this.kryptonPanel1.Location = new Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new Size(371, 371);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnExit.DialogResult = DialogResult.Cancel;
			this.btnExit.Location = new Point(293, 337);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(75, 28);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "Thoát";
			this.btnExit.UseVisualStyleBackColor = true;
			// 
			// grMain
			// 
			this.grMain.AllowUserToAddRows = false;
			this.grMain.AllowUserToDeleteRows = false;
			this.grMain.BackgroundColor = Color.White;
			this.grMain.BorderStyle = BorderStyle.Fixed3D;
			this.grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grMain.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colNoiDung,
				this.colThem
			});
			this.grMain.Location = new Point(3, 3);
			this.grMain.Name = "grMain";
			this.grMain.ReadOnly = true;
			this.grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grMain.Size = new Size(365, 330);
			this.grMain.TabIndex = 0;
			this.grMain.CellMouseClick += new DataGridViewCellMouseEventHandler(this.grMain_CellMouseClick);
			// 
			// colNoiDung
			// 
			this.colNoiDung.DataPropertyName = "NAME";
			this.colNoiDung.HeaderText = "Dữ liệu";
			this.colNoiDung.Name = "colNoiDung";
			this.colNoiDung.ReadOnly = true;
			this.colNoiDung.Width = 200;
			// 
			// colThem
			// 
			this.colThem.DataPropertyName = "THEM";
			this.colThem.HeaderText = "Thêm";
			this.colThem.Name = "colThem";
			this.colThem.ReadOnly = true;
			// 
			// GridQuickAddForm
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(371, 371);
			this.Controls.Add(this.kryptonPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "No1DataGridQuickAddUtils";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Danh sách <đối tượng> chưa có trong hệ thống";
			((System.ComponentModel.ISupportInitialize)this.kryptonPanel1).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.grMain).EndInit();
			this.ResumeLayout(false);
		}
	}
}
