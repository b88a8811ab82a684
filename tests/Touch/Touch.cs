using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElleTix.Tests.Touch
{
    /// <summary>
    /// A touch test sets MiraRix.TouchMode itself; at its end touch mode is off again and the login is
    /// given back as it was, so that tests of the other screens do not run in touch mode. Touch tests
    /// are in the "db" collection, which runs alone.
    /// </summary>
    public abstract class TouchTest : IDisposable
    {
        private readonly string userId = ElleTix.Db.DbConfig.UserID, userName = ElleTix.Db.DbConfig.UserName;
        private readonly bool isAdmin = ElleTix.Db.DbConfig.IsAdmin;

        public void Dispose()
        {
            ElleTix.Sys.MiraRix.TouchMode = false;
            ElleTix.Db.DbConfig.UserID = userId;
            ElleTix.Db.DbConfig.UserName = userName;
            ElleTix.Db.DbConfig.IsAdmin = isAdmin;
        }
    }

    /// <summary>A finger on the touch screen: a tap is the mouse down, click and up the control gets.</summary>
    public static class Finger
    {
        public static void Tap(Control c)
        {
            // A finger reaches only what the screen shows and lets it use.
            if (!c.Visible || !c.Enabled) throw new InvalidOperationException("'" + c.Text + "' cannot be tapped");
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, c.Width / 2, c.Height / 2, 0);
            Call(c, "OnMouseDown", e);
            Call(c, "OnClick", e);
            Call(c, "OnMouseUp", e);
        }

        private static void Call(Control c, string name, EventArgs e)
        {
            c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { name == "OnClick" ? typeof(EventArgs) : typeof(MouseEventArgs) }, null).Invoke(c, new object[] { e });
        }

        /// <summary>Taps the tile of a touch grid that shows the row whose column holds this text.</summary>
        public static void TapTile(ElleTix.Sys.Ts.TSGrid grid, string column, string text)
        {
            Tap(grid.Controls.Cast<Control>().First(c => c.Tag is System.Data.DataRow && ((System.Data.DataRow)c.Tag)[column].ToString().Trim() == text));
        }

        /// <summary>The texts of a column of the rows a touch grid shows.</summary>
        public static string[] Tiles(ElleTix.Sys.Ts.TSGrid grid, string column)
        {
            return grid.DataSource.Rows.Cast<System.Data.DataRow>().Select(r => r[column].ToString().Trim()).ToArray();
        }

        /// <summary>Taps the keys of an on-screen keyboard or number pad, each by its text or key name.</summary>
        public static void Type(Control pad, params string[] keys)
        {
            foreach (string k in keys) Tap(Find<ElleTix.Sys.Ts.TSButton>(pad, k));
        }

        /// <summary>Lets the screen run for a while (its timers tick).</summary>
        public static void Wait(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end;) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Waits until a window that closes itself (a wait window) has its answer.</summary>
        public static void WaitToClose(Form f)
        {
            for (DateTime end = DateTime.Now.AddSeconds(20); f.Visible && f.DialogResult == DialogResult.None && DateTime.Now < end;) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>The texts of a column of the tiles a touch grid shows now (its page, after its filter).</summary>
        public static string[] Shown(ElleTix.Sys.Ts.TSGrid grid, string column)
        {
            return grid.Controls.Cast<Control>().Where(c => c.Tag is System.Data.DataRow).Select(c => ((System.Data.DataRow)c.Tag)[column].ToString().Trim()).ToArray();
        }

        /// <summary>The first control of type T under c (c included) whose Text or Tag matches, or any when key is null.</summary>
        public static T Find<T>(Control c, string key = null) where T : Control
        {
            if (c is T && (key == null || c.Text == key || (c.Tag as string) == key)) return (T)c;
            foreach (Control child in c.Controls)
            {
                T found = Find<T>(child, key);
                if (found != null) return found;
            }
            return null;
        }
    }

    /// <summary>
    /// Answers touch windows that a job opens one inside another (a screen, then its dialog): each goes
    /// once to onWindow, then closes (Cancel) if still open. depth: how many can be open at once.
    /// </summary>
    public sealed class Windows : IDisposable
    {
        private readonly Dialogs[] levels;
        private readonly System.Collections.Generic.HashSet<Form> busy = new System.Collections.Generic.HashSet<Form>();

        public Windows(int depth, Action<Form> onWindow)
        {
            levels = Enumerable.Range(0, depth).Select(i => Dialogs.Answer(DialogResult.Cancel, f =>
            {
                busy.Add(f);
                try { onWindow(f); }
                finally { busy.Remove(f); }
            })).ToArray();
            foreach (Dialogs d in levels) d.Keep = busy.Contains;
        }

        public void Dispose()
        {
            foreach (Dialogs d in levels) d.Dispose();
        }
    }
}
