using System;

namespace ElleTix.Sys
{
    /// <summary>A column that an Excel import can fill: its caption in the sheet, the data field and type.</summary>
    public class ImportColumn
    {
        public string Caption = "";
        public string DataField = "";
        public Type DataType = typeof(string);

        public ImportColumn() { }
        public ImportColumn(string caption, string dataField, Type dataType)
        {
            Caption = caption;
            DataField = dataField;
            DataType = dataType;
        }
    }
}
