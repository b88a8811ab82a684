/*
 * Static helpers on ReportPlayer that each take their arguments as object, cast them to a concrete
 * FastReport, System.Data, SourceGrid, string or exception type, and then do one property read,
 * property write or method call. Callers hold report pages, bands, tables, grids and strings as
 * plain object and reach their members only through these helpers. If the runtime type does not
 * match the cast, the helper throws InvalidCastException before it touches anything. No state is
 * kept between calls, but some helpers are used in a set order, such as MoveNextItem before
 * GetCurrentItem and SuspendGridLayout before ResumeGridLayout.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using DbMapping;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using Aspose.Cells;
using Ionic.Zip;

namespace ElleTix.Sys
{   
	public partial class ReportPlayer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Indexes a FastReport PageCollection by position. An index outside zero to Count minus
		/// one throws rather than returning null.
		/// </summary>
		internal static object GetPageAt(object pages, int index)
		{
			return ((FastReport.PageCollection)pages)[index];
		}

		internal static object GetPageHeader(object page)
		{
			return ((FastReport.ReportPage)page).PageHeader;
		}

		internal static object GetChildObjects(object obj)
		{
			return ((FastReport.Base)obj).ChildObjects;
		}

		/// <summary>
		/// Returns an enumerator that starts before the first item, so GetCurrentItem is valid only
		/// after MoveNextItem has returned true. Changing the collection while enumerating makes
		/// the next MoveNext throw.
		/// </summary>
		internal static object GetCollectionEnumerator(object collection)
		{
			return ((System.Collections.CollectionBase)collection).GetEnumerator();
		}

		internal static object GetCurrentItem(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		/// <summary>
		/// Returns the PrintOn flags as the enum. GetTotalPrintOn, further down, returns the same
		/// kind of setting from a Total boxed as object.
		/// </summary>
		internal static FastReport.PrintOn GetPrintOn(object component)
		{
			return ((FastReport.ReportComponentBase)component).PrintOn;
		}

		internal static bool MoveNextItem(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// FastReport table size in columns. GetRowCount gives the matching row count, and
		/// GetCellAt takes a position within both.
		/// </summary>
		internal static int GetColumnCount(object table)
		{
			return ((FastReport.Table.TableBase)table).ColumnCount;
		}

		internal static object GetDataRows(object table)
		{
			return ((System.Data.DataTable)table).Rows;
		}

		/// <summary>
		/// InternalDataCollectionBase is the base of both DataRowCollection and
		/// DataColumnCollection, so this counts the result of either GetDataRows or GetDataColumns.
		/// </summary>
		internal static int GetDataCollectionCount(object collection)
		{
			return ((System.Data.InternalDataCollectionBase)collection).Count;
		}

		/// <summary>
		/// The cast needs exactly a Dictionary keyed by string holding TableCell values; any other
		/// cell container throws.
		/// </summary>
		internal static int GetCellCount(object cells)
		{
			return ((System.Collections.Generic.Dictionary<string, FastReport.Table.TableCell>)cells).Count;
		}

		internal static object GetParentObject(object obj)
		{
			return ((FastReport.Base)obj).Parent;
		}

		/// <summary>
		/// The band must be a BandBase and the child a FastReport Base. Used with GetParentObject
		/// and AddChildObject, it lets a caller detach an object from its current band and attach
		/// it to another.
		/// </summary>
		internal static void RemoveChildObject(object band, object child)
		{
			((FastReport.BandBase)band).RemoveChild((FastReport.Base)child);
		}

		internal static void AddChildObject(object band, object child)
		{
			((FastReport.BandBase)band).AddChild((FastReport.Base)child);
		}

		/// <summary>
		/// AllObjects reaches nested descendants, whereas GetChildObjects returns only the direct
		/// children.
		/// </summary>
		internal static object GetAllObjects(object obj)
		{
			return ((FastReport.Base)obj).AllObjects;
		}

		internal static object GetErrorMessage(object ex)
		{
			return ((System.Exception)ex).Message;
		}

		internal static object GetNewLine()
		{
			return System.Environment.NewLine;
		}

		/// <summary>
		/// StackTrace is null for an exception that was created but never thrown.
		/// </summary>
		internal static object GetStackTrace(object ex)
		{
			return ((System.Exception)ex).StackTrace;
		}

		/// <summary>
		/// string.Concat treats null pieces as empty, so ("Load failed", newline, null) yields
		/// "Load failed" followed by a newline. A non-string argument throws at the cast.
		/// </summary>
		internal static object ConcatStrings(object s1, object s2, object s3)
		{
			return string.Concat((string)s1, (string)s2, (string)s3);
		}

		/// <summary>
		/// The message is cast to string before Msg.ShowWarning is called, so a non-string value
		/// throws and no warning is shown.
		/// </summary>
		internal static void ShowWarningMessage(object message)
		{
			Msg.ShowWarning((string)message);
		}

		internal static object GetText(object textObject)
		{
			return ((FastReport.TextObjectBase)textObject).Text;
		}

		internal static void SetText(object textObject, object text)
		{
			((FastReport.TextObjectBase)textObject).Text = (string)text;
		}

		/// <summary>
		/// Font, colour and alignment need a TextObject, which is narrower than the TextObjectBase
		/// that GetText and SetText accept.
		/// </summary>
		internal static object GetFont(object textObject)
		{
			return ((FastReport.TextObject)textObject).Font;
		}

		internal static void SetFont(object textObject, object font)
		{
			((FastReport.TextObject)textObject).Font = (System.Drawing.Font)font;
		}

		internal static object GetName(object obj)
		{
			return ((FastReport.Base)obj).Name;
		}

		internal static void SetName(object obj, object name)
		{
			((FastReport.Base)obj).Name = (string)name;
		}

		internal static System.Drawing.Color GetTextColor(object textObject)
		{
			return ((FastReport.TextObject)textObject).TextColor;
		}

		internal static void SetTextColor(object textObject, System.Drawing.Color color)
		{
			((FastReport.TextObject)textObject).TextColor = color;
		}

		internal static FastReport.HorzAlign GetHorzAlign(object textObject)
		{
			return ((FastReport.TextObject)textObject).HorzAlign;
		}

		internal static void SetHorzAlign(object textObject, FastReport.HorzAlign align)
		{
			((FastReport.TextObject)textObject).HorzAlign = align;
		}

		internal static FastReport.VertAlign GetVertAlign(object textObject)
		{
			return ((FastReport.TextObject)textObject).VertAlign;
		}

		internal static void SetVertAlign(object textObject, FastReport.VertAlign align)
		{
			((FastReport.TextObject)textObject).VertAlign = align;
		}

		internal static object GetBorder(object component)
		{
			return ((FastReport.ReportComponentBase)component).Border;
		}

		internal static void SetBorder(object component, object border)
		{
			((FastReport.ReportComponentBase)component).Border = (FastReport.Border)border;
		}

		internal static object GetFormat(object textObject)
		{
			return ((FastReport.TextObjectBase)textObject).Format;
		}

		internal static void SetFormat(object textObject, object format)
		{
			((FastReport.TextObjectBase)textObject).Format = (FastReport.Format.FormatBase)format;
		}

		internal static object GetFormats(object textObject)
		{
			return ((FastReport.TextObjectBase)textObject).Formats;
		}

		/// <summary>
		/// The clone lets a format be added to another text object's Formats without sharing the
		/// instance. AddFormat returns the index where the format was placed.
		/// </summary>
		internal static object CloneFormat(object format)
		{
			return ((FastReport.Format.FormatBase)format).Clone();
		}

		internal static int AddFormat(object formats, object format)
		{
			return ((FastReport.Format.FormatCollection)formats).Add((FastReport.Format.FormatBase)format);
		}

		internal static int GetItemCount(object collection)
		{
			return ((System.Collections.CollectionBase)collection).Count;
		}

		internal static object GetGroupData(object groupHeader)
		{
			return ((FastReport.GroupHeaderBand)groupHeader).Data;
		}

		internal static int GetRowCount(object table)
		{
			return ((FastReport.Table.TableBase)table).RowCount;
		}

		internal static object GetDataSource(object dataBand)
		{
			return ((FastReport.DataBand)dataBand).DataSource;
		}

		internal static object GetTable(object dataSource)
		{
			return ((FastReport.Data.TableDataSource)dataSource).Table;
		}

		/// <summary>
		/// Takes the column before the row, the opposite of ResizeGrid and SetGridCell, which take
		/// the row first.
		/// </summary>
		internal static object GetCellAt(object table, int column, int row)
		{
			return ((FastReport.Table.TableBase)table)[column, row];
		}

		/// <summary>
		/// StartsWith and EndsWith with a single string argument compare using the current culture.
		/// A null text throws NullReferenceException.
		/// </summary>
		internal static bool StringStartsWith(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		internal static bool StringEndsWith(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		/// <summary>
		/// Returns -1 when the value is not found and 0 when the value is empty.
		/// </summary>
		internal static int FindStringIndex(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Start plus length must stay within the string, or ArgumentOutOfRangeException is thrown.
		/// For example, ("Total: 5", 7, 1) gives "5".
		/// </summary>
		internal static object ExtractSubstring(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		/// <summary>
		/// Uppercases using the current culture, not the invariant one.
		/// </summary>
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		internal static object GetDataColumns(object table)
		{
			return ((System.Data.DataTable)table).Columns;
		}

		/// <summary>
		/// The DataColumnCollection indexer returns null for a name that is not in the table,
		/// rather than throwing.
		/// </summary>
		internal static object GetDataColumnByName(object columns, object name)
		{
			return ((System.Data.DataColumnCollection)columns)[(string)name];
		}

		internal static object GetSortOrder(object dataBand)
		{
			return ((FastReport.DataBand)dataBand).Sort;
		}

		internal static object GetSortAt(object sorts, int index)
		{
			return ((FastReport.SortCollection)sorts)[index];
		}

		internal static object GetSortExpression(object sort)
		{
			return ((FastReport.Sort)sort).Expression;
		}

		/// <summary>
		/// The string == operator compares ordinally, so letter case matters, and two nulls count
		/// as equal.
		/// </summary>
		internal static bool AreStringsEqual(object s1, object s2)
		{
			return (string)s1 == (string)s2;
		}

		internal static void SetGridHasGroup(object grid, bool value)
		{
			((SourceGrid.Grid)grid).HasGroup = value;
		}

		internal static void SuspendGridLayout(object grid)
		{
			((SourceGrid.CustomScrollControl)grid).SuspendLayout();
		}

		/// <summary>
		/// Rows come first, then columns, for this call and for SetGridCell.
		/// </summary>
		internal static void ResizeGrid(object grid, int rows, int columns)
		{
			((SourceGrid.Grid)grid).Redim(rows, columns);
		}

		internal static void SetAllowOverlappingCells(object grid, bool value)
		{
			((SourceGrid.Grid)grid).AllowOverlappingCells = value;
		}

		internal static object GetReportDictionary(object report)
		{
			return ((FastReport.Report)report).Dictionary;
		}

		internal static object GetSystemVariables(object dictionary)
		{
			return ((FastReport.Data.Dictionary)dictionary).SystemVariables;
		}

		/// <summary>
		/// Local time, not UTC.
		/// </summary>
		internal static System.DateTime GetCurrentDateTime()
		{
			return System.DateTime.Now;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException for a key that is already present and
		/// ArgumentNullException for a null key.
		/// </summary>
		internal static void AddHashtableEntry(object table, object key, object value)
		{
			((System.Collections.Hashtable)table).Add(key, value);
		}

		internal static object GetParameterValue(object parameter)
		{
			return ((FastReport.Data.Parameter)parameter).Value;
		}

		internal static object GetTotals(object dictionary)
		{
			return ((FastReport.Data.Dictionary)dictionary).Totals;
		}

		/// <summary>
		/// Writes the decimal value of a report Total directly.
		/// </summary>
		internal static void SetTotalDecimalValue(object total, decimal value)
		{
			((FastReport.Data.Total)total).DecValue = value;
		}

		internal static object GetParameters(object dictionary)
		{
			return ((FastReport.Data.Dictionary)dictionary).Parameters;
		}

		internal static float GetPaperWidth(object page)
		{
			return ((FastReport.ReportPage)page).PaperWidth;
		}

		/// <summary>
		/// Returns whatever ConvertToUnits returns for the value; this helper does no rounding of
		/// its own.
		/// </summary>
		internal static int RoundToInt(double value)
		{
			return ConvertToUnits(value);
		}

		internal static float GetLeftMargin(object page)
		{
			return ((FastReport.ReportPage)page).LeftMargin;
		}

		internal static float GetTopMargin(object page)
		{
			return ((FastReport.ReportPage)page).TopMargin;
		}

		internal static float GetRightMargin(object page)
		{
			return ((FastReport.ReportPage)page).RightMargin;
		}

		internal static float GetBottomMargin(object page)
		{
			return ((FastReport.ReportPage)page).BottomMargin;
		}

		internal static object GetReportTitle(object page)
		{
			return ((FastReport.ReportPage)page).ReportTitle;
		}

		internal static object GetBands(object page)
		{
			return ((FastReport.ReportPage)page).Bands;
		}

		internal static object GetReportSummary(object page)
		{
			return ((FastReport.ReportPage)page).ReportSummary;
		}

		/// <summary>
		/// The report object must implement INo1Report, or the cast throws.
		/// </summary>
		internal static bool InvokeAutoSizeColumns(object report)
		{
			return ((INo1Report)report).AutoSizeColumnsOnLoad();
		}

		internal static object GetGridRows(object grid)
		{
			return ((SourceGrid.Grid)grid).Rows;
		}

		internal static void AutoSizeRowDisplay(object rows)
		{
			((SourceGrid.RowsBase)rows).AutoSizeDisplayRow();
		}

		/// <summary>
		/// Closes a SuspendGridLayout call. Layout stays deferred until every suspend has a
		/// matching resume.
		/// </summary>
		internal static void ResumeGridLayout(object grid)
		{
			((SourceGrid.CustomScrollControl)grid).ResumeLayout();
		}

		internal static int GetRowsCount(object grid)
		{
			return ((SourceGrid.Grid)grid).RowsCount;
		}

		internal static object ConcatFourStrings(object s1, object s2, object s3, object s4)
		{
			return string.Concat((string)s1, (string)s2, (string)s3, (string)s4);
		}

		internal static object GetDataFilter(object dataBand)
		{
			return ((FastReport.DataBand)dataBand).Filter;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		/// <summary>
		/// Returns a DataRow array matching the filter expression, ordered by a sort string such as
		/// "Name DESC". A null or empty filter matches all rows.
		/// </summary>
		internal static object SelectRows(object table, object filter, object sort)
		{
			return ((System.Data.DataTable)table).Select((string)filter, (string)sort);
		}

		internal static object GetObjectAt(object objects, int index)
		{
			return ((FastReport.ObjectCollection)objects)[index];
		}

		internal static float GetHeight(object component)
		{
			return ((FastReport.ComponentBase)component).Height;
		}

		/// <summary>
		/// Reading Handle creates the window handle if it does not exist yet.
		/// </summary>
		internal static IntPtr GetControlHandle(object control)
		{
			return ((System.Windows.Forms.Control)control).Handle;
		}

		/// <summary>
		/// The returned Graphics is disposable, and the caller owns it and must dispose it.
		/// </summary>
		internal static object CreateGraphicsFromHandle(IntPtr handle)
		{
			return System.Drawing.Graphics.FromHwnd(handle);
		}

		internal static void SetCellColumnSpan(object cell, int span)
		{
			((SourceGrid.Cells.Cell)cell).ColumnSpan = span;
		}

		/// <summary>
		/// The cell must be a SourceGrid CellVirtual, which is a looser requirement than
		/// SetCellColumnSpan's Cell.
		/// </summary>
		internal static void SetCellView(object cell, object view)
		{
			((SourceGrid.Cells.Virtual.CellVirtual)cell).View = (SourceGrid.Cells.Views.IView)view;
		}

		internal static int GetRowsBaseCount(object rows)
		{
			return ((SourceGrid.RowsBase)rows).Count;
		}

		internal static void SetGridCell(object grid, int row, int column, object cell)
		{
			((SourceGrid.Grid)grid)[row, column] = (SourceGrid.Cells.ICell)cell;
		}

		internal static object GetGridRowAt(object rows, int index)
		{
			return ((SourceGrid.GridRows)rows)[index];
		}

		internal static void SetRowAutoSizeMode(object row, SourceGrid.AutoSizeMode mode)
		{
			((SourceGrid.RowInfo)row).AutoSizeMode = mode;
		}

		internal static void SetRowHeight(object row, int height)
		{
			((SourceGrid.RowInfo)row).Height = height;
		}

		/// <summary>
		/// Returns everything from startIndex to the end. ("ABC", 1) gives "BC", and a startIndex
		/// equal to the length gives an empty string.
		/// </summary>
		internal static object ExtractSuffix(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		internal static object GetGroupCondition(object groupHeader)
		{
			return ((FastReport.GroupHeaderBand)groupHeader).Condition;
		}

		internal static object GetNestedGroup(object groupHeader)
		{
			return ((FastReport.GroupHeaderBand)groupHeader).NestedGroup;
		}

		internal static object GetInvariantCulture()
		{
			return System.Globalization.CultureInfo.InvariantCulture;
		}

		/// <summary>
		/// The table Locale drives culture-dependent string comparison in Select and sorting.
		/// </summary>
		internal static void SetDataTableLocale(object table, object culture)
		{
			((System.Data.DataTable)table).Locale = (System.Globalization.CultureInfo)culture;
		}

		/// <summary>
		/// Returns null for a table that does not belong to a DataSet, so the result only works
		/// with SetDataSetCaseSensitive when such a DataSet exists.
		/// </summary>
		internal static object GetDataSet(object table)
		{
			return ((System.Data.DataTable)table).DataSet;
		}

		/// <summary>
		/// CaseSensitive decides whether filter and sort comparisons on the tables of the DataSet
		/// treat case as significant.
		/// </summary>
		internal static void SetDataSetCaseSensitive(object dataSet, bool value)
		{
			((System.Data.DataSet)dataSet).CaseSensitive = value;
		}

		internal static object GetSortCondition(object groupHeader)
		{
			return ((FastReport.GroupHeaderBand)groupHeader).SortCondition;
		}

		internal static void SetDataViewSort(object view, object sort)
		{
			((System.Data.DataView)view).Sort = (string)sort;
		}

		/// <summary>
		/// With distinct true, rows with the same values in the listed columns collapse into one.
		/// For example, rows (A,1), (A,2) and (A,1) projected onto the first column give a single
		/// row A.
		/// </summary>
		internal static object ToTableWithColumns(object view, bool distinct, object columnNames)
		{
			return ((System.Data.DataView)view).ToTable(distinct, (string[])columnNames);
		}

		internal static object ToDataTable(object view)
		{
			return ((System.Data.DataView)view).ToTable();
		}

		internal static object GetRowEnumerator(object collection)
		{
			return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
		}

		/// <summary>
		/// Reads by column position; GetDataRowValue reads by column name and throws
		/// ArgumentException for a name the row does not have.
		/// </summary>
		internal static object GetDataRowItem(object row, int index)
		{
			return ((System.Data.DataRow)row)[index];
		}

		/// <summary>
		/// Null elements count as empty strings, but a null array throws ArgumentNullException.
		/// </summary>
		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}

		internal static object SelectRowsByFilter(object table, object filter)
		{
			return ((System.Data.DataTable)table).Select((string)filter);
		}

		internal static object GetTotalPrintOn(object total)
		{
			return ((FastReport.Data.Total)total).PrintOn;
		}

		internal static object GetGroupFooter(object groupHeader)
		{
			return ((FastReport.GroupHeaderBand)groupHeader).GroupFooter;
		}

		/// <summary>
		/// Returns the new DataColumn. A name already used in the collection throws
		/// DuplicateNameException.
		/// </summary>
		internal static object AddDataColumn(object columns, object name, System.Type type)
		{
			return ((System.Data.DataColumnCollection)columns).Add((string)name, type);
		}

		internal static object GetDataRowValue(object row, object columnName)
		{
			return ((System.Data.DataRow)row)[(string)columnName];
		}

		/// <summary>
		/// Passes the string to DbUtils.LoaiBoDauTiengViet and returns its result unchanged.
		/// </summary>
		internal static object RemoveDiacritics(object text)
		{
			return DbUtils.LoaiBoDauTiengViet((string)text);
		}

		internal static void SetDataRowValue(object row, object columnName, object value)
		{
			((System.Data.DataRow)row)[(string)columnName] = value;
		}

		/// <summary>
		/// The link is cast to string and the row to SourceGrid GridRow before being passed to the
		/// report's OnLinkRequest. The returned bool comes from that call.
		/// </summary>
		internal static bool InvokeLinkRequest(object report, object link, object gridRow)
		{
			return ((INo1Report)report).OnLinkRequest((string)link, (SourceGrid.GridRow)gridRow);
		}

		/// <summary>
		/// Sets the value SourceGrid uses when comparing this cell, which can differ from the value
		/// it displays.
		/// </summary>
		internal static void SetCellCompareValue(object cell, object value)
		{
			((SourceGrid.Cells.Cell)cell).CompareValue = value;
		}
	}
}
