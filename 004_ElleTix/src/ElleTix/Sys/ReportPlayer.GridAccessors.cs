/*
 * Handles the report column-configuration dialog and provides many small static helpers. Each
 * helper takes its arguments as object, casts them to a concrete WinForms, SourceGrid, FastReport
 * or report-row type, and then forwards to one property, method or event on that type. A wrong
 * argument type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException, so callers must pass the exact kinds of objects named in each cast.
 * HandleReportDialog is the only instance logic here. It reads and resets this control's grid and
 * report state after the dialog closes.
 */
using FastReport;
using FastReport.Table;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys.Properties;
using SourceGrid;
using System.ComponentModel;
using DbMapping;

namespace ElleTix.Sys
{
    public partial class ReportPlayer : UserControl
    {
        private void HandleReportDialog(object sender, EventArgs e)
        {
            // The dialog works on the control's current grid table and column headings, so its
            // edits reflect what the grid is showing now.
            ReportModifier modifier = new ReportModifier(this.gridTable, this.columnHeadings);
            DialogResult result = ShowFormDialog(modifier);
            // Cancel is the only result that leaves the grid and report untouched. Every other
            // result, including any not matched below, falls through to the reset at the end.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            if (result == DialogResult.OK)
            {
                // A fresh row carrying only the report id is filled with the new column config and
                // saved. The same config is then copied onto the in-memory ReportRow, so the
                // control matches the database without reloading.
                SREPORTRow row = new SREPORTRow((string)GetReportId(this.ReportRow));
                SetColumnConfig(row, GetColumnConfig(modifier));
                SaveReportRow(row);
                SetColumnConfig(this.ReportRow, GetColumnConfig(modifier));
            }
            else if (result == DialogResult.Retry)
            {
                // Retry clears the stored column layout in the database. Single quotes in the id
                // are doubled so they stay inside the SQL string literal, for example O'X becomes
                // O''X. The null check keeps Replace from being called on a null id.
                string id = (string)GetReportId(this.ReportRow);
                ExecuteSql(Config.DbAccess, ConcatStrings("UPDATE SREPORT SET COLCONFIG = NULL WHERE ID = '", id == null ? null : id.Replace("'", "''"), "'"));
            }
            // After OK or Retry the grid is shrunk to zero rows and columns. ReportRow is replaced
            // by a row holding only the id, and Report is set back to originalReport, so the grid
            // is rebuilt from the current column config.
            ResizeGrid(this.ReportGrid, 0, 0);
            this.ReportRow = new SREPORTRow((string)GetReportId(this.ReportRow));
            this.Report = this.originalReport;
        }

        private void ReleaseGridRows()
        {
            // Passes the current rows of ReportGrid to AutoSizeRowDisplay.
            AutoSizeRowDisplay(GetGridRows(this.ReportGrid));
        }

