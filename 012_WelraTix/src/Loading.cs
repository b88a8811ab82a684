using System.Drawing;
using System.Windows.Forms;

namespace WelraTix
{
    /// <summary>The splash shown while the program starts; RunSystem closes it.</summary>
    class Loading : Form
    {
        public Loading()
        {
            Label text = new Label { Text = "Đang khởi động chương trình...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Style = ProgressBarStyle.Marquee };
            // The label is added before the bar, so the bar docks first along the bottom. The
            // filling label then takes only the area left above it.
            Controls.Add(text);
            Controls.Add(bar);
            ClientSize = new Size(320, 90);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Loading";
        }
    }
}
