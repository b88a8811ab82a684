/*
 * A properties dialog for one record: it finds the tables whose columns point at the record's
 * table, counts their rows that point at this record, and lists the matching names. The form opens
 * compact. btnRef_Click builds the reference tree the first time it runs, then switches the form
 * between its tall and short heights, showing or hiding the tree and grid. Each child node keeps
 * its count query in the NOTE of its Tag row, and tvMain_AfterSelect reuses that query to fill the
 * grid.
 */
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObjectCatalog
{
	internal class ObjectTypeForm : No1Form
	{
		private IContainer components;
		private Panel panel1;
		private Label lblInfo;
		private TreeView tvMain;
		private Label lblKhoiTao;
		private Label lblKhoiTaoBoi;
		private Label lblSuaDoiGanNhat;
		private Label lblSuaDoiBoi;
		private Button btnExit;
		private Button btnRef;
		private PictureBox pictureBox1;
		private ImageList img;
		private DataGridView grData;
		private KryptonPanel kryptonPanel1;
		/// <summary>
		/// Table name and record key that every query in btnRef_Click is built from.
		/// </summary>
		private string tableName;
		private string recordId;
		/// <summary>
		/// Set after the first build so later clicks only toggle the height.
		/// </summary>
		private bool referencesLoaded;
		/// <summary>
		/// Lets tvMain_AfterSelect skip the query when the same node is selected again.
		/// </summary>
		private TreeNode selectedNode;

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ObjectTypeForm));
			TreeNode treeNode = new TreeNode("Danh mục loại đối tượng");
			this.panel1 = new Panel();
			this.pictureBox1 = new PictureBox();
			this.lblInfo = new Label();
			this.tvMain = new TreeView();
			this.img = new ImageList(this.components);
			this.lblKhoiTao = new Label();
			this.lblKhoiTaoBoi = new Label();
			this.lblSuaDoiGanNhat = new Label();
			this.lblSuaDoiBoi = new Label();
			this.btnExit = new Button();
			this.btnRef = new Button();
			this.grData = new DataGridView();
			this.kryptonPanel1 = new KryptonPanel();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this.grData).BeginInit();
			((ISupportInitialize)this.kryptonPanel1).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.BackColor = Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.lblInfo);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(431, 33);
			this.panel1.TabIndex = 4;
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(6, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(24, 24);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 12;
			this.pictureBox1.TabStop = false;
			this.lblInfo.AutoSize = true;
			this.lblInfo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblInfo.Location = new Point(36, 9);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new Size(209, 13);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "Thông tin <tên đối tượng>: <giá trị>";
			this.tvMain.FullRowSelect = true;
			this.tvMain.ImageIndex = 0;
			this.tvMain.ImageList = this.img;
			this.tvMain.Location = new Point(6, 123);
			this.tvMain.Name = "tvMain";
			treeNode.Name = "Node0";
			treeNode.Text = "Danh mục loại đối tượng";
			this.tvMain.Nodes.AddRange(new TreeNode[] { treeNode });
			this.tvMain.SelectedImageIndex = 0;
			this.tvMain.Size = new Size(184, 239);
			this.tvMain.TabIndex = 5;
			this.tvMain.Visible = false;
			this.tvMain.AfterSelect += this.tvMain_AfterSelect;
			this.img.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("img.ImageStream");
			this.img.TransparentColor = Color.Transparent;
			this.img.Images.SetKeyName(0, "Folder.ico");
			this.img.Images.SetKeyName(1, "Keyword.ico");
			this.lblKhoiTao.AutoSize = true;
			this.lblKhoiTao.BackColor = Color.Transparent;
			this.lblKhoiTao.Location = new Point(11, 39);
			this.lblKhoiTao.Name = "lblKhoiTao";
			this.lblKhoiTao.Size = new Size(49, 13);
			this.lblKhoiTao.TabIndex = 6;
			this.lblKhoiTao.Text = "Khởi tạo:";
			this.lblKhoiTaoBoi.AutoSize = true;
			this.lblKhoiTaoBoi.BackColor = Color.Transparent;
			this.lblKhoiTaoBoi.Location = new Point(243, 39);
			this.lblKhoiTaoBoi.Name = "lblKhoiTaoBoi";
			this.lblKhoiTaoBoi.Size = new Size(66, 13);
			this.lblKhoiTaoBoi.TabIndex = 7;
			this.lblKhoiTaoBoi.Text = "Khởi tạo bởi:";
			this.lblSuaDoiGanNhat.AutoSize = true;
			this.lblSuaDoiGanNhat.BackColor = Color.Transparent;
			this.lblSuaDoiGanNhat.Location = new Point(11, 61);
			this.lblSuaDoiGanNhat.Name = "lblSuaDoiGanNhat";
			this.lblSuaDoiGanNhat.Size = new Size(92, 13);
			this.lblSuaDoiGanNhat.TabIndex = 8;
			this.lblSuaDoiGanNhat.Text = "Sửa đổi gần nhất:";
			this.lblSuaDoiBoi.AutoSize = true;
			this.lblSuaDoiBoi.BackColor = Color.Transparent;
			this.lblSuaDoiBoi.Location = new Point(243, 61);
			this.lblSuaDoiBoi.Name = "lblSuaDoiBoi";
			this.lblSuaDoiBoi.Size = new Size(64, 13);
			this.lblSuaDoiBoi.TabIndex = 9;
			this.lblSuaDoiBoi.Text = "Sửa đổi bởi:";
			this.btnExit.DialogResult = DialogResult.Cancel;
			this.btnExit.Location = new Point(348, 86);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(76, 26);
			this.btnExit.TabIndex = 10;
			this.btnExit.Text = "Thoát";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnRef.Location = new Point(213, 86);
			this.btnRef.Name = "btnRef";
			this.btnRef.Size = new Size(130, 26);
			this.btnRef.TabIndex = 11;
			this.btnRef.Text = "Đối tượng tham chiếu";
			this.btnRef.UseVisualStyleBackColor = true;
			this.btnRef.Click += this.btnRef_Click;
			this.grData.AllowUserToAddRows = false;
			this.grData.AllowUserToDeleteRows = false;
			this.grData.AllowUserToResizeRows = false;
			this.grData.BackgroundColor = Color.White;
			this.grData.BorderStyle = BorderStyle.Fixed3D;
			this.grData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grData.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.grData.Location = new Point(196, 123);
			this.grData.Name = "grData";
			this.grData.ReadOnly = true;
			this.grData.RowHeadersVisible = false;
			this.grData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grData.ScrollBars = ScrollBars.Vertical;
			this.grData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grData.Size = new Size(229, 239);
			this.grData.TabIndex = 12;
			this.grData.Visible = false;
			this.kryptonPanel1.Controls.Add(this.lblKhoiTaoBoi);
			this.kryptonPanel1.Controls.Add(this.btnRef);
			this.kryptonPanel1.Controls.Add(this.lblKhoiTao);
			this.kryptonPanel1.Controls.Add(this.btnExit);
			this.kryptonPanel1.Controls.Add(this.lblSuaDoiGanNhat);
			this.kryptonPanel1.Controls.Add(this.lblSuaDoiBoi);
			this.kryptonPanel1.Dock = DockStyle.Fill;
			this.kryptonPanel1.Location = new Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new Size(431, 118);
			this.kryptonPanel1.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(431, 118);
			base.Controls.Add(this.grData);
			base.Controls.Add(this.tvMain);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.kryptonPanel1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "RecordProperties";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Thuộc tính";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this.grData).EndInit();
			((ISupportInitialize)this.kryptonPanel1).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a SQL string literal; null is returned
		/// as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void btnRef_Click(object sender, EventArgs e)
		{
			if (!this.referencesLoaded)
			{
				List<string> list = new List<string>();
				// Returns one row per referencing column, so a table with two such columns appears
				// twice.
				string sql = "SELECT TABLETYPE, SCOLUMN.NAME, MASTERTABLEID, STABLEDESC.ID, STABLEDESC.NAME AS TBLNAME, STABLEDESC.DESCRIPTION, STABLEDESC.NOTE FROM SCOLUMN INNER JOIN STABLEDESC ON STABLEDESC.ID = SCOLUMN.STABLEDESCID WHERE REFTABLEID = (SELECT ID FROM STABLEDESC WHERE NAME = '" + EscapeSql(this.tableName) + "') ORDER BY DESCRIPTION";
				DataTable table = Config.SK.GetTable(sql);
				foreach (DataRow row in table.Rows)
				{
					string id = row["ID"].ToString();
					// Only a table's first row is handled; table.Select below gathers all of its
					// columns.
					if (list.Contains(id))
					{
						continue;
					}
					list.Add(id);
					TABLE_TYPE tableType = (TABLE_TYPE)ConvertTo.Int(row["TABLETYPE"]);
					DbMapping.STABLEDESCRow master;
					// Detail rows of this same table are skipped, as are link tables.
					if (tableType == TABLE_TYPE.DETAIL)
					{
						master = Config.GetTableByID(row["MASTERTABLEID"].ToString());
						if (master != null && master.NAME == this.tableName)
						{
							continue;
						}
					}
					else if (tableType == TABLE_TYPE.LINK)
					{
						continue;
					}
					DataRow[] columns = table.Select("ID='" + id + "'");
					string condition = "";
					string refTableName = row["TBLNAME"].ToString();
					// For columns A and B of table T with recordId 5 this builds "T.A = '5' OR T.B
					// = '5'".
					for (int i = 0; i < columns.Length; i++)
					{
						if (condition.Length > 0)
						{
							condition += " OR ";
						}
						condition = string.Concat(new string[]
						{
							condition,
							refTableName,
							".",
							columns[i]["NAME"].ToString(),
							" = '",
							EscapeSql(this.recordId),
							"'"
						});
					}
					string query = "SELECT COUNT(*) FROM " + refTableName + " WHERE " + condition;
					DbMapping.STABLEDESCRow desc = new DbMapping.STABLEDESCRow(row);
					if (tableType == TABLE_TYPE.DETAIL)
					{
						master = Config.GetTableByID(row["MASTERTABLEID"].ToString());
						if (master == null)
						{
							continue;
						}
						// For a detail table, counts the master rows that have at least one
						// matching detail row, joined through the master's NAME + "ID" column; the
						// node then shows the master's description.
						query = string.Concat(new string[]
						{
							"SELECT COUNT(*) FROM ",
							master.NAME,
							" WHERE EXISTS(SELECT * FROM ",
							refTableName,
							" WHERE ",
							master.NAME,
							"ID = ",
							master.NAME,
							".ID AND ",
							condition,
							")"
						});
						desc.DESCRIPTION = master.DESCRIPTION;
					}
					int count = (int)Config.SK.GetFirstField(query);
					TreeNode treeNode = new TreeNode(UiUtils.UpperFirstChar(desc.DESCRIPTION) + "(" + count.ToString() + ")", 1, 1);
					// The query is kept in NOTE so tvMain_AfterSelect can turn it into a name
					// list.
					desc.NOTE = query;
					treeNode.Tag = desc;
					this.tvMain.Nodes[0].Nodes.Add(treeNode);
				}
				this.referencesLoaded = true;
				this.tvMain.ExpandAll();
			}
			// With a factor of 1, a 400-high form shrinks to 150 and hides the tree and grid; any
			// other height expands it.
			int expandedHeight = (int)(400m * MiraRix.FontSizeFactor);
			bool collapse = base.Height == expandedHeight;
			base.Height = collapse ? (int)(150m * MiraRix.FontSizeFactor) : expandedHeight;
			this.tvMain.Visible = !collapse;
			this.grData.Visible = !collapse;
		}

		private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The root node has no Tag and is ignored.
			if (e.Node.Tag == null || e.Node == this.selectedNode)
			{
				return;
			}
			this.grData.DataSource = null;
			this.grData.Columns.Clear();
			DbMapping.STABLEDESCRow desc = e.Node.Tag as DbMapping.STABLEDESCRow;
			// Turns the count into a list of NAME values; for a detail node these are the master
			// table's names.
			string query = desc.NOTE.Replace("COUNT(*)", "NAME") + " ORDER BY \"NAME\"";
			DataTable table = Config.SK.GetTable(query);
			this.grData.AutoGenerateColumns = false;
			this.grData.DataSource = table;
			DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			// A single column, bound to the first result column, fills the grid's width.
			dataGridViewTextBoxColumn.DataPropertyName = table.Columns[0].ColumnName;
			dataGridViewTextBoxColumn.HeaderText = UiUtils.UpperFirstChar(desc.DESCRIPTION);
			this.grData.Columns.Add(dataGridViewTextBoxColumn);
			dataGridViewTextBoxColumn.Width = this.grData.Width;
			this.selectedNode = e.Node;
		}
	}
}
