/*
 * A grid cell that paints its list of report item renderers from the cell's top-left corner. When
 * its player is adding a record, the drawing is stretched horizontally so that the summed column
 * widths fill the report grid's width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ElleTix.Sys;
using SourceGrid.Cells.Views;
using ReportDrawing;
using PlayerEnums;
using System.Runtime.CompilerServices;

namespace CellValues
{
    class ReportPlayerCell : Cell
    {
        /// <summary>
        /// Drawn in list order, so a later renderer paints over an earlier one where they overlap.
        /// </summary>
        private List<ReportItemRenderer> renderers;
        private Object player;


        [MethodImpl(MethodImplOptions.NoInlining)]
public ReportPlayerCell(List<ReportItemRenderer> renderers, ReportPlayer player)
        {
            this.renderers = renderers;
            this.player = player;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDraw(DevAge.Drawing.GraphicsCache graphicsCache, RectangleF area)
        {
            float scale;
            
            if (((ReportPlayer)player).GetState() == PlayerState.ADD_RECORD)
            {
                int totalWidth = 0;
                foreach (int columnWidth in ((ReportPlayer)player).columnIndices)
                    totalWidth += columnWidth;

                int gridWidth = ((ReportPlayer)player).ReportGrid.Width;
                // With no widths the sum stays 0, and the cell draws nothing rather than dividing
                // by zero.
                if (totalWidth == 0)
                    return;
                // For widths 100 and 150 and a grid 500 wide, scale = 500 / 250 = 2.
                scale = (float)gridWidth / (float)totalWidth;
            }
            else
                scale = 1;
            
            foreach (ReportItemRenderer renderer in renderers)
                renderer.Draw(graphicsCache.Graphics, (int)area.Left, (int)area.Top, scale);
        }
    }
}
