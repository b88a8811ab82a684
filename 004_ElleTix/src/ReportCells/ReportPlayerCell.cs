/*
 * Draws a grid cell's report objects at the cell's top-left corner. When the owning player's
 * export state is FitPage, every object is stretched horizontally so that the sum of the column
 * widths fills the grid width.
 */
using ElleTix.Sys;
using ReportDrawing;
using System.Collections.Generic;
using System.Drawing;

namespace ReportCells
{
    internal class ReportPlayerCell : SourceGrid.Cells.Views.Cell
    {
        private List<DrawableReportObject> images;
        private object owner;
        public ReportPlayerCell(List<DrawableReportObject> images, ReportPlayer owner) : base()
        {
            this.images = images;
            this.owner = owner;
        }
        protected override void OnDraw(DevAge.Drawing.GraphicsCache graphics, RectangleF area)
        {
            // The owner is stored as a plain object and cast back to the player here.
            ReportPlayer player = (ReportPlayer)owner;
            bool fitPage = player.GetExportState() == ExportState.FitPage;
            float scale = 1;
            if (fitPage)
            {
                int total = 0;
                foreach (var w in player.ColumnOrder)
                    total += w;
                int gridWidth = player.ReportGrid.Width;
                // A zero column total leaves no scale to compute, so the cell draws nothing.
                if (total == 0)
                    return;
                // Example: columns of 100 and 300 sum to 400, so on a 600-pixel grid the scale is
                // 1.5.
                scale = (float)gridWidth / (float)total;
            }

            foreach (var item in images)
                item.Render(graphics.Graphics, (int)area.Left, (int)area.Top, scale);
        }
    }
}
