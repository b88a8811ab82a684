// Stand-in for Aspose.Cells' workbook model, written from the project's callers: a workbook of worksheets whose
// cells keep values and styles, with merges, column widths, row heights, page margins and text boxes. Open and
// Save go through ExcelFile (NPOI for .xls/.xlsx, plain text for .csv).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Aspose.Cells.Drawing;

namespace Aspose.Cells
{
    public enum TextAlignmentType { General, Left, Center, Right, Top, Bottom }

    public class Workbook
    {
        private readonly Worksheets worksheets = new Worksheets();

        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook()
        {
            worksheets.list.Add(new Worksheet("Sheet1"));
        }

        public Worksheets Worksheets { get { return worksheets; } }

        /// <summary>Reads the values of every sheet of an .xls or .xlsx file.</summary>
        public void Open(string fileName)
        {
            List<Worksheet> sheets = ExcelFile.Read(fileName);
            worksheets.list.Clear();
            worksheets.list.AddRange(sheets);
        }

        /// <summary>Writes the workbook; the extension picks the format (.xlsx, .csv, else .xls).</summary>
        public void Save(string fileName)
        {
            ExcelFile.Write(this, fileName);
        }
    }

    public class Worksheets
    {
        internal readonly List<Worksheet> list = new List<Worksheet>();

        public Worksheet this[int index] { get { return list[index]; } }
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells();
            PageSetup = new PageSetup();
            TextBoxes = new TextBoxes();
        }

        internal string Name { get; private set; }

        public Cells Cells { get; private set; }

        public PageSetup PageSetup { get; private set; }

