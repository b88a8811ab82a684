using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// One column of a No1DataGrid: the data field (a DbMapping Info value, whose number over 100 is
    /// its FbDbType), how it is shown and edited, and its input rules.
    /// </summary>
    public class No1GridColumn
    {
        /// <summary>A copy of the column's settings (the quick add edits copies).</summary>
        public No1GridColumn MoLJg1gektb() { return (No1GridColumn)MemberwiseClone(); }
        public GridColumnType ColumnType = GridColumnType.TextBox;
        public object DataField;
        public string Caption = "";
        public string Format = "";
        public object RefTable;
        public string MenuTable = "";
        public string LookupName = "";
        public object ComboMenuSource;
        public bool AllowEmpty = true;
        public bool AllowDuplicate = true;
        public bool AllowHidden = true;
        public bool AlwaysLoad;
        public bool IsViewColumn;
        public bool ShowOnColumnChooser = true;
        public bool ShowOnQuickAdd = true;
        public bool ShowOnQuickAddAsMultiValue;
        public object Value;
        /// <summary>The grid column made for it.</summary>
        public DataGridViewColumn GridViewColumn;

        public GridColumnType Type { get { return ColumnType; } set { ColumnType = value; } }
        public string HeaderText { get { return Caption; } set { Caption = value; } }
        public string Name { get { return DbColumn; } }
        /// <summary>The database column name (the data field's name).</summary>
        public string DbColumn { get { return DataField == null ? "" : DataField.ToString(); } }
        public object DbColumnName { get { return DataField; } }
        /// <summary>The field's Firebird type, from the Info value (type * 100 + ordinal).</summary>
        public FbDbType DataType
        {
            get { return DataField is Enum ? (FbDbType)(Convert.ToInt32(DataField) / 100) : FbDbType.VarChar; }
        }
        public FbDbType DbType { get { return DataType; } }
    }
}
