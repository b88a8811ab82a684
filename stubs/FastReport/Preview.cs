// Stand-in for the report engine's page painting, printing and preview (PreviewControl and a preview
// window), written from the project's callers. Pages are drawn with System.Drawing and printed through
// System.Drawing.Printing.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport
{
    /// <summary>Draws prepared pages.</summary>
    internal static class PagePainter
    {
        /// <summary>Draws a page at the given scale (device units per report pixel) with its top-left paper corner at (x, y).</summary>
        public static void Draw(ReportPage page, Graphics g, float scale, float x, float y)
        {
            var e = new FRPaintEventArgs(g, scale, x + page.LeftMargin * Units.Millimeters * scale, y + page.TopMargin * Units.Millimeters * scale);
            foreach (Base b in page.ChildObjects)
            {
                if (!(b is BandBase band) || !band.Visible) continue;
                band.Draw(e);
                foreach (Base o in band.Objects)
                    if (o is ReportComponentBase c && c.Visible) c.Draw(e);
            }
        }

        /// <summary>A page as a bitmap at the given resolution.</summary>
        public static Bitmap ToBitmap(ReportPage page, float dpi)
        {
            float scale = dpi / 96f;
            var bmp = new Bitmap(Math.Max(1, (int)(page.Width * scale)), Math.Max(1, (int)(page.Height * scale)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                g.Clear(Color.White);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                Draw(page, g, scale, 0, 0);
            }
            return bmp;
        }
    }

    /// <summary>Sends prepared pages to the printer named in Report.PrintSettings.</summary>
    internal static class ReportPrinter
    {
        public static void Print(Report report)
        {
            var settings = report.PrintSettings;
            var pages = report.PreparedPages;
            if (pages.Count == 0) return;
            using (var doc = new PrintDocument())
            {
                doc.DocumentName = report.Name.Length > 0 ? report.Name : "Report";
                if (settings.Printer.Length > 0)
                {
                    if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(settings.Printer))
                        throw new ArgumentException("Printer \"" + settings.Printer + "\" is not installed.");
                    doc.PrinterSettings.PrinterName = settings.Printer;
                }
                doc.PrinterSettings.Copies = (short)Math.Max(1, settings.Copies);
                doc.PrinterSettings.FromPage = 1;
                doc.PrinterSettings.ToPage = pages.Count;
                if (settings.ShowDialog && !Config.WebMode)
                {
                    using (var dlg = new PrintDialog { Document = doc, AllowSomePages = true, UseEXDialog = true })
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                }
                int first = 0, last = pages.Count - 1;
                if (doc.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    first = Math.Max(0, doc.PrinterSettings.FromPage - 1);
                    last = Math.Min(pages.Count - 1, doc.PrinterSettings.ToPage - 1);
                }
                int index = first;
                doc.QueryPageSettings += (s, e) =>
                {
                    var p = pages.GetPage(index);
                    // Paper sizes are in hundredths of an inch.
                    e.PageSettings.Landscape = false;
                    e.PageSettings.PaperSize = new PaperSize("Report", (int)Math.Round(p.PaperWidth / 25.4 * 100), (int)Math.Round(p.PaperHeight / 25.4 * 100));
                };
                doc.PrintPage += (s, e) =>
                {
                    var p = pages.GetPage(index);
                    // Drawn in points (report pixels are 1/96 inch), the unit a printer's graphics keeps text and
                    // lines together in; texts are sized in the graphics' own (world) units.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    float scale = 72f / 96f;
                    PagePainter.Draw(p, e.Graphics, scale, -e.PageSettings.HardMarginX * 0.72f, -e.PageSettings.HardMarginY * 0.72f);
                    index++;
                    e.HasMorePages = index <= last;
                };
                doc.Print();
            }
        }
    }
}

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64, PageSetup = 128,
        Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048, Design = 4096, CopyPage = 8192, DeletePage = 16384,
        All = 32767
    }
}

namespace FastReport.Preview
{
    /// <summary>A control that shows the prepared pages of a report, one under another, with a small toolbar.</summary>
    public class PreviewControl : UserControl
    {
        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly StatusStrip statusbar = new StatusStrip();
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private readonly PagesPanel pagesPanel;
        private Report report;
        private float zoom = 1;