        public TextBoxes TextBoxes { get; private set; }
    }

    /// <summary>Page margins, in centimetres.</summary>
    public class PageSetup
    {
        public PageSetup()
        {
            LeftMargin = RightMargin = 1.9;
            TopMargin = BottomMargin = 2.5;
        }

        public double LeftMargin { get; set; }

        public double RightMargin { get; set; }

        public double TopMargin { get; set; }

        public double BottomMargin { get; set; }
    }

    public class Cells
    {
        internal readonly SortedDictionary<long, Cell> cells = new SortedDictionary<long, Cell>();
        internal readonly List<int[]> merges = new List<int[]>();

        public Cells()
        {
            Columns = new Columns();
            Rows = new Rows();
        }

        /// <summary>The cell at a row and column (both from 0); it is made on first use.</summary>
        public Cell this[int row, int column]
        {
            get
            {
                long key = ((long)row << 20) | (uint)column;
                Cell cell;
                if (!cells.TryGetValue(key, out cell))
                    cells[key] = cell = new Cell(row, column);
                return cell;
            }
        }

        public Columns Columns { get; private set; }

        public Rows Rows { get; private set; }

        /// <summary>The last row holding a value or a style, or -1.</summary>
        public int MaxRow { get { return Max(true, false); } }

        /// <summary>The last column holding a value or a style, or -1.</summary>
        public int MaxColumn { get { return Max(false, false); } }

        /// <summary>The last row holding a value, or -1.</summary>
        public int MaxDataRow { get { return Max(true, true); } }

        /// <summary>The last column holding a value, or -1.</summary>
        public int MaxDataColumn { get { return Max(false, true); } }

        private int Max(bool row, bool dataOnly)
        {
            int max = -1;
            foreach (Cell c in cells.Values)
                if (c.Value != null || (!dataOnly && c.style != null))
                    max = Math.Max(max, row ? c.Row : c.Column);
            return max;
        }

        /// <summary>Merges the area of totalRows x totalColumns cells starting at firstRow, firstColumn.</summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            merges.Add(new[] { firstRow, firstColumn, firstRow + totalRows - 1, firstColumn + totalColumns - 1 });
        }
    }

    public class Cell
    {
        internal Style style;
        private object value;

        internal Cell(int row, int column)
        {
            Row = row;
            Column = column;
        }

        internal int Row { get; private set; }

        internal int Column { get; private set; }

        /// <summary>The value: a string, double, bool or DateTime, or null when empty (other numbers are kept as double).</summary>
        public object Value
        {
            get { return value; }
            set
            {
                if (value == null || value is DBNull)
                    this.value = null;
                else if (value is string || value is bool || value is DateTime || value is double)
                    this.value = value;
                else if (Type.GetTypeCode(value.GetType()) >= TypeCode.SByte && Type.GetTypeCode(value.GetType()) <= TypeCode.Decimal)
                    this.value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                else
                    this.value = value.ToString();
            }
        }

        public void PutValue(object value)
        {
            Value = value;
        }

        /// <summary>The value as shown text ("" when empty).</summary>
        public string StringValue
        {
            get { return value == null ? "" : value is bool ? ((bool)value ? "TRUE" : "FALSE") : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        /// <summary>A number cell's value; other cells throw.</summary>
        public double FloatValue
        {
            get
            {
                if (value is double)
                    return (double)value;
                if (value is DateTime)
                    return ((DateTime)value).ToOADate();
                throw new InvalidOperationException("The cell does not hold a number.");
            }
        }

        public int IntValue { get { return (int)FloatValue; } }

        public DateTime DateTimeValue
        {
            get { return value is DateTime ? (DateTime)value : DateTime.FromOADate(FloatValue); }
        }

        /// <summary>A copy of the cell's style; it applies only when passed to SetStyle.</summary>
        public Style GetStyle()
        {
            return style == null ? new Style() : style.Clone();
        }

        public void SetStyle(Style style)
        {
            this.style = style.Clone();
        }
    }

    public class Columns
    {
        internal readonly Dictionary<int, Column> list = new Dictionary<int, Column>();

        public Column this[int index]
        {
            get
            {
                Column c;
                if (!list.TryGetValue(index, out c))
                    list[index] = c = new Column();
                return c;
            }
        }
    }

    /// <summary>A column; Width is in characters.</summary>
    public class Column
    {
        internal const double DefaultWidth = 8.43;

        public Column()
        {
            Width = DefaultWidth;
        }

        public double Width { get; set; }
    }

    public class Rows
    {
        internal readonly Dictionary<int, Row> list = new Dictionary<int, Row>();

        public Row this[int index]
        {
            get
            {
                Row r;
                if (!list.TryGetValue(index, out r))
                    list[index] = r = new Row();
                return r;
            }
        }
    }

    /// <summary>A row; Height is in points.</summary>
    public class Row
    {
        internal const double DefaultHeight = 12.75;

        public Row()
        {
            Height = DefaultHeight;
        }

        public double Height { get; set; }
    }

    public class Style
    {
        public Style()
        {
            Font = new Font();
            HorizontalAlignment = TextAlignmentType.General;
            VerticalAlignment = TextAlignmentType.Bottom;
        }

        public Font Font { get; private set; }

        public TextAlignmentType HorizontalAlignment { get; set; }

        public TextAlignmentType VerticalAlignment { get; set; }

        /// <summary>The colour of the cell's fill pattern (kept; the callers set no pattern, so no fill shows).</summary>
        public Color ForegroundColor { get; set; }

        /// <summary>The background colour of the fill pattern (kept, as ForegroundColor).</summary>
        public Color BackgroundColor { get; set; }

        public bool IsTextWrapped { get; set; }

        internal Style Clone()
        {
            Style s = (Style)MemberwiseClone();
            s.Font = Font.Clone();
            return s;
        }
    }

    public class Font
    {
        public Font()
        {
            Name = "Arial";
            DoubleSize = 10;
        }

        public string Name { get; set; }

        /// <summary>The size in points.</summary>
        public double DoubleSize { get; set; }

        public int Size
        {
            get { return (int)DoubleSize; }
            set { DoubleSize = value; }
        }

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }

        public bool IsStrikeout { get; set; }

        internal Font Clone()
        {
            return (Font)MemberwiseClone();
        }
    }
}
