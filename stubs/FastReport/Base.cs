// Stand-in for the report engine's object model roots (Base, ComponentBase, ReportComponentBase, IParent,
// ObjectCollection, borders, fills and the small enums), written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using FastReport.Utils;

namespace FastReport
{
    /// <summary>Marks a property that the FRX reader/writer leaves alone (a shortcut or a computed value).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class FrxSkipAttribute : Attribute { }

    /// <summary>An object that holds child report objects.</summary>
    public interface IParent
    {
        bool CanContain(Base child);
        void GetChildObjects(ObjectCollection list);
        void AddChild(Base child);
        void RemoveChild(Base child);
    }

    /// <summary>Root of every report object: a name, a parent and children.</summary>
    public abstract class Base : IDisposable
    {
        private Base parent;
        /// <summary>FRX attributes and elements this stand-in does not model, kept so that a save writes them back.</summary>
        internal Dictionary<string, string> ExtraAttributes = new Dictionary<string, string>();
        internal List<XElement> ExtraElements = new List<XElement>();

        public string Name { get; set; } = "";

        /// <summary>Stem of new names: "Text" for TextObject, "Data" for DataBand, "Page" for ReportPage.</summary>
        internal string BaseName
        {
            get
            {
                string n = GetType().Name;
                if (n == "ReportPage") return "Page";
                if (n.StartsWith("Table") && n != "TableObject") return n.Substring(5);
                return n.EndsWith("Object") ? n.Substring(0, n.Length - 6) : n.EndsWith("Band") ? n.Substring(0, n.Length - 4) : n;
            }
        }

        [FrxSkip]
        public Base Parent
        {
            get => parent;
            set
            {
                if (value == parent) return;
                (parent as IParent)?.RemoveChild(this);
                if (value is IParent p) p.AddChild(this); else parent = value;
            }
        }

        /// <summary>Sets the parent link without asking the parent (used by the parents' AddChild/RemoveChild).</summary>
        internal void SetParentCore(Base value) => parent = value;

        [FrxSkip]
        public Report Report
        {
            get
            {
                for (Base b = this; b != null; b = b.parent)
                    if (b is Report r) return r;
                return null;
            }
        }

        [FrxSkip]
        public ReportPage Page
        {
            get
            {
                for (Base b = this; b != null; b = b.parent)
                    if (b is ReportPage p) return p;
                return null;
            }
        }

        /// <summary>Direct children, in order.</summary>
        [FrxSkip]
        public ObjectCollection ChildObjects
        {
            get
            {
                var list = new ObjectCollection();
                (this as IParent)?.GetChildObjects(list);
                return list;
            }
        }

        /// <summary>All descendants, each parent before its children. Removing an item from this list detaches it.</summary>
        [FrxSkip]
        public ObjectCollection AllObjects
        {
            get
            {
                var list = new ObjectCollection { DetachOnRemove = true };
                AddAll(this, list);
                return list;
            }
        }

        private static void AddAll(Base obj, ObjectCollection list)
        {
            foreach (Base c in obj.ChildObjects)
            {
                list.Add(c);
                AddAll(c, list);
            }
        }

        /// <summary>Gives the object a name that no other object of its report has: base name plus a number.</summary>
        public void CreateUniqueName()
        {
            Base root = Report ?? (Base)Page ?? this;
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Base b in root.AllObjects)
                if (b != this) used.Add(b.Name);
            if (root is Report rep)
                foreach (Base b in rep.Dictionary.AllObjects)
                    if (b != this) used.Add(b.Name);
            if (Name != "" && !used.Contains(Name)) return;
            int n = 1;
            while (used.Contains(BaseName + n)) n++;
            Name = BaseName + n;
        }

        /// <summary>Takes the properties of another object (not its name or children).</summary>
        public void Assign(Base source) => FrxSerializer.Assign(this, source);

        /// <summary>Takes the object off its parent.</summary>
        public void Delete() => Parent = null;

        /// <summary>The [expressions] and conditions the object uses, without brackets.</summary>
        public virtual string[] GetExpressions() => new string[0];