        public PreviewControl()
        {
            pagesPanel = new PagesPanel(this) { Dock = DockStyle.Fill };
            toolbar.Items.Add(new ToolStripButton("Print", null, (s, e) => Print()));
            toolbar.Items.Add(new ToolStripSeparator());
            toolbar.Items.Add(new ToolStripButton("-", null, (s, e) => Zoom = zoom / 1.25f));
            toolbar.Items.Add(new ToolStripButton("+", null, (s, e) => Zoom = zoom * 1.25f));
            toolbar.Items.Add(new ToolStripButton("Page width", null, (s, e) => ZoomPageWidth()));
            toolbar.Items.Add(new ToolStripButton("Whole page", null, (s, e) => ZoomWholePage()));
            statusbar.Items.Add(status);
            Controls.Add(pagesPanel);
            Controls.Add(toolbar);
            Controls.Add(statusbar);
        }

        /// <summary>The report whose prepared pages are shown.</summary>
        public Report Report
        {
            get => report;
            set
            {
                report = value;
                if (value != null) value.Preview = this;
                Refresh();
            }
        }

        /// <summary>
        /// Buttons, UIStyle and TouchToolbar are only stored in this stub and the toolbar ignores
        /// them, whereas in FastReport they choose which preview buttons appear and how the toolbar
        /// looks.
        /// </summary>
        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;
        public UIStyle UIStyle { get; set; } = UIStyle.Office2007Blue;
        public bool ToolbarVisible { get => toolbar.Visible; set => toolbar.Visible = value; }
        public bool StatusbarVisible { get => statusbar.Visible; set => statusbar.Visible = value; }
        public bool TouchToolbar { get; set; }
        public int PageCount => report?.PreparedPages.Count ?? 0;

        public float Zoom
        {
            get => zoom;
            set
            {
                zoom = Math.Max(0.1f, Math.Min(10, value));
                UpdatePages();
            }
        }

        public void ZoomPageWidth()
        {
            if (PageCount == 0) return;
            Zoom = (pagesPanel.ClientSize.Width - 40) / report.PreparedPages.GetPage(0).Width;
        }

        public void ZoomWholePage()
        {
            if (PageCount == 0) return;
            var p = report.PreparedPages.GetPage(0);
            Zoom = Math.Min((pagesPanel.ClientSize.Width - 40) / p.Width, (pagesPanel.ClientSize.Height - 20) / p.Height);
        }

        public override void Refresh()
        {
            UpdatePages();
            base.Refresh();
        }

        /// <summary>Prints the shown pages; false when there is nothing to print.</summary>
        public bool Print()
        {
            if (PageCount == 0) return false;
            report.PrintPrepared();
            return true;
        }

        private void UpdatePages()
        {
            float h = 10, w = 0;
            for (int i = 0; i < PageCount; i++)
            {
                var p = report.PreparedPages.GetPage(i);
                h += p.Height * zoom + 10;
                w = Math.Max(w, p.Width * zoom + 20);
            }
            pagesPanel.AutoScrollMinSize = new Size((int)w, (int)h);
            status.Text = PageCount + " page(s)";
            pagesPanel.Invalidate();
        }

        /// <summary>The scrolling area the pages are drawn on.</summary>
        private class PagesPanel : Panel
        {
            private readonly PreviewControl owner;

            public PagesPanel(PreviewControl owner)
            {
                this.owner = owner;
                DoubleBuffered = true;
                AutoScroll = true;
                BackColor = SystemColors.AppWorkspace;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                var report = owner.report;
                if (report == null) return;
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                float y = 10 + AutoScrollPosition.Y;
                for (int i = 0; i < report.PreparedPages.Count; i++)
                {
                    var p = report.PreparedPages.GetPage(i);
                    float w = p.Width * owner.zoom, h = p.Height * owner.zoom;
                    float x = Math.Max(10, (ClientSize.Width - w) / 2) + AutoScrollPosition.X;
                    if (y + h >= 0 && y <= ClientSize.Height)
                    {
                        e.Graphics.FillRectangle(Brushes.White, x, y, w, h);
                        e.Graphics.DrawRectangle(Pens.Gray, x, y, w, h);
                        PagePainter.Draw(p, e.Graphics, owner.zoom, x, y);
                    }
                    y += h + 10;
                }
            }
        }
    }

    /// <summary>The preview window of Report.Show.</summary>
    public class PreviewForm : Form
    {
        public PreviewForm(Report report)
        {
            Text = "Preview";
            Width = 900;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;
            var preview = new PreviewControl { Dock = DockStyle.Fill };
            Controls.Add(preview);
            preview.Report = report;
            Shown += (s, e) => preview.ZoomPageWidth();
        }
    }
}
