/*
 * Builds a report template's grid field list from its SQL script. The script is trimmed, run once
 * against the configured Firebird connection with sample values for each declared parameter, and
 * every column of the returned table becomes a grid row. Settings saved earlier in the record's
 * COLUMNS field are matched by column name, so re-importing keeps captions, grouping and totals
 * for columns that still exist. The filled table goes to BuildGridColumns at the end, and Dispose
 * releases the form's components.
 */
namespace ReportTemplates {
    using DbMapping;
    using FieldTypes;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Sys;
    using System;
    using System.Collections;
    using System.Data;

    internal partial class ReportTemplateEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd {
        /// <summary>
        /// scriptData carries the SQL text and parameterData a serialized table with NAME and
        /// CONTROL columns; both are loaded before the query runs.
        /// </summary>
        internal void ImportTemplateData(byte[] scriptData, byte[] parameterData) {
            string script = (string)ConvertBytesToString(scriptData);
            int goIndex = FindSubstringIndex(script, "GO;");
            // Only the text before the first "GO;" is run; a result of zero or less keeps the
            // whole script, so a leading "GO;" is not stripped.
            if (goIndex > 0) {
                script = (string)GetSubstring(script, 0, goIndex);
            }

            DataTable parameters = (DataTable)RunReport();
            LoadDataTable(parameterData, parameters);
            FbCommand command = (FbCommand)GetDatabaseCommand(ElleTix.Sys.Config.con, script);

            // Adds one command parameter per parameter row, each bound to a fixed sample value of
            // a matching Firebird type; the query result is read below only for its columns, not
            // its rows.
            IEnumerator enumerator = (IEnumerator)GetInternalEnumerator(GetTableRows(parameters));
            try {
                while (MoveNextItem(enumerator)) {
                    DataRow parameterRow = (DataRow)GetEnumeratorCurrent(enumerator);
                    string name = GetRowValue(parameterRow, "NAME").ToString();
                    string control = GetRowValue(parameterRow, "CONTROL").ToString();
                    FbDbType type = FbDbType.VarChar;
                    object value = "";
                    // Unknown CONTROL values keep the VarChar default with an empty string, while
                    // DATE and DATETIME share the current time as a TimeStamp.
                    switch (control) {
                    case "DECIMAL":
                        value = 1d;
                        type = FbDbType.Decimal;
                        break;
                    case "INT":
                        value = 1;
                        type = FbDbType.Integer;
                        break;
                    case "CHECKBOX":
                        value = 30;
                        type = FbDbType.Integer;
                        break;
                    case "DATE":
                    case "DATETIME":
                        value = GetCurrentTime();
                        type = FbDbType.TimeStamp;
                        break;
                    }
                    SetParameterValue(AddFirebirdParameter(GetCommandParameters(command), name, type), value);
                }
            } finally {
                // Mirrors foreach cleanup, so the enumerator is disposed even if adding a
                // parameter or reading a row throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) DisposeObject(disposable);
            }

            DataTable result = (DataTable)GetTableByCommand(ElleTix.Sys.Config.con, command);
            DataTable gridFields = (DataTable)GetInitialValue();
            // CONTROLTYPE lets each row record the field kind derived from the column's .NET type.
            AddDataColumn(GetTableColumns(gridFields), "CONTROLTYPE", typeof(string));
            DataTable savedFields = (DataTable)GetInitialValue();
            // savedFields holds the grid settings stored in the template record and is used below
            // to carry earlier edits across a re-import.
            object savedData = GetFieldMapValue(GetMappedField(recordSource, SREPORTTEMPLATEInfo.COLUMNS));
            LoadDataTable(savedData, savedFields);

            enumerator = (IEnumerator)GetInternalEnumerator(GetTableColumns(result));
            try {
                while (MoveNextItem(enumerator)) {
                    DataColumn column = (DataColumn)GetEnumeratorCurrent(enumerator);
                    DataRow row = (DataRow)CreateNewRow(gridFields);
                    SetRowValue(row, "ID", GetColumnName(column));
                    SetRowValue(row, "COT", GetColumnName(column));
                    SetRowValue(row, "CONTROLTYPE", FieldTypeRegistry.TextTypeName);
                    Type dataType = (Type)GetColumnDataType(column);
                    // Example: a column typed decimal, int or long becomes the number type and a
                    // DateTime column the date type, while short, double and every other type stay
                    // text.
                    if (dataType == typeof(decimal) || dataType == typeof(int) || dataType == typeof(long)) {
                        SetRowValue(row, "CONTROLTYPE", FieldTypeRegistry.NumberTypeName);
                    } else if (dataType == typeof(DateTime)) {
                        SetRowValue(row, "CONTROLTYPE", FieldTypeRegistry.DateTypeName);
                    }
                    SetRowValue(row, "DATAFIELD", GetColumnName(column));

                    // Looks up a saved row whose ID equals the column name; when several match,
                    // only the first is used.
                    DataRow[] savedRows = (DataRow[])SelectTableRows(savedFields, ConcatThreeStrings("ID='", GetColumnName(column), "'"));
                    if (savedRows.Length > 0) {
                        DataRow saved = savedRows[0];
                        SetRowValue(row, "CAPTION", GetRowValue(saved, "CAPTION"));
                        SetRowValue(row, "HIENTHI", GetRowValue(saved, "HIENTHI"));
                        // Group numbers are converted to int, and the other settings are copied as
                        // stored.
                        SetRowValue(row, "NHOM1", ConvertToInt(GetRowValue(saved, "NHOM1")));
                        SetRowValue(row, "TONGNHOM1", GetRowValue(saved, "TONGNHOM1"));
                        SetRowValue(row, "NHOM2", ConvertToInt(GetRowValue(saved, "NHOM2")));
                        SetRowValue(row, "TONGNHOM2", GetRowValue(saved, "TONGNHOM2"));
                        SetRowValue(row, "TONGCONG", GetRowValue(saved, "TONGCONG"));
                        SetRowValue(row, "INDEX", GetRowValue(saved, "INDEX"));
                        SetRowValue(row, "SUMINDEX", GetRowValue(saved, "SUMINDEX"));
                        SetRowValue(row, "WIDTH", GetRowValue(saved, "WIDTH"));
                        SetRowValue(row, "ALIGN", GetRowValue(saved, "ALIGN"));
                        SetRowValue(row, "FORMAT", GetRowValue(saved, "FORMAT"));
                    } else {
                        // New columns get 0 for HIENTHI and the grouping and total flags, while
                        // CAPTION, INDEX, WIDTH, ALIGN and FORMAT are left unset.
                        SetRowValue(row, "HIENTHI", 0);
                        SetRowValue(row, "NHOM1", 0);
                        SetRowValue(row, "TONGNHOM1", 0);
                        SetRowValue(row, "NHOM2", 0);
                        SetRowValue(row, "TONGNHOM2", 0);
                        SetRowValue(row, "TONGCONG", 0);
                    }
                    AddTableRow(GetTableRows(gridFields), row);
                }
            } finally {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) DisposeObject(disposable);
            }

            // Saved settings for columns the query no longer returns are dropped, since rows are
            // built only from the result's columns.
            BuildGridColumns(gridFields);
        }

        /// <summary>
        /// Components are released only on an explicit dispose, not from a finalizer, before the
        /// base form frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
    }
}
