using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Start
{
    /// <summary>
    /// The start from behind the file check (RunSystem ends there for rebuilt files): MiraRix's
    /// RunActionCore, with the database chooser, the login and the main window answered through
    /// their own controls as they open.
    /// </summary>
    [Collection("db")]
    public class StartTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so these lists and counters start empty in
        /// every test.
        /// </summary>
        private readonly List<string> menus = new List<string>();
        private readonly List<string> top = new List<string>();
        private readonly List<string> others = new List<string>();
        private int logins;
        /// <summary>
        /// While this is set and returns false, ticks do nothing, so the test can wait for a
        /// message.
        /// </summary>
        private Func<bool> waiting;
        /// <summary>
        /// While set, modal windows with no handler are left open for it rather than closed by the
        /// catch-all.
        /// </summary>
        private Dialogs dialogs;
        /// <summary>
        /// When null, the chooser is given a copy of the test database.
        /// </summary>
        private Database chosen;

        /// <summary>Runs the start; onLogin gets each login window (with its count), onMain the main window, onOther other modal windows.</summary>
        private void Start(Action<Form> onLogin, Action<Form> onMain, Action<Form> onOther = null)
        {
            HashSet<Form> done = new HashSet<Form>();
            // After 90 seconds every form is closed so RunActionCore returns, and "timed out"
            // fails the test.
            DateTime end = DateTime.Now.AddSeconds(90);
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    if (DateTime.Now > end)
                    {
                        others.Add("timed out");
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                        return;
                    }
                    if (waiting != null && !waiting()) return;
                    waiting = null;
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // done.Add fails for a form already handled, so each form is handled once.
                        if (!f.Visible || !done.Add(f)) continue;
                        if (f is IChonDuLieu)
                        {
                            ((IChonDuLieu)f).AddNewDatabase(chosen ?? TestDatabase.Db.Copy());
                            Click(f, "btnChon");
                        }
                        else if (f is ILogin) { logins++; onLogin(f); }
                        else if (f.GetType().FullName == "App.Shell.MainForm") onMain(f);
                        else if (f.Modal && onOther != null) onOther(f);
                        else if (f.Modal && dialogs == null)
                        {
                            // An unexpected modal window is recorded with its texts, which fails
                            // the test, and then closed.
                            others.Add(f.Text + ": " + string.Join(" | ", Dialogs.Texts(f)));
                            f.Close();
                        }
                        else done.Remove(f);
                        // One form per tick, as in the report test's timer.
                        return;
                    }
                };
                // RunSystem hands errors of the windows to its handler before this step; here they are kept.
                System.Threading.ThreadExceptionEventHandler error = (s, e) => others.Add(e.Exception.ToString());
                // Exceptions on the UI thread land in others instead of ending the run.
                Application.ThreadException += error;
                timer.Start();
                try
                {
                    MiraRix.RunActionCore(null);
                }
                finally
                {
                    Application.ThreadException -= error;
                }
            }
        }

        private static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        private static void Login(Form form, string password)
        {
            form.Controls.Find("txtUser", true)[0].Text = "Admin";
            form.Controls.Find("txtPassword", true)[0].Text = password;
            Click(form, "btnDangNhap");
        }

        private static void Texts(ToolStripItemCollection items, List<string> into)
        {
            foreach (ToolStripItem i in items)
            {
                // Hidden items are skipped, along with their submenus.
                if (!i.Available) continue;
                into.Add(i.Text);
                if (i is ToolStripMenuItem) Texts(((ToolStripMenuItem)i).DropDownItems, into);
            }
        }

        [Fact]
        public void LoginOpensTheMainWindowWithItsMenusAndLogoutReturnsToTheLogin()
        {
            string parent = Guid.NewGuid().ToString();
            // One top-level SMENU row with a child, to check that the database's menus reach the
            // menu bar.
            AddMenu(parent, null, "Danh mục kiểm tra");
            AddMenu(Guid.NewGuid().ToString(), parent, "Mục kiểm tra");
            Start(login =>
            {
                // The login shown after the logout is cancelled, which ends the start.
                if (logins == 1) Login(login, "");
                else login.DialogResult = DialogResult.Cancel;
            }, main =>
            {
                Texts(main.MainMenuStrip.Items, menus);
                top.AddRange(main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
                // Ghi chú's window belongs to the main window: it closes with it at the logout.
                Descendants(main).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == "tsbNote").PerformClick();
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
            });
            Assert.True(others.Count == 0, string.Join(Environment.NewLine, others));
            // Two logins: the first, and the one shown after the logout.
            Assert.Equal(2, logins);
            // The fixed menus keep their places around the database's top-level rows (other tests may add some).
            Assert.Equal("&HỆ THỐNG", top.First());
            Assert.Equal("&TRỢ GIÚP", top.Last());
            Assert.InRange(top.IndexOf("Danh mục kiểm tra"), 1, top.IndexOf("&QUẢN TRỊ") - 1);
            Assert.Contains("Mục kiểm tra", menus);
            Assert.Contains("Đă&ng xuất khỏi hệ thống", menus);
            Assert.Contains("Cấu hình toàn hệ thống", menus);
            Assert.Contains("&Thông tin phần mềm", menus);
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            Start(login =>
            {
                // Setting dialogs keeps the catch-all from closing the refusal message before it
                // is seen.
                dialogs = Dialogs.Answer(DialogResult.OK);
                Login(login, "sai");
                waiting = delegate
                {
                    // Waits until the message has been seen, then cancels the login to end the
                    // start.
                    if (dialogs.Seen.Count == 0) return false;
                    login.DialogResult = DialogResult.Cancel;
                    return true;
                };
            }, main => main.Close());
            dialogs.Dispose();
            Assert.True(others.Count == 0, string.Join(Environment.NewLine, others));
            Assert.Equal(1, logins);
            Assert.Contains(dialogs.Seen, s => s.Contains("Tài khoản không đúng hoặc sai mật khẩu"));
        }

        [Fact]
        public void TheDatabaseSubmenuOpensTheBackupWindow()
        {
            Start(login =>
            {
                if (logins == 1) Login(login, "");
                else login.DialogResult = DialogResult.Cancel;
            }, main =>
            {
                ToolStripMenuItem system = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                using (Dialogs backup = Dialogs.Answer(DialogResult.Cancel))
                {
                    ((ToolStripMenuItem)system.DropDownItems["cơSởDữLiệuToolStripMenuItem"]).DropDownItems["mởCơSởDữLiệuToolStripMenuItem"].PerformClick();
                    // The backup window's texts are kept in menus for the check below.
                    menus.AddRange(backup.Seen);
                }
                system.DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
            });
            Assert.True(others.Count == 0, string.Join(Environment.NewLine, others));
            Assert.Contains(menus, s => s.StartsWith("SAO LƯU CƠ SỞ DỮ LIỆU"));
        }

        [Fact]
        public void ADatabaseMadeWithTaoMoiIsOpenedByTheServerAtTheNextLogin()
        {
            string path = TestDatabase.NewPath("tao_moi");
            // The built template beside the program (under the test host, the program's folder is the host's).
            string template = Path.Combine(Application.StartupPath, "Data", "template.fdb");
            // The template is copied beside the program only when it is missing, and removed
            // afterwards only in that case.
            bool copied = !File.Exists(template);
            if (copied) File.Copy(Path.Combine(TestDatabase.DataFolder, "template.fdb"), template);
            Start(login =>
            {
                if (logins == 1) Login(login, "");
                else login.DialogResult = DialogResult.Cancel;
            }, main =>
            {
                // HỆ THỐNG › Cơ sở dữ liệu › Tạo mới, the new file named in its save dialog.
                ToolStripMenuItem system = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                using (Dialogs create = Dialogs.Answer(DialogResult.OK))
                {
                    // The save dialog closes itself when Save is clicked with the new file's name.
                    create.Keep = f =>
                    {
                        // Only the file dialog is handled here. Every other window is answered OK.
                        if (f.GetType().DeclaringType != typeof(CommonDialog)) return false;
                        // The file-name box is the plain ComboBox in DropDown style.
                        Descendants(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        Descendants(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        return true;
                    };
                    ((ToolStripMenuItem)system.DropDownItems["cơSởDữLiệuToolStripMenuItem"]).DropDownItems["tạoMớiCơSởDữLiệuToolStripMenuItem"].PerformClick();
                    menus.AddRange(create.Seen);
                }
                system.DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
            });
            if (copied) File.Delete(template);
            // The chooser is given the new file on the Firebird server, and the login opens on it.
            chosen = new Database(TestDatabase.Server, "SYSDBA", "masterkey", path);
            // Reset so the second start again counts its first login as 1.
            logins = 0;
            int mains = 0;
            Start(login =>
            {
                if (logins == 1) Login(login, "");
                else login.DialogResult = DialogResult.Cancel;
            }, main =>
            {
                mains++;
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
            });
            chosen.Disconnect();
            Assert.True(others.Count == 0, string.Join(Environment.NewLine, others));
            Assert.Contains(menus, s => s.Contains("Đã tạo cơ sở dữ liệu"));
            Assert.Equal(1, mains);
        }

        [Fact]
        public void AnOlderDatabaseIsUpgradedFromTheUpdatePackageAtLogin()
        {
            // The update package as the dev tools export it: the database's SMENU rows and one more.
            DataSet package = new DataSet("Dataset");
            DataTable menu = TestDatabase.Db.GetTable("SELECT * FROM SMENU");
            menu.TableName = "SMENU";
            package.Tables.Add(menu);
            string parent = Guid.NewGuid().ToString(), id = Guid.NewGuid().ToString();
            foreach (string[] row in new[] { new[] { parent, null, "Danh mục nâng cấp" }, new[] { id, parent, "Mục nâng cấp" } })
            {
                DataRow added = menu.NewRow();
                added["ID"] = row[0];
                added["PARENTID"] = (object)row[1] ?? DBNull.Value;
                // NAME and SORTORDER get the same text.
                added["NAME"] = added["SORTORDER"] = row[2];
                added["STATUS"] = 30;
                added["ITEMTYPE"] = added["OPERATION"] = 0;
                menu.Rows.Add(added);
            }
            string file = Path.Combine(Application.StartupPath, "Data", "update.update");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (MemoryStream xml = new MemoryStream())
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                package.WriteXml(xml, XmlWriteMode.WriteSchema);
                zip.Password = "<zip-password>";
                zip.AddEntry("data", xml.ToArray());
                zip.Save(file);
            }
            // The program's handler, as MiraDex subscribes it, for a database one version older than the program.
            int version = DbMapping.SystemConfig.DatabaseVersion, dbVersion = MiraRix.DbVersion;
            // The handler records the program's version after the upgrade. The test reads that
            // value as upgraded.
            EventHandler upgrade = delegate { MiraRix.AutoUpdateDatabase(); DbMapping.SystemConfig.DatabaseVersion = MiraRix.DbVersion; };
            // The program claims a version one ahead of the database, which makes the login take
            // the upgrade path.
            MiraRix.DbVersion = version + 1;
            MiraRix.OnDatabaseUpdate += upgrade;
            int upgraded;
            try
            {
                Start(login =>
                {
                    // Only the first login signs in. The one after the logout is cancelled.
                    if (logins > 1) { login.DialogResult = DialogResult.Cancel; return; }
                    dialogs = Dialogs.Answer(DialogResult.OK);
                    // The update window and the login are left to Start's handlers instead of
                    // being answered OK.
                    dialogs.Keep = f => f is DatabaseUpdate.UpdateForm || f is ILogin;
                    Login(login, "");
                }, main =>
                {
                    Texts(main.MainMenuStrip.Items, menus);
                    ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
                }, update =>
                {
                    // The update window: without the backup first (the server would write it beside the program), Chấp nhận.
                    foreach (CheckBox backup in Descendants(update).OfType<CheckBox>()) backup.Checked = false;
                    Click(update, "btnOK");
                });
                upgraded = DbMapping.SystemConfig.DatabaseVersion;
            }
            finally
            {
                MiraRix.OnDatabaseUpdate -= upgrade;
                // Both versions are put back whatever the outcome, so later tests see the database
                // as current.
                MiraRix.DbVersion = dbVersion;
                DbMapping.SystemConfig.DatabaseVersion = version;
                File.Delete(file);
                if (dialogs != null) dialogs.Dispose();
                // The upgrade wrote the two extra menu rows into the shared test database. They
                // are removed here.
                FbCommand cmd = TestDatabase.Db.GetCommand("DELETE FROM SMENU WHERE ID IN (@ID, @PARENTID)");
                cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
                cmd.Parameters.Add("@PARENTID", FbDbType.VarChar).Value = parent;
                TestDatabase.Db.ExecSql(cmd);
            }
            Assert.True(others.Count == 0, string.Join(Environment.NewLine, others));
            Assert.Equal(2, logins);
            Assert.Contains(dialogs.Seen, s => s.Contains("Hệ thống đã update thành công"));
            // version + 1 is the value the handler set after AutoUpdateDatabase.
            Assert.Equal(version + 1, upgraded);
            Assert.Contains("Mục nâng cấp", menus);
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child)) yield return d;
            }
        }

        private static void AddMenu(string id, string parent, string name)
        {
            // SORTORDER takes the same value as NAME.
            FbCommand cmd = TestDatabase.Db.GetCommand("INSERT INTO SMENU (ID, PARENTID, NAME, ITEMTYPE, OPERATION, SORTORDER, STATUS) VALUES (@ID, @PARENTID, @NAME, 0, 0, @NAME, 30)");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
            cmd.Parameters.Add("@PARENTID", FbDbType.VarChar).Value = (object)parent ?? DBNull.Value;
            cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = name;
            TestDatabase.Db.ExecSql(cmd);
        }
    }
}
