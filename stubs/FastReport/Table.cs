// Stand-in for the report engine's table object (columns, rows, cells with spans), written from the
// project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using FastReport.Utils;

namespace FastReport.Table
{
    /// <summary>A column of a table: its width.</summary>
    public class TableColumn : ComponentBase
    {
        public TableColumn() { base.Width = 64; }
        public float MaxWidth { get; set; } = 5000;
    }

    /// <summary>A row of a table: its height and its cells.</summary>
    public class TableRow : ComponentBase, IParent
    {
        internal readonly List<TableCell> Cells = new List<TableCell>();

        public TableRow() { base.Height = 18.9f; }

        /// <summary>The cell at a column.</summary>
        public TableCell this[int col] => CellAt(col);
        public float MinHeight { get; set; }
        public float MaxHeight { get; set; } = 1000;
        public bool AutoSize { get; set; }

        /// <summary>The cell at a column, created when the row has fewer cells.</summary>
        internal TableCell CellAt(int col)
        {
            while (Cells.Count <= col)
            {
                var c = new TableCell();
                c.SetParentCore(this);
                Cells.Add(c);
            }
            return Cells[col];
        }

        public bool CanContain(Base child) => child is TableCell;
        public void GetChildObjects(ObjectCollection list) { foreach (var c in Cells) list.Add(c); }

        public void AddChild(Base child)
        {
            if (child is TableCell c && !Cells.Contains(c))
            {
                (c.Parent as IParent)?.RemoveChild(c);
                Cells.Add(c);
                c.SetParentCore(this);
            }
        }

        public void RemoveChild(Base child)
        {
            if (child is TableCell c && Cells.Remove(c)) c.SetParentCore(null);
        }
    }

    /// <summary>A table cell: a text object that may span columns and rows and hold other objects.</summary>
    public class TableCell : TextObject, IParent
    {
        public TableCell()
        {
            Objects = new ObjectCollection(this);
        }

        public int ColSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
        /// <summary>Objects placed inside the cell (e.g. a picture).</summary>
        [FrxSkip] public ObjectCollection Objects { get; }

        [FrxSkip] public TableRow Row => Parent as TableRow;
        [FrxSkip] public TableBase Table => Row?.Parent as TableBase;
        [FrxSkip] public Point Address
        {
            get
            {
                var t = Table;
                return t == null ? Point.Empty : new Point(Row.Cells.IndexOf(this), t.Rows.IndexOf(Row));
            }
        }

        // A cell's place and size come from its column and row.
        public override float Left
        {
            get { var t = Table; if (t == null) return base.Left; float x = 0; for (int i = 0; i < Address.X && i < t.Columns.Count; i++) x += t.Columns[i].Width; return x; }
            set => base.Left = value;
        }

        public override float Top
        {
            get { var t = Table; if (t == null) return base.Top; float y = 0; int r = t.Rows.IndexOf(Row); for (int i = 0; i < r; i++) y += t.Rows[i].Height; return y; }
            set => base.Top = value;
        }

        public override float Width
        {
            get { var t = Table; if (t == null) return base.Width; float w = 0; int c = Address.X; for (int i = c; i < c + ColSpan && i < t.Columns.Count; i++) w += t.Columns[i].Width; return w; }
            set => base.Width = value;
        }

        public override float Height
        {
            get { var t = Table; if (t == null) return base.Height; float h = 0; int r = t.Rows.IndexOf(Row); for (int i = r; i < r + RowSpan && i < t.Rows.Count; i++) h += t.Rows[i].Height; return h; }
            set => base.Height = value;
        }

        public bool CanContain(Base child) => child is ReportComponentBase;
        public void GetChildObjects(ObjectCollection list) { foreach (Base b in Objects) list.Add(b); }
        public void AddChild(Base child) { if (!Objects.Contains(child)) Objects.Add(child); }
        public void RemoveChild(Base child) => Objects.Remove(child);

        internal override void Draw(FRPaintEventArgs e)
        {
            base.Draw(e);
            foreach (Base b in Objects)
                if (b is ReportComponentBase c && c.Visible) c.Draw(e);
        }
    }

    public class TableColumnCollection : FRCollectionBase
    {
        public TableColumnCollection(Base owner) : base(owner) { }
        public TableColumn this[int index] => (TableColumn)List[index];
    }

