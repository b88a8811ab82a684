using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Mgmt
{
    /// <summary>The screens other than the table's grid: the tree of a tree table and its recycle bin; the stock and debt screens as a MO_FORM_TAB menu row opens them.</summary>
    [Collection("db")]
    public class ScreenTests
    {
        private static readonly Database db = TestDatabase.Db;

        private static string Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
            return values.Length > 0 ? values[0] as string : null;
        }

        /// <summary>
        /// These tests rely on STATUS meaning: 30 for a live row, -30 once the row is deleted into
        /// the recycle bin.
        /// </summary>
        private static int Status(string table, string id)
        {
            return ConvertTo.Int(db.GetFirstField("SELECT STATUS FROM " + table + " WHERE ID = '" + id + "'"));
        }

        /// <summary>
        /// Controls get their handles only once the form is shown. DoEvents lets the queued load
        /// and layout messages run before the test acts. The caller disposes the returned form.
        /// </summary>
        private static Form Host(Control page)
        {
            Form host = new Form { Width = 900, Height = 600 };
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            host.Show();
            Application.DoEvents();
            return host;
        }

        [Fact]
        public void ADeletedTreeItemComesBackThroughTheRecycleBin()
        {
            // Set before any control is built, because the controls read their table descriptions
            // through Config.
            Config.Db = db;
            string folder = Exec("INSERT INTO SRTFREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'Mẫu thư', 1, '', '0001', 30)", Guid.NewGuid().ToString());
            string item = Exec("INSERT INTO SRTFREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'Thư mời', 0, @P1, '0001', 30)", Guid.NewGuid().ToString(), folder);
            No1TreeTable tree = new No1TreeTable { Table = "SRTFREPORT" };
            using (Form host = Host(tree))
            {
                tree.LoadData();
                tree.SelectedID = item;
                using (Dialogs.Answer(DialogResult.Yes))
                    Assert.True(tree.DoDelete(false));
                // Deleting is soft. The row stays in the table with STATUS -30 and only its node
                // leaves the tree.
                Assert.Equal(-30, Status("SRTFREPORT", item));
                Assert.Null(tree.GetNode(item));

                // The tree's Thùng rác: select the row in the recycle bin's tree and press Khôi phục.
                using (Dialogs d = Dialogs.Answer(DialogResult.Cancel, f =>
                {
                    // Runs while the bin's form is open. Afterwards the dialog is answered with
                    // Cancel, so ShowRecycleBin returns.
                    No1TreeTable bin = ManagementTests.All(f).OfType<No1TreeTable>().Single();
                    bin.SelectedID = item;
                    ManagementTests.All(f).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Khôi phục").PerformClick();
                }))
                    tree.ShowRecycleBin();
                // Restoring sets STATUS back to 30. The main tree shows the item again under its
                // original folder.
                Assert.Equal(30, Status("SRTFREPORT", item));
                Assert.Equal(folder, tree.GetID(tree.GetNode(item).Parent));
            }
        }

        [Fact]
        public void QuanTriOfATreeTableOpensItsTreeEditor()
        {
            Config.Db = db;
            string item = Exec("INSERT INTO SRTFREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'Thư cảm ơn', 0, '', '0009', 30)", Guid.NewGuid().ToString());
            SMENURow menu = new SMENURow(Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, STATUS) VALUES (@P0, 'Mẫu thư', 0, @P1, 30)", Guid.NewGuid().ToString(), Config.GetTableDesc("SRTFREPORT").ID));
            bool listed = false;
            Form host;
            // The editor opens as a dialog, so the tree is checked inside the callback while the
            // editor is still open.
            using (Dialogs.Answer(DialogResult.Cancel, f => listed = ManagementTests.All(f).OfType<No1TreeTable>().Single().GetNode(item) != null))
                Assert.Null(ManagementTests.Click(menu, out host));
            host.Dispose();
            Assert.True(listed);
        }

        /// <summary>
        /// Builds a serialized view layout with one row per column, holding the column's and the
        /// table's IDs. The other fields stay null, and the last two are "" and true.
        /// </summary>
        private static byte[] View(string table, params string[] columns)
        {
            DataTable view = ViewLoader.CreateViewTable();
            string tableId = Config.GetTableDesc(table).ID;
            foreach (string c in columns)
                view.Rows.Add(Config.GetColumns(table)[c].ID, tableId, null, null, null, null, null, null, null, null, null, null, null, "", true);
            return ConvertTo.DataTableToArray(view);
        }

        [Fact]
        public void TheStockScreenSumsAnItemsMovements()
        {
            Config.Db = db;
            Config.Reset();
            // The movements are 5 and -2, so the stock is 3. Sale value is 3 × 10 = 30 and cost
            // value is 3 × 6 = 18, as asserted below.
            string item = Exec("INSERT INTO DMATHANG (ID, NAME, GIABAN, GIAVON, STATUS) VALUES (@P0, 'Cà phê', 10, 6, 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO TDONHANGCHITIET (ID, DMATHANGID, SOLUONG, STATUS) VALUES (@P0, @P1, 5, 30)", Guid.NewGuid().ToString(), item);
            Exec("INSERT INTO TDONHANGCHITIET (ID, DMATHANGID, SOLUONG, STATUS) VALUES (@P0, @P1, -2, 30)", Guid.NewGuid().ToString(), item);
            DataTable detail = new DataTable("Data") { Columns = { { "CONFIG", typeof(byte[]) } } };
            detail.Rows.Add(View("TDONHANGCHITIET", "DMATHANGID", "SOLUONG"));
            DataTable layout = new DataTable("Data") { Columns = { { "MASTER", typeof(byte[]) }, { "DETAIL", typeof(byte[]) } } };
            layout.Rows.Add(View("DMATHANG", "GIABAN", "GIAVON"), ConvertTo.DataTableToArray(detail));
            string form = Exec("INSERT INTO SFORM (ID, NAME, FORMTYPE, NOTE, AELAYOUT, STATUS) VALUES (@P0, 'Tồn kho', 7, 'SOLUONG|DMATHANGID||GIABAN|GIAVON', @P1, 30)",
                Guid.NewGuid().ToString(), ConvertTo.DataTableToArray(layout));
            Form host;
            // The cast requires that FORMTYPE 7 opens a TonKho page.
            TonKho page = (TonKho)ManagementTests.Click(Page(form), out host);
            using (host)
            {
                DataRow r = page.MasterGrid.DataTable.Select("ID = '" + item + "'").Single();
                Assert.Equal(3m, r["TONKHO_"]);
                Assert.Equal(30m, r["GIATRIBAN"]);
                Assert.Equal(18m, r["GIATRIVON"]);
            }
        }
        /// <summary>A debts form (SFORM of the given type): customers (with their NAME described) and the orders they owe on; the ids of one who owes 150 and one who owes nothing.</summary>
        private static SFORMRow DebtForm(int type, out string owes, out string paid)
        {
            Config.Db = db;
            // The SCOLUMN row for NAME is added only once per database. Config.Reset makes later
            // GetColumns calls see it.
            if (!Config.GetColumns("DKHACHHANG").ContainsKey("NAME"))
            {
                Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, STATUS) VALUES (@P0, 'NAME', 'Khách hàng', @P1, 'Text', 1, 30)", Guid.NewGuid().ToString(), Config.GetTableDesc("DKHACHHANG").ID);
                Config.Reset();
            }
            owes = Exec("INSERT INTO DKHACHHANG (ID, NAME, STATUS) VALUES (@P0, 'Khách nợ', 30)", Guid.NewGuid().ToString());
            paid = Exec("INSERT INTO DKHACHHANG (ID, NAME, STATUS) VALUES (@P0, 'Khách đã trả', 30)", Guid.NewGuid().ToString());
            // The first customer owes 100 + 50 = 150. The other has a single order with CONLAI 0.
            foreach (object[] d in new[] { new object[] { owes, 100m }, new object[] { owes, 50m }, new object[] { paid, 0m } })
                Exec("INSERT INTO TDONHANG (ID, DKHACHHANGID, CONLAI, STATUS) VALUES (@P0, @P1, @P2, 30)", Guid.NewGuid().ToString(), d[0], d[1]);
            DataTable layout = new DataTable("Data") { Columns = { { "MASTER", typeof(byte[]) }, { "DETAIL", typeof(byte[]) } } };
            layout.Rows.Add(View("DKHACHHANG", "NAME"), View("TDONHANG", "DKHACHHANGID", "CONLAI"));
            return new SFORMRow(Exec("INSERT INTO SFORM (ID, NAME, FORMTYPE, STABLEDESCID, AELAYOUT, STATUS) VALUES (@P0, 'Công nợ', @P1, @P2, @P3, 30)",
                Guid.NewGuid().ToString(), type, Config.GetTableDesc("TDONHANG").ID, ConvertTo.DataTableToArray(layout)));
        }

        /// <summary>A MO_FORM_TAB menu row opening the form.</summary>
        private static SMENURow Page(string form)
        {
            // @P1 is used twice, so the form's ID serves as both the menu's NAME and its SFORMID.
            return new SMENURow(Exec("INSERT INTO SMENU (ID, NAME, OPERATION, SFORMID, STATUS) VALUES (@P0, @P1, 4, @P1, 30)", Guid.NewGuid().ToString(), form));
        }

        private static string[] Shown(DataGridView grid)
        {
            // Rows hidden by the screen stay in the grid with Visible false. The new-row
            // placeholder has no DataBoundItem. Neither counts as shown.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.DataBoundItem != null).Select(r => ((DataRowView)r.DataBoundItem).Row["ID"].ToString()).ToArray();
        }

        [Fact]
        public void MoFormOfAFundFormShowsItsViewsRows()
        {
            string owes, paid;
            // OPERATION 3 opens the form as a dialog, so its grid is read in the callback.
            SMENURow menu = new SMENURow(Exec("INSERT INTO SMENU (ID, NAME, OPERATION, SFORMID, STATUS) VALUES (@P0, @P1, 3, @P1, 30)", Guid.NewGuid().ToString(), DebtForm(4, out owes, out paid).ID));
            string[] rows = null;
            Form host;
            using (Dialogs.Answer(DialogResult.Cancel, f => rows = Shown(ManagementTests.All(f).OfType<MiscDataGridView>().Single())))
                ManagementTests.Click(menu, out host);
            host.Dispose();
            Assert.Contains(owes, rows);
        }

        [Fact]
        public void TheDebtsScreenShowsWhoOwesWithTheirTotal()
        {
            string owes, paid;
            Form host;
            CongNoMg page = (CongNoMg)ManagementTests.Click(Page(DebtForm(2, out owes, out paid).ID), out host);
            using (host)
            {
                // A_CONNO is the sum of the customer's CONLAI: 100 + 50 = 150.
                Assert.Equal(150m, page.MasterGrid.DataTable.Select("ID = '" + owes + "'").Single()["A_CONNO"]);
                Assert.Contains("Khách hàng", page.MasterGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Contains(owes, Shown(page.MasterGrid));
                Assert.DoesNotContain(paid, Shown(page.MasterGrid));
            }
        }

        [Fact]
        public void TheDebtListOffersOnlyWhatIsStillOwed()
        {
            string owes, paid;
            Form host;
            Control page = (Control)ManagementTests.Click(Page(DebtForm(3, out owes, out paid).ID), out host);
            using (host)
            {
                // The page holds more than one MiscDataGridView, so the customers' list is picked
                // by its name.
                MiscDataGridView customers = ManagementTests.All(page).OfType<MiscDataGridView>().Single(g => g.Name == "lstRoot");
                Assert.Contains(owes, Shown(customers));
                Assert.DoesNotContain(paid, Shown(customers));
            }
        }

        [Fact]
        public void ACategoryOfTheTreeGridShowsItsItemsAndThoseOfTheCategoriesUnderIt()
        {
            Config.Db = db;
            // "Nhóm A1" sits under "Nhóm A". Templates hang on each of them and on no category
            // (""), so the filter must include sub-categories and leave out the uncategorized one.
            string group = Exec("INSERT INTO SREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'Nhóm A', 1, '', '0001', 30)", Guid.NewGuid().ToString());
            string sub = Exec("INSERT INTO SREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'Nhóm A1', 0, @P1, '0001', 30)", Guid.NewGuid().ToString(), group);
            foreach (string[] t in new[] { new[] { "Mẫu 1", group }, new[] { "Mẫu 2", sub }, new[] { "Mẫu 3", "" } })
                Exec("INSERT INTO SREPORTTEMPLATE (ID, NAME, SREPORTID, STATUS) VALUES (@P0, @P1, @P2, 30)", Guid.NewGuid().ToString(), t[0], t[1]);

            // As a designed form's code sets the control up.
            No1TreeGrid grid = new No1TreeGrid();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            grid.TreeCategory.Table = "SREPORT";
            grid.DataGrid.Table = "SREPORTTEMPLATE";
            grid.DataGrid.Columns.Add(new No1GridColumn { DataField = "NAME", Caption = "Tên" });
            grid.CategoryField = "SREPORTID";
            // EndInit runs only after the grid is on a shown form.
            using (Form host = Host(grid))
            {
                ((System.ComponentModel.ISupportInitialize)grid).EndInit();
                grid.TreeCategory.SelectedID = group;
                // Sorted because the rows' order is not fixed.
                string[] names = grid.DataGrid.DataSource.Rows.Cast<DataRow>().Select(r => r["NAME"].ToString()).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "Mẫu 1", "Mẫu 2" }, names);
                grid.TreeCategory.SelectedID = sub;
                Assert.Equal(new[] { "Mẫu 2" }, grid.DataGrid.DataSource.Rows.Cast<DataRow>().Select(r => r["NAME"].ToString()));
            }
        }
        [Fact]
        public void ADetailGridIsWrittenWithItsRecord()
        {
            Config.Db = db;
            No1FieldMapper record = new No1FieldMapper { Table = "TDONHANG" };
            record.Maps.Add(new No1FieldMap { DataField = "NAME", Value = "HĐ chi tiết" });
            record.EndInit();
            GridMapper lines = new GridMapper { Table = "TDONHANGCHITIET" };
            ((System.ComponentModel.ISupportInitialize)lines).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lines).EndInit();
            // With FieldMapper set, record.Update also writes the detail rows.
            lines.FieldMapper = record;
            record.EmptyControl();
            // The test sets neither the line's ID nor its link to the record. The write fills
            // both, as the query below shows.
            DataRow line = lines.DataSource.NewRow();
            line["SOLUONG"] = 2m;
            lines.DataSource.Rows.Add(line);
            Assert.True(record.Update());
            string id = ConvertTo.String(db.GetFirstField("SELECT ID FROM TDONHANGCHITIET WHERE TDONHANGID = '" + record.ID + "' AND STATUS = 30"));
            Assert.Equal(line["ID"].ToString(), id);

            // A line removed goes to the recycle bin when the record is written again.
            record.Fill(record.ID);
            // Fill reloads the saved lines first. The Delete then marks a stored row, and the next
            // Update turns it into STATUS -30.
            lines.DataSource.Rows[0].Delete();
            Assert.True(record.Update());
            Assert.Equal(-30, Status("TDONHANGCHITIET", id));
        }
    }
}
