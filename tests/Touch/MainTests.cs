using System;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Touch
{
    /// <summary>
    /// The touch main window as RunMainWindow runs it in touch mode (the dealer info, then MainTs): the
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
            Config.Reset();
            menu = true;
        }

        /// <summary>Touch mode on, the main window of touch mode shown with its login card.</summary>
        internal static MainTs Open()
        {
            Menu();
            MiraRix.TouchMode = true;
            MiraRix.LoadDealerInfo();
            MainTs main = new MainTs();
            main.Show();
            Application.DoEvents();
            return main;
        }

        internal static MenuTs LogIn(MainTs main)
        {
            Finger.Tap(Finger.Find<TSButton>(main, "Đăng nhập"));
            return Finger.Find<MenuTs>(main);
        }

        [Fact]
        public void TheTouchCardOpensTheHomeScreenWithTheMenuTiles()
        {
            using (MainTs main = Open())
            {
                MenuTs home = LogIn(main);
                Assert.True(home.Parent.Visible);
                Assert.False(main.Controls["pnlLogin"].Visible);
                Assert.Equal(new[] { "Loại phòng", "HỆ THỐNG", "QUẢN TRỊ", "TRỢ GIÚP" }, Finger.Tiles(home.grMenu, "NAME"));
                Assert.Equal("Admin", home.tsbLogedUser.Text);

                // HỆ THỐNG opens its items; Đăng xuất brings the card back.
                Finger.TapTile(home.grMenu, "NAME", "HỆ THỐNG");
                Finger.TapTile(home.grSubMenu, "NAME", "Đăng xuất khỏi hệ thống");
                Assert.False(home.Parent.Visible);
                Assert.True(main.Controls["pnlLogin"].Visible);
                Assert.Equal("", DbConfig.UserID);
            }
        }

        [Fact]
        public void ARowAddedThroughTheTouchFormIsInTheTable()
        {
            using (MainTs main = Open())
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
            }
        }
    }
}
