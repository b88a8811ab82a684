/*
 * Static one-line adapters that take their receiver and arguments as object, cast them to concrete
 * WinForms, ADO.NET or mapping-row types, and then read a property, set a property, subscribe a
 * handler, or forward to one of the class's own static helpers. Callers can drive grids, tables,
 * enumerators and strings through these uniform signatures. Each cast is unchecked, so a receiver
 * of the wrong type throws InvalidCastException and a null receiver throws NullReferenceException.
 * Value-typed parameters such as int, bool and the enums are passed directly and are not boxed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;

namespace App.TableDesigner
{
    internal partial class BindingAccessors : UserControl
    {
        /// <summary>
        /// Subscribes with +=, so calling this twice with the same delegate makes the handler run
        /// twice per event; e must already be this exact delegate type for the cast to succeed.
        /// </summary>
        internal static void AttachEditingControlShowing(object c,object e)=>((DataGridView)c).EditingControlShowing+=(DataGridViewEditingControlShowingEventHandler)e;
        internal static void AttachKeyDown(object c,object e)=>((Control)c).KeyDown+=(KeyEventHandler)e;
        internal static void AttachSelectionChanged(object c,object e)=>((DataGridView)c).SelectionChanged+=(EventHandler)e;
        internal static void SetColumnDataPropertyName(object c,object e)=>((DataGridViewColumn)c).DataPropertyName=(string)e;
        internal static void SetColumnHeaderText(object c,object e)=>((DataGridViewColumn)c).HeaderText=(string)e;
        internal static void SetColumnName(object c,object e)=>((DataGridViewColumn)c).Name=(string)e;
        internal static void SetBandResizable(object c,DataGridViewTriState e)=>((DataGridViewBand)c).Resizable=e;
        internal static void SetColumnWidth(object c,int e)=>((DataGridViewColumn)c).Width=e;
        internal static void SetTextColumnSortMode(object c,DataGridViewColumnSortMode e)=>((DataGridViewTextBoxColumn)c).SortMode=e;
        /// <summary>
        /// Returns the column's item collection as object; AddComboCellItems expects that same
        /// ObjectCollection type as its receiver.
        /// </summary>
        internal static object GetComboColumnItems(object c)=>((DataGridViewComboBoxColumn)c).Items;
        internal static void AddComboCellItems(object c,object e)=>((DataGridViewComboBoxCell.ObjectCollection)c).AddRange((object[])e);
        internal static void SetComboMenuShowImage(object c,bool value)=>((DataGridViewComboMenuColumn)c).ShowImage=value;
        internal static void SetComboMenuTableName(object c,object e)=>((DataGridViewComboMenuColumn)c).TableName=(string)e;
        internal static void SetCellStyleWrapMode(object c,DataGridViewTriState e)=>((DataGridViewCellStyle)c).WrapMode=e;
        internal static void SetBandDefaultCellStyle(object c,object e)=>((DataGridViewBand)c).DefaultCellStyle=(DataGridViewCellStyle)e;
        internal static void SetAutoScaleDimensions(object c,System.Drawing.SizeF e)=>((ContainerControl)c).AutoScaleDimensions=e;
        internal static void SetAutoScaleMode(object c,AutoScaleMode e)=>((ContainerControl)c).AutoScaleMode=e;
        internal static object GetControls(object c)=>((Control)c).Controls;
        internal static void SetControlName2(object c,object e)=>((Control)c).Name=(string)e;
        internal static void SetControlSize(object c,System.Drawing.Size e)=>((Control)c).Size=e;
        /// <summary>
        /// Calls the same ResumeLayout overload as ResumeControlLayoutWithFlag, where true also
        /// runs any pending layout immediately.
        /// </summary>
        internal static void ResumeControlLayout(object c,bool e)=>((Control)c).ResumeLayout(e);
        internal static void PerformControlLayout(object c)=>((Control)c).PerformLayout();
        /// <summary>
        /// Pairs with an earlier BeginInit on the same component; until EndInit runs, grids and
        /// similar components defer applying their initialization.
        /// </summary>
        internal static void EndComponentInit(object c)=>((ISupportInitialize)c).EndInit();
        internal static void ResumeControlLayoutWithFlag(object c,bool e)=>((Control)c).ResumeLayout(e);
        internal static void PerformControlLayoutWithFlag(object c)=>((Control)c).PerformLayout();
        /// <summary>
        /// Takes no receiver and only forwards to the bootstrapper's Initialize call.
        /// </summary>
        internal static void InvokeStartupHost()
        {
            Bootstrap.Bootstrapper.Initialize();
        }
        internal static object GetRowName(object c)=>((DbMapping.STABLEDESCRow)c).NAME;
        internal static void LoadLookupData(object c,object e)=>((No1LookupEdit)c).LoadData((string)e);
        internal static object GetRowCottang(object c)=>((DbMapping.STABLEDESCRow)c).COTTANG;
        /// <summary>
        /// A null string throws here rather than returning 0.
        /// </summary>
        internal static int GetStringLength(object c)=>((string)c).Length;
        internal static void SetLookupEditValue(object c,object e)=>((No1LookupEdit)c).EditValue=e;
        internal static int GetRowTableType(object c)=>((DbMapping.STABLEDESCRow)c).TABLETYPE;
        internal static void AttachComboMenuAfterGetData(object c,object e)=>((DataGridViewComboMenuColumn)c).AfterGetData+=(DataGridViewComboMenuColumn.AfterGetDataHandler)e;
        internal static bool IsDatabaseSqlServer(object c)=>((Database)c).IsSqlServer;
        internal static object GetDatabaseTable(object c,object e)=>((Database)c).GetTable((string)e);
        internal static object GetTableRows(object c)=>((DataTable)c).Rows;
        /// <summary>
        /// Used together with MoveEnumeratorNext and GetEnumeratorCurrent as a manual loop: get the
        /// enumerator, call MoveNext until it returns false, and read Current after each true
        /// result.
        /// </summary>
        internal static object GetCollectionEnumerator(object c)=>((InternalDataCollectionBase)c).GetEnumerator();
        internal static object GetEnumeratorCurrent(object c)=>((System.Collections.IEnumerator)c).Current;
        /// <summary>
        /// Looks up the column by name; a name that the row's table lacks throws ArgumentException,
        /// and a null database value comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(object c,object e)=>((DataRow)c)[(string)e];
        internal static object TrimString(object c)=>((string)c).Trim();
        /// <summary>
        /// String concatenation treats null as empty, so passing null and "A" yields "A".
        /// </summary>
        internal static object ConcatStrings(object c,object e){return ((string)c)+((string)e);}
        /// <summary>
        /// Returns the index at which the entry was stored in the collection.
        /// </summary>
        internal static int AddAutoCompleteEntry(object c,object e)=>((AutoCompleteStringCollection)c).Add((string)e);
        internal static bool MoveEnumeratorNext(object c)=>((System.Collections.IEnumerator)c).MoveNext();
        internal static object GetRowDescription(object c)=>((DbMapping.STABLEDESCRow)c).DESCRIPTION;
        internal static object GetRowNoTemplate(object c)=>((DbMapping.STABLEDESCRow)c).NOTEMPLATE;
        internal static int GetRowGenNo(object c)=>((DbMapping.STABLEDESCRow)c).GENNO;
        internal static void SetCheckBoxChecked(object c,bool e)=>((CheckBox)c).Checked=e;
        internal static object GetRowSystemFunctionId(object c)=>((DbMapping.STABLEDESCRow)c).SFUNCTIONID;
        internal static int GetRowUseDefaultAeForm(object c)=>((DbMapping.STABLEDESCRow)c).USEDEFAULTAEFORM;
        internal static void SetListSelectedIndex(object c,int e)=>((ListControl)c).SelectedIndex=e;
        internal static int GetRowBarcodePrint(object c)=>((DbMapping.STABLEDESCRow)c).BARCODEPRINT;
        internal static int GetRowInvoicePrint(object c)=>((DbMapping.STABLEDESCRow)c).INVOICEPRINT;
        internal static int GetRowMustSelectCategory(object c)=>((DbMapping.STABLEDESCRow)c).MUSTSELECTCATEGORY;
        internal static int GetRowAutoReport(object c)=>((DbMapping.STABLEDESCRow)c).AUTOREPORT;
        internal static object GetRowId(object c)=>((DbMapping.STABLEDESCRow)c).ID;
        internal static object ConcatThreeStrings(object c,object e,object g){return ((string)c)+((string)e)+((string)g);}
        internal static object ForwardPairToHelper(object c,object e){return BuildFieldSchema(c,e);}
        internal static void SetGridAutoGenerateColumns(object c,bool e)=>((DataGridView)c).AutoGenerateColumns=e;
        internal static void SetGridDataSource(object c,object e)=>((DataGridView)c).DataSource=e;
        /// <summary>
        /// Reads the modifier state at the moment of the call, not the state recorded with any
        /// earlier key event.
        /// </summary>
        internal static Keys GetModifierKeys(){return (Control.ModifierKeys);}
        internal static object GetTableColumns(object c)=>((DataTable)c).Columns;
        /// <summary>
        /// Returns the new DataColumn; a name already present in the collection throws
        /// DuplicateNameException.
        /// </summary>
        internal static object AddColumnOfType(object c,object e,Type g)=>((DataColumnCollection)c).Add((string)e,g);
        internal static object ForwardSingleToHelper(object c){return GetColumnsQuery(c);}
        /// <summary>
        /// Ordinal, case-sensitive comparison: "abc" and "ABC" are unequal, while two nulls compare
        /// equal.
        /// </summary>
        internal static bool AreStringsEqual(object c,object e){return ((string)c)==((string)e);}
        /// <summary>
        /// Uppercases with the current culture's rules.
        /// </summary>
        internal static object ToUpperString(object c)=>((string)c).ToUpper();
        internal static bool StringContains(object c,object e)=>((string)c).Contains((string)e);
        /// <summary>
        /// The new row carries the table's schema but stays detached until it is passed to
        /// AddRowToCollection or InsertRowAt.
        /// </summary>
        internal static object CreateTableRow(object c)=>((DataTable)c).NewRow();
        internal static void SetRowField(object c,object e,object g)=>((DataRow)c)[(string)e]=g;
        /// <summary>
        /// "42" yields 42; non-numeric text throws FormatException, text beyond the int range
        /// throws OverflowException, and null throws ArgumentNullException.
        /// </summary>
        internal static int ParseStringToInt(object c){return (int.Parse(((string)c)));}
        internal static object ForwardArgToHelper(ColumnDataType c){return FormatColumnDataType(c);}
        /// <summary>
        /// Null elements in the array are treated as empty strings.
        /// </summary>
        internal static object ConcatStringArray(object c){return string.Concat((string[])c);}
        internal static object ConcatFourStrings(object c,object e,object g,object i){return ((string)c)+((string)e)+((string)g)+((string)i);}
        /// <summary>
        /// True when the field holds DBNull.Value.
        /// </summary>
        internal static bool IsRowFieldNull(object c,object e)=>((DataRow)c).IsNull((string)e);
        /// <summary>
        /// The filter uses DataTable expression syntax, and the result is a DataRow array, empty
        /// when nothing matches.
        /// </summary>
        internal static object SelectTableRows(object c,object e)=>((DataTable)c).Select((string)e);
        internal static void AddRowToCollection(object c,object e)=>((DataRowCollection)c).Add((DataRow)e);
        /// <summary>
        /// Commits every pending change, so added and modified rows become Unchanged and deleted
        /// rows are removed.
        /// </summary>
        internal static void AcceptTableChanges(object c)=>((DataTable)c).AcceptChanges();
        /// <summary>
        /// An empty search string throws ArgumentException.
        /// </summary>
        internal static object ReplaceInString(object c,object e,object g)=>((string)c).Replace((string)e,(string)g);
        internal static void ClearAutoCompleteEntries(object c)=>((AutoCompleteStringCollection)c).Clear();
        internal static void RefreshComboMenuColumn(object c)=>((DataGridViewComboMenuColumn)c).Refresh();
        /// <summary>
        /// A position past the end of the collection appends the row instead of throwing.
        /// </summary>
        internal static void InsertRowAt(object c,object e,int g)=>((DataRowCollection)c).InsertAt((DataRow)e,g);
        internal static void InvokeRemoveUnwantedColumns(object c){RemoveUnwantedColumns(c);}
        internal static void ForwardTripleToHelper(object c,object e,object g){AddTableRow(c,e,g);}
        /// <summary>
        /// Works for any ADO.NET collection derived from InternalDataCollectionBase, such as the
        /// row and column collections.
        /// </summary>
        internal static int GetCollectionCount(object c)=>((InternalDataCollectionBase)c).Count;
        internal static object GetRowAt(object c,int e)=>((DataRowCollection)c)[e];
        /// <summary>
        /// Uses a culture-sensitive search; it returns -1 when the text is not found and 0 for an
        /// empty search string.
        /// </summary>
        internal static int IndexOfInString(object c,object e)=>((string)c).IndexOf((string)e);
        internal static void RemoveRowAt(object c,int e)=>((DataRowCollection)c).RemoveAt(e);
        internal static object GetSelectedRows(object c)=>((DataGridView)c).SelectedRows;
        /// <summary>
        /// The grid's selected-row collection derives from BaseCollection, which is why this count
        /// differs from GetCollectionCount.
        /// </summary>
        internal static int GetBaseCollectionCount(object c)=>((BaseCollection)c).Count;
        internal static object GetGridRows(object c)=>((DataGridView)c).Rows;
        internal static int GetGridRowCount(object c)=>((DataGridViewRowCollection)c).Count;
        internal static object GetGridRowAt(object c,int e)=>((DataGridViewRowCollection)c)[e];
        internal static bool IsBandSelected(object c)=>((DataGridViewBand)c).Selected;
        /// <summary>
        /// Null whenever no cell is being edited.
        /// </summary>
        internal static object GetEditingControl(object c)=>((DataGridView)c).EditingControl;
        internal static object GetControlText(object c)=>((Control)c).Text;
        /// <summary>
        /// Clipboard.SetText throws on a null or empty string and needs the calling thread to be in
        /// single-threaded apartment mode.
        /// </summary>
        internal static void SetClipboardText(object c){System.Windows.Forms.Clipboard.SetText(((string)c));}
        /// <summary>
        /// For text-box columns this control is a TextBox, which the autocomplete and casing
        /// setters below require; other column types fail their cast.
        /// </summary>
        internal static object GetEditingControlFromArgs(object c)=>((DataGridViewEditingControlShowingEventArgs)c).Control;
        internal static void SetTextBoxAutoCompleteMode(object c,AutoCompleteMode e)=>((TextBox)c).AutoCompleteMode=e;
        internal static void SetTextBoxAutoCompleteSource(object c,AutoCompleteSource e)=>((TextBox)c).AutoCompleteSource=e;
        internal static object GetGridCurrentCell(object c)=>((DataGridView)c).CurrentCell;
        internal static int GetCellColumnIndex(object c)=>((DataGridViewCell)c).ColumnIndex;
        internal static int GetBandIndex(object c)=>((DataGridViewBand)c).Index;
        internal static void SetTextBoxCharacterCasing(object c,CharacterCasing e)=>((TextBox)c).CharacterCasing=e;
        /// <summary>
        /// The custom list only takes effect when the autocomplete source is set to CustomSource.
        /// </summary>
        internal static void SetTextBoxCustomSource(object c,object e)=>((TextBox)c).AutoCompleteCustomSource=(AutoCompleteStringCollection)e;
        /// <summary>
        /// Setting Handled to true stops the control's default handling of that mouse event, such
        /// as wheel scrolling.
        /// </summary>
        internal static void SetMouseEventHandled(object c,bool e)=>((HandledMouseEventArgs)c).Handled=e;
        internal static void RefreshControlDisplay(object c)=>((Control)c).Refresh();
        internal static void ClearGridSelection(object c)=>((DataGridView)c).ClearSelection();
        internal static void SetBandSelected(object c,bool e)=>((DataGridViewBand)c).Selected=e;
        internal static object GetRowCells(object c)=>((DataGridViewRow)c).Cells;
        internal static object GetRowCellAt(object c,int e)=>((DataGridViewCellCollection)c)[e];
        /// <summary>
        /// The cell must belong to this grid and be visible, otherwise assignment throws; assigning
        /// null clears the current cell.
        /// </summary>
        internal static void SetGridCurrentCell(object c,object e)=>((DataGridView)c).CurrentCell=(DataGridViewCell)e;
        /// <summary>
        /// Returns false when the current cell cannot enter edit mode; a true argument selects the
        /// cell's existing content.
        /// </summary>
        internal static bool BeginGridEdit(object c,bool e)=>((DataGridView)c).BeginEdit(e);
        internal static void InvokeEditHostStep(object c)=>((RowNumberGrid.RowNumberDataGridView)c).RemoveSelectedRows();
        internal static object GetEnumerableEnumerator(object c)=>((System.Collections.IEnumerable)c).GetEnumerator();
        /// <summary>
        /// Null for the grid's new-row placeholder and for grids without a data source.
        /// </summary>
        internal static object GetRowDataBoundItem(object c)=>((DataGridViewRow)c).DataBoundItem;
    }
}
