using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElleTix.Tests
{
    /// <summary>
    /// Answers the modal windows (message boxes, dialogs) that a job opens on the test thread: a WinForms
    /// timer ticks inside their modal loop, records each window's texts and closes it with the given answer.
    /// Use: using (var d = Dialogs.Answer(DialogResult.Yes)) { ...job... } then read d.Seen.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly HashSet<Form> before;
        public readonly List<string> Seen = new List<string>();
        /// <summary>Called for each modal window before it is closed (e.g. to fill its fields); may set its DialogResult.</summary>
        public Action<Form> OnWindow;
        public DialogResult Result;

        // Mono's file dialogs reopen the folder they last showed (~/.mono/mwf_config); when that folder is gone,
        // as an earlier run's checkout may be, the dialog never reaches its Open or Save, so each run starts fresh.
        static Dialogs()
        {
            System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
        }
        /// <summary>Windows left to close themselves (e.g. a progress window that ends on its own).</summary>
        public Func<Form, bool> Keep;

        public static Dialogs Answer(DialogResult result, Action<Form> onWindow = null)
        {
            return new Dialogs(result, onWindow);
        }

        private Dialogs(DialogResult result, Action<Form> onWindow)
        {
            Result = result;
            OnWindow = onWindow;
            before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Modal || !f.Visible || (Keep != null && Keep(f))) continue;
                    Seen.Add(f.Text + ": " + string.Join(" | ", Texts(f)));
                    if (OnWindow != null) OnWindow(f);
                    if (f.Visible)
                    {
                        f.DialogResult = f.DialogResult == DialogResult.None ? Result : f.DialogResult;
                        f.Close();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Every text shown on a window: labels, buttons and the rest.</summary>
        public static IEnumerable<string> Texts(Control c)
        {
            // Mono's message box draws its text itself: read it from the form's fields.
            if (c.GetType().DeclaringType == typeof(MessageBox))
                foreach (var field in c.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                    if (field.FieldType == typeof(string) && field.GetValue(c) is string text && text.Length > 0 && text != ((Form)c).Text) yield return text;
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) yield return child.Text;
                foreach (string t in Texts(child)) yield return t;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
