using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.PluginHelper;
using ElleTix.Sys;

namespace ReminderNotice
{
    /// <summary>
    /// The reminder window (Nhắc việc) that the add-in host opens when HienThiCanhBao is on: the
    /// reminders of the loaded add-ins (IPlugin.Reminder), one link each, in the lower right
    /// corner of the screen. It shows itself only when there is something to remind.
    /// </summary>
    internal class ReminderForm : No1Form
    {
        private KryptonPanel pnlMain;
        private FlowLayoutPanel pnlItems;
        internal readonly List<ReminderObject> Items = new List<ReminderObject>();

        public ReminderForm()
        {
            InitializeComponent();
            // AddReminders catches each add-in's own failure, so one failing add-in does not keep
            // the others' reminders from showing.
            foreach (App.Configuration.ZipConfigLoader loader in PluginHost.PluginManager.Plugins.Values) AddReminders(loader.Header);
            // With nothing to remind, the form is never shown or placed.
            if (Items.Count == 0) return;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Width and Height already include the border from InitializeComponent, so the window
            // sits flush in the lower right of the working area, above the taskbar.
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Show();
        }

        private void AddReminders(IPlugin plugin)
        {
            List<ReminderObject> reminders = null;
            try
            {
                if (plugin != null) reminders = plugin.Reminder();
            }
            catch (Exception ex)
            {
                UiUtils.ProcessException(ex);
            }
            if (reminders == null) return;
            foreach (ReminderObject reminder in reminders)
            {
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                link.BackColor = Color.Transparent;
                link.Image = reminder.Image;
                link.ImageAlign = ContentAlignment.MiddleLeft;
                // The left padding leaves room for the image: a 16-pixel image gives 18, so the
                // text starts beside it and not over it.
                link.Padding = new Padding(reminder.Image == null ? 0 : reminder.Image.Width + 2, 2, 0, 2);
                link.Text = reminder.Caption;
                link.Tag = reminder;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);
                pnlItems.Controls.Add(link);
                Items.Add(reminder);
            }
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReminderObject reminder = (ReminderObject)((Control)sender).Tag;
            // OnClick is optional, and a reminder without one does nothing when clicked.
            if (reminder.OnClick != null) reminder.OnClick(reminder, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            pnlItems = new FlowLayoutPanel();
            pnlMain.SuspendLayout();
            SuspendLayout();
            pnlItems.AutoScroll = true;
            pnlItems.BackColor = Color.Transparent;
            pnlItems.Dock = DockStyle.Fill;
            pnlItems.FlowDirection = FlowDirection.TopDown;
            pnlItems.WrapContents = false;
            pnlMain.Controls.Add(pnlItems);
            pnlMain.Dock = DockStyle.Fill;
            ClientSize = new Size(280, 160);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "NHẮC VIỆC";
            TopMost = true;
            pnlMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
