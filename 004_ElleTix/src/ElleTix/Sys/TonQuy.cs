using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// "Tồn quỹ", the screen of a designed form (SFORM type 4, a dialog, or 9, a page of the main
    /// window), written from its callers (App.Login.FormHelpers): the rows of the form's view (its
    /// AELAYOUT's MASTER, as TonKho and the touch TonQuyTs read it) in a grid, with a search box that
    /// narrows them.
    /// </summary>
    public class TonQuy : No1Form
    {
        private readonly ViewLoader masterLoader;
        private readonly MiscDataGridView grMain;
        private readonly TextBox txtTim;

        public TonQuy(SFORMRow row)
        {
            txtTim = new TextBox { Dock = DockStyle.Top };
            txtTim.TextChanged += delegate { Filter(); };
            grMain = new MiscDataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            Controls.Add(grMain);
            Controls.Add(txtTim);
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterScreen;
            Text = row.NAME.Length > 0 ? row.NAME : "Tồn quỹ";
            DataTable layout = new DataTable();
            ConvertTo.DataTable(row.AELAYOUT, layout);
            if (layout.Rows.Count > 0 && layout.Columns.Contains("MASTER"))
                masterLoader = new ViewLoader(ConvertTo.Array(layout.Rows[0]["MASTER"]), grMain, false, false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            grMain.DataSource = masterLoader == null || masterLoader.RootTable.Length == 0 ? null : masterLoader.LoadData();
        }

        private void Filter()
        {
            DataTable dt = grMain.DataSource as DataTable;
            if (dt == null) return;
            string text = txtTim.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            string filter = "";
            foreach (DataColumn c in dt.Columns)
                if (c.DataType == typeof(string))
                    filter += (filter.Length > 0 ? " OR " : "") + "[" + c.ColumnName + "] LIKE '%" + text + "%'";
            dt.DefaultView.RowFilter = text.Length == 0 ? "" : filter;
        }
    }
}
