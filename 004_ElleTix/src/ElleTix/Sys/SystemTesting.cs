using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// "Kiểm tra hệ thống": while it is open and started, the program runs in test mode
    /// (MiraRix.DataAutoGenerating: screens fill themselves with generated data and save) and every
    /// screen opened and every message of the screens' self-tests is listed here, errors in red.
    /// </summary>
    public class SystemTesting : No1Form
    {
        private static SystemTesting current;
        private readonly ListView log = new ListView();
        private readonly Button start = new Button();

        public SystemTesting()
        {
            Text = "Kiểm tra hệ thống";
            ClientSize = new System.Drawing.Size(640, 400);
            log.View = View.Details;
            log.FullRowSelect = true;
            log.Dock = DockStyle.Fill;
            log.Columns.Add("Thời gian", 120);
            log.Columns.Add("Nội dung", 480);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 34;
            start.Text = "Bắt đầu";
            start.AutoSize = true;
            start.Click += delegate { SetRunning(!MiraRix.DataAutoGenerating); };
            Button clear = new Button();
            clear.Text = "Xóa";
            clear.Click += delegate { log.Items.Clear(); };
            buttons.Controls.Add(start);
            buttons.Controls.Add(clear);
            Controls.Add(log);
            Controls.Add(buttons);
            current = this;
            FormClosed += delegate { SetRunning(false); current = null; };
        }

        private void SetRunning(bool running)
        {
            MiraRix.DataAutoGenerating = running;
            start.Text = running ? "Dừng" : "Bắt đầu";
            SetLog(running ? "Bắt đầu kiểm tra" : "Dừng kiểm tra", false);
        }

        /// <summary>The number of messages listed, and of those, errors.</summary>
        public int LogCount { get { return log.Items.Count; } }
        public int ErrorCount
        {
            get
            {
                int errors = 0;
                foreach (ListViewItem item in log.Items) if (item.ForeColor == System.Drawing.Color.Red) errors++;
                return errors;
            }
        }

        /// <summary>Lists a message of a screen's self-test (an error in red) in the open window.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLog(string message, bool isErrorMessage)
        {
            SystemTesting window = current;
            if (window == null || window.IsDisposed) return;
            ListViewItem item = new ListViewItem(System.DateTime.Now.ToString("HH:mm:ss"));
            item.SubItems.Add(message);
            if (isErrorMessage) item.ForeColor = System.Drawing.Color.Red;
            window.log.Items.Add(item);
            item.EnsureVisible();
        }

        /// <summary>Lists the screen (a form ID or name) that the test run opens.</summary>
        public static void Record(object screen)
        {
            string name = ConvertToString(screen);
            SFORMRowName(ref name);
            SetLog("Mở " + name, false);
        }

        public static void Run(object screen) { Record(screen); }

        private static string ConvertToString(object value)
        {
            return value == null ? "" : value.ToString();
        }

        private static void SFORMRowName(ref string name)
        {
            DbMapping.SFORMRow form = Config.Db == null ? null : Config.GetForm(name);
            if (form != null && !string.IsNullOrEmpty(form.NAME)) name = form.NAME;
        }
    }
}
