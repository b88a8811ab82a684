using System;
using System.Data;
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
    /// touch login card, the home screen's tiles from the SMENU rows shown on touch screens (VIEWONTS = 30)
    /// and a table's touch grid opened from its tile, on DLOAIPHONG (its NAME required).
    /// </summary>
    [Collection("db")]
    public class MainTests : TouchTest
    {
        private static readonly Database db = TestDatabase.Db;
        private static bool menu;

        internal static string Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
            return values.Length > 0 ? values[0] as string : null;
        }

        /// <summary>The touch menu row "Loại phòng" on DLOAIPHONG and the description of its columns, once.</summary>
        private static void Menu()
        {
            Config.Db = db;
            if (menu) return;
            string table = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'DLOAIPHONG'").ToString();
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, ALLOWEMPTY, STATUS) VALUES (@P0, 'NAME', 'Loại phòng', @P1, 'Text', 1, 'NO', 30)", Guid.NewGuid().ToString(), table);
            Exec("INSERT INTO SCOLUMN (ID, NAME, CAPTION, STABLEDESCID, CONTROLTYPE, SORTORDER, STATUS) VALUES (@P0, 'NOTE', 'Ghi chú', @P1, 'Text', 2, 30)", Guid.NewGuid().ToString(), table);
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, STABLEDESCID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Loại phòng', 0, @P1, 30, '0001', 30)", Guid.NewGuid().ToString(), table);
            // A report of the room types made between a date and a time (both required), with its column setup.
            string report = Guid.NewGuid().ToString(), template = Guid.NewGuid().ToString();
            Exec("INSERT INTO DLOAIPHONG (ID, NAME, TIMECREATED, STATUS) VALUES (@P0, 'TSR-Cũ', '2024-01-10', 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO DLOAIPHONG (ID, NAME, TIMECREATED, STATUS) VALUES (@P0, 'TSR-Mới', '2024-03-20', 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO SREPORT (ID, NAME, SQLMODE, RAWMODE, ITEMTYPE, STATUS, PARAMS, SQL) VALUES (@P0, 'Loại phòng mới', 30, 0, 0, 30, @P1, @P2)", report,
                Encoding.UTF8.GetBytes("<DocumentElement><Table><NAME>@TUNGAY</NAME><NOTE>Từ ngày</NOTE><CONTROL>DATE</CONTROL><TABLE /><MUSTINPUT>true</MUSTINPUT></Table><Table><NAME>@DENGIO</NAME><NOTE>Đến giờ</NOTE><CONTROL>DATETIME</CONTROL><TABLE /><MUSTINPUT>true</MUSTINPUT></Table></DocumentElement>"),
                Encoding.UTF8.GetBytes("SELECT NAME FROM DLOAIPHONG WHERE NAME LIKE 'TSR-%' AND TIMECREATED >= @TUNGAY AND TIMECREATED <= @DENGIO ORDER BY NAME"));
            FastReport.Report page = new FastReport.Report();
            page.Pages.Add(new FastReport.ReportPage());
            Exec("INSERT INTO STEMPLATE (ID, NAME, STATUS, REPORTBASE, TEMPLATE) VALUES (@P0, 'Mẫu cảm ứng', 30, 30, @P1)", template, Encoding.UTF8.GetBytes(page.SaveToString()));
            DataTable columns = new DataTable("Table");
            foreach (string c in new[] { "ID", "DATAFIELD", "CAPTION", "COT" }) columns.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "WIDTH", "NHOM1", "NHOM2", "HIENTHI", "TONGCONG", "TONGNHOM1", "TONGNHOM2", "INDEX", "SUMINDEX" }) columns.Columns.Add(c, typeof(int));
            columns.Rows.Add("", "NAME", "Loại phòng", "NAME", 300, 0, 0, 30, 0, 0, 0, 1, 1);
            Exec("INSERT INTO SREPORTTEMPLATE (ID, NAME, STATUS, SREPORTID, STEMPLATEID, AUTOGENREPORT, CONFIG) VALUES (@P0, 'Mặc định', 30, @P1, @P2, 30, @P3)",
                Guid.NewGuid().ToString(), report, template, ConvertTo.DataTableToArray(columns));
            Exec("INSERT INTO SMENU (ID, NAME, OPERATION, SREPORTID, VIEWONTS, SORTORDER, STATUS) VALUES (@P0, 'Loại phòng mới', 5, @P1, 30, '0002', 30)", Guid.NewGuid().ToString(), report);
            Config.Reset();
            menu = true;
        }

        /// <summary>
        /// Touch mode on, then the start's step after its file check as it goes in touch mode (MiraRix.InvokeStep:
        /// the dealer info, then Application.Run of the touch main window MainTs); the job runs on the shown
        /// window with its login card, which is closed after it.
        /// </summary>
        internal static void Run(Action<MainTs> job)
        {
            Menu();
            MiraRix.TouchMode = true;
            Exception error = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    MainTs main = Application.OpenForms.OfType<MainTs>().FirstOrDefault(f => f.Visible);
                    if (main == null) return;
                    timer.Stop();
                    try { job(main); }
                    catch (Exception e) { error = e; }
                    main.Close();
                };
                timer.Start();
                MiraRix.InvokeStep(null);
            }
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        internal static MenuTs LogIn(MainTs main)
        {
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
                Assert.Equal(new[] { "Loại phòng", "Loại phòng mới", "HỆ THỐNG", "QUẢN TRỊ", "TRỢ GIÚP" }, Finger.Tiles(home.grMenu, "NAME"));
                Assert.Equal("Admin", home.tsbLogedUser.Text);

                // HỆ THỐNG opens its items; Đăng xuất brings the card back.
                Finger.TapTile(home.grMenu, "NAME", "HỆ THỐNG");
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
                Assert.Equal(30, Convert.ToInt32(db.GetFirstField("SELECT STATUS FROM DLOAIPHONG WHERE NAME = 'Phòng cảm ứng'")));
            });
        }
    
        [Fact]
        public void ARowEditedThroughTheTouchFormAndDeletedGoesToTheRecycleBin()
        {
            Run(main =>
            {
                string id = Exec("INSERT INTO DLOAIPHONG (ID, NAME, STATUS) VALUES (@P0, 'TSE-Cũ', 30)", Guid.NewGuid().ToString());
                MenuTs home = LogIn(main);
                using (new Windows(2, f =>
                {
                    if (f is TreeGridMgTs)
                    {
                        TSDataGrid grid = Finger.Find<TSDataGrid>(f);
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
                        TSDatePicker[] pickers = f.Controls.Find("pnlFilter", true)[0].Controls.OfType<TSDatePicker>().ToArray();
                        // Từ ngày: the date pop-up's calendar.
                        Finger.Tap(Finger.Find<TSButton>(pickers[0]));
                        DateSelector ds = Application.OpenForms.OfType<DateSelector>().Last();
                        Finger.Find<MonthCalendar>(ds).SetDate(new DateTime(2024, 3, 1));
                        Finger.Tap(Finger.Find<TSButton>(ds, "CHẤP NHẬN"));
                        // Đến giờ: today, the hour and minute typed on the time dialog's number pads.
                        Finger.Tap(Finger.Find<TSButton>(pickers[1]));
                        TimeSelector ts = Application.OpenForms.OfType<TimeSelector>().Last();
                        Finger.Tap(ts.Controls.Find("btnGio", true)[0]);
                        Finger.Tap(ts.Controls.Find("btnPhut", true)[0]);
                        Finger.Tap(ts.Controls.Find("btnOK", true)[0]);
                        until = (DateTime)pickers[1].EditValue;
                        Finger.Tap(Finger.Find<TSButton>(f, "TẢI DỮ LIỆU"));
                        FastReport.Report report = Finger.Find<FastReport.Preview.PreviewControl>(f).Report;
                        texts = Enumerable.Range(0, report.PreparedPages.Count).SelectMany(i => report.PreparedPages.GetPage(i).AllObjects.OfType<FastReport.TextObjectBase>()).Select(t => t.Text).ToArray();
                    }
                    else if (f is NumberInput)
                        Finger.Type(f, Dialogs.Texts(f).Contains("NHẬP GIỜ") ? "2" : "5", Dialogs.Texts(f).Contains("NHẬP GIỜ") ? "3" : "9", "CHẤP NHẬN");
                    else Finger.WaitToClose(f);
                }))
                    Finger.TapTile(home.grMenu, "NAME", "Loại phòng mới");
                Assert.Equal(DateTime.Today.AddHours(23).AddMinutes(59), until);
                Assert.Contains("TSR-Mới", texts);
                Assert.DoesNotContain("TSR-Cũ", texts);
            });
        }
    }
}
