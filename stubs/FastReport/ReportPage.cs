// Stand-in for the report engine's page: paper size, margins and the page's bands, written from the
// project's callers.
using FastReport.Utils;

namespace FastReport
{
    /// <summary>A page of the report template (sizes in millimetres) with its bands.</summary>
    public class ReportPage : ComponentBase, IParent
    {
        private ReportTitleBand reportTitle;
        private ReportSummaryBand reportSummary;
        private PageHeaderBand pageHeader;
        private PageFooterBand pageFooter;
        private bool landscape;

        public ReportPage()
        {
            Bands = new ObjectCollection(this);
        }

        public float PaperWidth { get; set; } = 210;
        public float PaperHeight { get; set; } = 297;
        public float LeftMargin { get; set; } = 10;
        public float TopMargin { get; set; } = 10;
        public float RightMargin { get; set; } = 10;
        public float BottomMargin { get; set; } = 10;
        public bool TitleBeforeHeader { get; set; } = true;

        /// <summary>Turning the page swaps paper width and height and the margins.</summary>
        public bool Landscape
        {
            get => landscape;
            set
            {
                if (value == landscape) return;
                landscape = value;
                float w = PaperWidth; PaperWidth = PaperHeight; PaperHeight = w;
                float l = LeftMargin, t = TopMargin, r = RightMargin, b = BottomMargin;
                if (value) { LeftMargin = t; TopMargin = r; RightMargin = b; BottomMargin = l; }
                else { LeftMargin = b; TopMargin = l; RightMargin = t; BottomMargin = r; }
            }
        }

        [FrxSkip] public ReportTitleBand ReportTitle { get => reportTitle; set => reportTitle = Set(reportTitle, value); }
        [FrxSkip] public ReportSummaryBand ReportSummary { get => reportSummary; set => reportSummary = Set(reportSummary, value); }
        [FrxSkip] public PageHeaderBand PageHeader { get => pageHeader; set => pageHeader = Set(pageHeader, value); }
        [FrxSkip] public PageFooterBand PageFooter { get => pageFooter; set => pageFooter = Set(pageFooter, value); }
        /// <summary>Data and group bands, in print order.</summary>
        [FrxSkip] public ObjectCollection Bands { get; }

        public override float Width { get => PaperWidth * Units.Millimeters; set { } }
        public override float Height { get => PaperHeight * Units.Millimeters; set { } }

        private T Set<T>(T old, T value) where T : BandBase
        {
            if (old != null && old != value && old.Parent == this) old.SetParentCore(null);
            if (value != null)
            {
                if (value.Parent != null && value.Parent != this) (value.Parent as IParent)?.RemoveChild(value);
                value.SetParentCore(this);
            }
            return value;
        }

        public bool CanContain(Base child) => child is BandBase;

        public void GetChildObjects(ObjectCollection list)
        {
            if (TitleBeforeHeader && reportTitle != null) list.Add(reportTitle);
            if (pageHeader != null) list.Add(pageHeader);
            if (!TitleBeforeHeader && reportTitle != null) list.Add(reportTitle);
            foreach (Base b in Bands) list.Add(b);
            if (reportSummary != null) list.Add(reportSummary);
            if (pageFooter != null) list.Add(pageFooter);
        }

        public void AddChild(Base child)
        {
            switch (child)
            {
                case ReportTitleBand b: ReportTitle = b; break;
                case ReportSummaryBand b: ReportSummary = b; break;
                case PageHeaderBand b: PageHeader = b; break;
                case PageFooterBand b: PageFooter = b; break;
                case BandBase b:
                    // A footer or header already held by its group or data band stays there.
                    if ((b is GroupFooterBand || b is DataHeaderBand || b is DataFooterBand || b is ChildBand) && b.Parent is BandBase) return;
                    if (Bands.Contains(b)) return;
                    Bands.Add(b);
                    break;
            }
        }

        public void RemoveChild(Base child)
        {
            if (child == reportTitle) ReportTitle = null;
            else if (child == reportSummary) ReportSummary = null;
            else if (child == pageHeader) PageHeader = null;
            else if (child == pageFooter) PageFooter = null;
            else Bands.Remove(child);
        }
    }

    /// <summary>The pages of a report (report pages and dialog pages).</summary>
    public class PageCollection : ObjectCollection
    {
        public PageCollection(Base owner) : base(owner) { }
    }
}
