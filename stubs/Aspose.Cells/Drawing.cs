// Stand-in for Aspose.Cells.Drawing's text boxes, written from the project's callers: boxes placed from a cell
// by pixel offsets and size, with text, font, alignment, border visibility and fill colour.
using System.Collections.Generic;
using System.Drawing;

namespace Aspose.Cells.Drawing
{
    public enum PlacementType { FreeFloating, MoveAndSize }

    public class MsoLineFormat
    {
        public MsoLineFormat()
        {
            IsVisible = true;
        }

        public bool IsVisible { get; set; }
    }

    public class MsoFillFormat
    {
        public MsoFillFormat()
        {
            BackColor = Color.White;
        }

        public Color BackColor { get; set; }
    }

    public class Shape
    {
        internal int upperLeftRow, upperLeftColumn, height, width;

        internal Shape()
        {
            LineFormat = new MsoLineFormat();
            FillFormat = new MsoFillFormat();
        }

        public PlacementType Placement { get; set; }

        /// <summary>Pixels from the left of the upper-left cell.</summary>
        public int Left { get; set; }

        /// <summary>Pixels from the top of the upper-left cell.</summary>
        public int Top { get; set; }

        public MsoLineFormat LineFormat { get; private set; }

        public MsoFillFormat FillFormat { get; private set; }
    }

    public class TextBox : Shape
    {
        internal TextBox()
        {
            Font = new Font();
            Text = "";
        }

        public string Text { get; set; }

        public Font Font { get; private set; }

        public TextAlignmentType TextHorizontalAlignment { get; set; }

        public TextAlignmentType TextVerticalAlignment { get; set; }
    }

    public class TextBoxes
    {
        internal readonly List<TextBox> list = new List<TextBox>();

        /// <summary>Adds a box at a cell with a size in pixels; returns its index.</summary>
        public int Add(int upperLeftRow, int upperLeftColumn, int height, int width)
        {
            list.Add(new TextBox { upperLeftRow = upperLeftRow, upperLeftColumn = upperLeftColumn, height = height, width = width });
            return list.Count - 1;
        }

        public TextBox this[int index] { get { return list[index]; } }
    }
}
