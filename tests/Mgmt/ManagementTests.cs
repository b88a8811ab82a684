/*
 * Drives the management screens end to end. Menu rows are inserted into SMENU for the table DXE
 * and clicked through the dispatcher the main window uses. The grid page, add dialog or tabbed
 * editor that opens is then operated through its controls, and the database is queried to confirm
 * each change. The setup in Menu() runs once per process and is cached in a static field, so every
 * test sees the same two DXE rows plus whatever earlier tests added; most assertions therefore
 * check that a name is present rather than compare whole row sets. Dialogs are answered by the
 * Dialogs helper, and Pump runs the message loop so work queued on it completes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Mgmt
{
    /// <summary>
    /// The management screens as the menu opens them: rows of SMENU on the table DXE (its NAME column
    /// required, a text filter on NAME), each clicked through the dispatcher into a main window.
    /// </summary>
    [Collection("db")]
    public class ManagementTests
    {
        /// <summary>
        /// Shared by every test in the class and by the cached setup.
        /// </summary>
        private static readonly Database db = TestDatabase.Db;
        /// <summary>
        /// Null until the first Menu() call, then reused by every later call.
        /// </summary>
        private static SMENURow menu;

        private static string Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
            return values.Length > 0 ? values[0] as string : null;
        }

        private static string Insert(string table, string name)
        {
            // Every row gets a fresh GUID and status 30, so repeated calls never collide on ID.
            return Exec("INSERT INTO " + table + " (ID, NAME, STATUS) VALUES (@P0, @P1, 30)", Guid.NewGuid().ToString(), name);
        }

        /// <summary>The menu row and the description of DXE's columns and filter, once.</summary>
        private static SMENURow Menu()
        {
            // This is set before the cache check, so it happens on every call, including cached
            // ones.
            Config.Db = db;
            if (menu != null) return menu;
            // Finds DXE's table description, then adds NAME (ALLOWEMPTY 'NO', caption Biển số,
            // which the empty-field test expects in its warning) and NOTE as its columns.
            string table = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DXE'").ToString();
            string nameCol = Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, ALLOWEMPTY, STATUS) VALUES (@P0, 'NAME', 'Biển số', @P1, 'Text', 1, 'NO', 30)", Guid.NewGuid().ToString(), table);
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, STATUS) VALUES (@P0, 'NOTE', 'Ghi chú', @P1, 'Text', 2, 30)", Guid.NewGuid().ToString(), table);
            // The filter template gets one row that points at the new NAME column by its ID, so
            // the grid shows a single text filter.
            DataTable filter = TreeGridMg.TaoGridTemplate();
            filter.Rows.Add("NAME", nameCol, 0, null, false);
            // The filter table is stored serialized in FILTERCONFIG through
            // ConvertTo.DataTableToArray.
            Exec("UPDATE STABLEDESC SET FILTERCONFIG = @P1 WHERE ID = @P0", table, ConvertTo.DataTableToArray(filter));
            string id = Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, STATUS) VALUES (@P0, 'Xe', 0, @P1, 30)", Guid.NewGuid().ToString(), table);
            // These two rows are the ones the grid and filter tests look for.
            Insert("DXE", "29A-11111");
            Insert("DXE", "30B-22222");
            // Config.Reset runs after every description row is written and before any screen reads
            // them.
            Config.Reset();
            // The assignment both caches the row and returns it.
            return menu = new SMENURow(id);
        }

        /// <summary>Another menu row on DXE with the given operation.</summary>
        private static SMENURow Menu(int operation)
        {
            // Calls Menu() first, so DXE is always set up. A new SMENU row named "Xe " plus the
            // operation is inserted each time. The tests below rely on operation 1 opening the add
            // dialog and returning null, 2 opening an editor page, and 7 opening a grid with a Gửi
            // SMS button.
            return new SMENURow(Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, STATUS) VALUES (@P0, @P1, @P2, @P3, 30)", Guid.NewGuid().ToString(), "Xe " + operation, operation, Menu().STABLEDESCID));
        }

        /// <summary>
        /// A menu row clicked as the main window's menu hands it to the dispatcher (FormHelpers.ResolveMenuTarget),
        /// in a main window made as the start makes it; what it opened.
        /// </summary>
        internal static object Click(SMENURow m, out Form main)
        {
            App.Shell.MainForm window = new App.Shell.MainForm { Width = 900, Height = 600 };
            // The main window is registered globally and unregistered when it is disposed, so a
            // later test never finds a disposed window there.
            MiraRix.mainWindow = window;
            window.Disposed += delegate { MiraRix.mainWindow = null; };
            // The window is shown before dispatching, so the page that opens has a live host.
            window.Show();
            main = window;
            // The result is returned as an object; callers cast it to what they expect for the
            // operation, and a wrong cast throws.
            object page = App.Login.FormHelpers.ResolveMenuTarget(m);
            // The wait gives work queued on the message loop time to run before the caller
            // inspects the page.
            Pump(300);
            return page;
        }

        /// <summary>The grid page of the QUAN_TRI row.</summary>
        private static TreeGridMg Open(out Form host)
        {
            // The cast throws if the dispatcher opened anything other than a grid page.
            return (TreeGridMg)Click(Menu(), out host);
        }

        private static void Pump(int ms)
        {
            // Runs DoEvents every 20 ms until the deadline, so ms is a minimum wait, not a
            // condition to wait for.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end;) { Application.DoEvents(); Thread.Sleep(20); }
        }

        private static string[] Names(TreeGridMg page)
        {
            // The placeholder new row is skipped, and NAME is read from each row's bound
            // DataRowView, so the grid must be bound to a DataView.
            return page.DataGrid.GridView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(((DataRowView)r.DataBoundItem)["NAME"])).ToArray();
        }

        private static void Select(TreeGridMg page, string name)
        {
            // First throws when no row has that name. The current cell is set to the first visible
            // cell because WinForms refuses an invisible one.
            DataGridViewRow row = page.DataGrid.GridView.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && Convert.ToString(((DataRowView)r.DataBoundItem)["NAME"]) == name);
            page.DataGrid.GridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>Fills the NAME input of the add/edit dialog and presses Ghi lại.</summary>
        private static Action<Form> Save(string name)
        {
            // Forms other than the add/edit dialog are ignored, so the same callback can watch
            // message boxes too. Find searches nested controls, and [0] throws if there is no NAME
            // input.
            return f =>
            {
                if (!(f is DynamicAeForm)) return;
                f.Controls.Find("NAME", true)[0].Text = name;
                All(f).OfType<Button>().First(b => b.Text == "Ghi lại").PerformClick();
            };
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Walks every descendant depth-first, each parent before its children, without
            // including c itself.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static int Status(string name)
        {
            // FIRST 1 reads a single row even if several share the name.
            return ConvertTo.Int(db.GetFirstField("SELECT FIRST 1 STATUS FROM DXE WHERE NAME = '" + name + "'"));
        }

        [Fact]
        public void QuanTriMenuOpensTheGridOfTheTableWithItsRows()
        {
            Form host;
            TreeGridMg page = Open(out host);
            using (host)
            {
                Assert.Contains("29A-11111", Names(page));
                Assert.Contains("30B-22222", Names(page));
                // The header shows the caption written into SCOLUMN, not the column name.
                Assert.Contains("Biển số", page.DataGrid.GridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            }
        }

        [Fact]
        public void MoFormTabOfAGridFormOpensTheRowsOfItsCategory()
        {
            // The test's own rows are inserted before the click, so the grid loads them.
            Config.Db = db;
            string table = Config.GetTableDesc("TDONHANG").ID;
            Exec("INSERT INTO TDONHANG (ID, NAME, LOAI, STATUS) VALUES (@P0, 'Phiếu loại 5', 5, 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO TDONHANG (ID, NAME, LOAI, STATUS) VALUES (@P0, 'Phiếu loại 6', 6, 30)", Guid.NewGuid().ToString());
            string form = Exec("INSERT INTO SFORM (ID, NAME, FORMTYPE, STABLEDESCID, LOAI, STATUS) VALUES (@P0, 'Phiếu loại 5', 1, @P1, 5, 30)", Guid.NewGuid().ToString(), table);
            Form host;
            // Operation 4 points the menu at the SFORM row, whose LOAI is 5. The grid must then
            // show the LOAI 5 order but not the LOAI 6 one.
            TreeGridMg page = (TreeGridMg)Click(new SMENURow(Exec("INSERT INTO SMENU (ID, NAME, OPERATION, SFORMID, STATUS) VALUES (@P0, 'Phiếu loại 5', 4, @P1, 30)", Guid.NewGuid().ToString(), form)), out host);
            using (host)
            {
                Assert.Contains("Phiếu loại 5", Names(page));
                Assert.DoesNotContain("Phiếu loại 6", Names(page));
            }
        }

        [Fact]
        public void TheTableFilterNarrowsTheRows()
        {
            Form host;
            TreeGridMg page = Open(out host);
            using (host)
            {
                // Single throws unless the filter panel holds exactly one text input.
                No1TextBox input = page.FilterPanel.Controls.OfType<No1TextBox>().Single();
                input.Text = "30B";
                Pump(600);
                // An exact match works because, of every name the shared setup and other tests
                // add, only 30B-22222 contains 30B.
                Assert.Equal(new[] { "30B-22222" }, Names(page));
            }
        }

        [Fact]
        public void AddEditDeleteAndRestoreARow()
        {
            Form host;
            TreeGridMg page = Open(out host);
            using (host)
            {
                // The Save callback fills and submits the add dialog; any other dialog gets
                // Cancel.
                using (Dialogs d = Dialogs.Answer(DialogResult.Cancel, Save("51C-33333")))
                    Assert.True(page.DataGrid.DoAdd(false));
                Assert.Equal(30, Status("51C-33333"));
                Assert.Contains("51C-33333", Names(page));

                Select(page, "51C-33333");
                using (Dialogs d = Dialogs.Answer(DialogResult.Cancel, Save("51C-44444")))
                    Assert.True(page.DataGrid.DoEdit());
                Assert.Equal(30, Status("51C-44444"));

                Select(page, "51C-44444");
                using (Dialogs d = Dialogs.Answer(DialogResult.Yes))
                    Assert.True(page.DataGrid.DoDelete(false));
                // Deleting sets the status to -30 instead of removing the row, and the normal grid
                // then hides it.
                Assert.Equal(-30, Status("51C-44444"));
                Assert.DoesNotContain("51C-44444", Names(page));

                // Recycle mode lists the rows with status -30, so the deleted row can be selected
                // and restored to status 30.
                page.DataGrid.RecycleMode = true;
                page.DataGrid.RefreshData();
                Select(page, "51C-44444");
                page.DataGrid.DoRestore();
                Assert.Equal(30, Status("51C-44444"));
            }
        }

        [Fact]
        public void ThemMoiMenuOpensTheAddDialogThatSavesTheRow()
        {
            Form main;
            using (Dialogs.Answer(DialogResult.Cancel, Save("43D-55555")))
                Assert.Null(Click(Menu(1), out main));
            // Main is disposed outside the using block because it is only assigned inside the
            // block's statement.
            main.Dispose();
            Assert.Equal(30, Status("43D-55555"));
        }

        [Fact]
        public void ThemMoiTabMenuOpensTheAddFormInAPageThatSavesTheRow()
        {
            Form main;
            Click(Menu(2), out main);
            using (main)
            using (Dialogs.Answer(DialogResult.OK))
                Save("43E-77777")(All(main).OfType<InvoiceUi.InvoiceEditor>().Single().Controls.OfType<DynamicAeForm>().Single());
            Assert.Equal(30, Status("43E-77777"));
        }

        [Fact]
        public void ThemMoiTabPageStepsToTheNextNewerRecord()
        {
            // Three rows dated a day apart in 1990, so the second is the next newer record after
            // the first.
            string first = Exec("INSERT INTO DXE (ID, NAME, STATUS, TIMECREATED) VALUES (@P0, '11A-00001', 30, '1990-01-01')", Guid.NewGuid().ToString());
            string second = Exec("INSERT INTO DXE (ID, NAME, STATUS, TIMECREATED) VALUES (@P0, '11A-00002', 30, '1990-01-02')", Guid.NewGuid().ToString());
            Exec("INSERT INTO DXE (ID, NAME, STATUS, TIMECREATED) VALUES (@P0, '11A-00003', 30, '1990-01-03')", Guid.NewGuid().ToString());
            Form main;
            Click(Menu(2), out main);
            using (main)
            {
                // The page's record manager is reached through the editor.
                IManagement records = All(main).OfType<InvoiceUi.InvoiceEditor>().Single().Management();
                Assert.True(records.CanNavigate(NavigationMode.NEXT, first));
                Assert.Equal(second, records.Navigate(NavigationMode.NEXT, first));
            }
        }

        [Fact]
        public void GuiSmsMenuOpensTheGridWithItsSendButton()
        {
            Form host;
            TreeGridMg page = (TreeGridMg)Click(Menu(7), out host);
            using (host)
            {
                // Single throws unless exactly one toolbar item is labelled Gửi SMS.
                ToolStripItem send = All(page).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Gửi SMS");
                Assert.True(send.Visible);
                Select(page, Names(page)[0]);
                using (Dialogs d = Dialogs.Answer(DialogResult.OK))
                {
                    send.PerformClick();
                    // Seen holds the texts of the dialogs the helper answered, and one of them
                    // must mention SMS.
                    Assert.Contains(d.Seen, s => s.Contains("SMS"));
                }
            }
        }

        [Fact]
        public void QuickAddSavesTheTypedRows()
        {
            Form host;
            TreeGridMg page = Open(out host);
            // The flag makes the row get typed and Chấp nhận get pressed only the first time Keep
            // sees the quick add window.
            bool typed = false;
            using (host)
            using (Dialogs d = Dialogs.Answer(DialogResult.OK))
            {
                // The quick add window closes itself once its rows are written: type a row, press Chấp nhận, let it close.
                d.Keep = f =>
                {
                    // Keep returns true only for the window titled Thêm nhanh.
                    if (f.Text != "Thêm nhanh") return false;
                    if (typed) return true;
                    typed = true;
                    All(f).OfType<CheckBox>().First(c => c.Text == "Biển số:").Checked = false; // one value a row, typed in the grid
                    // The row is added straight to the grid's bound DataTable, as if it had been
                    // typed in.
                    DataTable rows = (DataTable)All(f).OfType<DataGridView>().First(g => g.DataSource is DataTable).DataSource;
                    DataRow r = rows.NewRow();
                    r["NAME"] = "60A-66666";
                    rows.Rows.Add(r);
                    All(f).OfType<Button>().First(b => b.Text == "Chấp nhận").PerformClick();
                    return true;
                };
                // Passing true makes DoAdd open the quick add window instead of the single-record
                // dialog.
                Assert.True(page.DataGrid.DoAdd(true));
                Assert.Contains("60A-66666", Names(page));
            }
            Assert.Equal(30, Status("60A-66666"));
        }

        [Fact]
        public void ARequiredFieldLeftEmptyIsRefused()
        {
            Form host;
            TreeGridMg page = Open(out host);
            // The warning opens inside the dialog's Ghi lại click: a second watcher answers it.
            using (host)
            using (Dialogs d = Dialogs.Answer(DialogResult.Cancel, Save("")))
            using (Dialogs w = Dialogs.Answer(DialogResult.Cancel, Save("")))
            {
                // The row count before and after proves nothing was written.
                int before = ConvertTo.Int(db.GetFirstField("SELECT COUNT(*) FROM DXE"));
                Assert.False(page.DataGrid.DoAdd(false));
                // Either watcher may have seen the warning, so their texts are checked together.
                Assert.Contains(d.Seen.Concat(w.Seen), s => s.Contains("Biển số không được để trống"));
                Assert.Equal(before, ConvertTo.Int(db.GetFirstField("SELECT COUNT(*) FROM DXE")));
            }
        }

        [Fact]
        public void AnExcelExportReadsBackThroughTheImport()
        {
            Form host;
            TreeGridMg page = Open(out host);
            using (host)
            {
                // Names are sorted because the export and import need not keep the grid's order.
                string[] before = Names(page).OrderBy(n => n).ToArray();
                string file = Path.Combine(Path.GetTempPath(), "mgmt_" + Guid.NewGuid().ToString("N") + ".xlsx");
                UiUtils.ExportToExcel(page.DataGrid.GridView, file);
                // Every row with status 30 is set to -30 first, so only the import can bring the
                // names back.
                Exec("UPDATE DXE SET STATUS = -30 WHERE STATUS = 30");
                int added;
                using (Dialogs d = Dialogs.Answer(DialogResult.OK))
                    added = page.ImportExcel(file);
                page.DataGrid.RefreshData();
                // The import must report one added row per exported name, and the grid must show
                // the same names again.
                Assert.Equal(before.Length, added);
                Assert.Equal(before, Names(page).OrderBy(n => n));
                File.Delete(file);
            }
        }
    }
}
