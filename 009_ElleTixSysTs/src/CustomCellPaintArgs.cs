using System;
using System.Data;
using System.Drawing;

namespace ElleTix.Sys.Ts
{
    /// <summary>A touch-grid cell about to be painted; a handler that paints it itself sets Handled.</summary>
    public class CustomCellPaintArgs : EventArgs
    {
        public TSGridCell Cell;
        public Graphics Graphics;
        public DataRow Row;
        public bool Handled;

        public CustomCellPaintArgs(TSGridCell cell, Graphics graphics, DataRow row)
        {
            Cell = cell;
            Graphics = graphics;
            Row = row;
        }
    }

    /// <summary>A sort of the touch grid's rows that a handler may do itself (Handled) by ordering Rows.</summary>
    public class CustomSortEventArgs : EventArgs
    {
        public DataTable Rows;
        public string SortBy = "";
        public bool Handled;
    }
}
