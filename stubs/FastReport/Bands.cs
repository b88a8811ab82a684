// Stand-in for the report engine's bands (page/report/group/data bands) and the data band's sort list,
// written from the project's callers.
using System.Collections;
using SortOrder = System.Windows.Forms.SortOrder;
using FastReport.Data;
using FastReport.Utils;

namespace FastReport
{
    /// <summary>A horizontal strip of a page holding report objects; printed once or once per data row.</summary>
    public abstract class BandBase : ReportComponentBase, IParent
    {
        private float width;

        public BandBase()
        {
            Objects = new ObjectCollection(this);
            Height = 37.8f;
        }

        /// <summary>The report objects on the band.</summary>
        [FrxSkip] public ObjectCollection Objects { get; }
        [FrxSkip] public ChildBand Child { get; set; }
        public bool StartNewPage { get; set; }
        /// <summary>Row number in the band's data (set while the report prepares).</summary>
        [FrxSkip] public int RowNo { get; internal set; }
        [FrxSkip] public int AbsRowNo { get; internal set; }

        /// <summary>A band spans the page between its margins.</summary>
        public override float Width
        {
            get
            {
                var page = Parent as ReportPage ?? Page;
                return page != null ? (page.PaperWidth - page.LeftMargin - page.RightMargin) * Units.Millimeters : width;
            }
            set => width = value;
        }

        public virtual bool CanContain(Base child) => child is ReportComponentBase && !(child is BandBase) || child is ChildBand;

        public virtual void GetChildObjects(ObjectCollection list)
        {
            foreach (Base b in Objects) list.Add(b);
            if (Child != null) list.Add(Child);
        }

        public virtual void AddChild(Base child)
        {
            if (child is ChildBand cb) { Child = cb; cb.SetParentCore(this); }
            else if (!Objects.Contains(child)) Objects.Add(child);
        }

        public virtual void RemoveChild(Base child)
        {
            if (child == Child) { Child = null; child.SetParentCore(null); }
            else Objects.Remove(child);
        }

        /// <summary>Sets a band-typed slot, keeping the parent links right.</summary>
        protected T Slot<T>(T oldBand, T newBand) where T : Base
        {
            if (oldBand != null && oldBand != newBand && oldBand.Parent == this) oldBand.SetParentCore(null);
            if (newBand != null)
            {
                if (newBand.Parent != null && newBand.Parent != this) (newBand.Parent as IParent)?.RemoveChild(newBand);
                newBand.SetParentCore(this);
            }
            return newBand;
        }
    }


    public class ReportTitleBand : BandBase { }
    public class ReportSummaryBand : BandBase { }
    public class ChildBand : BandBase { }
    public class DataFooterBand : BandBase { }
    public class GroupFooterBand : BandBase { }
    public class PageHeaderBand : BandBase { }
    public class PageFooterBand : BandBase { }

    public class DataHeaderBand : BandBase
    {
        public bool RepeatOnEveryPage { get; set; }
    }



    /// <summary>Common part of data and group bands: a header, a footer and nested bands.</summary>
    public abstract class DataBandBase : BandBase
    {
        private DataHeaderBand header;
        private DataFooterBand footer;

        [FrxSkip] public DataHeaderBand Header { get => header; set => header = Slot(header, value); }
        [FrxSkip] public DataFooterBand Footer { get => footer; set => footer = Slot(footer, value); }

        public override bool CanContain(Base child) => base.CanContain(child) || child is DataHeaderBand || child is DataFooterBand;

        public override void GetChildObjects(ObjectCollection list)
        {
            if (header != null) list.Add(header);
            base.GetChildObjects(list);
            if (footer != null) list.Add(footer);
        }

        public override void AddChild(Base child)
        {
            if (child is DataHeaderBand h) Header = h;
            else if (child is DataFooterBand f) Footer = f;
            else base.AddChild(child);
        }

