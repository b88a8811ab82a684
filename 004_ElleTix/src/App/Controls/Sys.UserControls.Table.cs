/*
 * Collects static one-line accessors that each take weakly typed object arguments and cast them to
 * a concrete Windows Forms, ADO.NET or application type. Each then performs a single property
 * read, property write, event subscription or method call. They share no state, so callers compose
 * them: NewTableRow, then SetRowValue, then AddRowToCollection or InsertRowAt fills a detached row
 * and attaches it, and GetCollectionEnumerator, then MoveNextEnumerator before each
 * GetEnumeratorCurrent walks a collection. A wrong argument type surfaces as InvalidCastException
 * inside the helper rather than at the caller. Each method is marked NoInlining, so the JIT keeps
 * every one as its own call frame.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using RowNumbering;

namespace App.Controls
{
    internal partial class ColumnEditor : UserControl
    {
        /// <summary>
        /// Subscribes with +=, so each call adds another subscription, and passing the same
        /// delegate twice makes it run twice per formatted cell. The handler must already be a
        /// DataGridViewCellFormattingEventHandler, because a cast does not convert between delegate
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellFormattingHandler(object grid, object handler)
        {
            ((DataGridView)grid).CellFormatting += (DataGridViewCellFormattingEventHandler)handler;
        }

        /// <summary>
        /// Pairs with GetEditingControlFromArgs, which reads the hosted control from the arguments
        /// this event supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditingControlShowingHandler(object grid, object handler)
        {
            ((DataGridView)grid).EditingControlShowing += (DataGridViewEditingControlShowingEventHandler)handler;
        }

        /// <summary>
        /// Accepts any Control, not only grids, and stacks subscriptions with += like the other
        /// subscription helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        /// <summary>
        /// SelectionChanged takes a plain EventHandler, so a grid-specific delegate type fails the
        /// cast here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectionChangedHandler(object grid, object handler)
        {
            ((DataGridView)grid).SelectionChanged += (EventHandler)handler;
        }

        /// <summary>
        /// When SetGridAutoGenerateColumns is false, only columns whose DataPropertyName matches a
        /// source column show bound data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object column, object value)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object value)
        {
            ((DataGridViewColumn)column).HeaderText = (string)value;
        }

        /// <summary>
        /// Name is the key for looking a column up by name, separate from the HeaderText the user
        /// sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object value)
        {
            ((DataGridViewColumn)column).Name = (string)value;
        }

        /// <summary>
        /// NotSet lets the band inherit resizability from the grid, while True or False overrides
        /// it for this row or column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object band, DataGridViewTriState value)
        {
            ((DataGridViewBand)band).Resizable = value;
        }

        /// <summary>
        /// The setter rejects widths below the column's MinimumWidth with
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int value)
        {
            ((DataGridViewColumn)column).Width = value;
        }

        /// <summary>
        /// Casts to DataGridViewTextBoxColumn rather than the base column type, so passing a combo
        /// box or check box column throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextColumnSortMode(object column, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = value;
        }

        /// <summary>
        /// Returns the live item collection, so AddComboItems can fill it in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboColumnItems(object column)
        {
            return ((DataGridViewComboBoxColumn)column).Items;
        }

        /// <summary>
        /// The cast also accepts a string[], because C# array covariance lets a reference-type
        /// array pass as object[]. AddRange appends the values in array order after any existing
        /// items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((DataGridViewComboBoxCell.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// Casts to DataGridViewComboMenuColumn, so this helper and the other ComboMenu helpers
        /// throw InvalidCastException for an instance of any other column type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboMenuShowImage(object column, bool value)
        {
            ((DataGridViewComboMenuColumn)column).ShowImage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboMenuTableName(object column, object value)
        {
            ((DataGridViewComboMenuColumn)column).TableName = (string)value;
        }

        /// <summary>
        /// WrapMode True wraps long text onto extra lines within the cell. The style takes effect
        /// on cells only once it is assigned to a band through SetBandDefaultCellStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object style, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)style).WrapMode = value;
        }

        /// <summary>
        /// Replaces the band's default style, and styles set on individual cells still take
        /// precedence over it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Records the size the layout was designed at. Together with SetAutoScaleMode this sets
        /// how controls rescale; for example, dimensions of 6F by 13F shown with a font twice that
        /// size double the control sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        /// <summary>
        /// Returns the live child collection, so adding a control to it parents that control
        /// immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlControls2(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        /// <summary>
        /// ResumeLayout(false) re-enables layout without running it, which leaves a single pass for
        /// PerformControlLayout after all children are configured. ResumeLayoutForControl has the
        /// same body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces one layout pass now, usually right after ResumeLayout(false).
        /// PerformLayoutForControl has the same body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Closes an ISupportInitialize batch, so it must follow the matching BeginInit and all
        /// property setup. Components such as DataGridView hold back some property effects until
        /// this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit2(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutForControl(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformLayoutForControl(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so any exception from the initializer reaches
        /// the caller unhandled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTask()
        {
            Startup.StartupHelper.Initialize();
        }

        /// <summary>
        /// This and the other STABLEDESCRow accessors each cast to STABLEDESCRow and read one
        /// property, so a row of any other type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescName(object row)
        {
            return ((STABLEDESCRow)row).NAME;
        }

        /// <summary>
        /// A non-string description fails the cast before LoadData runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LookupEditLoadData(object lookupEdit, object description)
        {
            ((No1LookupEdit)lookupEdit).LoadData((string)description);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescCottang(object row)
        {
            return ((STABLEDESCRow)row).COTTANG;
        }

        /// <summary>
        /// A null text passes the cast but then throws NullReferenceException on Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Only the editor is cast, and the value passes to EditValue as any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookupEditValue(object lookupEdit, object value)
        {
            ((No1LookupEdit)lookupEdit).EditValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescTableType(object row)
        {
            return ((STABLEDESCRow)row).TABLETYPE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboMenuAfterGetDataHandler(object column, object handler)
        {
            ((DataGridViewComboMenuColumn)column).AfterGetData += ((DataGridViewComboMenuColumn.AfterGetDataHandler)handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetDatabaseIsSqlServer(object database)
        {
            return ((Database)database).IsSqlServer;
        }

        /// <summary>
        /// Returns the GetTable result as object. GetTableRows, GetTableColumns and NewTableRow
        /// cast their argument to DataTable, so passing this result to them requires it to be one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseTable(object database, object tableName)
        {
            return ((Database)database).GetTable((string)tableName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection and DataColumnCollection, so
        /// this helper serves either. Pair it with MoveNextEnumerator and GetEnumeratorCurrent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// The IEnumerator contract leaves Current undefined before the first MoveNextEnumerator
        /// call and after that call returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Throws ArgumentException when the row's table has no such column. A database null comes
        /// back as DBNull.Value rather than null, so check IsRowNull before casting the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        /// <summary>
        /// Removes leading and trailing white space only; for example, "  A1 " becomes "A1".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// The + operator lets a null operand contribute nothing, so ("A", null) gives "A" instead
        /// of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object first, object second)
        {
            return (string)first + (string)second;
        }

        /// <summary>
        /// Returns the index at which the string was stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddAutoCompleteString(object collection, object value)
        {
            return ((AutoCompleteStringCollection)collection).Add((string)value);
        }

        /// <summary>
        /// Returns false once the collection is exhausted, which ends the walk before
        /// GetEnumeratorCurrent is read again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescDescription(object row)
        {
            return ((STABLEDESCRow)row).DESCRIPTION;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescNoTemplate(object row)
        {
            return ((STABLEDESCRow)row).NOTEMPLATE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescGenNo(object row)
        {
            return ((STABLEDESCRow)row).GENNO;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescFunctionId(object row)
        {
            return ((STABLEDESCRow)row).SFUNCTIONID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescUseDefaultAeForm(object row)
        {
            return ((STABLEDESCRow)row).USEDEFAULTAEFORM;
        }

        /// <summary>
        /// An index of -1 clears the selection, and any other index outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedIndex(object list, int value)
        {
            ((ListControl)list).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescBarcodePrint(object row)
        {
            return ((STABLEDESCRow)row).BARCODEPRINT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescInvoicePrint(object row)
        {
            return ((STABLEDESCRow)row).INVOICEPRINT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescMustSelectCategory(object row)
        {
            return ((STABLEDESCRow)row).MUSTSELECTCATEGORY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStableDescAutoReport(object row)
        {
            return ((STABLEDESCRow)row).AUTOREPORT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStableDescId(object row)
        {
            return ((STABLEDESCRow)row).ID;
        }

        /// <summary>
        /// Handles nulls the same way as ConcatTwoStrings; for example, ("a", "b", "c") gives
        /// "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return (string)first + (string)second + (string)third;
        }

        /// <summary>
        /// Forwards both arguments unchanged to HelperOne and returns its result as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardToHelperOne(object first, object second)
        {
            return HelperOne(first, second);
        }

        /// <summary>
        /// Must be set to false before SetGridDataSource runs. Otherwise binding adds a generated
        /// column for every source column next to the predefined ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Reads the modifier keys held at the moment of the call, not those recorded in an earlier
        /// key event; for example, holding Ctrl and Shift yields Keys.Control | Keys.Shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Throws DuplicateNameException if the table already has a column of that name, and
        /// otherwise returns the new DataColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object columns, object columnName, Type dataType)
        {
            return ((DataColumnCollection)columns).Add((string)columnName, dataType);
        }

        /// <summary>
        /// Passes the value to GetColumnQuery unchanged and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardToLegacyHelper(object value)
        {
            return GetColumnQuery(value);
        }

        /// <summary>
        /// Compares ordinally and case-sensitively. Two nulls are equal, and a null never equals a
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// ToUpper follows the current culture, so results can differ between machine locales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperString(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Searches ordinally and case-sensitively, and a null part throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object text, object part)
        {
            return ((string)text).Contains((string)part);
        }

        /// <summary>
        /// The new row carries the table's schema and defaults but stays detached. It joins the
        /// table only through AddRowToCollection or InsertRowAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewTableRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        /// <summary>
        /// Throws FormatException for non-numeric text, ArgumentNullException for null, and
        /// OverflowException beyond the Int32 range, for example for "2147483648".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Passes the column type to GetSqlTypeName and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertUsingHelper(DbTypeCodes.ColumnType columnType)
        {
            return GetSqlTypeName(columnType);
        }

        /// <summary>
        /// A null array throws ArgumentNullException, while null elements contribute nothing; for
        /// example, {"a", null, "b"} gives "ab".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return (string)first + (string)second + (string)third + (string)fourth;
        }

        /// <summary>
        /// Returns true for DBNull.Value, which GetRowValue returns as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRowNull(object row, object columnName)
        {
            return ((DataRow)row).IsNull((string)columnName);
        }

        /// <summary>
        /// The filter uses DataColumn expression syntax, for example "ID = 5", and the matches come
        /// back as a DataRow array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectTableRows(object table, object filter)
        {
            return ((DataTable)table).Select((string)filter);
        }

        /// <summary>
        /// Throws ArgumentException if the row already belongs to a table, so it expects a fresh
        /// row from NewTableRow on the same table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRowToCollection(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        /// <summary>
        /// Commits every pending change: added and modified rows become Unchanged, and rows marked
        /// Deleted are removed, so later RowState checks no longer see any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AcceptTableChanges(object table)
        {
            ((DataTable)table).AcceptChanges();
        }

        /// <summary>
        /// Replaces every occurrence using an ordinal comparison, and a null newValue removes the
        /// matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Empties the collection in place, so the same object can be refilled through
        /// AddAutoCompleteString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearAutoCompleteStrings(object collection)
        {
            ((AutoCompleteStringCollection)collection).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshComboMenuColumn(object column)
        {
            ((DataGridViewComboMenuColumn)column).Refresh();
        }

        /// <summary>
        /// Places the row at the given position, and a position past the end appends it; for
        /// example, index 10 on three rows makes it the fourth row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertRowAt(object rows, object row, int index)
        {
            ((DataRowCollection)rows).InsertAt((DataRow)row, index);
        }

        /// <summary>
        /// Passes the value to PruneRows and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardToHelperTwo(object value)
        {
            PruneRows(value);
        }

        /// <summary>
        /// Passes all three arguments to AddTableRow in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardToHelperThree(object first, object second, object third)
        {
            AddTableRow(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for an index outside 0 to Count minus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Returns -1 when the part is absent. This overload compares using the current culture,
        /// unlike StringContains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfString(object text, object part)
        {
            return ((string)text).IndexOf((string)part);
        }

        /// <summary>
        /// Removes the row outright instead of marking it Deleted, so AcceptTableChanges has
        /// nothing left to commit for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRowAt(object rows, int index)
        {
            ((DataRowCollection)rows).RemoveAt(index);
        }

        /// <summary>
        /// DataGridViewSelectedRowCollection derives from BaseCollection, which is why
        /// GetBaseCollectionCount reads its size. It holds only rows selected as whole rows, not
        /// rows with individually selected cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBaseCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        /// <summary>
        /// When AllowUserToAddRows is true, the collection includes the new-row placeholder, so its
        /// count can exceed the bound rows by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Indexing the collection unshares the row, which keeps the returned row object usable but
        /// costs memory on large grids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandSelected(object band)
        {
            return ((DataGridViewBand)band).Selected;
        }

        /// <summary>
        /// Null when no cell is in edit mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditingControl(object grid)
        {
            return ((DataGridView)grid).EditingControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Must run on a single-threaded apartment thread, otherwise it throws
        /// ThreadStateException, and null text throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipboardText(object text)
        {
            Clipboard.SetText((string)text);
        }

        /// <summary>
        /// This is the control the grid hosts for the cell being edited. For text cells it is a
        /// TextBox, the type the TextBox setters below cast to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditingControlFromArgs(object args)
        {
            return ((DataGridViewEditingControlShowingEventArgs)args).Control;
        }

        /// <summary>
        /// Casts to TextBox, so an editing control of another kind, such as a combo box, throws
        /// here, as it does in the other TextBox setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxAutoCompleteMode(object textBox, AutoCompleteMode value)
        {
            ((TextBox)textBox).AutoCompleteMode = value;
        }

        /// <summary>
        /// CustomSource makes the box suggest from the collection passed to
        /// SetTextBoxAutoCompleteCustomSource. A mode of None disables suggestions whatever the
        /// source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxAutoCompleteSource(object textBox, AutoCompleteSource value)
        {
            ((TextBox)textBox).AutoCompleteSource = value;
        }

        /// <summary>
        /// Null when the grid has no current cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridCurrentCell(object grid)
        {
            return ((DataGridView)grid).CurrentCell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object cell)
        {
            return ((DataGridViewCell)cell).ColumnIndex;
        }

        /// <summary>
        /// Gives the band's position in the grid's row or column collection, and -1 for a shared
        /// row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// Upper converts characters as they are typed, so text read back is already upper case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxCharacterCasing(object textBox, CharacterCasing value)
        {
            ((TextBox)textBox).CharacterCasing = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxAutoCompleteCustomSource(object textBox, object source)
        {
            ((TextBox)textBox).AutoCompleteCustomSource = (AutoCompleteStringCollection)source;
        }

        /// <summary>
        /// Setting Handled to true stops the control's default reaction, such as scrolling on the
        /// mouse wheel. The arguments must be a HandledMouseEventArgs, not a plain MouseEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseEventHandled(object args, bool value)
        {
            ((HandledMouseEventArgs)args).Handled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        /// <summary>
        /// Deselects everything, so after SetBandSelected marks the chosen bands only those remain
        /// selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object grid)
        {
            ((DataGridView)grid).ClearSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object band, bool value)
        {
            ((DataGridViewBand)band).Selected = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Setting a cell in a hidden row or column throws InvalidOperationException. Moving the
        /// current cell also ends any edit in progress on the previous cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCurrentCell(object grid, object cell)
        {
            ((DataGridView)grid).CurrentCell = (DataGridViewCell)cell;
        }

        /// <summary>
        /// Starts editing the cell made current through SetGridCurrentCell and returns false if
        /// that cell cannot enter edit mode. Passing selectAll as true highlights the existing
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BeginGridEdit(object grid, bool selectAll)
        {
            return ((DataGridView)grid).BeginEdit(selectAll);
        }

        /// <summary>
        /// Calls RemoveSelectedRows on a NumberedGridView, so a plain DataGridView fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWorkerAction(object grid)
        {
            ((NumberedGridView)grid).RemoveSelectedRows();
        }
    }
}
