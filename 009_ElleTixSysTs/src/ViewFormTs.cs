using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch screen of a designed form (SFORM) whose layout holds a view (AELAYOUT, its first row's
	/// MASTER, as TonKho reads it): the view's rows as TSGrid tiles under the form's title, with a
	/// search box that filters them and a key that closes the screen. TonKhoTs, CongNoMgTs and
	/// TonQuyTs are such screens.
	/// </summary>
	public class ViewFormTs : Form
	{
		protected readonly SFORMRow FormRow;
		protected ViewLoader masterLoader;
		private TSLabel lblHeader;
		private TSTextBox txtTim;
		protected TSGrid grMain;
		private TSButton btnThoat;

		public ViewFormTs(string title, SFORMRow row)
		{
			FormRow = row;
			InitializeComponent();
			lblHeader.Text = (title ?? "").ToUpper();
			DataTable layout = new DataTable();
			// The layout is parsed into a table; only the first row's MASTER is used.
			ConvertTo.DataTable(row.AELAYOUT, layout);
			// With no rows or no MASTER column, masterLoader stays null and the grid gets no
			// columns or data.
			if (layout.Rows.Count > 0 && layout.Columns.Contains("MASTER"))
				masterLoader = new ViewLoader(ConvertTo.Array(layout.Rows[0]["MASTER"]), null, false, false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The rows are read every time the form loads.
			LoadData();
		}

		/// <summary>Reads the view's rows again; each visible column of the view is a field of the tiles.</summary>
		public void LoadData()
		{
			DataTable dt = masterLoader == null ? null : masterLoader.LoadData();
			grMain.Columns.Clear();
			if (dt != null)
				foreach (DataColumn c in dt.Columns)
				{
					// ID is kept in the data but never shown as a field.
					if (c.ColumnName == "ID") continue;
					TSGridColumn col = new TSGridColumn();
					col.DataField = c.ColumnName;
					// The view's caption is used where one is defined; otherwise the column name.
					col.HeaderText = masterLoader.dicCols.ContainsKey(c.ColumnName) ? masterLoader.dicCols[c.ColumnName].CAPTION : c.ColumnName;
					grMain.Columns.Add(col);
				}
			grMain.DataSource = dt;
		}

		private void txtTim_OnEditValueChanged(object sender, object value)
		{
			// The filter is applied again on every change, using the box's Text.
			grMain.Filter = txtTim.Text;
		}

		private void btnThoat_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.lblHeader = new TSLabel();
			this.txtTim = new TSTextBox();
			this.grMain = new TSGrid();
			this.btnThoat = new TSButton();
			this.SuspendLayout();
			this.lblHeader.BackColor = Color.Maroon;
			this.lblHeader.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.lblHeader.Location = new Point(12, 12);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new Size(600, 46);
			this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.txtTim.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtTim.KeyboardHeaderText = "TÌM";
			this.txtTim.Location = new Point(620, 15);
			this.txtTim.Size = new Size(392, 40);
			this.txtTim.OnEditValueChanged += new No1ControlChangedHandler(this.txtTim_OnEditValueChanged);
			this.grMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grMain.BackColor = Color.FromArgb(230, 230, 230);
			this.grMain.ColumnCount = 2;
			this.grMain.Location = new Point(12, 64);
			this.grMain.ParentColor = Color.FromArgb(11, 65, 85);
			this.grMain.Round = true;
			this.grMain.RowCount = 8;
			this.grMain.Size = new Size(1000, 636);
			this.btnThoat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnThoat.BackColor = Color.Maroon;
			this.btnThoat.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.btnThoat.ForeColor = Color.White;
			this.btnThoat.HotColor = Color.FromArgb(192, 64, 0);
			this.btnThoat.Location = new Point(892, 710);
			this.btnThoat.Size = new Size(120, 46);
			this.btnThoat.Text = "THOÁT";
			this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.txtTim);
			this.Controls.Add(this.grMain);
			this.Controls.Add(this.btnThoat);
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(1024, 768);
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.WindowState = FormWindowState.Maximized;
			this.ResumeLayout(false);
		}
	}
}
