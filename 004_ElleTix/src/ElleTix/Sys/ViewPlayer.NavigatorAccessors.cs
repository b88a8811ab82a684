/*
 * Static helpers on ViewPlayer that take controls, rows, reports and other targets as plain
 * object, cast each one to its real WinForms, Krypton, FastReport, ADO.NET or application type,
 * and then read or set one property, subscribe one handler or call one method. The casts are
 * checked only at run time, so a wrong type throws InvalidCastException. A null target throws
 * NullReferenceException once its member is reached. The helpers store nothing, so any state lives
 * in the objects passed in. Where order matters it is the usual one: resume layout after
 * suspending it, call EndInit after BeginInit, and prepare a report before showing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using FastReport.Preview;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Designer;
using Message = System.Windows.Forms.Message;
using FastReport;
using ComponentFactory.Krypton.Navigator;
using ReportState = PlayerEnums.PlayerState;

namespace ElleTix.Sys
{
    public partial class ViewPlayer : UserControl, ITestingSupport
    {
        internal static void SetNavigatorSelectedIndex(object navigator, int index) => ((KryptonNavigator)navigator).SelectedIndex = index;

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name. A name that is
        /// not a string fails in the cast, before any lookup happens.
        /// </summary>
        internal static object GetResourceObject(object resources, object name) => ((System.Resources.ResourceManager)resources).GetObject((string)name);

        internal static void SetButtonSpecImage(object buttonSpec, object image) => ((ComponentFactory.Krypton.Toolkit.ButtonSpec)buttonSpec).Image = (Image)image;

        internal static void SetButtonSpecUniqueName(object buttonSpec, object name) => ((ComponentFactory.Krypton.Toolkit.ButtonSpec)buttonSpec).UniqueName = (string)name;

        /// <summary>
        /// Handlers add up: subscribing the same delegate twice makes it run twice per click. A
        /// null handler leaves the event unchanged.
        /// </summary>
        internal static void AddButtonSpecClickHandler(object buttonSpec, object handler) => ((ComponentFactory.Krypton.Toolkit.ButtonSpec)buttonSpec).Click += (EventHandler)handler;

        internal static void SetPageAutoHiddenSlideSize(object page, Size size) => ((KryptonPage)page).AutoHiddenSlideSize = size;

        /// <summary>
        /// The int replaces the whole flag set rather than being OR-ed into the existing flags.
        /// </summary>
        internal static void SetPageFlags(object page, int flags) => ((KryptonPage)page).Flags = flags;

        internal static void SetPageLastVisibleSet(object page, bool value) => ((KryptonPage)page).LastVisibleSet = value;

        internal static void SetControlMinimumSize(object control, Size size) => ((Control)control).MinimumSize = size;

        internal static void SetPageSize(object page, Size size) => ((KryptonPage)page).Size = size;

        internal static void SetPageToolTipTitle(object page, object title) => ((KryptonPage)page).ToolTipTitle = (string)title;

        internal static void SetPageUniqueName(object page, object name) => ((KryptonPage)page).UniqueName = (string)name;

        internal static void SetControlAnchor(object control, AnchorStyles anchor) => ((Control)control).Anchor = anchor;

        /// <summary>
        /// Read through the generated typed resource property on every call, not cached here.
        /// </summary>
        internal static object GetRefreshIcon()
        {
            return ElleTix.Sys.Properties.Resources.Refresh;
        }

        internal static void SetButtonBaseImage(object button, object image) => ((ButtonBase)button).Image = (Image)image;

        internal static void SetButtonBaseTextAlign(object button, ContentAlignment alignment) => ((ButtonBase)button).TextAlign = alignment;

        internal static void SetButtonBaseTextImageRelation(object button, TextImageRelation relation) => ((ButtonBase)button).TextImageRelation = relation;

        internal static void SetButtonBaseUseVisualStyleBackColor(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;

        internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

        internal static void AddControlClickHandler(object control, object handler) => ((Control)control).Click += (EventHandler)handler;

        internal static void SetScrollableAutoScroll(object control, bool value) => ((ScrollableControl)control).AutoScroll = value;

        /// <summary>
        /// Returns the strip's own live collection, not a copy, so adding to the result changes the
        /// strip itself.
        /// </summary>
        internal static object GetToolStripItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

        /// <summary>
        /// The range must really be a ToolStripItem array. Array covariance lets a
        /// ToolStripButton[] pass, but an object[] holding the same buttons throws.
        /// </summary>
        internal static void AddToolStripItems(object items, object range) => ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);

        internal static void SetToolStripButtonChecked(object button, bool value) => ((ToolStripButton)button).Checked = value;

        internal static void SetToolStripButtonCheckOnClick(object button, bool value) => ((ToolStripButton)button).CheckOnClick = value;

        /// <summary>
        /// Checked and CheckState describe one state, so setting either one updates the other.
        /// </summary>
        internal static void SetToolStripButtonCheckState(object button, CheckState state) => ((ToolStripButton)button).CheckState = state;

        internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle style) => ((ToolStripItem)item).DisplayStyle = style;

        internal static void SetToolStripItemImage(object item, object image) => ((ToolStripItem)item).Image = (Image)image;

        /// <summary>
        /// Paired with SetToolStripItemImageTransparentColor: image pixels of exactly this colour
        /// are drawn see-through.
        /// </summary>
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetToolStripItemImageTransparentColor(object item, Color color) => ((ToolStripItem)item).ImageTransparentColor = color;

        internal static void SetToolStripItemName(object item, object name) => ((ToolStripItem)item).Name = (string)name;

        internal static void SetToolStripItemSize(object item, Size size) => ((ToolStripItem)item).Size = size;

        internal static void SetToolStripItemText(object item, object text) => ((ToolStripItem)item).Text = (string)text;

        internal static void AddToolStripItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;

        internal static void AddToolStripItemTextChangedHandler(object item, object handler) => ((ToolStripItem)item).TextChanged += (EventHandler)handler;

        internal static object GetPreviewIcon()
        {
            return ElleTix.Sys.Properties.Resources.Preview;
        }

        internal static void SetToolStripItemToolTipText(object item, object text) => ((ToolStripItem)item).ToolTipText = (string)text;

        internal static void SetToolStripItemAlignment(object item, ToolStripItemAlignment alignment) => ((ToolStripItem)item).Alignment = alignment;

        internal static void SetToolStripItemVisible(object item, bool visible) => ((ToolStripItem)item).Visible = visible;

        /// <summary>
        /// Interval is in milliseconds, and the Timer rejects values below 1 with
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTimerInterval(object timer, int interval) => ((System.Windows.Forms.Timer)timer).Interval = interval;

        internal static void AddTimerTickHandler(object timer, object handler) => ((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;

        internal static void SetContainerAutoScaleDimensions(object container, SizeF dimensions) => ((ContainerControl)container).AutoScaleDimensions = dimensions;

        internal static void SetContainerAutoScaleMode(object container, AutoScaleMode mode) => ((ContainerControl)container).AutoScaleMode = mode;

        internal static object GetControlCollection(object control) => ((Control)control).Controls;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;

        internal static void AddViewPlayerLoadHandler(object control, object handler) => ((UserControl)control).Load += (EventHandler)handler;

        /// <summary>
        /// With true, any pending layout runs at once; with false, it waits for the next layout
        /// pass. Each call should match an earlier SuspendLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        internal static void RunControlPerformLayout(object control) => ((Control)control).PerformLayout();

        /// <summary>
        /// Closes an earlier BeginInit on the same component, which then applies the settings it
        /// deferred.
        /// </summary>
        internal static void EndInitialization(object component) => ((System.ComponentModel.ISupportInitialize)component).EndInit();

        /// <summary>
        /// Calls ResumeLayout just as ResumeControlLayout does, and the flag has the same meaning.
        /// </summary>
        internal static void ResumeControlLayoutAndRefresh(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        internal static object GetPlayerReport(object player) => ((ReportPlayer)player).Report;

        internal static object GetPreviewReport(object preview) => ((PreviewControl)preview).Report;

        /// <summary>
        /// The implicit int-to-decimal conversion is exact for every int, so 7 becomes 7m.
        /// </summary>
        internal static decimal ConvertIntToDecimal(int value)
        {
            return value;
        }

        /// <summary>
        /// Decimal division keeps up to 28 significant digits: 150 and 100 give 1.5, and 1 and 3
        /// give 0.3333333333333333333333333333. A zero divisor throws DivideByZeroException.
        /// </summary>
        internal static decimal DivideDecimals(decimal dividend, decimal divisor)
        {
            return dividend / divisor;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so "a" and null give "a". Only a non-string
        /// argument fails, in the cast.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// On a 64-bit process the value is copied exactly; on a 32-bit process it is widened with
        /// its sign kept.
        /// </summary>
        internal static long ConvertIntPtrToLong(IntPtr handle)
        {
            return (long)handle;
        }

        /// <summary>
        /// Reads the keyboard's modifier state at the moment of the call, not at the time of any
        /// event. It can therefore differ from the flags read at IsKeyEventControlDown and
        /// IsKeyEventShiftDown.
        /// </summary>
        internal static Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        /// <summary>
        /// Setting SuppressKeyPress also sets Handled, so a true result here implies
        /// GetKeyEventHandled is true as well.
        /// </summary>
        internal static bool GetKeyEventSuppressKeyPress(object args) => ((KeyEventArgs)args).SuppressKeyPress;

        internal static bool GetKeyEventHandled(object args) => ((KeyEventArgs)args).Handled;

        internal static bool IsControlDisposed(object control) => ((Control)control).IsDisposed;

        /// <summary>
        /// Reading Handle creates the window if none exists yet, and it throws on a disposed
        /// control. IsControlDisposed is the check to make first.
        /// </summary>
        internal static IntPtr GetControlHandle(object control) => ((Control)control).Handle;

        internal static Keys GetKeyEventKeyCode(object args) => ((KeyEventArgs)args).KeyCode;

        internal static bool IsKeyEventControlDown(object args) => ((KeyEventArgs)args).Control;

        internal static bool IsKeyEventShiftDown(object args) => ((KeyEventArgs)args).Shift;

        internal static void FocusToolStripControlHost(object host) => ((ToolStripControlHost)host).Focus();

        internal static void SelectToolStripItem(object item) => ((ToolStripItem)item).Select();

        internal static void SelectAllTextInToolStrip(object textBox) => ((ToolStripTextBox)textBox).SelectAll();

        internal static bool IsToolStripButtonChecked(object button) => ((ToolStripButton)button).Checked;

        /// <summary>
        /// The DataRow indexer throws ArgumentException for an unknown column name. A database null
        /// comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetDataRowField(object row, object columnName) => ((DataRow)row)[(string)columnName];

        internal static bool ConvertToBool(object value)
        {
            return ConvertTo.Bool(value);
        }

        internal static bool IsControlEmpty(object control) => ((INo1Control)control).IsEmpty;

        internal static object GetRowLastTemplateId(object row) => ((SREPORTRow)row).LASTTEMPLATEID;

        /// <summary>
        /// A null string throws here; an empty string gives 0.
        /// </summary>
        internal static int GetStringLength(object text) => ((string)text).Length;

        internal static object GetRowId(object row) => ((SREPORTRow)row).ID;

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// The SQL text goes to the database unchanged; only its type is checked.
        /// </summary>
        internal static object GetDatabaseFirstField(object database, object sql) => ((Database)database).GetFirstFieldString((string)sql);

        internal static int GetRowSqlMode(object row) => ((SREPORTRow)row).SQLMODE;

        /// <summary>
        /// Blocks on a modal loop until the form closes, then returns the result the form was
        /// closed with.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static object GetLoaderDataSet(object loader) => ((ViewLoader)loader).DataSet;

        internal static object GetRowName(object row) => ((SREPORTRow)row).NAME;

        internal static object BuildFilterForReport(object filterManager, object report) => ((FilterManager)filterManager).BuildFilter((INo1Report)report);

        /// <summary>
        /// All five arguments are cast before GetReportByTemplate runs. One non-string, non-null
        /// argument throws, and no lookup happens.
        /// </summary>
        internal static object FindReportByTemplate(object templateId, object dataSet, object first, object second, object third)
        {
            return GetReportByTemplate((string)templateId, (DataSet)dataSet, (string)first, (string)second, (string)third);
        }

        /// <summary>
        /// The runner is passed as an INo1Report, and it gets the FastReport report and its DataSet
        /// once the data has been fetched.
        /// </summary>
        internal static void InvokeAfterGetData(object codeRunner, object report, object dataSet) => ((INo1Report)codeRunner).AfterGetData((Report)report, (DataSet)dataSet);

        internal static int GetRowRawMode(object row) => ((SREPORTRow)row).RAWMODE;

        internal static void SetPlayerCodeRunner(object player, object codeRunner) => ((ReportPlayer)player).CodeRunner = (INo1Report)codeRunner;

        /// <summary>
        /// Together with SetReportPreview, this sets up the report that PrepareReport and
        /// ShowPreparedReport act on.
        /// </summary>
        internal static void SetPlayerReport(object player, object report) => ((ReportPlayer)player).Report = (Report)report;

        internal static void SetReportPreview(object report, object preview) => ((Report)report).Preview = (PreviewControl)preview;

        /// <summary>
        /// Returns FastReport's result flag for building the pages. ShowPreparedReport needs a
        /// report that has already been prepared.
        /// </summary>
        internal static bool PrepareReport(object report) => ((Report)report).Prepare();

        /// <summary>
        /// When a PreviewControl was set through SetReportPreview, the prepared pages appear in
        /// that control.
        /// </summary>
        internal static void ShowPreparedReport(object report) => ((Report)report).ShowPrepared();

        internal static object GetNewLineText()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Message and StackTrace are read separately so a caller can join them, for instance with
        /// GetNewLineText.
        /// </summary>
        internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;

        internal static object GetExceptionStackTrace(object exception) => ((Exception)exception).StackTrace;

        /// <summary>
        /// The cast needs a real string[]; an object[] of strings throws. A null element adds
        /// nothing, while a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Modal: it returns the button the user pressed, and the buttons available come from the
        /// MessageBoxButtons value.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Returns the player's state as a PlayerState, here under the ReportState alias.
        /// </summary>
        internal static ReportState GetPlayerOptions(object player) => ((ReportPlayer)player).GetState();

        internal static void SetScrollableAutoScrollMinSize(object control, Size size) => ((ScrollableControl)control).AutoScrollMinSize = size;

        internal static object GetRowMasterView(object row) => ((SREPORTRow)row).MASTERVIEW;

        /// <summary>
        /// The handler must be a CustomLoadDataHandler. ApplyCustomLoadFilter passes the same
        /// CustomLoadDataArgs on to the filter manager.
        /// </summary>
        internal static void AddLoaderCustomLoadDataHandler(object loader, object handler) => ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;

        internal static void ApplyCustomLoadFilter(object filterManager, object name, object args) => ((FilterManager)filterManager).LoadData((string)name, (CustomLoadDataArgs)args);

        internal static object GetRowFilterConfig(object row) => ((SREPORTRow)row).FILTERCONFIG;

        /// <summary>
        /// The value is passed as object with no cast here, so its type is checked only by the
        /// FromDate property.
        /// </summary>
        internal static void SetFilterDateRangeFrom(object range, object value) => ((FilterDateRange)range).FromDate = value;

        internal static void SetFilterDateRangeTo(object range, object value) => ((FilterDateRange)range).ToDate = value;

        internal static void SetControlEditValue(object control, object value) => ((INo1Control)control).EditValue = value;

        /// <summary>
        /// The handler must be a No1ControlChangedHandler; any other delegate type fails in the
        /// cast.
        /// </summary>
        internal static void AddFilterEditValueChangedHandler(object filterManager, object handler) => ((FilterManager)filterManager).OnEditValueChanged += (No1ControlChangedHandler)handler;

        internal static void EndFilterInitialization(object filterManager) => ((FilterManager)filterManager).EndInit();

        internal static void ShowWarningMessage(object text)
        {
            Msg.ShowWarning((string)text);
        }

        /// <summary>
        /// Calls BuildConfigTable on the column chooser form and returns the table it builds.
        /// ConvertTableRowsToArray can turn that table into an array.
        /// </summary>
        internal static object LoadTemplateSource(object form) => ((ColumnSelection.ColumnChooserForm)form).BuildConfigTable();

        internal static object ConvertTableRowsToArray(object table)
        {
            return ConvertTo.DataTableToArray((DataTable)table);
        }

        /// <summary>
        /// Accepts only a byte array or null; the row is saved only when SaveBaseRow runs.
        /// </summary>
        internal static void SetRowFilterConfig(object row, object config) => ((SREPORTRow)row).FILTERCONFIG = (byte[])config;

        /// <summary>
        /// Casts the row to BaseRow&lt;SREPORTInfo&gt; and calls its Update, which writes the
        /// values set earlier, such as FILTERCONFIG.
        /// </summary>
        internal static void SaveBaseRow(object row) => ((BaseRow<SREPORTInfo>)row).Update();

        internal static int GetRowFilterOnTop(object row) => ((SREPORTRow)row).FILTERONTOP;

        /// <summary>
        /// Returns the shared system wait cursor object rather than a new cursor.
        /// </summary>
        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }
    }
}
