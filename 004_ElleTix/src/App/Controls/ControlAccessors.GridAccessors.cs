using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace App.Controls
{
    internal partial class ControlAccessors : UserControl
    {
        /// <summary>
        /// TextBox scroll bars only take effect while Multiline is true. A horizontal bar only
        /// appears while WordWrap is false.
        /// </summary>
        internal static void SetMultiline(object c, bool e) => ((TextBoxBase)c).Multiline = e;

        internal static void SetScrollBars(object c, ScrollBars e) => ((TextBox)c).ScrollBars = e;

        internal static void SetWordWrap(object c, bool e) => ((TextBoxBase)c).WordWrap = e;

        internal static void SetRenderMode(object c, ToolStripRenderMode e) => ((ToolStrip)c).RenderMode = e;

        /// <summary>
        /// Spring only fills leftover space when the label sits in a StatusStrip.
        /// </summary>
        internal static void SetSpring(object c, bool e) => ((ToolStripStatusLabel)c).Spring = e;

        internal static void SetTextAlign(object c, ContentAlignment e) => ((ToolStripItem)c).TextAlign = e;

        internal static void SetProgressBarStyle(object c, ProgressBarStyle e) => ((ToolStripProgressBar)c).Style = e;

        internal static void SetToolItemVisible(object c, bool e) => ((ToolStripItem)c).Visible = e;

        internal static void SetImageStream(object c, object e) => ((ImageList)c).ImageStream = (ImageListStreamer)e;

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetImageTransparentColor2(object c, Color e) => ((ImageList)c).TransparentColor = e;

        internal static object GetImages(object c) => ((ImageList)c).Images;

        internal static void SetImageKeyName(object c, int e, object g) => ((ImageList.ImageCollection)c).SetKeyName(e, (string)g);

        internal static void AddDropDownOpeningHandler(object c, object e) => ((ToolStripDropDown)c).Opening += (System.ComponentModel.CancelEventHandler)e;

        internal static void SetAutoScaleDimensions(object c, SizeF e) => ((ContainerControl)c).AutoScaleDimensions = e;

        internal static void SetAutoScaleMode(object c, AutoScaleMode e) => ((ContainerControl)c).AutoScaleMode = e;

        internal static object GetControls(object c) => ((Control)c).Controls;

        internal static void SetControlName2(object c, object e) => ((Control)c).Name = (string)e;

        internal static void SetControlSize(object c, Size e) => ((Control)c).Size = e;

        /// <summary>
        /// Must follow a matching BeginInit on the same object.
        /// </summary>
        internal static void EndInitialize(object c) => ((System.ComponentModel.ISupportInitialize)c).EndInit();

        /// <summary>
        /// Pairs with SuspendLayout. Passing false defers layout until PerformControlLayout runs.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e) => ((Control)c).ResumeLayout(e);

        internal static void PerformControlLayout(object c) => ((Control)c).PerformLayout();

        internal static void ResumeLayoutAfterUpdate(object c, bool e) => ((Control)c).ResumeLayout(e);

        internal static void RunStartupTask()
        {
            Startup.StartupHelper.BoeOhU7FKmS7A();
        }

        internal static object CopyDatabase(object c) => ((ElleTix.Db.Database)c).Copy();

        internal static bool TryConnectDatabase(object c) => ((ElleTix.Db.Database)c).TryConnect();

        internal static object GetToolItemText(object c) => ((ToolStripItem)c).Text;

        internal static object GetDatabaseName(object c) => ((ElleTix.Db.Database)c).DatabaseName;

        internal static object ConcatStrings(object c, object e)
        {
            // The + operator treats null as "", so null + "db" gives "db" rather than throwing.
            return ((string)c) + ((string)e);
        }

        internal static object GetServerName(object c) => ((ElleTix.Db.Database)c).ServerName;

        internal static void SetToolButtonChecked(object c, bool e) => ((ToolStripButton)c).Checked = e;

        internal static object GetPrimaryResource()
        {
            return ElleTix.Sys.Properties.Resources.SaveVisualImage();
        }

        internal static object GetSecondaryResource()
        {
            return ElleTix.Sys.Properties.Resources.qWy7n3yAmC();
        }

        internal static void SetControlVisible(object c, bool e) => ((Control)c).Visible = e;

        /// <summary>
        /// True when the caller is on a thread other than the one that created the control's
        /// handle. Check it before calling InvokeControl.
        /// </summary>
        internal static bool IsInvokeRequired(object c) => ((Control)c).InvokeRequired;

        /// <summary>
        /// Blocks the calling thread until the delegate has run on the control's UI thread, and
        /// rethrows any exception the delegate throws. A null argument array passes no arguments.
        /// </summary>
        internal static object InvokeControl(object c, object e, object g) => ((Control)c).Invoke((System.Delegate)e, (object[])g);

        internal static void SetToolItemEnabled(object c, bool e) => ((ToolStripItem)c).Enabled = e;

        internal static void SetSelectedTab(object c, object e) => ((TabControl)c).SelectedTab = (TabPage)e;

        internal static object GetTabPages(object c) => ((TabControl)c).TabPages;

        internal static int GetTabPageCount(object c) => ((TabControl.TabPageCollection)c).Count;

        /// <summary>
        /// Throws for an index outside 0 to Count - 1.
        /// </summary>
        internal static void RemoveTabPageAt(object c, int e) => ((TabControl.TabPageCollection)c).RemoveAt(e);

        internal static object GetSelectedEditorText(object c) => ((FastColoredTextBoxNS.FastColoredTextBox)c).SelectedText;

        internal static int GetStringLength(object c) => ((string)c).Length;

        internal static object GetControlText(object c) => ((Control)c).Text;

        /// <summary>
        /// Ordinal and case-sensitive, so "Select" does not contain "SELECT".
        /// </summary>
        internal static bool StringContains(object c, object e) => ((string)c).Contains((string)e);

        internal static bool CheckStringValue(object c, object e) => ((StringMatcher)c).t4vpddQf4Qg((string)e);

        /// <summary>
        /// The single-argument EndsWith compares using the current culture, unlike Contains, which
        /// is ordinal and case-sensitive. Both return true for an empty suffix or needle and throw
        /// on null.
        /// </summary>
        internal static bool StringEndsWith(object c, object e) => ((string)c).EndsWith((string)e);

        /// <summary>
        /// Throws when the start index or length is negative, or when start plus length runs past
        /// the end. For example, "SELECT".Substring(1, 3) gives "ELE".
        /// </summary>
        internal static object GetSubstring(object c, int e, int g) => ((string)c).Substring(e, g);

        /// <summary>
        /// Thread.Start with an argument works only for threads built with
        /// ParameterizedThreadStart, otherwise it throws InvalidOperationException. Starting the
        /// same thread a second time throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object c, object e) => ((System.Threading.Thread)c).Start(e);

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ConcatThreeStrings(object c, object e, object g)
        {
            // Same null rule as ConcatStrings; for example "a" + null + "c" gives "ac".
            return ((string)c) + ((string)e) + ((string)g);
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetControlBackColor(object c, Color e) => ((Control)c).BackColor = e;

        internal static void InsertTabPage(object c, int e, object g) => ((TabControl.TabPageCollection)c).Insert(e, (TabPage)g);

        internal static void SetGridSelectionMode(object c, DataGridViewSelectionMode e) => ((DataGridView)c).SelectionMode = e;

        internal static void SetGridAllowUserToAddRows(object c, bool e) => ((DataGridView)c).AllowUserToAddRows = e;

        internal static void SetGridAllowUserToDeleteRows(object c, bool e) => ((DataGridView)c).AllowUserToDeleteRows = e;

        internal static void SetGridReadOnly(object c, bool e) => ((DataGridView)c).ReadOnly = e;

        /// <summary>
        /// Without a DataError handler the grid shows its own error dialog for each failed format
        /// or parse.
        /// </summary>
        internal static void AddGridDataErrorHandler(object c, object e) => ((DataGridView)c).DataError += (DataGridViewDataErrorEventHandler)e;

        internal static void SetGridBackgroundColor(object c, Color e) => ((DataGridView)c).BackgroundColor = e;

        internal static void SetGridBorderStyle(object c, BorderStyle e) => ((DataGridView)c).BorderStyle = e;

        internal static void SetGridAllowUserToResizeRows(object c, bool e) => ((DataGridView)c).AllowUserToResizeRows = e;

        internal static void AddGridRowPostPaintHandler(object c, object e) => ((DataGridView)c).RowPostPaint += (DataGridViewRowPostPaintEventHandler)e;

        internal static void SetGridDataSource(object c, object e) => ((DataGridView)c).DataSource = e;

        internal static object GetGridDefaultCellStyle(object c) => ((DataGridView)c).DefaultCellStyle;

        internal static void SetCellStyleNullValue(object c, object e) => ((DataGridViewCellStyle)c).NullValue = e;

        internal static void SetControlContextMenuStrip(object c, object e) => ((Control)c).ContextMenuStrip = (ContextMenuStrip)e;

        internal static void AddGridCellMouseDownHandler(object c, object e) => ((DataGridView)c).CellMouseDown += (DataGridViewCellMouseEventHandler)e;

        internal static Keys GetKeyCode(object c) => ((KeyEventArgs)c).KeyCode;

        internal static bool IsControlFocused(object c) => ((Control)c).Focused;

        /// <summary>
        /// Returns null when the control is not yet placed on a form.
        /// </summary>
        internal static object FindControlForm(object c) => ((Control)c).FindForm();

        internal static void SetFormOwner(object c, object e) => ((Form)c).Owner = (Form)e;

        internal static void AddFormClosedHandler(object c, object e) => ((Form)c).FormClosed += (FormClosedEventHandler)e;

        internal static void ShowControl(object c) => ((Control)c).Show();

        internal static object GetGridColumns(object c) => ((DataGridView)c).Columns;

        internal static object GetGridColumnAt(object c, int e) => ((DataGridViewColumnCollection)c)[e];

        internal static object GetColumnHeaderText(object c) => ((DataGridViewColumn)c).HeaderText;

        /// <summary>
        /// String == compares values ordinally; two nulls are equal and null never equals "".
        /// </summary>
        internal static bool StringEquals(object c, object e)
        {
            return (string)c == (string)e;
        }

        internal static object GetCurrentCell(object c) => ((DataGridView)c).CurrentCell;

        internal static object GetGridRows(object c) => ((DataGridView)c).Rows;

        internal static int GetCellRowIndex(object c) => ((DataGridViewCell)c).RowIndex;

        internal static object GetGridRowAt(object c, int e) => ((DataGridViewRowCollection)c)[e];

        internal static object GetRowCells(object c) => ((DataGridViewRow)c).Cells;

        internal static object GetRowCellAt(object c, int e) => ((DataGridViewCellCollection)c)[e];

        /// <summary>
        /// The cell must be visible or setting it throws InvalidOperationException. Setting it can
        /// commit the current edit and raise the grid's validation events. Null clears the current
        /// cell.
        /// </summary>
        internal static void SetGridCurrentCell(object c, object e) => ((DataGridView)c).CurrentCell = (DataGridViewCell)e;

        /// <summary>
        /// Throws when the index is out of range or the column is hidden or frozen.
        /// </summary>
        internal static void SetGridFirstDisplayedColumnIndex(object c, int e) => ((DataGridView)c).FirstDisplayedScrollingColumnIndex = e;

        internal static int GetBaseCollectionCount(object c) => ((System.Windows.Forms.BaseCollection)c).Count;

        internal static void CopyTextToClipboard(object c)
        {
            // Clipboard.SetText throws on a null or empty string. It needs an STA thread, so
            // worker threads must marshal through InvokeControl first. It can also throw
            // ExternalException while another process holds the clipboard.
            Clipboard.SetText((string)c);
        }

        internal static MouseButtons GetMouseButton(object c) => ((MouseEventArgs)c).Button;

        internal static int GetCellMouseColumnIndex(object c) => ((DataGridViewCellMouseEventArgs)c).ColumnIndex;

        internal static int GetCellMouseRowIndex(object c) => ((DataGridViewCellMouseEventArgs)c).RowIndex;

        internal static bool IsAltKeyPressed(object c) => ((KeyEventArgs)c).Alt;

        internal static object AppendToBuilder(object c, object e) => ((System.Text.StringBuilder)c).Append((string)e);

        internal static object GetEnumeratorObject(object c) => ((System.Collections.IEnumerable)c).GetEnumerator();

        /// <summary>
        /// Current is undefined until MoveNext has returned true.
        /// </summary>
        internal static object GetEnumeratorCurrent(object c) => ((System.Collections.IEnumerator)c).Current;

        /// <summary>
        /// For null or DBNull values this yields the style's NullValue set through
        /// SetCellStyleNullValue.
        /// </summary>
        internal static object GetCellFormattedValue(object c) => ((DataGridViewCell)c).FormattedValue;

        /// <summary>
        /// Appends Environment.NewLine.
        /// </summary>
        internal static object AppendLineToBuilder(object c) => ((System.Text.StringBuilder)c).AppendLine();

        internal static bool MoveEnumeratorNext(object c) => ((System.Collections.IEnumerator)c).MoveNext();

        internal static bool IsRowHeadersVisible(object c) => ((DataGridView)c).RowHeadersVisible;

        internal static int GetRowPostPaintIndex(object c) => ((DataGridViewRowPostPaintEventArgs)c).RowIndex;

        /// <summary>
        /// Includes the blank new-row line while AllowUserToAddRows is true.
        /// </summary>
        internal static int GetGridRowCount(object c) => ((DataGridView)c).RowCount;

        internal static object GetRowPostPaintGraphics(object c) => ((DataGridViewRowPostPaintEventArgs)c).Graphics;

        internal static object GetControlFont(object c) => ((Control)c).Font;

        /// <summary>
        /// MeasureString returns a float size that includes some padding, so round it up before
        /// using it as a pixel width.
        /// </summary>
        internal static SizeF MeasureTextSize(object c, object e, object g) => ((Graphics)c).MeasureString((string)e, (Font)g);

        internal static int GetRowHeadersWidth(object c) => ((DataGridView)c).RowHeadersWidth;

        /// <summary>
        /// The grid accepts widths from 4 to 32768 and throws ArgumentOutOfRangeException outside
        /// that range.
        /// </summary>
        internal static void SetRowHeadersWidth(object c, int e) => ((DataGridView)c).RowHeadersWidth = e;

        internal static object GetControlTextBrush()
        {
            return SystemBrushes.ControlText;
        }

        internal static Rectangle GetRowPostPaintBounds(object c) => ((DataGridViewRowPostPaintEventArgs)c).RowBounds;

        internal static void DrawTextString(object c, object e, object g, object i, float j, float m) => ((Graphics)c).DrawString((string)e, (Font)g, (Brush)i, j, m);

        internal static DateTime GetCurrentDateTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }
    }
}
