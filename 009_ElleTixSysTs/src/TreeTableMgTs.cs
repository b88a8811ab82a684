using System;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch management of a category (tree) table: its rows on a TsTree with add, edit and delete
	/// keys (DefaultTreeAeFormTs edits a row; delete moves it to the recycle bin). In select mode
	/// the CHỌN key closes with DialogResult.OK and SelectedID is the chosen row.
	/// </summary>
	public class TreeTableMgTs : Form
	{
		private readonly string table;
		private readonly string tableDesc;
		/// <summary>
		/// Every right is granted unless a function id is found and its role replaces them.
		/// </summary>
		private RoleMode roleMode = RoleMode.VISIBLE | RoleMode.EDIT | RoleMode.ADD | RoleMode.DELETE;
		private TSLabel lblHeader;
		private TsTree tvMain;
		private TSButton btnThem;
		private TSButton btnSua;
		private TSButton btnXoa;
		private TSButton btnChon;
		private TSButton btnThoat;

		public TreeTableMgTs(string table, string sFunctionID, bool selectMode)
		{
			this.table = table;
			InitializeComponent();
			STABLEDESCRow desc = Config.GetTableDesc(table);
			// With no description row, or an empty one, the header shows the table name.
			tableDesc = desc == null || desc.DESCRIPTION.Length == 0 ? table : desc.DESCRIPTION;
			lblHeader.Text = "DANH MỤC " + tableDesc.ToUpper();
			tvMain.Table = table;
			// An explicit function id wins over the table's own; with neither, every right is granted.
			string functionId = sFunctionID != null && sFunctionID.Length > 0 ? sFunctionID : desc == null ? "" : desc.SFUNCTIONID;
			if (functionId.Length > 0) roleMode = DbUtils.GetRole(functionId);
			// CHỌN shows only in select mode; without it the form can only be left with THOÁT, as
			// Cancel.
			btnChon.Visible = selectMode;
			tvMain.OnTsGridItemClicked += new OnTsGridItemClickedHandler(tvMain_OnTsGridItemClicked);
		}

		/// <summary>Shows or hides the add, edit and delete keys.</summary>
		public bool ShowManagement
		{
			get { return btnThem.Visible; }
			// The getter reads only the add key; the setter sets the three keys together.
			set { btnThem.Visible = btnSua.Visible = btnXoa.Visible = value; }
		}

		public string SelectedID
		{
			get { return tvMain.SelectedID; }
		}

		public void LoadData()
		{
			tvMain.LoadData();
			// After a reload nothing counts as selected, so edit, delete and choose stay off until
			// a tap.
			btnSua.Enabled = btnXoa.Enabled = btnChon.Enabled = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// TSLookupEdit calls LoadData before ShowDialog; this check keeps the rows from being
			// read twice.
			if (tvMain.DataSource == null) LoadData();
		}

		private void tvMain_OnTsGridItemClicked(System.Data.DataRow r, Control btn)
		{
			// Selection is judged by SelectedID, not by the tapped row, so Edit can call this with
			// nulls.
			bool selected = SelectedID.Length > 0;
			btnSua.Enabled = btnXoa.Enabled = btnChon.Enabled = selected;
		}

		private bool Edit(string id)
		{
			// An empty id means a new row and needs ADD; an existing one needs EDIT.
			if (!DbUtils.CanDo((int)roleMode, id.Length == 0 ? RoleMode.ADD : RoleMode.EDIT))
			{
				UiUtils.ShowNoRightsToAccess();
				return false;
			}
			DefaultTreeAeFormTs frm = new DefaultTreeAeFormTs();
			frm.Table = table;
			frm.TableDesc = tableDesc;
			frm.ReLoad(id);
			// A new row goes under the selected one in a tree table.
			STABLEDESCRow desc = Config.GetTableDesc(table);
			if (id.Length == 0 && SelectedID.Length > 0 && desc != null && desc.TABLETYPE == (int)TABLE_TYPE.TREE)
				frm.SetValue("PARENTID", SelectedID);
			// A cancelled dialog leaves the list as it was.
			if (frm.ShowDialog() != DialogResult.OK) return false;
			LoadData();
			tvMain.SetHotButtonByID(frm.GetID());
			// LoadData has switched the keys off; this turns them on again for the highlighted
			// saved row.
			tvMain_OnTsGridItemClicked(null, null);
			return true;
		}

		private void btnThem_Click(object sender, EventArgs e)
		{
			Edit("");
		}

		private void btnSua_Click(object sender, EventArgs e)
		{
			if (SelectedID.Length > 0) Edit(SelectedID);
		}

		private void btnXoa_Click(object sender, EventArgs e)
		{
			if (SelectedID.Length == 0) return;
			if (!DbUtils.CanDo((int)roleMode, RoleMode.DELETE))
			{
				UiUtils.ShowNoRightsToAccess();
				return;
			}
			if (TsMsg.ShowConfirm("Bạn có muốn chuyển dữ liệu đang chọn tới thùng rác không?") != DialogResult.Yes) return;
			// Delete only sets STATUS to 0, so the row stays in the table.
			FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + table + "\" SET STATUS = 0 WHERE ID = @ID");
			cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = SelectedID;
			Config.Db.ExecSql(cmd);
			// Raised before the reload, while SelectedID still names the row that was moved.
			MiraRix.RaiseOnRecordDeleted(table, SelectedID);
			LoadData();
		}

		private void btnChon_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal form; with no row selected, the tap is
			// ignored.
			if (SelectedID.Length > 0) DialogResult = DialogResult.OK;
		}

		private void btnThoat_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Each key is added to the form at x 812, anchored top right; callers change the anchor
		/// where needed.
		/// </summary>
		private TSButton CreateButton(string text, Color backColor, int top, EventHandler click)
		{
			TSButton btn = new TSButton();
			btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btn.BackColor = backColor;
			btn.BorderColor = Color.White;
			btn.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			btn.ForeColor = Color.White;
			btn.HotColor = Color.FromArgb(192, 64, 0);
			btn.Location = new Point(812, top);
			btn.Size = new Size(200, 56);
			btn.Text = text;
			btn.Click += click;
			this.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.lblHeader = new TSLabel();
			this.tvMain = new TsTree();
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).BeginInit();
			this.SuspendLayout();
			this.lblHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblHeader.BackColor = Color.Maroon;
			this.lblHeader.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.lblHeader.Location = new Point(12, 12);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new Size(790, 50);
			this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.tvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tvMain.BackColor = Color.FromArgb(230, 230, 230);
			this.tvMain.BorderColor = Color.White;
			this.tvMain.CellFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			this.tvMain.CellTextColor = Color.White;
			this.tvMain.ColumnCount = 2;
			this.tvMain.Location = new Point(12, 68);
			this.tvMain.Name = "tvMain";
			this.tvMain.ParentColor = Color.FromArgb(11, 65, 85);
			this.tvMain.Round = true;
			this.tvMain.RowCount = 10;
			this.tvMain.ScrollColor = Color.FromArgb(9, 52, 66);
			this.tvMain.ShowCaption = false;
			this.tvMain.Size = new Size(790, 688);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.tvMain);
			this.btnThem = CreateButton("THÊM MỚI", Color.FromArgb(0, 64, 0), 68, new EventHandler(this.btnThem_Click));
			this.btnSua = CreateButton("CHỈNH SỬA", Color.FromArgb(0, 64, 0), 130, new EventHandler(this.btnSua_Click));
			this.btnXoa = CreateButton("XÓA", Color.Maroon, 192, new EventHandler(this.btnXoa_Click));
			this.btnChon = CreateButton("CHỌN", Color.FromArgb(64, 0, 64), 254, new EventHandler(this.btnChon_Click));
			this.btnThoat = CreateButton("THOÁT", Color.Maroon, 700, new EventHandler(this.btnThoat_Click));
			this.btnThoat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(1024, 768);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "TreeTableMgTs";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "TreeTableMgTs";
			this.WindowState = FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