        public virtual void Dispose() => Delete();
    }

    /// <summary>An object with a position and a size, in report units (pixels at 96 dpi).</summary>
    public abstract class ComponentBase : Base
    {
        public virtual float Left { get; set; }
        public virtual float Top { get; set; }
        public virtual float Width { get; set; }
        public virtual float Height { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>An expression that decides at print time whether the object shows.</summary>
        public string VisibleExpression { get; set; } = "";
        public string Tag { get; set; } = "";
        public int GroupIndex { get; set; }

        [FrxSkip] public float Bottom => Top + Height;

        /// <summary>Position on the page: the sum of the tops/lefts of this object and its parents up to the band.</summary>
        [FrxSkip] public float AbsLeft => Left + ((Parent as ComponentBase)?.AbsLeft ?? 0);
        [FrxSkip] public float AbsTop => Top + ((Parent as ComponentBase)?.AbsTop ?? 0);
    }

    /// <summary>A visible report object: border, fill, grow/shrink and print options.</summary>
    public abstract class ReportComponentBase : ComponentBase
    {
        public Border Border { get; set; } = new Border();
        public SolidFill Fill { get; set; } = new SolidFill();
        [FrxSkip] public Color FillColor { get => Fill.Color; set => Fill.Color = value; }
        public bool CanGrow { get; set; }
        public bool CanBreak { get; set; } = true;
        public bool CanShrink { get; set; }
        public PrintOn PrintOn { get; set; } = PrintOn.FirstPage | PrintOn.LastPage | PrintOn.OddPages | PrintOn.EvenPages | PrintOn.RepeatedBand | PrintOn.SinglePage;

        /// <summary>Draws the object on a page (used by preview, print and image export).</summary>
        internal virtual void Draw(FRPaintEventArgs e)
        {
            var r = new RectangleF(e.X(AbsLeft), e.Y(AbsTop), Width * e.Scale, Height * e.Scale);
            if (Fill.Color.A > 0 && Fill.Color != Color.Transparent)
                using (var b = new SolidBrush(Fill.Color)) e.Graphics.FillRectangle(b, r);
            Border.Draw(e, r);
        }
    }

    /// <summary>Paint arguments for drawing a page: graphics, scale and page offset.</summary>
    internal class FRPaintEventArgs
    {
        public Graphics Graphics { get; }
        public float Scale { get; }
        public float OffsetX { get; }
        public float OffsetY { get; }

        public FRPaintEventArgs(Graphics g, float scale, float offsetX, float offsetY)
        {
            Graphics = g; Scale = scale; OffsetX = offsetX; OffsetY = offsetY;
        }

        internal float X(float x) => OffsetX + x * Scale;
        internal float Y(float y) => OffsetY + y * Scale;
    }

    /// <summary>A plain color fill.</summary>
    public class SolidFill
    {
        public Color Color { get; set; } = Color.Transparent;
        public SolidFill() { }
        public SolidFill(Color color) { Color = color; }
    }

    [Flags]
    public enum BorderLines { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public enum LineStyle { Solid, Dash, Dot, DashDot, DashDotDot, Double }

    /// <summary>One side of a border.</summary>
    public class BorderLine
    {
        public Color Color { get; set; } = Color.Black;
        public LineStyle Style { get; set; }
        public float Width { get; set; } = 1;

        internal void Draw(Graphics g, float scale, float x1, float y1, float x2, float y2)
        {
            using (var pen = new Pen(Color, Math.Max(1, Width * scale)))
            {
                switch (Style)
                {
                    case LineStyle.Dash: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                    case LineStyle.Dot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                    case LineStyle.DashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                    case LineStyle.DashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                }
                g.DrawLine(pen, x1, y1, x2, y2);
                if (Style == LineStyle.Double)
                {
                    float d = 2 * scale;
                    if (y1 == y2) g.DrawLine(pen, x1, y1 + d, x2, y2 + d); else g.DrawLine(pen, x1 + d, y1, x2 + d, y2);
                }
            }
        }
    }

    /// <summary>The border of an object: which lines are drawn and how.</summary>
    public class Border
    {
        public BorderLines Lines { get; set; }
        public BorderLine LeftLine { get; set; } = new BorderLine();
        public BorderLine TopLine { get; set; } = new BorderLine();
        public BorderLine RightLine { get; set; } = new BorderLine();
        public BorderLine BottomLine { get; set; } = new BorderLine();

        /// <summary>Sets or reads the color of all four lines.</summary>
        [FrxSkip]
        public Color Color
        {
            get => TopLine.Color;
            set { LeftLine.Color = TopLine.Color = RightLine.Color = BottomLine.Color = value; }
        }

        [FrxSkip]
        public float Width
        {
            get => TopLine.Width;
            set { LeftLine.Width = TopLine.Width = RightLine.Width = BottomLine.Width = value; }
        }

        internal void Draw(FRPaintEventArgs e, RectangleF r)
        {
            var g = e.Graphics;
            if ((Lines & BorderLines.Left) != 0) LeftLine.Draw(g, e.Scale, r.Left, r.Top, r.Left, r.Bottom);
            if ((Lines & BorderLines.Top) != 0) TopLine.Draw(g, e.Scale, r.Left, r.Top, r.Right, r.Top);
            if ((Lines & BorderLines.Right) != 0) RightLine.Draw(g, e.Scale, r.Right, r.Top, r.Right, r.Bottom);
            if ((Lines & BorderLines.Bottom) != 0) BottomLine.Draw(g, e.Scale, r.Left, r.Bottom, r.Right, r.Bottom);
        }
    }

    public enum HorzAlign { Left, Center, Right, Justify }
    public enum VertAlign { Top, Center, Bottom }

    [Flags]
    public enum PrintOn
    {
        None = 0, FirstPage = 1, LastPage = 2, OddPages = 4, EvenPages = 8, RepeatedBand = 16, SinglePage = 32
    }

    public enum Duplicates { Show, Hide, Clear, Merge }

    /// <summary>A list of report objects.</summary>
    public class ObjectCollection : FRCollectionBase
    {
        /// <summary>Set on the AllObjects list: removing an item from it takes the item off its parent.</summary>
        internal bool DetachOnRemove;

        public ObjectCollection() { }
        public ObjectCollection(Base owner) : base(owner) { }

        public Base this[int index] { get => (Base)List[index]; set => List[index] = value; }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            if (DetachOnRemove && value is Base b) b.Parent = null;
        }
    }
}