    public class TableRowCollection : FRCollectionBase
    {
        public TableRowCollection(Base owner) : base(owner) { }
        public TableRow this[int index] => (TableRow)List[index];
    }

    /// <summary>A grid of cells; its width and height are the sums of its columns and rows.</summary>
    public class TableBase : ReportComponentBase, IParent
    {
        public TableBase()
        {
            Columns = new TableColumnCollection(this);
            Rows = new TableRowCollection(this);
        }

        [FrxSkip] public TableColumnCollection Columns { get; }
        [FrxSkip] public TableRowCollection Rows { get; }

        [FrxSkip]
        public int ColumnCount
        {
            get => Columns.Count;
            set
            {
                while (Columns.Count < value) Columns.Add(new TableColumn());
                while (Columns.Count > value) Columns.RemoveAt(Columns.Count - 1);
            }
        }

        [FrxSkip]
        public int RowCount
        {
            get => Rows.Count;
            set
            {
                while (Rows.Count < value) Rows.Add(new TableRow());
                while (Rows.Count > value) Rows.RemoveAt(Rows.Count - 1);
            }
        }

        /// <summary>The cell at a column and row.</summary>
        public TableCell this[int col, int row] => Rows[row].CellAt(col);

        public override float Width
        {
            get { if (Columns.Count == 0) return base.Width; float w = 0; foreach (TableColumn c in Columns) w += c.Width; return w; }
            set => base.Width = value;
        }

        public override float Height
        {
            get { if (Rows.Count == 0) return base.Height; float h = 0; foreach (TableRow r in Rows) h += r.Height; return h; }
            set => base.Height = value;
        }

        /// <summary>Names every column, row and cell that has no name yet.</summary>
        public void CreateUniqueNames()
        {
            foreach (TableColumn c in Columns) if (c.Name == "") c.CreateUniqueName();
            foreach (TableRow r in Rows)
            {
                if (r.Name == "") r.CreateUniqueName();
                for (int i = 0; i < Columns.Count; i++)
                    if (r.CellAt(i).Name == "") r.Cells[i].CreateUniqueName();
            }
        }

        /// <summary>Makes each row as high as its tallest auto-size cell needs (at least its MinHeight).</summary>
        internal void CalcRowHeights()
        {
            for (int r = 0; r < Rows.Count; r++)
            {
                var row = Rows[r];
                if (!row.AutoSize || !row.Visible) continue;
                float h = row.MinHeight > 0 ? row.MinHeight : 0;
                for (int c = 0; c < Columns.Count && c < row.Cells.Count; c++)
                {
                    var cell = row.Cells[c];
                    if (cell.RowSpan == 1 && !IsCovered(c, r)) h = Math.Max(h, cell.CalcHeight(cell.Text));
                }
                row.Height = Math.Min(Math.Max(h, row.MinHeight), row.MaxHeight);
            }
        }

        /// <summary>True when another cell's span covers this place.</summary>
        internal bool IsCovered(int col, int row)
        {
            for (int r = 0; r <= row; r++)
                for (int c = 0; c <= col && c < Rows[r].Cells.Count; c++)
                {
                    if (r == row && c == col) continue;
                    var cell = Rows[r].Cells[c];
                    if (c + cell.ColSpan > col && r + cell.RowSpan > row) return true;
                }
            return false;
        }

        public bool CanContain(Base child) => child is TableColumn || child is TableRow;

        public void GetChildObjects(ObjectCollection list)
        {
            foreach (TableColumn c in Columns) list.Add(c);
            foreach (TableRow r in Rows) list.Add(r);
        }

        public void AddChild(Base child)
        {
            if (child is TableColumn c && !Columns.Contains(c)) Columns.Add(c);
            else if (child is TableRow r && !Rows.Contains(r)) Rows.Add(r);
        }

        public void RemoveChild(Base child)
        {
            if (child is TableColumn c) Columns.Remove(c);
            else if (child is TableRow r) Rows.Remove(r);
        }

        internal override void Draw(FRPaintEventArgs e)
        {
            base.Draw(e);
            for (int r = 0; r < Rows.Count; r++)
                for (int c = 0; c < Columns.Count && c < Rows[r].Cells.Count; c++)
                    if (Rows[r].Visible && !IsCovered(c, r)) Rows[r].Cells[c].Draw(e);
        }
    }

    /// <summary>A table on a band.</summary>
    public class TableObject : TableBase { }
}