        public override void RemoveChild(Base child)
        {
            if (child == header) Header = null;
            else if (child == footer) Footer = null;
            else base.RemoveChild(child);
        }
    }

    /// <summary>A band printed once for each row of its data source.</summary>
    public class DataBand : DataBandBase
    {
        public DataBand()
        {
            Bands = new ObjectCollection(this);
        }

        public DataSourceBase DataSource { get; set; }
        public string Filter { get; set; } = "";

        public override string[] GetExpressions() => Filter.Length > 0 ? new[] { Filter } : new string[0];
        [FrxSkip] public SortCollection Sort { get; } = new SortCollection();
        /// <summary>Number of rows to print when the band has no data source.</summary>
        public int RowCount { get; set; } = 1;
        public bool PrintIfDatasourceEmpty { get; set; }
        /// <summary>Nested data and group bands (detail bands).</summary>
        [FrxSkip] public ObjectCollection Bands { get; }

        public override bool CanContain(Base child) => base.CanContain(child) || child is DataBand || child is GroupHeaderBand;

        public override void GetChildObjects(ObjectCollection list)
        {
            base.GetChildObjects(list);
            foreach (Base b in Bands) list.Add(b);
        }

        public override void AddChild(Base child)
        {
            if (child is DataBand || child is GroupHeaderBand) { if (!Bands.Contains(child)) Bands.Add(child); }
            else base.AddChild(child);
        }

        public override void RemoveChild(Base child)
        {
            if (Bands.Contains(child)) Bands.Remove(child);
            else base.RemoveChild(child);
        }
    }

    /// <summary>A band printed each time its condition's value changes; holds its data band and footer.</summary>
    public class GroupHeaderBand : DataBandBase
    {
        private DataBand data;
        private GroupHeaderBand nestedGroup;
        private GroupFooterBand groupFooter;

        public string Condition { get; set; } = "";

        public override string[] GetExpressions() => Condition.Length > 0 ? new[] { Condition } : new string[0];
        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
        /// <summary>Sort expression of the group (the condition when empty).</summary>
        public string SortCondition { get; set; } = "";
        public bool RepeatOnEveryPage { get; set; }
        [FrxSkip] public DataBand Data { get => data; set => data = Slot(data, value); }
        [FrxSkip] public GroupHeaderBand NestedGroup { get => nestedGroup; set => nestedGroup = Slot(nestedGroup, value); }
        [FrxSkip] public GroupFooterBand GroupFooter { get => groupFooter; set => groupFooter = Slot(groupFooter, value); }

        public override bool CanContain(Base child) => base.CanContain(child) || child is DataBand || child is GroupHeaderBand || child is GroupFooterBand;

        public override void GetChildObjects(ObjectCollection list)
        {
            base.GetChildObjects(list);
            if (nestedGroup != null) list.Add(nestedGroup);
            if (data != null) list.Add(data);
            if (groupFooter != null) list.Add(groupFooter);
        }

        public override void AddChild(Base child)
        {
            if (child is DataBand d) Data = d;
            else if (child is GroupHeaderBand g) NestedGroup = g;
            else if (child is GroupFooterBand f) GroupFooter = f;
            else base.AddChild(child);
        }

        public override void RemoveChild(Base child)
        {
            if (child == data) Data = null;
            else if (child == nestedGroup) NestedGroup = null;
            else if (child == groupFooter) GroupFooter = null;
            else base.RemoveChild(child);
        }
    }

    /// <summary>One sort key of a data band.</summary>
    public class Sort
    {
        public string Expression { get; set; } = "";
        public bool Descending { get; set; }

        public Sort() { }
        public Sort(string expression) { Expression = expression; }
        public Sort(string expression, bool descending) { Expression = expression; Descending = descending; }
    }

    public class SortCollection : CollectionBase
    {
        public Sort this[int index] => (Sort)List[index];
        public int Add(Sort value) => List.Add(value);
    }
}
