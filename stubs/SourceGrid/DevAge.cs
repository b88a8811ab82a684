// Stand-in for the DevAge drawing types that SourceGrid's views use, written from the project's callers:
// the nine-way content alignment, the graphics wrapper passed to a view's OnDraw, and the background element
// a header view may carry.
using System.Drawing;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        TopLeft = 1, TopCenter = 2, TopRight = 4,
        MiddleLeft = 16, MiddleCenter = 32, MiddleRight = 64,
        BottomLeft = 256, BottomCenter = 512, BottomRight = 1024
    }

    /// <summary>The Graphics a view draws on.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>A background drawn behind a view's content (set through a view's Background).</summary>
    public interface IVisualElement
    {
        void Draw(GraphicsCache graphics, RectangleF area);
    }
}
