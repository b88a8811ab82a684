/*
 * Static forwarding helpers for the backup panel: each one takes its receiver and arguments as
 * object, casts them to the expected WinForms, ADO.NET, Firebird or application type, and makes a
 * single member call or property access. The helpers share no state, and none calls another. The
 * only ordering comes from the wrapped APIs, such as configuring an FbBackup before ExecuteBackup
 * or calling MoveToNextItem before GetCurrentItem. A receiver of the wrong type throws
 * InvalidCastException, and a null receiver of an instance member throws NullReferenceException.
 * NoInlining keeps every helper as its own call frame.
 */
namespace App.Backup
{
    using DbMapping;
    using ComponentFactory.Krypton.Toolkit;
    using ElleTix.Sys;
    using ElleTix.Utils;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using ElleTix.Db;
    using FirebirdSql.Data.Services;
    using FirebirdSql.Data.FirebirdClient;

    internal partial class BackupPanel : UserControl
    {
        /// <summary>
        /// Thread.Start(object) passes e to the thread's entry point, so the thread must have been
        /// built with a ParameterizedThreadStart; otherwise it throws InvalidOperationException.
        /// Starting the same thread twice throws ThreadStateException. GetObjectValue gives a boxed
        /// value type a fresh copy, so the thread never shares that box with the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThreadWithArg(object c, object e)
        {
            ((Thread)c).Start(RuntimeHelpers.GetObjectValue(e));
        }

