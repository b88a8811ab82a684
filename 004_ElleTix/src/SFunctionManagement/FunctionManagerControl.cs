/*
 * A WinForms control for editing the rows of the SFUNCTION table in a grid, with a tree of group
 * names beside it. The constructor fills the tree with the distinct group names. It then loads
 * every row into a DataTable and binds that table to the grid through a BindingSource, which
 * filters the grid when a tree node is picked. Additions, edits and removals stay in the DataTable
 * as row states until Save. Save walks the rows and runs a DELETE, UPDATE or INSERT for each
 * changed row, then removes the selected page from the KryptonNavigator three parents up. The
 * MOTQUYEN checkbox is computed from NOTE by the query, and clicking it rewrites NOTE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using FirebirdSql.Data.FirebirdClient;
using RowNumbering;

namespace SFunctionManagement
{
	internal class FunctionManagerControl : System.Windows.Forms.UserControl
	{

		#region private variables

		private ElleTix.Db.Database db;
		private System.Windows.Forms.BindingSource bindingSource_dataGridView;
		/// <summary>
		/// In-memory copy of SFUNCTION; its row states (Added, Modified, Deleted) are the only
		/// record of pending changes, and tsbSave_Click reads them.
		/// </summary>
		private System.Data.DataTable rs_info;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private NumberedGridView dtgvInfo;
		private System.Windows.Forms.TreeView tvMain;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbNew;
		private System.Windows.Forms.ToolStripButton tsbXoa;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFuncName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNhom;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colMotQuyen;

		/// <summary>
		/// The number the SELECT in initRsInfo yields for NOTE = 'View', and the value the checkbox
		/// column treats as checked.
		/// </summary>
		private const int MOTQUYEN = 30;
		#endregion
		#region class constructor
		public FunctionManagerControl()
		{
			components = null;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both loads below query through db, so it must be a Database here.
			db = ElleTix.Sys.Config.DbAccess as ElleTix.Db.Database;

			// Columns come from the designer and map to table fields by DataPropertyName; without
			// this the grid would also add columns for ID and NOTE.
			dtgvInfo.AutoGenerateColumns = false;
			colMotQuyen.TrueValue = MOTQUYEN;
			colMotQuyen.FalseValue = 0;

			loadGroups();
			initRsInfo();
		}
		#endregion

		#region ProcessCmdKey
		/// <summary>
		/// Ctrl+Down always adds a row. Down adds one only when the single selected row is the last
		/// one and no cell is being edited, and the key still goes on to the base handler. Ctrl+C
		/// during an edit copies the editor text and consumes the key. Ctrl+S saves.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.Down))
			{
				tsbNew_Click(null, null);
			}
			else if (keyData == Keys.Down)
			{
				if (dtgvInfo.SelectedRows.Count == 1
					&& dtgvInfo.Rows[dtgvInfo.Rows.Count - 1].Selected
					&& dtgvInfo.EditingControl == null)
					tsbNew_Click(null, null);
			}
			else if (keyData == (Keys.Control | Keys.C))
			{
				if (dtgvInfo.EditingControl != null)
				{
					// The checkbox column is read-only, so any open editor belongs to a text
					// column and is a TextBox.
					string text = (dtgvInfo.EditingControl as TextBox).Text;
					if (!string.IsNullOrEmpty(text))
						Clipboard.SetText(text);
					return true;
				}
			}
			else if (keyData == (Keys.Control | Keys.S))
			{
				tsbSave_Click(null, null);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region initRsInfo
		private void initRsInfo()
		{
			System.Data.DataSet ds;
			// MOTQUYEN is not stored; the CASE derives it from NOTE, giving 30 for 'View' and 0
			// for anything else.
			rs_info = (System.Data.DataTable)db.GetTable(
			"SELECT ID, NAME, GROUPNAME, NOTE, CASE WHEN NOTE = 'View' THEN 30 ELSE 0 END AS MOTQUYEN FROM SFUNCTION");
			ds = new System.Data.DataSet();
			// The table is put in a DataSet and named "Data" so the BindingSource can select it by
			// DataMember.
			ds.Tables.Add(rs_info);
			rs_info.TableName = "Data";
			bindingSource_dataGridView = new System.Windows.Forms.BindingSource();
			bindingSource_dataGridView.DataSource = ds;
			bindingSource_dataGridView.DataMember = rs_info.TableName;
			dtgvInfo.DataSource = bindingSource_dataGridView;
		}
		#endregion

		#region loadGroups
		private void loadGroups()
		{
			tvMain.BeginUpdate();
			tvMain.Nodes.Clear();
			// The "all" node uses image 1 and group nodes use image 0; tvMain_AfterSelect and
			// tsbNew_Click tell them apart by ImageIndex alone.
			tvMain.Nodes.Add(new System.Windows.Forms.TreeNode("Tất cả", 1, 1));
			System.Data.DataTable groups = (System.Data.DataTable)db.GetTable("SELECT DISTINCT GROUPNAME FROM SFUNCTION");
			foreach (System.Data.DataRow r in groups.Rows)
			{
				// A NULL group name becomes DBNull, whose ToString is empty, so it gives a node
				// with no text.
				tvMain.Nodes.Add(new System.Windows.Forms.TreeNode(r[0].ToString(), 0, 0));
			}
			tvMain.EndUpdate();
		}
		#endregion

		#region dtgvInfo_SelectionChanged
		private void dtgvInfo_SelectionChanged(object sender, EventArgs e)
		{
			tsbXoa.Enabled = dtgvInfo.SelectedRows.Count > 0;
		}
		#endregion

		#region tvMain_AfterSelect
		private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (tvMain.SelectedNode == null)
				return;
			if (tvMain.SelectedNode.ImageIndex == 1)
			{
				bindingSource_dataGridView.Filter = "";
				return;
			}
			// Single quotes are doubled so the filter literal stays valid; a group named a'b
			// becomes GROUPNAME = 'a''b'.
			bindingSource_dataGridView.Filter = "GROUPNAME = '" + tvMain.SelectedNode.Text.Replace("'", "''") + "'";
		}
		#endregion

		#region tsbXoa_Click
		private void tsbXoa_Click(object sender, EventArgs e)
		{
			dtgvInfo.RemoveSelectedRows();
		}
		#endregion

		#region tsbNew_Click
		private void tsbNew_Click(object sender, EventArgs e)
		{
			DataRow r = rs_info.NewRow();
			// Under a group node the new row takes that group's name; under the root or with
			// nothing selected, GROUPNAME stays null.
			if (tvMain.SelectedNode != null && tvMain.SelectedNode.ImageIndex == 0)
				r["GROUPNAME"] = tvMain.SelectedNode.Text;
			rs_info.Rows.Add(r);
			dtgvInfo.Refresh();
			dtgvInfo.ClearSelection();
			// The appended row is taken to be the last grid row. Under a group node it carries the
			// filtered group, so it stays visible.
			dtgvInfo.Rows[dtgvInfo.Rows.Count - 1].Selected = true;
			dtgvInfo.CurrentCell = dtgvInfo.Rows[dtgvInfo.Rows.Count - 1].Cells[0];
			dtgvInfo.BeginEdit(true);
		}
		#endregion

		#region dtgvInfo_CellFormatting
		private void dtgvInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			DataRow r = ((dtgvInfo.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as DataRow);
			// Rows not yet written to the database are tinted pink.
			if (r.RowState == DataRowState.Added)
				e.CellStyle.BackColor = System.Drawing.Color.LightPink;
		}
		#endregion

		#region dtgvInfo_KeyDown
		private void dtgvInfo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// Delete removes rows only when no cell editor is open, so pressing Delete while
				// typing edits the text instead.
				if (dtgvInfo.EditingControl == null)
				{
					tsbXoa_Click(sender, e);
				}
			}
		}
		#endregion

		#region dtgvInfo_EditingControlShowing
		private void dtgvInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Autocomplete is offered for the group column only. The list is rebuilt each time the
			// editor opens, so it includes groups typed but not yet saved. Deleted rows are
			// skipped because their current values cannot be read.
			if (dtgvInfo.CurrentCell.ColumnIndex != colNhom.Index)
				return;
			System.Windows.Forms.TextBox t = e.Control as System.Windows.Forms.TextBox;
			t.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			t.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			System.Windows.Forms.AutoCompleteStringCollection col = new System.Windows.Forms.AutoCompleteStringCollection();
			List<string> ss = new List<string>();
			foreach (DataRow r in rs_info.Rows)
			{
				if (r.RowState == DataRowState.Deleted)
					continue;
				string v = r["GROUPNAME"].ToString();
				v = v.Trim();
				if (!ss.Contains(v))
					ss.Add(v);
			}
			ss.Sort();
			col.AddRange(ss.ToArray());
			t.AutoCompleteCustomSource = col;
		}
		#endregion

		#region tsbSave_Click
		private void tsbSave_Click(object sender, EventArgs e)
		{
			// i counts every row, including unchanged and deleted ones, so a row added at position
			// 3 of the table gets SORTORDER 3.
			int i = 1;
			foreach (System.Data.DataRow r in rs_info.Rows)
			{
				if (r.RowState == System.Data.DataRowState.Deleted)
				{
					// A Deleted row only keeps its Original version, so the key must be read from
					// it.
					string ID = r["ID", System.Data.DataRowVersion.Original].ToString();
					FbCommand d = (FbCommand)db.GetCommand("DELETE FROM SFUNCTION WHERE ID = @ID");
					d.Parameters.Add("@ID", FbDbType.VarChar).Value = ID;
					db.ExecSql(d);
				}
				else if (r.RowState == System.Data.DataRowState.Modified)
				{
					// ID has no grid column, so its current value is still the row's key.
					string ID = r["ID"].ToString();
					FbCommand u = (FbCommand)db.GetCommand("UPDATE SFUNCTION SET NAME = @NAME, NOTE = @NOTE, GROUPNAME = @GROUPNAME WHERE ID = @ID");
					u.Parameters.Add("@NAME", FbDbType.VarChar).Value = r["NAME"].ToString();
					u.Parameters.Add("@NOTE", FbDbType.VarChar).Value = r["NOTE"].ToString();
					u.Parameters.Add("@GROUPNAME", FbDbType.VarChar).Value = r["GROUPNAME"].ToString();
					u.Parameters.Add("@ID", FbDbType.VarChar).Value = ID;
					db.ExecSql(u);
				}
				else if (r.RowState == System.Data.DataRowState.Added)
				{
					Guid g = Guid.NewGuid();
					// New rows get a fresh GUID string as ID. STATUS 30 and an empty USERCREATEDID
					// are fixed literals. MOTQUYEN itself is not written; NOTE carries it.
					FbCommand c = (FbCommand)db.GetCommand(@"INSERT INTO SFUNCTION(ID, NAME, NOTE, STATUS, USERCREATEDID, 
                                                        TIMECREATED, SORTORDER, GROUPNAME) VALUES (
                                                        @ID, @NAME, @NOTE, 30, '', CURRENT_TIMESTAMP, @SORTORDER, @GROUPNAME)");
					c.Parameters.Add("@ID", FbDbType.VarChar).Value = g.ToString();
					c.Parameters.Add("@NAME", FbDbType.VarChar).Value = r["NAME"].ToString();
					c.Parameters.Add("@NOTE", FbDbType.VarChar).Value = r["NOTE"].ToString();
					c.Parameters.Add("@GROUPNAME", FbDbType.VarChar).Value = r["GROUPNAME"].ToString();
					c.Parameters.Add("@SORTORDER", FbDbType.Integer).Value = i;
					db.ExecSql(c);
				}
				i++;
			}
			(this.Parent.Parent.Parent as KryptonNavigator).Pages.Remove((this.Parent.Parent.Parent as KryptonNavigator).SelectedPage);
		}
		#endregion

		#region dtgvInfo_CellMouseClick
		private void dtgvInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex != colMotQuyen.Index)
				return;
			DataRow r = ((dtgvInfo.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as DataRow);
			// Toggles the value: 30 becomes 0 and anything else becomes 30. NOTE is set to match,
			// because NOTE is what the UPDATE and INSERT persist. The column is read-only, so a
			// click is the only way to change it.
			int v = ElleTix.Utils.ConvertTo.Int(r["MOTQUYEN"]) == MOTQUYEN ? 0 : MOTQUYEN;
			r["MOTQUYEN"] = v;
			r["NOTE"] = (v == MOTQUYEN ? "View" : "");
		}
		#endregion

		/// <summary>
		/// Disposes the designer's components container together with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionManagerControl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvMain = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.dtgvInfo = new RowNumbering.NumberedGridView();
			this.colFuncName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNhom = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMotQuyen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbNew = new System.Windows.Forms.ToolStripButton();
			this.tsbXoa = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtgvInfo)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvMain);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.dtgvInfo);
			this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
			this.splitContainer1.Size = new System.Drawing.Size(926, 428);
			this.splitContainer1.SplitterDistance = 291;
			this.splitContainer1.TabIndex = 5;
			// 
			// tvMain
			// 
			this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvMain.ImageIndex = 0;
			this.tvMain.ImageList = this.imageList1;
			this.tvMain.Location = new System.Drawing.Point(0, 0);
			this.tvMain.Name = "tvMain";
			this.tvMain.SelectedImageIndex = 0;
			this.tvMain.Size = new System.Drawing.Size(291, 428);
			this.tvMain.TabIndex = 0;
			this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "folder.png");
			this.imageList1.Images.SetKeyName(1, "home.png");
			// 
			// dtgvInfo
			// 
			this.dtgvInfo.AllowUserToAddRows = false;
			this.dtgvInfo.AllowUserToDeleteRows = false;
			this.dtgvInfo.AllowUserToResizeRows = false;
			this.dtgvInfo.BackgroundColor = System.Drawing.Color.White;
			this.dtgvInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dtgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtgvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFuncName,
            this.colNhom,
            this.colMotQuyen});
			this.dtgvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtgvInfo.Location = new System.Drawing.Point(0, 25);
			this.dtgvInfo.Name = "grMain";
			this.dtgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtgvInfo.Size = new System.Drawing.Size(631, 403);
			this.dtgvInfo.TabIndex = 5;
			this.dtgvInfo.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgvInfo_CellMouseClick);
			this.dtgvInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgvInfo_CellFormatting);
			this.dtgvInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dtgvInfo_EditingControlShowing);
			this.dtgvInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtgvInfo_KeyDown);
			this.dtgvInfo.SelectionChanged += new System.EventHandler(this.dtgvInfo_SelectionChanged);
			// 
			// colFuncName
			// 
			this.colFuncName.DataPropertyName = "NAME";
			this.colFuncName.HeaderText = "Tên chức năng";
			this.colFuncName.Name = "colFuncName";
			this.colFuncName.Width = 300;
			// 
			// colNhom
			// 
			this.colNhom.DataPropertyName = "GROUPNAME";
			this.colNhom.HeaderText = "Nhóm";
			this.colNhom.Name = "colNhom";
			this.colNhom.Width = 150;
			// 
			// colMotQuyen
			// 
			this.colMotQuyen.DataPropertyName = "MOTQUYEN";
			this.colMotQuyen.HeaderText = "Một quyền";
			this.colMotQuyen.Name = "colMotQuyen";
			this.colMotQuyen.ReadOnly = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbXoa,
            this.toolStripSeparator1,
            this.tsbSave,
            this.toolStripSeparator2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(631, 25);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbNew
			// 
			this.tsbNew.Image = global::ElleTix.Sys.Properties.Resources._9cf687ca_add;
			this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNew.Name = "tsbThem";
			this.tsbNew.Size = new System.Drawing.Size(133, 22);
			this.tsbNew.Text = "Thêm (Ctrl + Down)";
			this.tsbNew.ToolTipText = "Thêm";
			this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
			// 
			// tsbXoa
			// 
			this.tsbXoa.Enabled = false;
			this.tsbXoa.Image = global::ElleTix.Sys.Properties.Resources.xoa;
			this.tsbXoa.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbXoa.Name = "tsbXoa";
			this.tsbXoa.Size = new System.Drawing.Size(91, 22);
			this.tsbXoa.Text = "Xóa (Delete)";
			this.tsbXoa.Click += new System.EventHandler(this.tsbXoa_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbSave
			// 
			this.tsbSave.Image = global::ElleTix.Sys.Properties.Resources.save;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(119, 22);
			this.tsbSave.Text = "Cập nhật (Ctrl+S)";
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// SFunctionMg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "SFunctionMg";
			this.Size = new System.Drawing.Size(926, 428);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtgvInfo)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
