using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class ViewPlayer : UserControl, ITestingSupport
    {
        /// <summary>
        /// Every helper takes its target as object and casts it. A target of the wrong type throws
        /// InvalidCastException, and a null target throws NullReferenceException on the member
        /// access. String and image values that are null pass through as null.
        /// </summary>
        internal static void SetButtonSpecUniqueName(object target, object value) => ((ButtonSpec)target).UniqueName = (string)value;

        internal static void AddButtonSpecClickHandler(object target, object handler) => ((ButtonSpec)target).Click += (EventHandler)handler;

        internal static void SetPageAutoHiddenSlideSize(object target, Size value) => ((KryptonPage)target).AutoHiddenSlideSize = value;

        /// <summary>
        /// The flags are a bit field stored as an int, so callers combine values with a bitwise OR
        /// before passing them in.
        /// </summary>
        internal static void SetPageFlags(object target, int value) => ((KryptonPage)target).Flags = value;

        internal static void SetPageLastVisibleSet(object target, bool value) => ((KryptonPage)target).LastVisibleSet = value;

        internal static void SetControlMinimumSize(object target, Size value) => ((Control)target).MinimumSize = value;

        internal static void SetPageSize(object target, Size value) => ((KryptonPage)target).Size = value;

        internal static void SetPageToolTipTitle(object target, object value) => ((KryptonPage)target).ToolTipTitle = (string)value;

        internal static void SetPageUniqueName(object target, object value) => ((KryptonPage)target).UniqueName = (string)value;

        internal static void SetControlAnchor(object target, AnchorStyles value) => ((Control)target).Anchor = value;

        internal static object GetRefreshImage() {
            return Properties.Resources.Refresh;
        }

        internal static void SetButtonBaseImage(object target, object value) => ((ButtonBase)target).Image = (Image)value;

        internal static void SetButtonBaseTextAlign(object target, ContentAlignment value) => ((ButtonBase)target).TextAlign = value;

        internal static void SetButtonBaseTextImageRelation(object target, TextImageRelation value) => ((ButtonBase)target).TextImageRelation = value;

        internal static void SetButtonBaseUseVisualStyleBackColor(object target, bool value) => ((ButtonBase)target).UseVisualStyleBackColor = value;

        internal static void SetControlVisible(object target, bool value) => ((Control)target).Visible = value;

        internal static void AddControlClickHandler(object target, object handler) => ((Control)target).Click += (EventHandler)handler;

        internal static void SetScrollableControlAutoScroll(object target, bool value) => ((ScrollableControl)target).AutoScroll = value;

        /// <summary>
        /// The live collection is returned, so items added to it appear on the toolbar immediately.
        /// </summary>
        internal static object GetToolStripItems(object target) => ((ToolStrip)target).Items;

        internal static void AddToolStripItemsRange(object target, object items) => ((ToolStripItemCollection)target).AddRange((ToolStripItem[])items);

        internal static void SetToolStripButtonChecked(object target, bool value) => ((ToolStripButton)target).Checked = value;

        internal static void SetToolStripButtonCheckOnClick(object target, bool value) => ((ToolStripButton)target).CheckOnClick = value;

        internal static void SetToolStripButtonCheckState(object target, CheckState value) => ((ToolStripButton)target).CheckState = value;

        internal static void SetToolStripItemDisplayStyle(object target, ToolStripItemDisplayStyle value) => ((ToolStripItem)target).DisplayStyle = value;

        internal static void SetToolStripItemImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;

        /// <summary>
        /// Pixels of this colour in toolbar images are drawn transparent once it is set as
        /// ImageTransparentColor.
        /// </summary>
        internal static Color GetMagentaColor() {
            return Color.Magenta;
        }

        internal static void SetToolStripItemImageTransparentColor(object target, Color value) => ((ToolStripItem)target).ImageTransparentColor = value;

        internal static void SetToolStripItemName(object target, object value) => ((ToolStripItem)target).Name = (string)value;

        internal static void SetToolStripItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;

        internal static void SetToolStripItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;

        internal static void AddToolStripItemClickHandler(object target, object handler) => ((ToolStripItem)target).Click += (EventHandler)handler;

        internal static void AddToolStripItemTextChangedHandler(object target, object handler) => ((ToolStripItem)target).TextChanged += (EventHandler)handler;

        internal static object GetPreviewImage() {
            return Properties.Resources.Preview;
        }

        internal static void SetToolStripItemToolTipText(object target, object value) => ((ToolStripItem)target).ToolTipText = (string)value;

        internal static void SetToolStripItemAlignment(object target, ToolStripItemAlignment value) => ((ToolStripItem)target).Alignment = value;

        internal static void SetToolStripItemVisible(object target, bool value) => ((ToolStripItem)target).Visible = value;

        /// <summary>
        /// The interval is in milliseconds and must be greater than zero, or the setter throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTimerInterval(object target, int value) => ((Timer)target).Interval = value;

        internal static void AddTimerTickHandler(object target, object handler) => ((Timer)target).Tick += (EventHandler)handler;

        internal static void SetContainerAutoScaleDimensions(object target, SizeF value) => ((ContainerControl)target).AutoScaleDimensions = value;

        internal static void SetContainerAutoScaleMode(object target, AutoScaleMode value) => ((ContainerControl)target).AutoScaleMode = value;

        internal static object GetControlControls(object target) => ((Control)target).Controls;

        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        internal static void SetControlSize(object target, Size value) => ((Control)target).Size = value;

        internal static void AddUserControlLoadHandler(object target, object handler) => ((UserControl)target).Load += (EventHandler)handler;

        /// <summary>
        /// This must pair with an earlier SuspendLayout on the same control. Passing true runs any
        /// layout that was deferred while suspended.
        /// </summary>
        internal static void ResumeControlLayout(object target, bool performLayout) => ((Control)target).ResumeLayout(performLayout);

        internal static void PerformControlLayout(object target) => ((Control)target).PerformLayout();

        /// <summary>
        /// This closes a BeginInit on the same component. Properties set between the two calls take
        /// effect here.
        /// </summary>
        internal static void EndInitialization(object target) => ((ISupportInitialize)target).EndInit();

        internal static void ResumeControlLayoutNow(object target, bool performLayout) => ((Control)target).ResumeLayout(performLayout);

        internal static object GetPlayerReport(object player) => ((ReportPlayer)player).Report;

        internal static object GetPreviewControlReport(object preview) => ((FastReport.Preview.PreviewControl)preview).Report;

        /// <summary>
        /// Every int fits exactly in a decimal, so this widening never loses precision or
        /// overflows.
        /// </summary>
        internal static decimal ConvertIntToDecimal(int value) {
            return value;
        }

        /// <summary>
        /// Decimal division throws DivideByZeroException when the divisor is zero, unlike double,
        /// which would return infinity. The result is rounded to decimal's 28-29 significant
        /// digits, so 1 / 3 gives 0.3333333333333333333333333333, and 10 / 4 gives exactly 2.5.
        /// </summary>
        internal static decimal DivideDecimals(decimal dividend, decimal divisor) {
            return dividend / divisor;
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so joining "a" and null gives "a".
        /// </summary>
        internal static object ConcatStrings(object first, object second) {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// The explicit conversion cannot overflow, because long is at least as wide as IntPtr. In
        /// a 32-bit process a handle with the high bit set is sign-extended to a negative long.
        /// </summary>
        internal static long ConvertIntPtrToLong(IntPtr value) {
            return (long)value;
        }

        /// <summary>
        /// This reads the modifier state at the moment of the call, not when the key event was
        /// raised. It can differ from the Control and Shift flags on the event arguments read
        /// below.
        /// </summary>
        internal static Keys GetModifierKeys() {
            return Control.ModifierKeys;
        }

        internal static bool GetKeyEventSuppressKeyPress(object args) => ((KeyEventArgs)args).SuppressKeyPress;

        internal static bool GetKeyEventHandled(object args) => ((KeyEventArgs)args).Handled;

        internal static bool IsControlDisposed(object target) => ((Control)target).IsDisposed;

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, which forces handle
        /// creation on the calling thread. It must be called on the thread that owns the control.
        /// </summary>
        internal static IntPtr GetControlHandle(object target) => ((Control)target).Handle;

        internal static Keys GetKeyEventKeyCode(object args) => ((KeyEventArgs)args).KeyCode;

        internal static bool GetKeyEventControlPressed(object args) => ((KeyEventArgs)args).Control;

        internal static bool GetKeyEventShiftPressed(object args) => ((KeyEventArgs)args).Shift;

        internal static void FocusToolStripControlHost(object target) => ((ToolStripControlHost)target).Focus();

        internal static void SelectToolStripItem(object target) => ((ToolStripItem)target).Select();

        internal static void SelectAllToolStripTextBox(object target) => ((ToolStripTextBox)target).SelectAll();

        internal static bool GetToolStripButtonChecked(object target) => ((ToolStripButton)target).Checked;

        /// <summary>
        /// An unknown column name throws ArgumentException. A database null comes back as
        /// DBNull.Value, not null.
        /// </summary>
        internal static object GetDataRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

        internal static bool ConvertToBool(object value) {
            return ConvertTo.Bool(value);
        }

        internal static bool IsControlEmpty(object control) => ((INo1Control)control).IsEmpty;

        internal static object GetReportLastTemplateId(object row) => ((SREPORTRow)row).LASTTEMPLATEID;

        /// <summary>
        /// A null string throws NullReferenceException here and is not counted as length zero.
        /// </summary>
        internal static int GetStringLength(object text) => ((string)text).Length;

        internal static object GetReportId(object row) => ((SREPORTRow)row).ID;

        internal static object ConcatThreeStrings(object first, object second, object third) {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetDatabaseFirstFieldString(object database, object query) => ((ElleTix.Db.Database)database).GetFirstFieldString((string)query);

        internal static int GetReportSqlMode(object row) => ((SREPORTRow)row).SQLMODE;

        /// <summary>
        /// ShowDialog blocks until the form closes. The returned result tells the caller whether
        /// the user confirmed.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static object GetViewLoaderDataSet(object loader) => ((ViewLoader)loader).DataSet;

        internal static object GetReportName(object row) => ((SREPORTRow)row).NAME;

        internal static object GetFilteredReport(object filterManager, object report) => ((FilterManager)filterManager).FilterReport((INo1Report)report);

        internal static object LoadReportByTemplate(object selectCommand, object dataSet, object tableName, object settings, object filter) {
            return GetReportByTemplate((string)selectCommand, (DataSet)dataSet, (string)tableName, (string)settings, (string)filter);
        }

        internal static void InvokeReportAfterGetData(object codeRunner, object report, object dataSet) => ((INo1Report)codeRunner).AfterGetData((FastReport.Report)report, (DataSet)dataSet);

        internal static int GetReportRawMode(object row) => ((SREPORTRow)row).RAWMODE;

        internal static void SetPlayerCodeRunner(object player, object codeRunner) => ((ReportPlayer)player).CodeRunner = (INo1Report)codeRunner;

        internal static void SetPlayerReport(object player, object report) => ((ReportPlayer)player).Report = (FastReport.Report)report;

        /// <summary>
        /// The preview control must be assigned before ShowPrepared, so the prepared pages appear
        /// in this embedded control and not in a separate preview window.
        /// </summary>
        internal static void SetReportPreview(object report, object preview) => ((FastReport.Report)report).Preview = (FastReport.Preview.PreviewControl)preview;

        /// <summary>
        /// Prepare returns false when the report could not be prepared. ShowPrepared only has pages
        /// to show after Prepare returns true.
        /// </summary>
        internal static bool PrepareReport(object report) => ((FastReport.Report)report).Prepare();

        internal static void ShowPreparedReport(object report) => ((FastReport.Report)report).ShowPrepared();

        internal static object GetNewLine() {
            return Environment.NewLine;
        }

        internal static object GetExceptionMessage(object exception) => ((Exception)exception).Message;

        internal static object GetExceptionStackTrace(object exception) => ((Exception)exception).StackTrace;

        /// <summary>
        /// A null element in the array is treated as empty, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object parts) {
            return string.Concat((string[])parts);
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static PlayerEnums.PlayerState GetPlayerState(object player) => ((ReportPlayer)player).GetState();

        /// <summary>
        /// Scroll bars appear once the client area is smaller than this size, provided AutoScroll
        /// is on.
        /// </summary>
        internal static void SetScrollableControlAutoScrollMinSize(object target, Size value) => ((ScrollableControl)target).AutoScrollMinSize = value;

        internal static object GetReportMasterView(object row) => ((SREPORTRow)row).MASTERVIEW;

        internal static void AddViewLoaderCustomLoadDataHandler(object loader, object handler) => ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;

        internal static void InvokeFilterManagerLoad(object filterManager, object itemName, object args) => ((FilterManager)filterManager).LoadData((string)itemName, (CustomLoadDataArgs)args);

        internal static object GetReportFilterConfig(object row) => ((SREPORTRow)row).FILTERCONFIG;

        internal static void SetFilterDateRangeFromDate(object range, object value) => ((FilterDateRange)range).FromDate = value;

        internal static void SetFilterDateRangeToDate(object range, object value) => ((FilterDateRange)range).ToDate = value;

        internal static void SetControlEditValue(object control, object value) => ((INo1Control)control).EditValue = value;

        internal static void AddFilterManagerEditValueChangedHandler(object filterManager, object handler) => ((FilterManager)filterManager).OnEditValueChanged += (No1ControlChangedHandler)handler;

        internal static void EndFilterManagerInitialization(object filterManager) => ((FilterManager)filterManager).EndInit();

        internal static void ShowWarningMessage(object text) {
            Msg.ShowWarning((string)text);
        }

        internal static object ResolveCandidateValue(object form) => ((TreeGridColumnConfig.FilterSetupForm)form).GetResultTable();

        internal static object ConvertDataTableToArray(object table) {
            return ConvertTo.DataTableToArray((DataTable)table);
        }

        /// <summary>
        /// A null value clears the stored filter settings. The row is only written back once Update
        /// is called on it.
        /// </summary>
        internal static void SetReportFilterConfig(object row, object value) => ((SREPORTRow)row).FILTERCONFIG = (byte[])value;

        internal static void UpdateReportRow(object row) => ((ElleTix.Db.BaseRow<SREPORTInfo>)row).Update();

        internal static int GetReportFilterOnTop(object row) => ((SREPORTRow)row).FILTERONTOP;

        internal static object GetWaitCursor() {
            return Cursors.WaitCursor;
        }

        internal static void SetSettingValue(object form, object name, object value) => ((ReportTemplates.ColumnMappingForm)form).SetValue((string)name, value);

        internal static void AttachViewLoader(object form, object loader) => ((ReportTemplates.ColumnMappingForm)form).LoadTemplate((ViewLoader)loader);
    }
}
