using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Runs the program from behind the file check (MiraRix.RunActionCore): the database chooser takes the test
    /// database, the login takes Admin, and each session's main window goes to the next action, then Đăng xuất;
    /// after the last one the login is cancelled and the program ends.
    /// </summary>
    internal static class ProgramRun
    {
        public static void Sessions(params Action<App.Shell.MainForm>[] sessions)
        {
            int logins = 0, mains = 0;
            Exception error = null;
            var done = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !done.Add(f)) continue;
                        if (f is IChonDuLieu)
                        {
                            ((IChonDuLieu)f).AddNewDatabase(TestDatabase.Db.Copy());
                            ((Button)f.Controls.Find("btnChon", true)[0]).PerformClick();
                        }
                        else if (f is ILogin && ++logins <= sessions.Length)
                        {
                            f.Controls.Find("txtUser", true)[0].Text = "Admin";
                            ((Button)f.Controls.Find("btnDangNhap", true)[0]).PerformClick();
                        }
                        else if (f is ILogin) f.DialogResult = DialogResult.Cancel;
                        else if (f is App.Shell.MainForm main)
                        {
                            try { sessions[mains++](main); }
                            catch (Exception e) { if (error == null) error = e; }
                            main.FileMenuItem.DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
                        }
                        else done.Remove(f);
                        return;
                    }
                };
                timer.Start();
                MiraRix.RunActionCore(null);
            }
            if (error != null) throw new InvalidOperationException("session failed", error);
            if (mains != sessions.Length) throw new InvalidOperationException("main windows opened: " + mains);
        }

        /// <summary>QUẢN TRỊ › Công cụ nhà phát triển with the administrator's (empty) password; seen gets the password window's texts.</summary>
        public static App.Ui.Helpers.MainForm OpenTools(App.Shell.MainForm main, List<string> seen)
        {
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                main.ManagementItem.DropDownItems["côngCụNhàPhátTriểnToolStripMenuItem"].PerformClick();
                seen.AddRange(d.Seen);
            }
            return Application.OpenForms.OfType<App.Ui.Helpers.MainForm>().Single();
        }

        public static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
        }

        public static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
