using System;
using System.Drawing;
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys.Ts
{
    /// <summary>
    /// One field shown on the tiles of a TSGrid (written from the grid's callers: designer code, TreeGridMgTs and
    /// TSGridCell). Number columns are drawn on the right of a tile, the others stacked on the left.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TSGridColumn
    {
        public string DataField { get; set; } = "";

        public string HeaderText { get; set; } = "";

        /// <summary>Shown in place of HeaderText when not empty.</summary>
        public string AlternateHeaderText { get; set; } = "";

        /// <summary>Date format of a Date3 column; empty means dd/MM/yyyy.</summary>
        public string Format { get; set; } = "";

        public GridColumnType ColumnType { get; set; } = GridColumnType.TextBox;

        public FbDbType DataType { get; set; } = FbDbType.VarChar;

        public object RefTable { get; set; }

        public int DisplayIndex { get; set; }

        [DefaultValue(true)]
        public bool Visible { get; set; } = true;

        /// <summary>Whether the user may hide the column.</summary>
        [DefaultValue(true)]
        public bool AllowHidden { get; set; } = true;

        /// <summary>Null means the grid's CellFont.</summary>
        public Font Font { get; set; }

        public Color ForeColor { get; set; } = Color.White;

        public Color BackColor { get; set; } = Color.Transparent;

        internal bool IsRight
        {
            get { return ColumnType == GridColumnType.NumericUpDown; }
        }

        public override string ToString()
        {
            return HeaderText.Length > 0 ? HeaderText : DataField;
        }
    }
}
