/*
 * Static pass-through helpers take untyped object arguments, cast each one to its concrete
 * WinForms, ADO.NET, string or project type, and forward to a single member call. Other parts of
 * the grid can then reach data tables, grid rows and columns, string splitting, database queries
 * and lookup columns through these methods. Any argument of the wrong runtime type throws
 * InvalidCastException at the cast. A null argument fails when a member is called on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using System.Drawing;
using System.Text;
using ElleTix;
using ElleTix.Db;
using ElleTix.Utils;
using Font = System.Drawing.Font;
using ElleTix.Designer;

namespace ElleTix.Sys
{
    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        internal static System.Drawing.Image GetUndoIcon()
        {
            return Properties.Resources.Undo;
        }

        /// <summary>
        /// Passing true runs a layout pass at once. Passing false only lowers the suspend count and
        /// leaves layout for later.
        /// </summary>
        internal static void ResumeLayoutPerformLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ResumeLayoutSuspended(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static Guid NewGuidValue()
        {
            return Guid.NewGuid();
        }

        internal static object GetAlternatingRowsCellStyle(object grid)
        {
            return ((DataGridView)grid).AlternatingRowsDefaultCellStyle;
        }

        internal static bool IsSystemFlagSet(object value)
        {
            return MiraRix.RaiseInitGridView(value);
        }

        internal static bool IsDesignerHosted(object control)
        {
            return UiUtils.IsControlDesignerHosted((Control)control);
        }

        internal static object GetDataTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// The DataColumnCollection indexer returns null when no column has that name, so callers
        /// must check the result before using it.
        /// </summary>
        internal static object GetDataColumnByName(object columns, object name)
        {
            return ((DataColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Adding a name that already exists in the collection throws DuplicateNameException.
        /// </summary>
        internal static object AddDataColumn(object columns, object name, Type dataType)
        {
            return ((DataColumnCollection)columns).Add((string)name, dataType);
        }

        internal static object GetDataTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataColumnCollection and
        /// DataRowCollection, so this accepts the results of GetDataTableColumns and
        /// GetDataTableRows.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// With StringSplitOptions.RemoveEmptyEntries, "a,,b" split on ',' gives ["a","b"], whereas
        /// SplitByChars gives ["a","","b"].
        /// </summary>
        internal static object SplitStringWithOptions(object text, object separators, StringSplitOptions options)
        {
            return ((string)text).Split((char[])separators, options);
        }

        internal static int GetRowCount2(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// The index must lie in 0 to GetRowCount2 minus 1, or the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetDataPropertyName(object column)
        {
            return ((DataGridViewColumn)column).DataPropertyName;
        }

        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        /// <summary>
        /// The argument must be an object array. Null elements count as empty, so {"Id", null, 5}
        /// gives "Id5".
        /// </summary>
        internal static object ConcatObjectArray(object values)
        {
            return string.Concat((object[])values);
        }

        internal static object SplitByChars(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        internal static object GetDatabaseConfig()
        {
            return Config.Db;
        }

        internal static object GetFirstFieldValue(object database, object sql)
        {
            return ((Database)database).GetFirstField((string)sql);
        }

        internal static void ConvertToDataTable(object source, object table)
        {
            ConvertTo.DataTable(source, (DataTable)table);
        }

        /// <summary>
        /// The argument is cast to No1GridColumn before the call is forwarded to this class's
        /// CreateColumn.
        /// </summary>
        internal static object CreateConfiguredColumn(object column, int colWidth, int index, bool visible)
        {
            return CreateColumn((No1GridColumn)column, colWidth, index, visible);
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture, not ordinal comparison.
        /// </summary>
        internal static bool StringEndsWith(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        /// <summary>
        /// "Price" with start 0 and length 3 gives "Pri". If start plus length is past the end, it
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static int GetDbCountResult(object value)
        {
            return DbUtils.CountRows(value);
        }

        internal static int CountDecimalPlaces(object format)
        {
            return MiraRix.GetDecimalPlaces((string)format);
        }

        internal static void SetGridLookupTableName(object column, object tableName)
        {
            ((DataGridViewGridLookupColumn)column).TableName = (string)tableName;
        }

        internal static void RefreshGridLookupColumn(object column)
        {
            ((DataGridViewGridLookupColumn)column).Refresh();
        }
    }
}
