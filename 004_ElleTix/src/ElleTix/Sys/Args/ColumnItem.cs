using System;

namespace ElleTix.Sys
{
    /// <summary>A column kind dragged from the design toolbox: its name and control type.</summary>
    public class ColumnItem
    {
        public string Name;
        public Type Type;
    }
}
