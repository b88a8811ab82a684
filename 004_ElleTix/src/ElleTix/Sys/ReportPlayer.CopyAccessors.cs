/*
 * Gives the rest of ReportPlayer static, loosely typed entry points into WinForms, GDI+, CodeDom,
 * FastReport, SourceGrid and Aspose.Cells. Each method takes its targets as object, casts them to
 * the concrete library type, and makes one property access or call. The methods fall into chains
 * where one call's result feeds the next: compiling source into an in-memory assembly and creating
 * an instance from it; painting the control; copying a SourceGrid's cell values, fonts, alignment
 * and colours into an Aspose workbook and saving it; and preparing, cloning, parameterising and
 * printing FastReport reports. Apart from the base Control events they raise, none of the methods
 * keeps state of its own.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Reflection;
using System.Data;
using System.Collections.Generic;
using Microsoft.CSharp;
using System.IO;
using System.Windows.Forms;
using FastReport.Code;
using FastReport.Utils;
using FastReport;
using FastReport.Table;
using FastReport.Data;
using FastReport.Format;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using ElleTix.Db;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using DevAge.Drawing;
using SourceGrid.Cells.Virtual;
using SourceGrid.Conditions;
using SourceGrid.Utils;
using SourceGrid.Selection;
using SourceGrid.Cells.Models;
using Aspose.Cells;
using Aspose.Cells.Drawing;
using Aspose.Cells.Rendering;
using ReportDrawing;
using System.Data.Common;
using System.Windows.Forms.DataVisualization;

namespace ElleTix.Sys {
    public partial class ReportPlayer : UserControl {

        /// <summary>
        /// Every accessor uses a direct cast. An argument of the wrong type throws
        /// InvalidCastException, and a null target throws NullReferenceException when its member is
        /// reached.
        /// </summary>
        internal static System.Drawing.Rectangle GetClientRectangle(object control) {
            return ((Control)control).ClientRectangle;
        }

        internal static int GetControlTop(object control) {
            return ((Control)control).Top;
        }

        internal static int GetMaxValue(int first, int second) {
            return Math.Max(first, second);
        }

        /// <summary>
        /// Hashtable.ContainsKey throws ArgumentNullException for a null key instead of returning
        /// false.
        /// </summary>
        internal static bool HasHashKey(object table, object key) {
            return ((Hashtable)table).ContainsKey(key);
        }

        internal static object GetFormatAt(object formats, int index) {
            return ((FormatCollection)formats)[index];
        }

        /// <summary>
        /// The result is the local date with the time part set to midnight, so comparisons against
        /// it ignore the time of day.
        /// </summary>
        internal static DateTime GetToday() {
            return DateTime.Today;
        }

        internal static object EvaluateFindTextExpression(object args, bool skipStrings) {
            return CodeUtils.GetExpression((FindTextArgs)args, skipStrings);
        }

        internal static object FindTotalByName(object totals, object name) {
            return ((TotalCollection)totals).FindByName((string)name);
        }

        /// <summary>
        /// String.Remove returns a new string and leaves the input unchanged, for example "abcdef"
        /// with start 1 and count 2 gives "adef". A start plus count beyond the length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object RemoveText(object text, int startIndex, int count) {
            return ((string)text).Remove(startIndex, count);
        }

        /// <summary>
        /// For example, inserting "XY" into "abc" at index 1 gives "aXYbc". A null value throws
        /// ArgumentNullException, and an index greater than the length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object InsertText(object text, int startIndex, object value) {
            return ((string)text).Insert(startIndex, (string)value);
        }

        /// <summary>
        /// First step of the compile chain: provider, then parameters with references and
        /// GenerateInMemory, then CompileSourceAssembly, GetCompiledAssembly and
        /// CreateInstanceByName. A language name the CodeDom configuration does not know makes
        /// CreateProvider throw.
        /// </summary>
        internal static object CreateCodeProvider(object language) {
            return CodeDomProvider.CreateProvider((string)language);
        }

        /// <summary>
        /// Returns the parameters' own StringCollection, so items added through AddStringItem
        /// become references of that compilation directly.
        /// </summary>
        internal static object GetReferencedAssemblies(object parameters) {
            return ((CompilerParameters)parameters).ReferencedAssemblies;
        }

        internal static object GetStartupPath() {
            return Application.StartupPath;
        }

        /// <summary>
        /// StringCollection.Add returns the zero-based index at which the string was stored.
        /// </summary>
        internal static int AddStringItem(object collection, object value) {
            return ((System.Collections.Specialized.StringCollection)collection).Add((string)value);
        }

        /// <summary>
        /// When true, the compiled assembly is loaded into the current process rather than only
        /// written to a file.
        /// </summary>
        internal static void SetGenerateInMemory(object parameters, bool value) {
            ((CompilerParameters)parameters).GenerateInMemory = value;
        }

        /// <summary>
        /// Each element of sources is compiled as a separate source unit into one assembly. Compile
        /// errors are collected in the returned CompilerResults rather than thrown.
        /// </summary>
        internal static object CompileSourceAssembly(object provider, object parameters, object sources) {
            return ((CodeDomProvider)provider).CompileAssemblyFromSource((CompilerParameters)parameters, (string[])sources);
        }

        internal static object GetCompiledAssembly(object results) {
            return ((CompilerResults)results).CompiledAssembly;
        }

        /// <summary>
        /// Assembly.CreateInstance needs the namespace-qualified type name and a public
        /// parameterless constructor. It returns null when no type of that name exists in the
        /// assembly.
        /// </summary>
        internal static object CreateInstanceByName(object assembly, object typeName) {
            return ((Assembly)assembly).CreateInstance((string)typeName);
        }

        internal static object GetReportExpressions(object reportObject) {
            return ((FastReport.Base)reportObject).GetExpressions();
        }

        internal static object FormatObjectValue(object format, object value) {
            return ((FormatBase)format).FormatValue(value);
        }

        internal static void SetFixedRowCount(object grid, int count) {
            ((GridVirtual)grid).FixedRows = count;
        }

        internal static float GetComponentLeft(object component) {
            return ((ComponentBase)component).Left;
        }

        internal static void SetHeaderSortComparer(object header, object comparer) {
            ((SourceGrid.Cells.ColumnHeader)header).SortComparer = (IComparer)comparer;
        }

        internal static object GetTableColumns2(object table) {
            return ((TableBase)table).Columns;
        }

        internal static object GetTableColumnAt(object columns, int index) {
            return ((TableColumnCollection)columns)[index];
        }

        internal static float GetComponentWidth(object component) {
            return ((ComponentBase)component).Width;
        }

        /// <summary>
        /// A static entry point to the instance helper below, so code holding the control only as
        /// object can still run the base paint logic.
        /// </summary>
        internal static void RaisePaintEvent(object control, object e) {
            ((ReportPlayer)control).PaintBase((PaintEventArgs)e);
        }

        /// <summary>
        /// Calls UserControl's OnPaint directly, skipping any OnPaint override declared on
        /// ReportPlayer, which keeps a caller inside such an override from recursing into itself
        /// while Paint handlers still fire.
        /// </summary>
        private void PaintBase(PaintEventArgs e) {
            base.OnPaint(e);
        }

        internal static object GetPaintGraphics(object e) {
            return ((PaintEventArgs)e).Graphics;
        }

        internal static System.Drawing.Rectangle GetPaintClipRectangle(object e) {
            return ((PaintEventArgs)e).ClipRectangle;
        }

        internal static void FillGraphicsRectangle(object graphics, object brush, System.Drawing.Rectangle rect) {
            ((Graphics)graphics).FillRectangle((Brush)brush, rect);
        }

        /// <summary>
        /// Brushes.White is a shared, cached brush, so whoever receives it must not dispose it.
        /// </summary>
        internal static object GetWhiteBrush() {
            return Brushes.White;
        }

        /// <summary>
        /// GDI+ DrawRectangle outlines a region one pixel wider and taller than rect. A 10x10
        /// rectangle covers 11x11 pixels, unlike FillRectangle, which fills exactly 10x10.
        /// </summary>
        internal static void DrawGraphicsRectangle(object graphics, object pen, System.Drawing.Rectangle rect) {
            ((Graphics)graphics).DrawRectangle((Pen)pen, rect);
        }

        internal static void PaintCell(object drawable, object graphics, int x, int y, float width) {
            ((DrawableReportObject)drawable).Render((Graphics)graphics, x, y, width);
        }

        internal static void RaiseResizeEvent(object control, object e) {
            ((ReportPlayer)control).ResizeBase((EventArgs)e);
        }

        /// <summary>
        /// Same pattern as PaintBase: the UserControl resize logic runs and the Resize event is
        /// raised without passing back through ReportPlayer's own OnResize.
        /// </summary>
        private void ResizeBase(EventArgs e) {
            base.OnResize(e);
        }

        /// <summary>
        /// With RemoveEmptyEntries, "a,,b" split on ',' yields ["a","b"]. With None, it yields
        /// ["a","","b"].
        /// </summary>
        internal static object SplitText(object text, object separators, StringSplitOptions options) {
            return ((string)text).Split((char[])separators, options);
        }

        /// <summary>
        /// BeginInvoke queues the delegate on the control's UI thread and returns an IAsyncResult
        /// at once. The control's window handle must already exist.
        /// </summary>
        internal static object BeginInvokeDelegate(object control, object method) {
            return ((Control)control).BeginInvoke((Delegate)method);
        }

        internal static void SetSourceGridCellValue(object cell, object value) {
            ((SourceGrid.Cells.Cell)cell).Value = value;
        }

        internal static void SetFileDialogFilter(object dialog, object filter) {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// Blocks until the user closes the dialog. The file name is meaningful only when this
        /// returns DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object dialog) {
            return ((CommonDialog)dialog).ShowDialog();
        }

        /// <summary>
        /// Start of the workbook chain: Worksheets, then a sheet by index, then its Cells, then
        /// Columns or Rows by index, where widths and heights are set.
        /// </summary>
        internal static object GetWorkbookSheets(object workbook) {
            return ((Workbook)workbook).Worksheets;
        }

        internal static object GetWorksheetAt(object worksheets, int index) {
            return ((Worksheets)worksheets)[index];
        }

        internal static object GetWorksheetCells(object worksheet) {
            return ((Worksheet)worksheet).Cells;
        }

        internal static object GetCellsColumns(object cells) {
            return ((Aspose.Cells.Cells)cells).Columns;
        }

        internal static object GetColumnAt(object columns, int index) {
            return ((Aspose.Cells.Columns)columns)[index];
        }

        internal static void SetColumnWidth(object column, double width) {
            ((Aspose.Cells.Column)column).Width = width;
        }

        internal static object GetWorksheetPageSetup(object worksheet) {
            return ((Worksheet)worksheet).PageSetup;
        }

        internal static void SetPageLeftMargin(object pageSetup, double margin) {
            ((PageSetup)pageSetup).LeftMargin = margin;
        }

        internal static void SetPageBottomMargin(object pageSetup, double margin) {
            ((PageSetup)pageSetup).BottomMargin = margin;
        }

        internal static void SetPageRightMargin(object pageSetup, double margin) {
            ((PageSetup)pageSetup).RightMargin = margin;
        }

        internal static void SetPageTopMargin(object pageSetup, double margin) {
            ((PageSetup)pageSetup).TopMargin = margin;
        }

        internal static object GetCellsRows(object cells) {
            return ((Aspose.Cells.Cells)cells).Rows;
        }

        internal static object GetRowAt(object rows, int index) {
            return ((Aspose.Cells.Rows)rows)[index];
        }

        internal static void SetRowHeight(object row, double height) {
            ((Aspose.Cells.Row)row).Height = height;
        }

        internal static double GetColumnWidth(object column) {
            return ((Aspose.Cells.Column)column).Width;
        }

        internal static object GetWorksheetTextBoxes(object worksheet) {
            return ((Worksheet)worksheet).TextBoxes;
        }

        /// <summary>
        /// The arguments run upper-left row, upper-left column, height, width. The return value is
        /// the new box's index, which GetTextBoxAt turns back into the shape to configure.
        /// </summary>
        internal static int AddTextBox(object textBoxes, int upperLeftRow, int upperLeftColumn, int height, int width) {
            return ((TextBoxes)textBoxes).Add(upperLeftRow, upperLeftColumn, height, width);
        }

        internal static object GetTextBoxAt(object textBoxes, int index) {
            return ((TextBoxes)textBoxes)[index];
        }

        internal static void SetShapePlacement(object shape, PlacementType placement) {
            ((Aspose.Cells.Drawing.Shape)shape).Placement = placement;
        }

        internal static void SetShapeLeft(object shape, int left) {
            ((Aspose.Cells.Drawing.Shape)shape).Left = left;
        }

        internal static void SetShapeTop(object shape, int top) {
            ((Aspose.Cells.Drawing.Shape)shape).Top = top;
        }

        internal static object GetShapeLineFormat(object shape) {
            return ((Aspose.Cells.Drawing.Shape)shape).LineFormat;
        }

        internal static void SetLineVisible(object lineFormat, bool visible) {
            ((MsoLineFormat)lineFormat).IsVisible = visible;
        }

        internal static void SetTextBoxText(object textBox, object text) {
            ((Aspose.Cells.Drawing.TextBox)textBox).Text = (string)text;
        }

        internal static object GetTextBoxFont(object textBox) {
            return ((Aspose.Cells.Drawing.TextBox)textBox).Font;
        }

        /// <summary>
        /// The getters here read System.Drawing.Font values taken from grid views. The paired
        /// setters write Aspose.Cells.Font, so copying a style means calling a getter and then the
        /// matching setter, for example GetFontBold then SetFontBold.
        /// </summary>
        internal static bool GetFontBold(object font) {
            return ((System.Drawing.Font)font).Bold;
        }

        internal static void SetFontBold(object font, bool bold) {
            ((Aspose.Cells.Font)font).IsBold = bold;
        }

        internal static void SetTextBoxHorizontalAlignment(object textBox, TextAlignmentType alignment) {
            ((Aspose.Cells.Drawing.TextBox)textBox).TextHorizontalAlignment = alignment;
        }

        internal static object GetShapeFillFormat(object shape) {
            return ((Aspose.Cells.Drawing.Shape)shape).FillFormat;
        }

        internal static void SetFillBackColor(object fillFormat, Color color) {
            ((MsoFillFormat)fillFormat).BackColor = color;
        }

        internal static float GetFontSize(object font) {
            return ((System.Drawing.Font)font).Size;
        }

        /// <summary>
        /// Takes an int, so a System.Drawing size such as 8.25 reaches Aspose without its fraction.
        /// SetFontDoubleSize keeps the fractional size.
        /// </summary>
        internal static void SetFontSize(object font, int size) {
            ((Aspose.Cells.Font)font).Size = size;
        }

        internal static void SetTextBoxVerticalAlignment(object textBox, TextAlignmentType alignment) {
            ((Aspose.Cells.Drawing.TextBox)textBox).TextVerticalAlignment = alignment;
        }

        /// <summary>
        /// Reads the SourceGrid cell's value as object, so whatever runtime type it holds is what
        /// SetAsposeCellValue hands to the Aspose cell.
        /// </summary>
        internal static object GetSourceGridCellValue(object cell) {
            return ((SourceGrid.Cells.Cell)cell).Value;
        }

        internal static void SetAsposeCellValue(object cell, object value) {
            ((Aspose.Cells.Cell)cell).Value = value;
        }

        internal static object GetCellView(object cell) {
            return ((CellVirtual)cell).View;
        }

        /// <summary>
        /// Read the style here, change its font, alignment and colours with the setters below, and
        /// write it back with ApplyCellStyle. Only that final call attaches the edited style to the
        /// cell.
        /// </summary>
        internal static object GetCellStyle(object cell) {
            return ((Aspose.Cells.Cell)cell).GetStyle();
        }

        internal static object GetStyleFont(object style) {
            return ((Aspose.Cells.Style)style).Font;
        }

        internal static object GetViewFont(object view) {
            return ((IView)view).Font;
        }

        internal static void SetFontDoubleSize(object font, double size) {
            ((Aspose.Cells.Font)font).DoubleSize = size;
        }

        internal static bool GetFontItalic(object font) {
            return ((System.Drawing.Font)font).Italic;
        }

        internal static void SetFontItalic(object font, bool italic) {
            ((Aspose.Cells.Font)font).IsItalic = italic;
        }

        internal static bool GetFontStrikeout(object font) {
            return ((System.Drawing.Font)font).Strikeout;
        }

        internal static void SetFontStrikeout(object font, bool strikeout) {
            ((Aspose.Cells.Font)font).IsStrikeout = strikeout;
        }

        /// <summary>
        /// Returns DevAge's ContentAlignment, while the style setters take Aspose's
        /// TextAlignmentType, so a caller must map one enumeration to the other before applying it.
        /// </summary>
        internal static DevAge.Drawing.ContentAlignment GetViewTextAlignment(object view) {
            return ((IView)view).TextAlignment;
        }

        internal static void SetStyleVerticalAlignment(object style, TextAlignmentType alignment) {
            ((Aspose.Cells.Style)style).VerticalAlignment = alignment;
        }

        internal static void SetStyleHorizontalAlignment(object style, TextAlignmentType alignment) {
            ((Aspose.Cells.Style)style).HorizontalAlignment = alignment;
        }

        internal static Color GetViewForeColor(object view) {
            return ((IView)view).ForeColor;
        }

        internal static void SetStyleForegroundColor(object style, Color color) {
            ((Aspose.Cells.Style)style).ForegroundColor = color;
        }

        internal static Color GetViewBackColor(object view) {
            return ((IView)view).BackColor;
        }

        internal static void SetStyleBackgroundColor(object style, Color color) {
            ((Aspose.Cells.Style)style).BackgroundColor = color;
        }

        internal static void ApplyCellStyle(object cell, object style) {
            ((Aspose.Cells.Cell)cell).SetStyle((Aspose.Cells.Style)style);
        }

        /// <summary>
        /// The last two arguments are counts, not end indices. Arguments 2, 1, 1, 3 merge one row,
        /// three columns wide, starting at row index 2 and column index 1.
        /// </summary>
        internal static void MergeCellRange(object cells, int firstRow, int firstColumn, int totalRows, int totalColumns) {
            ((Aspose.Cells.Cells)cells).Merge(firstRow, firstColumn, totalRows, totalColumns);
        }

        internal static object GetFileDialogFileName(object dialog) {
            return ((FileDialog)dialog).FileName;
        }

        internal static void SaveWorkbook(object workbook, object fileName) {
            ((Workbook)workbook).Save((string)fileName);
        }

        internal static DialogResult ShowYesNoMessage(object message) {
            return Msg.ShowYesNo((string)message);
        }

        /// <summary>
        /// Process.Start with a bare file name can open a document through its associated program.
        /// It may return null when no new process is started for it.
        /// </summary>
        internal static object StartProcess(object fileName) {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        /// <summary>
        /// Built from a start position and counts, so a start of (0,0) with 3 rows and 2 columns
        /// covers rows 0 to 2 and columns 0 to 1.
        /// </summary>
        internal static SourceGrid.Range CreateRangeFrom(Position start, int rowCount, int columnCount) {
            return SourceGrid.Range.From(start, rowCount, columnCount);
        }

        internal static void SelectGridRange(object selection, SourceGrid.Range range, bool select) {
            ((IGridSelection)selection).SelectRange(range, select);
        }

        internal static void CopyGridRegion(object grid, object region) {
            ((GridVirtual)grid).PerformCopy((RangeRegion)region);
        }

        /// <summary>
        /// Prepare reports success as a bool, so a caller should check it before calling
        /// PrintReport.
        /// </summary>
        internal static bool PrepareReport(object report) {
            return ((Report)report).Prepare();
        }

        internal static void PrintReport(object report) {
            ((Report)report).Print();
        }

        internal static void SetComponentWidth(object component, float width) {
            ((ComponentBase)component).Width = width;
        }

        /// <summary>
        /// Together with SeekStream and LoadReportFromStream, this copies one report into another
        /// through a stream. After saving, the stream sits at its end, so it must be sought back to
        /// offset 0 before loading, or Load starts reading at the end of the data.
        /// </summary>
        internal static void SaveReportToStream(object report, object stream) {
            ((Report)report).Save((Stream)stream);
        }

        internal static long SeekStream(object stream, long offset, SeekOrigin origin) {
            return ((Stream)stream).Seek(offset, origin);
        }

        internal static void LoadReportFromStream(object report, object stream) {
            ((Report)report).Load((Stream)stream);
        }

        internal static object GetReportParameters(object report) {
            return ((Report)report).Parameters;
        }

        /// <summary>
        /// The index is positional within the report's top-level parameter collection, so a changed
        /// parameter order in the report changes which parameter each index reaches.
        /// </summary>
        internal static object GetParameterAt(object parameters, int index) {
            return ((ParameterCollection)parameters)[index];
        }

        internal static void SetParameterValue(object parameter, object value) {
            ((FastReport.Data.Parameter)parameter).Value = value;
        }

        /// <summary>
        /// Adds a FastReport object to any FRCollectionBase and returns its index. The item must be
        /// a FastReport.Base or the cast throws.
        /// </summary>
        internal static int AddToCollection(object collection, object item) {
            return ((FRCollectionBase)collection).Add((FastReport.Base)item);
        }

        internal static object GetReportDataSource(object report) {
            return ((Report)report).DataSource;
        }

        /// <summary>
        /// Hands the whole DataSet to the report. The table names read through GetDataSetTables and
        /// GetDataTableName are plain strings a caller can pass to GetNamedDataSource.
        /// </summary>
        internal static void RegisterReportData(object report, object dataSet) {
            ((Report)report).RegisterData((DataSet)dataSet);
        }

        internal static object GetDataSetTables(object dataSet) {
            return ((DataSet)dataSet).Tables;
        }

        internal static object GetDataTableName(object table) {
            return ((DataTable)table).TableName;
        }

        internal static object GetNamedDataSource(object report, object name) {
            return ((Report)report).GetDataSource((string)name);
        }
    }
}
