/*
 * Seeds the shared test database once with the touch menu and with the tables, designed form and
 * report its tiles open. For each test it then starts the program's touch start step and runs the
 * test's job on the main window that step shows. Run writes the saved login file, then polls with
 * a WinForms timer until a visible MainTs exists. It runs the job inside the message loop, closes
 * the window to end that loop and restores the file afterwards. The tests log in through the card,
 * tap a tile, act on the forms it opens through Windows, and then check what the database holds.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ElleTix.Utils;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Touch
{
    /// <summary>
    /// The touch main window as the start runs it in touch mode (InvokeStep, RunMainWindow: MainTs): the
    /// touch login card on the database of the saved login (Data\config.dat), the home screen's tiles from the
    /// SMENU rows shown on touch screens (VIEWONTS = 30) and the screens the tiles open: a table's touch grid
    /// (DLOAIPHONG, its NAME required; DNHOMKHACHHANG with a store lookup and a name filter), a tree table
    /// (SRTFREPORT), the cash screen of a designed form and a report with a date and a time parameter.
    /// </summary>
    [Collection("db")]
    public class MainTests : TouchTest
    {
        /// <summary>
        /// The one database every test here writes to and reads back from.
        /// </summary>
        private static readonly Database db = TestDatabase.Db;
        /// <summary>
        /// Static, so the seeding in Menu happens once for the whole test run. The seeded rows get
        /// fresh Guid IDs, so seeding twice would give duplicate tiles and break the tile order the
        /// home screen test expects.
        /// </summary>
        private static bool menu;

        internal static string Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
            return values.Length > 0 ? values[0] as string : null;
        }

        /// <summary>The touch menu rows, the descriptions of their tables' columns and their first rows, once.</summary>
        private static void Menu()
        {
            // Every call after the first returns here, so the shared rows are inserted only once.
            if (menu) return;
            string table = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DLOAIPHONG'").ToString();
            // ALLOWEMPTY 'NO' makes NAME a required column of the room types. STATUS 30 is the
            // value every live row seeded here carries.
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, ALLOWEMPTY, STATUS) VALUES (@P0, 'NAME', 'Loại phòng', @P1, 'Text', 1, 'NO', 30)", Guid.NewGuid().ToString(), table);
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, STATUS) VALUES (@P0, 'NOTE', 'Ghi chú', @P1, 'Text', 2, 30)", Guid.NewGuid().ToString(), table);
            // SORTORDER sets the tile order: 0001 to 0006 give Loại phòng, Loại phòng mới, Nhóm
            // khách, Mẫu thư, Tồn quỹ, then Thêm loại phòng, as the home screen test expects.
            // OPERATION 0 opens the table's grid, and OPERATION 1 opens the add form directly.
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Loại phòng', 0, @P1, 30, '0001', 30)", Guid.NewGuid().ToString(), table);
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Thêm loại phòng', 1, @P1, 30, '0006', 30)", Guid.NewGuid().ToString(), table);
            // The customer groups, whose store is chosen on a lookup of the stores.
            string groups = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DNHOMKHACHHANG'").ToString();
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, ALLOWEMPTY, STATUS) VALUES (@P0, 'NAME', 'Nhóm khách', @P1, 'Text', 1, 'NO', 30)", Guid.NewGuid().ToString(), groups);
            // Turns the existing DCUAHANGID column of the customer groups into a lookup over
            // DCUAHANG, which the lookup test fills through the stores' list.
            Exec("UPDATE SCOLUMN SET CAPTION = 'Cửa hàng', CONTROLTYPE = 'Lookup', REFTABLEID = (SELECT ID FROM STABLEDESC WHERE NAME = 'DCUAHANG') WHERE STABLEDESCID = @P0 AND NAME = 'DCUAHANGID'", groups);
            // A single filter row on NAME is stored serialised in FILTERCONFIG. It gives the
            // customer groups' grid the pnlFilter box that the keyboard filter test types into.
            DataTable filter = TreeGridMgTs.CreateFilterTable();
            filter.Rows.Add("NAME", "", 0, null, false);
            Exec("UPDATE STABLEDESC SET FILTERCONFIG = @P1 WHERE ID = @P0", groups, ConvertTo.DataTableToArray(filter));
            // The one store that the lookup test picks from the list by name.
            Exec("INSERT INTO DCUAHANG (ID, NAME, STATUS) VALUES (@P0, 'Cửa hàng cảm ứng', 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Nhóm khách', 0, @P1, 30, '0003', 30)", Guid.NewGuid().ToString(), groups);
            // Its table is looked up by name inside the insert, because the tree test needs no
            // other setup of SRTFREPORT.
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Mẫu thư', 0, (SELECT ID FROM STABLEDESC WHERE NAME = 'SRTFREPORT'), 30, '0004', 30)", Guid.NewGuid().ToString());
            // The cash screen (a designed form of type 4): its layout's view lists the fund types by name.
            string funds = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DLOAIQUY'").ToString();
            // Exec returns the new column's ID. The view row below refers to the fund names by
            // that ID.
            string fundName = Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, STATUS) VALUES (@P0, 'NAME', 'Quỹ', @P1, 'Text', 1, 30)", Guid.NewGuid().ToString(), funds);
            Exec("INSERT INTO DLOAIQUY (ID, NAME, STATUS) VALUES (@P0, 'TSQ-Tiền mặt', 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO DLOAIQUY (ID, NAME, STATUS) VALUES (@P0, 'TSQ-Ngân hàng', 30)", Guid.NewGuid().ToString());
            DataTable view = ViewLoader.CreateViewTable();
            // The view row names the column and its table, so the cash screen's grid lists the two
            // fund names inserted above.
            view.Rows.Add(fundName, funds, null, null, null, null, null, null, null, null, null, null, null, "", true);
            // The designed form's layout is a one-row table named Data. Its MASTER cell holds the
            // serialised view and is stored in AELAYOUT.
            DataTable layout = new DataTable("Data") { Columns = { { "MASTER", typeof(byte[]) } } };
            layout.Rows.Add(ConvertTo.DataTableToArray(view));
            string form = Exec("INSERT INTO SFORM (ID, NAME, FORMTYPE, AELAYOUT, STATUS) VALUES (@P0, 'Tồn quỹ', 4, @P1, 30)", Guid.NewGuid().ToString(), ConvertTo.DataTableToArray(layout));
            // OPERATION 3 with SFORMID makes this tile open the designed form.
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, SFORMID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Tồn quỹ', 3, @P1, 30, '0005', 30)", Guid.NewGuid().ToString(), form);
            // A report of the room types made between a date and a time (both required), with its column setup.
            string report = Guid.NewGuid().ToString(), template = Guid.NewGuid().ToString();
            // The older row falls before the start day the report test picks, and the newer row
            // falls after it. The TSR- prefix is what the report's SQL selects on.
            Exec("INSERT INTO DLOAIPHONG (ID, NAME, TIMECREATED, STATUS) VALUES (@P0, 'TSR-Cũ', '2024-01-10', 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO DLOAIPHONG (ID, NAME, TIMECREATED, STATUS) VALUES (@P0, 'TSR-Mới', '2024-03-20', 30)", Guid.NewGuid().ToString());
            // PARAMS lists @TUNGAY as a required DATE and @DENGIO as a required DATETIME. The
            // viewer's pnlFilter holds one date picker for each of them, in this order, and the
            // SQL uses both as bounds on TIMECREATED.
            Exec("INSERT INTO SREPORT (ID, NAME, SQLMODE, RAWMODE, ITEMTYPE, STATUS, PARAMS, SQL) VALUES (@P0, 'Loại phòng mới', 30, 0, 0, 30, @P1, @P2)", report,
                Encoding.UTF8.GetBytes("<DocumentElement><Table><NAME>@TUNGAY</NAME><NOTE>Từ ngày</NOTE><CONTROL>DATE</CONTROL><TABLE /><MUSTINPUT>true</MUSTINPUT></Table><Table><NAME>@DENGIO</NAME><NOTE>Đến giờ</NOTE><CONTROL>DATETIME</CONTROL><TABLE /><MUSTINPUT>true</MUSTINPUT></Table></DocumentElement>"),
                Encoding.UTF8.GetBytes("SELECT NAME FROM DLOAIPHONG WHERE NAME LIKE 'TSR-%' AND TIMECREATED >= @TUNGAY AND TIMECREATED <= @DENGIO ORDER BY NAME"));
            // An empty FastReport report with one page is saved as the template text the report is
            // laid out on.
            FastReport.Report page = new FastReport.Report();
            page.Pages.Add(new FastReport.ReportPage());
            Exec("INSERT INTO STEMPLATE (ID, NAME, STATUS, REPORTBASE, TEMPLATE) VALUES (@P0, 'Mẫu cảm ứng', 30, 30, @P1)", template, Encoding.UTF8.GetBytes(page.SaveToString()));
            DataTable columns = new DataTable("Table");
            foreach (string c in new[] { "ID", "DATAFIELD", "CAPTION", "COT" }) columns.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "WIDTH", "NHOM1", "NHOM2", "HIENTHI", "TONGCONG", "TONGNHOM1", "TONGNHOM2", "INDEX", "SUMINDEX" }) columns.Columns.Add(c, typeof(int));
            // The column setup lists a single column, NAME, 300 wide, so the prepared pages carry
            // each selected name as text.
            columns.Rows.Add("", "NAME", "Loại phòng", "NAME", 300, 0, 0, 30, 0, 0, 0, 1, 1);
            Exec("INSERT INTO SREPORTTEMPLATE (ID, NAME, STATUS, SREPORTID, STEMPLATEID, AUTOGENREPORT, CONFIG) VALUES (@P0, 'Mặc định', 30, @P1, @P2, 30, @P3)",
                Guid.NewGuid().ToString(), report, template, ConvertTo.DataTableToArray(columns));
            // OPERATION 5 with SREPORTID makes this tile open the report viewer.
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, SREPORTID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Loại phòng mới', 5, @P1, 30, '0002', 30)", Guid.NewGuid().ToString(), report);
            // Called once all the seeding is done. The folder test calls it again after changing a
            // table's description of its own.
            Config.Reset();
            // Set last, so a failure part way through would run the seeding again on the next
            // call.
            menu = true;
        }

        /// <summary>
        /// Touch mode on, no database set and the saved login (Data\config.dat) naming the test database, then
        /// the start's step after its file check as it goes in touch mode (MiraRix.InvokeStep: the dealer info, then
        /// Application.Run of the touch main window MainTs); the job runs on the shown window with its login card,
        /// which is closed after it.
        /// </summary>
        internal static void Run(Action<MainTs> job)
        {
            // The shared rows must exist before the start step reads the menu.
            Menu();
            MiraRix.TouchMode = true;
            // The program's Data folder (beside the test host under dotnet test); a file that was there is given back after.
            string config = Path.Combine(Application.StartupPath, "Data", "config.dat"), saved = File.Exists(config) ? File.ReadAllText(config) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            // The login lines in the order the saved login holds them. Admin is the user name that
            // the home screen shows after login.
            File.WriteAllLines(config, new[] { TestDatabase.Server, db.DatabaseName, "False", "False", "False", "Admin", "-", CryptService.Encrypt("masterkey", "SYSDBA"), "SYSDBA" });
            // With no database set, the start connects through the saved login just written.
            Config.Db = null;
            Exception error = null;
            // InvokeStep blocks inside Application.Run, so the job cannot run after it returns.
            // The timer ticks on the UI thread every 100 ms, inside that loop.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // Ticks can come before the main window is shown; they return until a visible
                    // MainTs exists.
                    MainTs main = Application.OpenForms.OfType<MainTs>().FirstOrDefault(f => f.Visible);
                    if (main == null) return;
                    // Stopped before the job runs, so the job runs only once, even though forms
                    // the job opens keep the message loop pumping.
                    timer.Stop();
                    try { job(main); }
                    catch (Exception e) { error = e; }
                    // Closing the main window ends Application.Run, which lets InvokeStep return.
                    main.Close();
                };
                timer.Start();
                try { MiraRix.InvokeStep(null); }
                finally
                {
                    // The finally restores the file even when the start step throws. A file that
                    // did not exist before is deleted.
                    if (saved == null) File.Delete(config);
                    else File.WriteAllText(config, saved);
                }
            }
            // Rethrown on the test's own thread, with the job's original stack trace kept, so the
            // test fails with the job's error.
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        internal static MenuTs LogIn(MainTs main)
        {
            // Taps the card's login button and returns the home screen that login puts under the
            // main window.
            Finger.Tap(Finger.Find<TSButton>(main, "Đăng nhập"));
            return Finger.Find<MenuTs>(main);
        }

        [Fact]
        public void TheTouchCardOpensTheHomeScreenWithTheMenuTiles()
        {
            Run(main =>
            {
                MenuTs home = LogIn(main);
                Assert.True(home.Parent.Visible);
                Assert.False(main.Controls["pnlLogin"].Visible);
                // The seeded tiles come in SORTORDER order, followed by the three built-in groups
                // HỆ THỐNG, QUẢN TRỊ and TRỢ GIÚP.
                Assert.Equal(new[] { "Loại phòng", "Loại phòng mới", "Nhóm khách", "Mẫu thư", "Tồn quỹ", "Thêm loại phòng", "HỆ THỐNG", "QUẢN TRỊ", "TRỢ GIÚP" }, Finger.Tiles(home.grMenu, "NAME"));
                Assert.Equal("Admin", home.tsbLogedUser.Text);

                // HỆ THỐNG opens its items; Đăng xuất brings the card back.
                Finger.TapTile(home.grMenu, "NAME", "HỆ THỐNG");
                // Logging out hides the home screen, shows pnlLogin again and leaves
                // DbConfig.UserID empty.
                Finger.TapTile(home.grSubMenu, "NAME", "Đăng xuất khỏi hệ thống");
                Assert.False(home.Parent.Visible);
                Assert.True(main.Controls["pnlLogin"].Visible);
                Assert.Equal("", DbConfig.UserID);
            });
        }

        [Fact]
        public void ARowAddedThroughTheTouchFormIsInTheTable()
        {
            Run(main =>
            {
                MenuTs home = LogIn(main);
                string[] tiles = null;
                // The grid and the add form are the two forms expected. The grid's tiles are read
                // after the THÊM MỚI tap returns, and by then they include the saved row.
                using (new Windows(2, f =>
                {
                    if (f is TreeGridMgTs)
                    {
                        Finger.Tap(Finger.Find<TSButton>(f, "THÊM MỚI"));
                        tiles = Finger.Tiles(Finger.Find<TSDataGrid>(f), "NAME");
                    }
                    else if (f is DynamicAeFormTs)
                    {
                        ((TSTextBox)f.Controls.Find("NAME", true)[0]).EditValue = "Phòng cảm ứng";
                        Finger.Tap(Finger.Find<TSButton>(f, "LƯU"));
                    }
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Loại phòng");
                Assert.Contains("Phòng cảm ứng", tiles);
                // The row saved through the form is live, so its STATUS is 30.
                Assert.Equal(30, Convert.ToInt32(db.GetFirstField("SELECT STATUS FROM DLOAIPHONG WHERE NAME = 'Phòng cảm ứng'")));
            });
        }
    
        [Fact]
        public void AnAddTileOpensTheTouchFormWhichAsksBeforeClosingUnsaved()
        {
            Run(main =>
            {
                MenuTs home = LogIn(main);
                // The question is answered Yes; the form itself is the finger's.
                using (Dialogs d = Dialogs.Answer(DialogResult.Yes))
                using (new Windows(1, f =>
                {
                    // Only the add form is acted on. Its NAME is changed, so HỦY BỎ asks the
                    // question.
                    if (!(f is DynamicAeFormTs)) return;
                    ((TSTextBox)f.Controls.Find("NAME", true)[0]).EditValue = "Phòng thêm nhanh";
                    // HỦY BỎ on a changed form asks whether to save first: Yes saves, then it closes.
                    Finger.Tap(Finger.Find<TSButton>(f, "HỦY BỎ"));
                }))
                {
                    d.Keep = f => f is DynamicAeFormTs;
                    Finger.TapTile(home.grMenu, "NAME", "Thêm loại phòng");
                    // Seen holds the texts of the dialogs that were answered, one of which is the
                    // question about changed data.
                    Assert.Contains(d.Seen, t => t.Contains("Dữ liệu đã thay đổi"));
                }
                // Yes saved the row before the form closed, so the new name is in the table as a
                // live row.
                Assert.Equal(30, (int)db.GetFirstField("SELECT STATUS FROM DLOAIPHONG WHERE NAME = 'Phòng thêm nhanh'"));
            });
        }

        [Fact]
        public void ARowEditedThroughTheTouchFormAndDeletedGoesToTheRecycleBin()
        {
            Run(main =>
            {
                // Inserted before login, so the grid shows the row when the tile opens it.
                string id = Exec("INSERT INTO DLOAIPHONG (ID, NAME, STATUS) VALUES (@P0, 'TSE-Cũ', 30)", Guid.NewGuid().ToString());
                MenuTs home = LogIn(main);
                using (new Windows(2, f =>
                {
                    if (f is TreeGridMgTs)
                    {
                        TSDataGrid grid = Finger.Find<TSDataGrid>(f);
                        // The old row is selected, then CHỈNH SỬA opens the form that renames it.
                        // Afterwards the tile is found under its new name and deleted.
                        Finger.TapTile(grid, "NAME", "TSE-Cũ");
                        Finger.Tap(Finger.Find<TSButton>(f, "CHỈNH SỬA"));
                        Finger.TapTile(grid, "NAME", "TSE-Mới");
                        Finger.Tap(Finger.Find<TSButton>(f, "XÓA"));
                    }
                    else if (f is DynamicAeFormTs)
                    {
                        ((TSTextBox)f.Controls.Find("NAME", true)[0]).EditValue = "TSE-Mới";
                        Finger.Tap(Finger.Find<TSButton>(f, "LƯU"));
                    }
                    else if (f is XacNhanXoa)
                        Finger.Tap(Finger.Find<TSButton>(f, "CHUYỂN TỚI THÙNG RÁC"));
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Loại phòng");
                // The touch grid's recycle bin holds the rows of STATUS 0.
                Assert.Equal(0, (int)db.GetFirstField("SELECT STATUS FROM DLOAIPHONG WHERE ID = '" + id + "' AND NAME = 'TSE-Mới'"));
            });
        }

        [Fact]
        public void TheLookupOfTheTouchFormFillsTheRowsReference()
        {
            Run(main =>
            {
                MenuTs home = LogIn(main);
                // Three forms are expected: the grid, the add form, and the stores' list that the
                // add form's lookup button opens.
                using (new Windows(3, f =>
                {
                    if (f is TreeGridMgTs)
                        Finger.Tap(Finger.Find<TSButton>(f, "THÊM MỚI"));
                    else if (f is DynamicAeFormTs)
                    {
                        ((TSTextBox)f.Controls.Find("NAME", true)[0]).EditValue = "Khách cảm ứng";
                        // The lookup button sits inside the DCUAHANGID control. The store is
                        // chosen before LƯU, so the saved row carries its ID.
                        Finger.Tap(Finger.Find<TSButton>(f.Controls.Find("DCUAHANGID", true)[0]));
                        Finger.Tap(Finger.Find<TSButton>(f, "LƯU"));
                    }
                    else if (f is TreeTableMgTs)
                    {
                        // The stores' list in select mode: tap the store, then CHỌN.
                        Finger.TapTile(Finger.Find<TsTree>(f), "NAME", "Cửa hàng cảm ứng");
                        Finger.Tap(Finger.Find<TSButton>(f, "CHỌN"));
                    }
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Nhóm khách");
                // The join proves that DCUAHANGID holds the ID of the store picked in the list.
                Assert.Equal("Cửa hàng cảm ứng", db.GetFirstField("SELECT c.NAME FROM DNHOMKHACHHANG g JOIN DCUAHANG c ON c.ID = g.DCUAHANGID WHERE g.NAME = 'Khách cảm ứng'"));
            });
        }

        [Fact]
        public void AnItemAddedInATouchTreeGoesUnderTheTappedFolder()
        {
            // A folder (ITEMTYPE 1, empty PARENTID) at the root of the tree. Exec returns its ID
            // for the check at the end.
            string folder = Exec("INSERT INTO SRTFREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'TS-Thư mục', 1, '', '0001', 30)", Guid.NewGuid().ToString());
            Run(main =>
            {
                MenuTs home = LogIn(main);
                using (new Windows(2, f =>
                {
                    if (f is TreeTableMgTs)
                    {
                        // The folder is tapped before THÊM MỚI, so it is the selected node when
                        // the item is added.
                        Finger.TapTile(Finger.Find<TsTree>(f), "NAME", "TS-Thư mục");
                        Finger.Tap(Finger.Find<TSButton>(f, "THÊM MỚI"));
                    }
                    else if (f is DefaultTreeAeFormTs)
                    {
                        Finger.Find<TSTextBox>(f).EditValue = "TS-Thư cảm ứng";
                        Finger.Tap(Finger.Find<TSButton>(f, "LƯU"));
                    }
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Mẫu thư");
                // The new item's PARENTID is the tapped folder's ID.
                Assert.Equal(folder, db.GetFirstField("SELECT PARENTID FROM SRTFREPORT WHERE NAME = 'TS-Thư cảm ứng' AND STATUS = 30"));
            });
        }

        [Fact]
        public void ARowEditedAfterAnAddInATouchGridWithFoldersKeepsItsFolder()
        {
            // The supplier groups filed under folders (a tree table's rows) by their DCUAHANGID column.
            string groups = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DNHOMNHACUNGCAP'").ToString();
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, STATUS) VALUES (@P0, 'NAME', 'Nhóm', @P1, 'Text', 1, 30)", Guid.NewGuid().ToString(), groups);
            Exec("UPDATE SCOLUMN SET CONTROLTYPE = 'Lookup', REFTABLEID = (SELECT ID FROM STABLEDESC WHERE NAME = 'SRTFREPORT') WHERE STABLEDESCID = @P0 AND NAME = 'DCUAHANGID'", groups);
            Exec("UPDATE STABLEDESC SET CATEGORYCOL = 'DCUAHANGID' WHERE ID = @P0", groups);
            Exec("INSERT INTO SRTFREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'TSC-Thư mục A', 1, '', '0002', 30)", Guid.NewGuid().ToString());
            string b = Exec("INSERT INTO SRTFREPORT (ID, NAME, ITEMTYPE, PARENTID, SORTORDER, STATUS) VALUES (@P0, 'TSC-Thư mục B', 1, '', '0003', 30)", Guid.NewGuid().ToString());
            // The existing row is filed under folder B, the row whose folder is checked at the
            // end.
            string id = Exec("INSERT INTO DNHOMNHACUNGCAP (ID, NAME, DCUAHANGID, STATUS) VALUES (@P0, 'TSC-Cũ', @P1, 30)", Guid.NewGuid().ToString(), b);
            // The description changes are made after Menu's one reset, so they are followed by a
            // reset of their own before the grid reads them.
            Config.Reset();
            Run(main =>
            {
                LogIn(main);
                using (new Windows(2, f =>
                {
                    if (f is TreeGridMgTs)
                    {
                        // A new row in folder A, then the row of folder B opened and saved.
                        TsTree tree = Finger.Find<TsTree>(f);
                        // Folder A is selected for the add. The old row is then opened from folder
                        // B, where the add's folder choice must not follow it.
                        Finger.TapTile(tree, "NAME", "TSC-Thư mục A");
                        Finger.Tap(Finger.Find<TSButton>(f, "THÊM MỚI"));
                        Finger.TapTile(tree, "NAME", "TSC-Thư mục B");
                        Finger.TapTile(Finger.Find<TSDataGrid>(f), "NAME", "TSC-Cũ");
                        Finger.Tap(Finger.Find<TSButton>(f, "CHỈNH SỬA"));
                    }
                    else if (f is DynamicAeFormTs)
                    {
                        // The same form class opens for both the add and the edit. An empty NAME
                        // marks the add, and the edit keeps TSC-Cũ unchanged.
                        TSTextBox name = (TSTextBox)f.Controls.Find("NAME", true)[0];
                        if (name.Text.Length == 0) name.EditValue = "TSC-Mới";
                        Finger.Tap(Finger.Find<TSButton>(f, "LƯU"));
                    }
                }))
                    new TreeGridMgTs(Config.GetTableDesc("DNHOMNHACUNGCAP"), "", -1, null, null, null, "", "", "", null).ShowDialog();
            });
            // Read after Run returns. The edited row still points at folder B, not at folder A,
            // which the add used.
            Assert.Equal(b, db.GetFirstField("SELECT DCUAHANGID FROM DNHOMNHACUNGCAP WHERE ID = '" + id + "'"));
        }

        [Fact]
        public void TheCashScreenShowsItsViewAndTheSearchTypedOnTheKeyboardFiltersIt()
        {
            Run(main =>
            {
                MenuTs home = LogIn(main);
                string[] all = null, found = null;
                using (new Windows(2, f =>
                {
                    // The fund names are read before and after the search. Tapping the search box
                    // opens the keyboard, which the next branch types into.
                    if (f is TonQuyTs)
                    {
                        TSGrid grid = Finger.Find<TSGrid>(f);
                        all = Finger.Shown(grid, "NAME");
                        Finger.Tap(Finger.Find<TSTextBox>(f).txt);
                        found = Finger.Shown(grid, "NAME");
                    }
                    else if (f is KeyBoard)
                        Finger.Type(f, "n", "g", "a", "n", "OK");
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Tồn quỹ");
                Assert.Contains("TSQ-Tiền mặt", all);
                Assert.Contains("TSQ-Ngân hàng", all);
                // Only the bank fund is left. As the test expects, the lower-case ngan typed
                // without the mark matches Ngân.
                Assert.Equal(new[] { "TSQ-Ngân hàng" }, found);
            });
        }

        [Fact]
        public void TheTouchGridsFilterTypedOnTheKeyboardNarrowsItsTiles()
        {
            // Two groups with TSF- names are inserted. Only one of them contains hai.
            Exec("INSERT INTO DNHOMKHACHHANG (ID, NAME, STATUS) VALUES (@P0, 'TSF-Một', 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO DNHOMKHACHHANG (ID, NAME, STATUS) VALUES (@P0, 'TSF-Hai', 30)", Guid.NewGuid().ToString());
            Run(main =>
            {
                MenuTs home = LogIn(main);
                string[] all = null, found = null;
                using (new Windows(2, f =>
                {
                    if (f is TreeGridMgTs)
                    {
                        TSDataGrid grid = Finger.Find<TSDataGrid>(f);
                        all = Finger.Shown(grid, "NAME");
                        Finger.Tap(Finger.Find<TSTextBox>(f.Controls.Find("pnlFilter", true)[0]).txt);
                        // The filter reloads the grid 200 ms after the last change.
                        Finger.Wait(500);
                        found = Finger.Shown(grid, "NAME");
                    }
                    else if (f is KeyBoard)
                        Finger.Type(f, "h", "a", "i", "OK");
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Nhóm khách");
                Assert.Contains("TSF-Một", all);
                // The tiles left after the filter are just TSF-Hai.
                Assert.Equal(new[] { "TSF-Hai" }, found);
            });
        }

        [Fact]
        public void TheTouchReportViewerShowsTheRowsBetweenTheDateAndTimeChosenOnThePickers()
        {
            Run(main =>
            {
                MenuTs home = LogIn(main);
                string[] texts = null;
                DateTime until = DateTime.MinValue;
                using (new Windows(2, f =>
                {
                    if (f is ElleTix.Sys.Ts.ReportViewer)
                    {
                        // The pickers come in the order of the report's PARAMS: the first is Từ
                        // ngày, the second Đến giờ.
                        TSDatePicker[] pickers = f.Controls.Find("pnlFilter", true)[0].Controls.OfType<TSDatePicker>().ToArray();
                        // Từ ngày: the date pop-up's calendar.
                        Finger.Tap(Finger.Find<TSButton>(pickers[0]));
                        // Last is the most recently opened date pop-up, the one the tap just
                        // showed.
                        DateSelector ds = Application.OpenForms.OfType<DateSelector>().Last();
                        Finger.Find<MonthCalendar>(ds).SetDate(new DateTime(2024, 3, 1));
                        Finger.Tap(Finger.Find<TSButton>(ds, "CHẤP NHẬN"));
                        // Đến giờ: today, the hour and minute typed on the time dialog's number pads.
                        Finger.Tap(Finger.Find<TSButton>(pickers[1]));
                        TimeSelector ts = Application.OpenForms.OfType<TimeSelector>().Last();
                        // The hour and minute buttons each open a NumberInput, which the number
                        // pad branch below answers.
                        Finger.Tap(ts.Controls.Find("btnGio", true)[0]);
                        Finger.Tap(ts.Controls.Find("btnPhut", true)[0]);
                        Finger.Tap(ts.Controls.Find("btnOK", true)[0]);
                        // The time dialog's result is read off the picker before the data is
                        // loaded.
                        until = (DateTime)pickers[1].EditValue;
                        Finger.Tap(Finger.Find<TSButton>(f, "TẢI DỮ LIỆU"));
                        FastReport.Report report = Finger.Find<FastReport.Preview.PreviewControl>(f).Report;
                        // Collects the text of every text object on every prepared page, so the
                        // check sees each selected name.
                        texts = Enumerable.Range(0, report.PreparedPages.Count).SelectMany(i => report.PreparedPages.GetPage(i).AllObjects.OfType<FastReport.TextObjectBase>()).Select(t => t.Text).ToArray();
                    }
                    else if (f is NumberInput)
                        Finger.Type(f, Dialogs.Texts(f).Contains("NHẬP GIỜ") ? "2" : "5", Dialogs.Texts(f).Contains("NHẬP GIỜ") ? "3" : "9", "CHẤP NHẬN");
                    else Finger.WaitToClose(f);
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Loại phòng mới");
                // Only the hour and minute were typed, so the picker holds today at 23:59.
                Assert.Equal(DateTime.Today.AddHours(23).AddMinutes(59), until);
                // The newer row falls between the chosen day and today at 23:59, and the older row
                // falls before that day.
                Assert.Contains("TSR-Mới", texts);
                Assert.DoesNotContain("TSR-Cũ", texts);
            });
        }
    }
}
