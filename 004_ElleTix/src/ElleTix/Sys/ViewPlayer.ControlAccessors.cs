/*
 * Static accessors that let ViewPlayer reach WinForms controls, FastReport preview objects, typed
 * report rows and filter components through parameters typed as object. Each one casts its
 * argument to the concrete type on entry and then does one property read, one property write, one
 * event subscription or one forwarded call. The control helpers cover scrolling, tool strips, key
 * state and layout passes. The SREPORTRow getters and setters read and store report settings, and
 * the filter and ViewLoader helpers wire up data loading and filter events. If an argument has the
 * wrong type, InvalidCastException is thrown inside the accessor, and no accessor keeps any state
 * between calls.
 */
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

        internal static System.Drawing.Image GetRefreshImage() {
            return Properties.Resources.Refresh;
        }

        /// <summary>
        /// Scroll bars appear only when the content or AutoScrollMinSize is larger than the client
        /// area; turning this off hides them even if content overflows.
        /// </summary>
        internal static void SetScrollableControlAutoScroll(object target, bool value) => ((ScrollableControl)target).AutoScroll = value;

        /// <summary>
        /// items must really be a ToolStripItem[] array; an object[] or a List fails the cast even
        /// when every element is a ToolStripItem.
        /// </summary>
        internal static void AddToolStripItemsRange(object target, object items) => ((ToolStripItemCollection)target).AddRange((ToolStripItem[])items);

        internal static System.Drawing.Image GetPreviewImage() {
            return Properties.Resources.Preview;
        }

        internal static object GetControlControls(object target) => ((Control)target).Controls;

        /// <summary>
        /// Load is raised once, just before the control is first shown, so a handler added after
        /// that point never runs.
        /// </summary>
        internal static void AddUserControlLoadHandler(object target, object handler) => ((UserControl)target).Load += (EventHandler)handler;

        internal static void PerformControlLayout(object target) => ((Control)target).PerformLayout();

        /// <summary>
        /// With performLayout true, any layout held back since SuspendLayout runs at once; with
        /// false it waits for the next layout pass.
        /// </summary>
        internal static void ResumeControlLayoutNow(object target, bool performLayout) => ((Control)target).ResumeLayout(performLayout);

        internal static object GetPreviewControlReport(object preview) => ((FastReport.Preview.PreviewControl)preview).Report;

        /// <summary>
        /// Control and Shift are separate modifier flags, so a Ctrl+Shift shortcut checks both
        /// accessors as well as the key code.
        /// </summary>
        internal static bool GetKeyEventControlPressed(object args) => ((KeyEventArgs)args).Control;

        internal static bool GetKeyEventShiftPressed(object args) => ((KeyEventArgs)args).Shift;

        internal static void SelectAllToolStripTextBox(object target) => ((ToolStripTextBox)target).SelectAll();

        internal static bool GetToolStripButtonChecked(object target) => ((ToolStripButton)target).Checked;

        /// <summary>
        /// An unknown column name throws ArgumentException. A database null comes back as
        /// DBNull.Value, not null.
        /// </summary>
        internal static object GetDataRowValue(object row, object columnName) => ((DataRow)row)[(string)columnName];

        internal static object GetReportLastTemplateId(object row) => ((SREPORTRow)row).LASTTEMPLATEID;

        internal static object GetReportId(object row) => ((SREPORTRow)row).ID;

        /// <summary>
        /// query is cast to string, so a null reaches GetFirstFieldString as null rather than
        /// failing the cast.
        /// </summary>
        internal static object GetDatabaseFirstFieldString(object database, object query) => ((ElleTix.Db.Database)database).GetFirstFieldString((string)query);

        internal static int GetReportSqlMode(object row) => ((SREPORTRow)row).SQLMODE;

        internal static object GetViewLoaderDataSet(object loader) => ((ViewLoader)loader).DataSet;

        internal static object GetReportName(object row) => ((SREPORTRow)row).NAME;

        internal static object GetFilteredReport(object filterManager, object report) => ((FilterManager)filterManager).FilterReport((INo1Report)report);

        /// <summary>
        /// Forwards the five arguments in the same order (select command, data set, table name,
        /// settings, filter), each cast to the type GetReportByTemplate takes.
        /// </summary>
        internal static object LoadReportByTemplate(object selectCommand, object dataSet, object tableName, object settings, object filter) {
            return GetReportByTemplate((string)selectCommand, (DataSet)dataSet, (string)tableName, (string)settings, (string)filter);
        }

        /// <summary>
        /// codeRunner is the INo1Report hook, not the report; the FastReport.Report and the DataSet
        /// are passed to it as arguments.
        /// </summary>
        internal static void InvokeReportAfterGetData(object codeRunner, object report, object dataSet) => ((INo1Report)codeRunner).AfterGetData((FastReport.Report)report, (DataSet)dataSet);

        internal static int GetReportRawMode(object row) => ((SREPORTRow)row).RAWMODE;

        /// <summary>
        /// Returned as object; on Windows this is the carriage return plus line feed pair.
        /// </summary>
        internal static object GetNewLine() {
            return Environment.NewLine;
        }

        internal static PlayerEnums.PlayerState GetPlayerState(object player) => ((ReportPlayer)player).GetState();

        /// <summary>
        /// Scroll bars appear once the client area is smaller than this size, provided AutoScroll
        /// is on.
        /// </summary>
        internal static void SetScrollableControlAutoScrollMinSize(object target, Size value) => ((ScrollableControl)target).AutoScrollMinSize = value;

        internal static object GetReportMasterView(object row) => ((SREPORTRow)row).MASTERVIEW;

        /// <summary>
        /// The handler must be a CustomLoadDataHandler; any other delegate type fails the cast
        /// before it is subscribed.
        /// </summary>
        internal static void AddViewLoaderCustomLoadDataHandler(object loader, object handler) => ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;

        internal static void InvokeFilterManagerLoad(object filterManager, object itemName, object args) => ((FilterManager)filterManager).LoadData((string)itemName, (CustomLoadDataArgs)args);

        internal static object GetReportFilterConfig(object row) => ((SREPORTRow)row).FILTERCONFIG;

        /// <summary>
        /// value is assigned without a cast, so any object, null included, reaches FromDate
        /// unchecked here; ToDate below behaves the same way.
        /// </summary>
        internal static void SetFilterDateRangeFromDate(object range, object value) => ((FilterDateRange)range).FromDate = value;

        internal static void SetFilterDateRangeToDate(object range, object value) => ((FilterDateRange)range).ToDate = value;

        internal static void AddFilterManagerEditValueChangedHandler(object filterManager, object handler) => ((FilterManager)filterManager).OnEditValueChanged += (No1ControlChangedHandler)handler;

        internal static void EndFilterManagerInitialization(object filterManager) => ((FilterManager)filterManager).EndInit();

        /// <summary>
        /// Despite the name, this returns the result table of the filter setup form.
        /// </summary>
        internal static object ResolveCandidateValue(object form) => ((TreeGridColumnConfig.FilterSetupForm)form).GetResultTable();

        internal static object ConvertDataTableToArray(object table) {
            return ConvertTo.DataTableToArray((DataTable)table);
        }

        /// <summary>
        /// A null value clears the stored filter settings. The row is only written back once Update
        /// is called on it.
        /// </summary>
        internal static void SetReportFilterConfig(object row, object value) => ((SREPORTRow)row).FILTERCONFIG = (byte[])value;

        /// <summary>
        /// For a FILTERCONFIG set through SetReportFilterConfig to be saved, the same row object
        /// must be passed here, and it must derive from BaseRow&lt;SREPORTInfo&gt;.
        /// </summary>
        internal static void UpdateReportRow(object row) => ((ElleTix.Db.BaseRow<SREPORTInfo>)row).Update();

        internal static int GetReportFilterOnTop(object row) => ((SREPORTRow)row).FILTERONTOP;

        /// <summary>
        /// name must be a string, but value goes through as object with no cast.
        /// </summary>
        internal static void SetSettingValue(object form, object name, object value) => ((ReportTemplates.ColumnMappingForm)form).SetValue((string)name, value);

        /// <summary>
        /// The loader is handed to LoadTemplate on the column mapping form.
        /// </summary>
        internal static void AttachViewLoader(object form, object loader) => ((ReportTemplates.ColumnMappingForm)form).LoadTemplate((ViewLoader)loader);
    }
}
