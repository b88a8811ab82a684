/*
 * Builds a takings analysis in the database and opens it through the analysis tab as a user would.
 * It then checks the period window's figures against sums the test computes from the same seeded
 * orders. Setup describes DBAN's NAME column, makes TDONHANG.DBANID a reference to DBAN so the
 * view can join the two, and calls Config.Reset before any orders are inserted. The tab's private
 * mouse handlers are invoked by reflection. The detail window opened from one figure is checked by
 * re-summing its orders in SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AnalysisModel;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Reports
{
    /// <summary>
    /// A period analysis (SANALYSIS: takings, the sum of TDONHANG.TIENMAT) over the orders of two tables, opened through
    /// the analysis tab the menu opens (AnalysisControl): the analysis's node in its tree expanded into the breakdowns
    /// its view's joins bring ("Doanh thu theo bàn"), the breakdown double-clicked into its period window.
    /// </summary>
    [Collection("db")]
    public class AnalysisTests
    {
        private static readonly Database db = TestDatabase.Db;

        private static string Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
            return values.Length > 0 ? values[0] as string : null;
        }

        [Fact]
        public void PeriodAnalysisGroupsRowsByPeriod()
        {
            // Config.Db is set before anything below reads metadata or opens a form.
            Config.Db = db;
            string dban = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DBAN'").ToString();
            string order = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'TDONHANG'").ToString();
            // the tables' columns the analysis shows: a table's name, and the order's table as a reference to it
            string dbanName = Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, STATUS) VALUES (@P0, 'NAME', 'Tên bàn', @P1, 'Text', 30)", Guid.NewGuid().ToString(), dban);
            // TDONHANG's DBANID column becomes a reference to DBAN, so a view row can reach the
            // table's name through it.
            Exec("UPDATE SCOLUMN SET REFTABLEID = @P1, CAPTION = 'Bàn' WHERE NAME = 'DBANID' AND STABLEDESCID = @P0", order, dban);
            string refColumn = db.GetFirstField("SELECT ID FROM SCOLUMN WHERE NAME = 'DBANID' AND STABLEDESCID = '" + order + "'").ToString();
            Config.Reset();
            // Today is taken from the database's date, not the local clock.
            DateTime today = db.DbDate.Date;
            string a = Exec("INSERT INTO DBAN (ID, NAME, STATUS) VALUES (@P0, 'PT-1', 30)", Guid.NewGuid().ToString());
            string b = Exec("INSERT INTO DBAN (ID, NAME, STATUS) VALUES (@P0, 'PT-2', 30)", Guid.NewGuid().ToString());
            // Table a gets 100 today, 20 on the first of this month, 3 on the first of January and
            // 4000 a year ago; table b gets 50000 today. For example, a's month-to-date figure is
            // 100 + 20 = 120, or 123 in January when the first two dates coincide.
            var orders = new[] { (a, today, 100m), (a, new DateTime(today.Year, today.Month, 1), 20m), (a, new DateTime(today.Year, 1, 1), 3m), (a, today.AddYears(-1), 4000m), (b, today, 50000m) };
            foreach (var o in orders)
                Exec("INSERT INTO TDONHANG (ID, NGAY, TIENMAT, DBANID, STATUS) VALUES (@P0, @P1, @P2, @P3, 30)", Guid.NewGuid().ToString(), o.Item2, o.Item3, o.Item1);
            // Sums only table a's orders whose dates fall within the range, both ends included, so
            // each expected figure follows the same dates the analysis filters on.
            Func<DateTime, DateTime, decimal> sum = (from, to) => orders.Where(o => o.Item1 == a && o.Item2 >= from && o.Item2 <= to).Sum(o => o.Item3);
            // the analysis: its view (the order's date, cash and table, the table's name) and the column it sums
            DataTable view = ViewLoader.CreateViewTable();
            string[] ids = db.GetTable("SELECT ID, NAME FROM SCOLUMN WHERE STABLEDESCID = '" + order + "' AND NAME IN ('NGAY', 'TIENMAT')").Rows.Cast<DataRow>().Select(r => r["ID"].ToString()).ToArray();
            // Each view row names a column and its table. The string before the flags is the
            // reference column the row is reached through: empty for TDONHANG's own columns,
            // refColumn for the table's name, which is how the view joins DBAN.
            foreach (string id in ids) view.Rows.Add(id, order, null, null, null, null, null, null, null, null, null, null, "1", "", true, false, false, false, false);
            view.Rows.Add(refColumn, order, null, null, null, null, null, null, null, null, null, null, "2", "", true, false, false, false, false);
            view.Rows.Add(dbanName, dban, null, null, null, null, null, null, null, null, null, null, "3", refColumn, true, false, false, false, false);
            // COTTONG names the summed column and CONFIG holds the serialized view.
            string analysis = Exec("INSERT INTO SANALYSIS (ID, NAME, NOTE, ITEMTYPE, STATUS, COTTONG, CONFIG) VALUES (@P0, 'Doanh thu', 'doanh thu', 0, 30, 'TIENMAT', @P1)", Guid.NewGuid().ToString(), ConvertTo.DataTableToArray(view));

            // the analysis tab as the menu opens it (PHAN_TICH: CreatePage<AnalysisControl>): the tree of SANALYSIS,
            // the analysis's node expanded into its breakdowns, the breakdown by table double-clicked
            Form host = new Form { Width = 1000, Height = 600 };
            AnalysisViews.AnalysisControl tab = new AnalysisViews.AnalysisControl { Dock = DockStyle.Fill };
            host.Controls.Add(tab);
            host.Show();
            No1TreeTable tree = (No1TreeTable)tab.Controls.Find("tvMain", true).OfType<No1TreeTable>().Single();
            // Flatten searches every level, so the analysis node is found wherever it sits in the
            // tree.
            TreeNode analysisNode = Flatten(tree.tvMain.Nodes).Single(n => tree.GetID(n) == analysis);
            // The breakdowns are searched for only after the node is expanded.
            analysisNode.Expand();
            TreeNode breakdown = analysisNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Doanh thu theo bàn");
            // The double-click handler is private, so it is called by reflection with a two-click
            // left-button event on the breakdown node.
            typeof(AnalysisViews.AnalysisControl).GetMethod("tvMain_NodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(tab, new object[] { tree.tvMain, new TreeNodeMouseClickEventArgs(breakdown, MouseButtons.Left, 2, 0, 0) });
            MdiWorkspace.MdiHostPanel panel = tab.Controls.Find("mdiClientPanel1", true).OfType<MdiWorkspace.MdiHostPanel>().Single();
            // The period window opens as an MDI child of the panel's host form; Single also
            // requires it to be the only one.
            PeriodAnalysisForm form = (PeriodAnalysisForm)panel.GetHostForm().MdiChildren.Single();
            Assert.Equal("Doanh thu theo bàn", form.Text);
            // The result table is reached through the grid's BindingSource and its DataView.
            DataTable result = ((DataView)((BindingSource)form.Controls.Find("grMain", true).OfType<DataGridView>().Single().DataSource).List).Table;
            DataRow first = result.Select("ID = '" + a + "'").Single(), second = result.Select("ID = '" + b + "'").Single();
            Assert.Equal(sum(today, today), ConvertTo.Decimal(first["T_NGAY"]));
            Assert.Equal(sum(new DateTime(today.Year, today.Month, 1), today), ConvertTo.Decimal(first["T_TUDAUTHANG"]));
            Assert.Equal(sum(new DateTime(today.Year, 1, 1), today), ConvertTo.Decimal(first["T_TUDAUNAM"]));
            // The year-ago order is a's only order outside this year, so last year's figure is
            // exactly 4000.
            Assert.Equal(4000m, ConvertTo.Decimal(first["T_NAMTRUOC"]));
            // Table b's single order of 50000 is its whole year-to-date figure.
            Assert.Equal(50000m, ConvertTo.Decimal(second["T_TUDAUNAM"]));
            // the previous-month figure clicked (form_DetailRequested): its detail window holds the orders that figure sums
            DataGridView grid = form.Controls.Find("grMain", true).OfType<DataGridView>().Single();
            int rowIndex = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["ID"].ToString() == a).Index;
            typeof(PeriodAnalysisForm).GetMethod("grMain_CellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { grid, new DataGridViewCellMouseEventArgs(grid.Columns["T_THANGTRUOC"].Index, rowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            PeriodAnalysisForm detail = (PeriodAnalysisForm)panel.GetHostForm().MdiChildren.Single(f => f != form);
            string[] detailIds = ((DataView)((BindingSource)detail.Controls.Find("grMain", true).OfType<DataGridView>().Single().DataSource).List).Table.Rows.Cast<DataRow>().Select(r => "'" + r["ID"] + "'").ToArray();
            Assert.NotEmpty(detailIds);
            // The previous-month figure is compared with an SQL sum over the detail window's order
            // IDs, not with a fixed number.
            Assert.Equal(ConvertTo.Decimal(first["T_THANGTRUOC"]), ConvertTo.Decimal(db.GetFirstField("SELECT SUM(TIENMAT) FROM TDONHANG WHERE ID IN (" + string.Join(",", detailIds) + ")")));
            host.Dispose();
        }

        /// <summary>
        /// Walks the nodes depth first, yielding each node before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in Flatten(n.Nodes)) yield return c;
            }
        }
    }
}