        /// <summary>
        /// Throws InvalidCastException if value does not implement IDisposable, and
        /// NullReferenceException if value is null.
        /// </summary>
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Does the same as SuspendControlLayout. Each suspend needs a matching ResumeLayout call,
        /// because WinForms nests suspend calls and only lays out again once every suspend has been
        /// resumed.
        /// </summary>
        internal static void BeginControlUpdate(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetClipboardMode(object grid, ClipboardMode mode)
        {
            ((GridVirtual)grid).ClipboardMode = mode;
        }

        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        internal static void SetEnableSort(object grid, bool enable)
        {
            ((GridVirtual)grid).EnableSort = enable;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Casts to Grid rather than GridVirtual, so unlike the selection and sort setters it fails
        /// for other GridVirtual kinds.
        /// </summary>
        internal static void SetOptimizeMode(object grid, CellOptimizeMode mode)
        {
            ((Grid)grid).OptimizeMode = mode;
        }

        internal static void SetSelectionMode(object grid, GridSelectionMode mode)
        {
            ((GridVirtual)grid).SelectionMode = mode;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// Only accepts a Panel, not any Control.
        /// </summary>
        internal static void SetTabStop(object panel, bool tabStop)
        {
            ((Panel)panel).TabStop = tabStop;
        }

        internal static void SetToolTipText(object grid, object text)
        {
            ((GridVirtual)grid).ToolTipText = (string)text;
        }

        internal static void AddSortedRangeRowsHandler(object grid, object handler)
        {
            ((GridVirtual)grid).SortedRangeRows += (SortRangeRowsEventHandler)handler;
        }

        /// <summary>
        /// The target must derive from SourceGrid's CustomScrollControl, which raises this event
        /// when the vertical scroll position changes.
        /// </summary>
        internal static void AddVScrollPositionChangedHandler(object control, object handler)
        {
            ((CustomScrollControl)control).VScrollPositionChanged += (ScrollPositionChangedEventHandler)handler;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            // Returns the live item collection, so adding to or clearing the result changes the
            // tool strip directly.
            return ((ToolStrip)toolStrip).Items;
        }

        internal static void AddToolStripItemRange(object items, object range)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }

        internal static void AddOpeningHandler(object dropDown, object handler)
        {
            ((ToolStripDropDown)dropDown).Opening += (CancelEventHandler)handler;
        }

        internal static object GetCopyIcon()
        {
            return Resources.Copy;
        }

        internal static void SetItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        internal static void SetItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetResourceObject(object resourceManager, object name)
        {
            // ResourceManager.GetObject returns null for a name it cannot find, so callers may
            // receive null here.
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        internal static object GetDefaultResource()
        {
            return Resources.Preview;
        }

        internal static void AddDropDownOpeningHandler(object item, object handler)
        {
            ((ToolStripDropDownItem)item).DropDownOpening += (EventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Does the same as SetControlName. SetControlDimensions likewise matches SetControlSize,
        /// and ResumePanelLayout matches ResumeControlLayout.
        /// </summary>
        internal static void SetControlIdentifier(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlDimensions(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Passing true lays the control out at once if this call ends the last pending suspend.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void ResumePanelLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Alpha is fixed at 255, so the color is fully opaque. Each component must be within 0 to
        /// 255, or Color.FromArgb throws ArgumentException.
        /// </summary>
        internal static Color ColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// DoubleBuffered and ResizeRedraw are protected members of Control. They can be set here
        /// only because this code sits inside ReportPlayer, which is why the cast targets
        /// ReportPlayer.
        /// </summary>
        internal static void SetDoubleBuffered(object control, bool value)
        {
            ((ReportPlayer)control).DoubleBuffered = value;
        }

        internal static void SetResizeRedraw(object control, bool value)
        {
            ((ReportPlayer)control).ResizeRedraw = value;
        }

        internal static void AddExecutedHandler(object button, object handler)
        {
            ((SourceGrid.Cells.Controllers.Button)button).Executed += (EventHandler)handler;
        }

        internal static object CreateControlGraphics(object control)
        {
            // The caller owns the returned Graphics and should dispose it, for example through
            // DisposeObject, after reading values such as DpiY.
            return ((Control)control).CreateGraphics();
        }

        internal static float GetGraphicsDpiY(object graphics)
        {
            // Vertical dots per inch of the display, for example 96 at 100 percent scaling and 144
            // at 150 percent, usable as a scale factor against 96.
            return ((Graphics)graphics).DpiY;
        }

        internal static object GetGridSelection(object grid)
        {
            return ((GridVirtual)grid).Selection;
        }

        internal static void AddSelectionChangedHandler(object selection, object handler)
        {
            ((SourceGrid.Selection.IGridSelection)selection).SelectionChanged += (RangeRegionChangedEventHandler)handler;
        }

        internal static object GetDropDown(object item)
        {
            return ((ToolStripDropDownItem)item).DropDown;
        }

        internal static void ClearToolStripItems(object items)
        {
            ((ToolStripItemCollection)items).Clear();
        }

        internal static void SetDropDown(object item, object dropDown)
        {
            ((ToolStripDropDownItem)item).DropDown = (ToolStripDropDown)dropDown;
        }

        internal static void SetChecked(object item, bool value)
        {
            ((ToolStripMenuItem)item).Checked = value;
        }

        internal static int AddToolStripItem(object items, object item)
        {
            // Returns the index at which the item was added to the collection.
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        internal static int GetColumnsCount(object grid)
        {
            return ((Grid)grid).ColumnsCount;
        }

        internal static object GetGridCellAt(object grid, int row, int column)
        {
            // The indexer takes the row first, then the column.
            return ((Grid)grid)[row, column];
        }

        internal static object GetCellDisplayText(object cell)
        {
            return ((SourceGrid.Cells.ICell)cell).DisplayText;
        }

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null part as empty, so ("a", null) yields "a".
            return string.Concat((string)first, (string)second);
        }

        internal static object GetCellRow(object cell)
        {
            return ((SourceGrid.Cells.ICell)cell).Row;
        }

        internal static int GetRowIndex(object row)
        {
            return ((RowInfo)row).Index;
        }

        internal static int GetCellRowSpan2(object cell)
        {
            // Number of rows the cell covers. With GetCellRow and GetRowIndex this gives the
            // cell's full vertical extent, for example a cell at index 3 with span 2 covers rows 3
            // and 4.
            return ((SourceGrid.Cells.ICell)cell).RowSpan;
        }

        internal static int GetFixedRows(object grid)
        {
            // Count of fixed rows at the top of the grid, which row loops can use to skip over
            // those rows.
            return ((GridVirtual)grid).FixedRows;
        }

        internal static object GetCellColumn(object cell)
        {
            return ((SourceGrid.Cells.ICell)cell).Column;
        }

        internal static int GetColumnIndex(object column)
        {
            return ((ColumnInfo)column).Index;
        }

        internal static void SetItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        internal static object GetItemFont(object item)
        {
            return ((ToolStripItem)item).Font;
        }

        internal static void SetItemFont(object item, object font)
        {
            ((ToolStripItem)item).Font = (Font)font;
        }

        internal static int GetCellColumnSpan(object cell)
        {
            // Number of columns the cell covers. Combined with GetCellColumn and GetColumnIndex it
            // gives the horizontal extent.
            return ((SourceGrid.Cells.ICell)cell).ColumnSpan;
        }

        internal static object GetItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        internal static void SortColumnHeader(object header, bool ascending)
        {
            ((SourceGrid.Cells.ColumnHeader)header).Sort(ascending);
        }

        internal static object CombineDelegates(object first, object second)
        {
            // Delegates are immutable, so the combined delegate is returned and the caller must
            // store it. Combining with null returns the other delegate unchanged.
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        internal static object RemoveDelegate(object source, object value)
        {
            // Returns null once the last handler has been removed, so an invoker must check for
            // null before calling the result.
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        internal static object GetSelectionRegion2(object selection)
        {
            // Reads the current selection of a grid as a RangeRegion, whose cell positions
            // GetCellsPositions2 can then list.
            return ((SourceGrid.Selection.IGridSelection)selection).GetSelectionRegion();
        }

        internal static object GetCellsPositions2(object region)
        {
            return ((RangeRegion)region).GetCellsPositions();
        }

        internal static object GetGridCellAtPosition(object grid, Position position)
        {
            // Looks up a cell by Position rather than by separate row and column values.
            return ((Grid)grid)[position];
        }

        internal static object GetCompareValue(object cell)
        {
            // Casts to the concrete Cell class rather than the ICell interface, so only cells of
            // that class can be used here.
            return ((SourceGrid.Cells.Cell)cell).CompareValue;
        }

        internal static decimal AddDecimals(decimal first, decimal second)
        {
            // Decimal addition throws OverflowException when the sum is too large, instead of
            // wrapping around.
            return first + second;
        }

        internal static void InvokeSelectionChanged(object handler, decimal tong, decimal min, decimal max, int count)
        {
            ((ReportPlayer.OnSelectionChangedHandler)handler).Invoke(tong, min, max, count);
        }

        internal static object GetGridColumns(object grid)
        {
            return ((Grid)grid).Columns;
        }

        internal static object GetColumnAt2(object columns, int index)
        {
            // Throws if index is outside the grid's column collection.
            return ((ColumnInfoCollection)columns)[index];
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((ColumnInfo)column).Width = width;
        }

        internal static void ClearIntList(object list)
        {
            ((List<int>)list).Clear();
        }

        internal static object GetControlParent(object control)
        {
            return ((Control)control).Parent;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static object GetControlChildren(object control)
        {
            return ((Control)control).Controls;
        }

        internal static object GetControlAt(object controls, int index)
        {
            // Indexes the child collection of a control. An index outside its range throws.
            return ((Control.ControlCollection)controls)[index];
        }

        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }

        internal static object GetColConfig(object row)
        {
            // Reads the stored column layout of a report row. After the Retry branch above clears
            // it in the database, a freshly loaded row carries no layout.
            return ((SREPORTRow)row).COLCONFIG;
        }

        internal static bool IsReportModifiable(object report)
        {
            // The report must implement INo1Report. The result reflects that report's own
            // IsModifiable answer.
            return ((INo1Report)report).IsModifiable();
        }

        internal static object CreateReportTable()
        {
            return ReportModifier.CreateTable();
        }

        internal static void FillDataTable(object source, object table)
        {
            // Passes source and the target DataTable to ConvertTo.DataTable. The table argument
            // must be a DataTable instance.
            ElleTix.Utils.ConvertTo.DataTable(source, (DataTable)table);
        }

        internal static object GetReportPages(object report)
        {
            // Returns the page collection of a FastReport Report.
            return ((FastReport.Report)report).Pages;
        }
    }
}