        /// <summary>
        /// On Windows this is "\r\n", which makes it usable as the separator array element for
        /// SplitText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// The + operator turns a null operand into an empty string, so ConcatThree("a", null, "b")
        /// returns "ab" rather than throwing. A non-string argument fails at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object e, object g)
        {
            return ((string) c) + ((string) e) + ((string) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// This sets BackColor on any Control, whereas SetBackgroundColor colours only the empty
        /// area of a DataGridView behind its cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object c, Color e)
        {
            ((Control) c).BackColor = e;
        }

        /// <summary>
        /// Insert places the page at index e and shifts later pages right, so e = 0 makes it the
        /// first tab. An index past the page count throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertTabPage(object c, int e, object g)
        {
            ((TabControl.TabPageCollection) c).Insert(e, (TabPage) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object c, DataGridViewSelectionMode e)
        {
            ((DataGridView) c).SelectionMode = e;
        }

        /// <summary>
        /// When this is true the grid shows a placeholder new row, so a bound table of 3 rows gives
        /// GetRowCount 4. Setting it to false makes the row count match the data rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object c, bool e)
        {
            ((DataGridView) c).AllowUserToAddRows = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object c, bool e)
        {
            ((DataGridView) c).AllowUserToDeleteRows = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object c, bool e)
        {
            ((DataGridView) c).ReadOnly = e;
        }

        /// <summary>
        /// Each call adds one more subscriber, so registering the same handler twice runs it twice.
        /// Without any DataError subscriber, the DataGridView shows its own error dialog on
        /// formatting or parsing failures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataErrorHandler(object c, object e)
        {
            ((DataGridView) c).DataError += (DataGridViewDataErrorEventHandler) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object c, Color e)
        {
            ((DataGridView) c).BackgroundColor = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object c, BorderStyle e)
        {
            ((DataGridView) c).BorderStyle = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object c, bool e)
        {
            ((DataGridView) c).AllowUserToResizeRows = e;
        }

        /// <summary>
        /// Like the other Add*Handler helpers, this uses +=, so handlers accumulate and are not
        /// replaced. The RowPostPaint event fires after each visible row is painted, which is where
        /// GetPostPaintRowIndex, GetPaintGraphics, GetRowBounds and DrawTextString apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRowPostPaintHandler(object c, object e)
        {
            ((DataGridView) c).RowPostPaint += (DataGridViewRowPostPaintEventHandler) e;
        }

        /// <summary>
        /// Assigning a DataSource rebinds the grid and, with the default AutoGenerateColumns,
        /// regenerates its columns. Any column lookups by index should therefore follow this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object c, object e)
        {
            ((DataGridView) c).DataSource = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellStyle(object c)
        {
            return ((DataGridView) c).DefaultCellStyle;
        }

        /// <summary>
        /// The NullValue set here is what the cell shows, and what GetFormattedCellValue returns,
        /// when the underlying value is null or DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullValue(object c, object e)
        {
            ((DataGridViewCellStyle) c).NullValue = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object c, object e)
        {
            ((Control) c).ContextMenuStrip = (ContextMenuStrip) e;
        }

        /// <summary>
        /// The handler receives DataGridViewCellMouseEventArgs, which GetMouseButton,
        /// GetMouseColumnIndex and GetMouseRowIndex read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellMouseDownHandler(object c, object e)
        {
            ((DataGridView) c).CellMouseDown += (DataGridViewCellMouseEventHandler) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object c)
        {
            return ((KeyEventArgs) c).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlFocused(object c)
        {
            return ((Control) c).Focused;
        }

        /// <summary>
        /// FindForm returns null when the control is not yet placed on a form. That null then
        /// passes through SetFormOwner's cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((Control) c).FindForm();
        }

        /// <summary>
        /// An owned form stays above its owner and is minimized and closed together with it.
        /// Passing null removes the ownership.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormOwner(object c, object e)
        {
            ((Form) c).Owner = (Form) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosedHandler(object c, object e)
        {
            ((Form) c).FormClosed += (FormClosedEventHandler) e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control) c).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object c)
        {
            return ((DataGridView) c).Columns;
        }

        /// <summary>
        /// Columns are addressed by display-independent index, and an index outside 0..Count-1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object c, int e)
        {
            return ((DataGridViewColumnCollection) c)[e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object c)
        {
            return ((DataGridViewColumn) c).HeaderText;
        }

        /// <summary>
        /// This compares string contents ordinally, so two null strings are equal and null never
        /// equals "". An e that is not a string throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object e)
        {
            return (((string) c) == (string) RuntimeHelpers.GetObjectValue(e));
        }

        /// <summary>
        /// CurrentCell is null when the grid has no rows or no cell is selected, so GetCellRowIndex
        /// on the result would throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCell(object c)
        {
            return ((DataGridView) c).CurrentCell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object c)
        {
            return ((DataGridView) c).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object c)
        {
            return ((DataGridViewCell) c).RowIndex;
        }

        /// <summary>
        /// GetRowAt, GetRowCells and GetCellAt walk grid → row → cell. Out-of-range indexes at each
        /// step throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object c, int e)
        {
            return ((DataGridViewRowCollection) c)[e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((DataGridViewRow) c).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int e)
        {
            return ((DataGridViewCellCollection) c)[e];
        }

        /// <summary>
        /// The target cell must belong to this grid and be visible, or the setter throws. Assigning
        /// null clears the current cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCell(object c, object e)
        {
            ((DataGridView) c).CurrentCell = (DataGridViewCell) e;
        }

        /// <summary>
        /// The index must name a visible column, or the setter throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFirstDisplayedColumnIndex(object c, int e)
        {
            ((DataGridView) c).FirstDisplayedScrollingColumnIndex = e;
        }

        /// <summary>
        /// This works for any System.Windows.Forms.BaseCollection-derived collection, such as
        /// DataGridViewColumnCollection. Collections that do not derive from it fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object c)
        {
            return ((BaseCollection) c).Count;
        }

        /// <summary>
        /// Clipboard.SetText throws ArgumentNullException for a null or empty string and needs to
        /// run on an STA thread, such as the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyTextToClipboard(object c)
        {
            Clipboard.SetText(((string) c));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object c)
        {
            return ((MouseEventArgs) c).Button;
        }

        /// <summary>
        /// The column index is -1 when the mouse is over the row-header column, and the row index
        /// from GetMouseRowIndex is -1 over the column-header row. Callers must handle -1 before
        /// indexing rows or cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseColumnIndex(object c)
        {
            return ((DataGridViewCellMouseEventArgs) c).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseRowIndex(object c)
        {
            return ((DataGridViewCellMouseEventArgs) c).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAltPressed(object c)
        {
            return ((KeyEventArgs) c).Alt;
        }

        /// <summary>
        /// Append returns the same StringBuilder instance, so the result can be passed straight
        /// back in to chain further appends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object c, object e)
        {
            return ((StringBuilder) c).Append((string) RuntimeHelpers.GetObjectValue(e));
        }

        /// <summary>
        /// These three helpers implement the usual loop: call MoveToNextItem first and read
        /// GetCurrentItem only while it returns true. For a two-item list this gives true, item 1,
        /// true, item 2, false. Reading Current before the first MoveNext, or after it returns
        /// false, is not valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemEnumerator(object c)
        {
            return ((IEnumerable) c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((IEnumerator) c).Current;
        }

        /// <summary>
        /// FormattedValue applies the cell style's format and NullValue. A DBNull cell therefore
        /// yields the NullValue set through SetNullValue, not DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormattedCellValue(object c)
        {
            return ((DataGridViewCell) c).FormattedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNewLine(object c)
        {
            return ((StringBuilder) c).AppendLine();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object c)
        {
            return ((IEnumerator) c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRowHeadersVisible(object c)
        {
            return ((DataGridView) c).RowHeadersVisible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPostPaintRowIndex(object c)
        {
            return ((DataGridViewRowPostPaintEventArgs) c).RowIndex;
        }

        /// <summary>
        /// RowCount includes the new-row placeholder when AllowUserToAddRows is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            return ((DataGridView) c).RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPaintGraphics(object c)
        {
            return ((DataGridViewRowPostPaintEventArgs) c).Graphics;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object c)
        {
            return ((Control) c).Font;
        }

        /// <summary>
        /// MeasureString returns the text's width and height in the Graphics object's units. A
        /// caller can compare that width with GetRowHeadersWidth and enlarge the header through
        /// SetRowHeadersWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SizeF MeasureTextSize(object c, object e, object g)
        {
            return ((Graphics) c).MeasureString((string) RuntimeHelpers.GetObjectValue(e), (Font) RuntimeHelpers.GetObjectValue(g));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowHeadersWidth(object c)
        {
            return ((DataGridView) c).RowHeadersWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidth(object c, int e)
        {
            ((DataGridView) c).RowHeadersWidth = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTextBrush()
        {
            return SystemBrushes.ControlText;
        }

        /// <summary>
        /// RowBounds is in grid client coordinates, so its Left and Top can serve directly as the x
        /// and y origin for DrawTextString on the row-paint Graphics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetRowBounds(object c)
        {
            return ((DataGridViewRowPostPaintEventArgs) c).RowBounds;
        }

        /// <summary>
        /// DrawString places the text's top-left corner at (j, m) using font g and brush i. A
        /// non-Brush i, such as anything other than GetControlTextBrush's result, fails at the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawTextString(object c, object e, object g, object i, float j, float m)
        {
            ((Graphics) c).DrawString((string) RuntimeHelpers.GetObjectValue(e), (Font) RuntimeHelpers.GetObjectValue(g), (Brush) RuntimeHelpers.GetObjectValue(i), j, m);
        }

        /// <summary>
        /// DateTime.Now is local time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The split mode decides whether empty pieces survive: splitting "a\r\n\r\nb" on NewLine
        /// gives ["a", "b"] with RemoveEmptyEntries and ["a", "", "b"] with None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object c, object e, StringSplitOptions g)
        {
            return ((string) c).Split((string[]) e, g);
        }

        /// <summary>
        /// This forwards the query text to Database.GetDataset and returns the result as object.
        /// The cast inside GetDataSetTables assumes that result is a DataSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataset2(object c, object e)
        {
            return ((Database) c).GetDataset((string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object c)
        {
            return ((DataSet) c).Tables;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of DataTableCollection, DataColumnCollection and
        /// DataRowCollection, so this count and GetInternalEnumerator work on any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetInternalCollectionCount(object c)
        {
            return ((InternalDataCollectionBase) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInternalEnumerator(object c)
        {
            return ((InternalDataCollectionBase) c).GetEnumerator();
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control and blocks the
        /// caller until it finishes, returning the delegate's result. This lets a worker thread
        /// touch UI controls; calling it before the control's handle exists throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object c, object e)
        {
            return ((Control) c).Invoke((Delegate) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception) c).Message;
        }

        /// <summary>
        /// This uses the parameterless Start, for threads built with a ThreadStart; a second Start
        /// on the same thread throws ThreadStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartWorkerThread(object c)
        {
            ((Thread) c).Start();
        }

        /// <summary>
        /// StartupPath is the folder of the executable without a trailing separator, so a separator
        /// must be inserted when concatenating a subfolder name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object c)
        {
            return Directory.Exists((string) c);
        }

        /// <summary>
        /// CreateDirectory also creates any missing parent folders and does nothing if the folder
        /// already exists. It returns a DirectoryInfo either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryAt(object c)
        {
            return Directory.CreateDirectory((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionString(object c)
        {
            return ((Database) c).ConnectionString;
        }

        /// <summary>
        /// FbBackup derives from FbService, so this setter applies to a backup object. The
        /// connection string, backup files, options and verbosity must all be set before
        /// ExecuteBackup, which uses them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetServiceConnectionString(object c, object e)
        {
            ((FbService) c).ConnectionString = (string) e;
        }

        /// <summary>
        /// The returned FbBackupFileCollection is live, so files added to it after this call are
        /// part of the next Execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackupFiles(object c)
        {
            return ((FbBackup) c).BackupFiles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackupVerbose(object c, bool e)
        {
            ((FbBackup) c).Verbose = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackupOptions(object c, FbBackupFlags e)
        {
            ((FbBackup) c).Options = e;
        }

        /// <summary>
        /// Execute runs the backup service call synchronously on the calling thread and throws on
        /// failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteBackup(object c)
        {
            ((FbBackup) c).Execute();
        }

        /// <summary>
        /// Null parts are treated as empty, exactly as in ConcatThree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object c, object e, object g, object i)
        {
            return ((string) c) + ((string) e) + ((string) g) + ((string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClickToolStripItem(object c)
        {
            ((ToolStripItem) c).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendLineText(object c, object e)
        {
            return ((StringBuilder) c).AppendLine((string) RuntimeHelpers.GetObjectValue(e));
        }

        /// <summary>
        /// Type.GetType returns null, not an exception, when the name cannot be resolved. Names of
        /// types outside the calling assembly and mscorlib must be assembly-qualified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeByName(object c)
        {
            return System.Type.GetType((string) c);
        }

        /// <summary>
        /// For a static field, e is ignored and may be null; for an instance field, e must be an
        /// object of the declaring type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldValue(object c, object e)
        {
            return ((FieldInfo) c).GetValue(RuntimeHelpers.GetObjectValue(e));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDatabaseFirstInt(object c, object e)
        {
            return ((Database) c).GetFirstFieldInt((string) e);
        }

        /// <summary>
        /// An empty search string throws ArgumentException, and a null replacement removes every
        /// occurrence. For example, ReplaceText("a-b-c", "-", null) returns "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object e, object g)
        {
            return ((string) c).Replace((string) e, (string) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object c)
        {
            return ((MemberInfo) c).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ConfirmYesNo(object c)
        {
            return Msg.ShowYesNo((string) c);
        }

        /// <summary>
        /// Despite its name, this returns whatever ConfirmDataLoss returns for the two flags; no
        /// AND is computed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LogicalAnd(bool c, bool e)
        {
            return ConfirmDataLoss(c, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowInfoMessage(object c)
        {
            Msg.ShowInfo((string) c);
        }

        /// <summary>
        /// The length is 0 when nothing has been appended yet, which lets a caller test whether any
        /// text was collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object c)
        {
            return ((StringBuilder) c).Length;
        }

        /// <summary>
        /// string.Concat treats null elements as empty but throws ArgumentNullException when the
        /// array itself is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return string.Concat((string[]) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteSql(object c, object e)
        {
            ((Database) c).ExecSql((string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSqlServerDatabase(object c)
        {
            return ((Database) c).IsSqlServer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseTable(object c, object e)
        {
            return ((Database) c).GetTable((string) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableRows(object c)
        {
            return ((DataTable) c).Rows;
        }

        /// <summary>
        /// The DataRow indexer takes a column ordinal and returns DBNull.Value, not null, for an
        /// empty field. A bad ordinal throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object c, int e)
        {
            return ((DataRow) c)[e];
        }

        /// <summary>
        /// This is the exact negation of AreStringsEqual, using the same ordinal, null-aware
        /// comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object c, object e)
        {
            return (((string) c) != (string) RuntimeHelpers.GetObjectValue(e));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object c)
        {
            Msg.ShowWarning((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsButtonChecked(object c)
        {
            return ((ToolStripButton) c).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object c, object e)
        {
            ((FileDialog) c).Filter = (string) e;
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes. DialogResult.OK means the user accepted the
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object c)
        {
            return ((CommonDialog) c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataTableName(object c, object e)
        {
            ((DataTable) c).TableName = (string) e;
        }

        /// <summary>
        /// Adding a table that already belongs to another DataSet, or one whose name duplicates an
        /// existing table, throws. Any name should therefore be set through SetDataTableName first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataTable(object c, object e)
        {
            ((DataTableCollection) c).Add((DataTable) e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableColumns(object c)
        {
            return ((DataTable) c).Columns;
        }

        /// <summary>
        /// Add returns the new DataColumn typed as g. A column name already present in the table
        /// throws DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object c, object e, System.Type g)
        {
            return ((DataColumnCollection) c).Add((string) e, g);
        }

        /// <summary>
        /// This and the following row helpers read typed-row properties: the descriptor id, NAME
        /// and TABLETYPE fields of SCOLUMNRow and STABLEDESCRow. The Config lookups take string
        /// keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnDescriptorId(object c)
        {
            return ((SCOLUMNRow) c).STABLEDESCID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableById(object c)
        {
            return Config.GetTableByID((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescName(object c)
        {
            return ((STABLEDESCRow) c).NAME;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((SCOLUMNRow) c).NAME;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FbDbType GetColumnDbType(object c, object e)
        {
            return Config.GetColumnType((string) c, (string) e);
        }

        /// <summary>
        /// The column is chosen by name, and an unknown name throws ArgumentException.
        /// GetObjectValue stores a separate copy of a boxed value type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object c, object e, object g)
        {
            ((DataRow) c)[(string) e] = RuntimeHelpers.GetObjectValue(g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableType(object c)
        {
            return ((STABLEDESCRow) c).TABLETYPE;
        }
    }
}
