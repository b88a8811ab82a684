/*
 * Exposes small static helpers on ReportRunner that take loosely typed object arguments, cast them
 * to concrete types (toolstrip items, controls, data tables, lookup editors, report rows,
 * FastReport reports, streams) and perform a single property access, event subscription or call.
 * The casts are direct, so an argument of the wrong runtime type throws InvalidCastException, and
 * a null argument throws NullReferenceException wherever a member is then dereferenced. The only
 * state read from outside the arguments is Config.Db, Config.DbAccess, Cursor.Position and
 * Control.ModifierKeys. Some helpers are meant to be chained, such as mouse location then node
 * lookup, writing then rewinding a stream, or preparing then exporting a report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElleTix.Sys {
   public partial class ReportRunner : UserControl, ITestingSupport {
      /// <summary>
      /// Has an empty body, so calling it changes no state and has no effect on the other helpers
      /// here.
      /// </summary>
      internal static void InitializeReports() {
         // the obfuscator's runtime initializer (RuntimeInit.Initializer) is not part of the sources
      }

      /// <summary>
      /// string.Concat treats a null argument as an empty string, so ("ab", null) yields "ab"; only
      /// a non-string argument fails, at the cast.
      /// </summary>
      internal static object ConcatStrings2(object first, object second) {
         return string.Concat((string)first, (string)second);
      }

      internal static void SetItemTag(object item, object tag) {
         ((ToolStripItem)item).Tag = tag;
      }

      /// <summary>
      /// Event subscriptions accumulate: passing the same handler twice makes it run twice per
      /// click. The same holds for every Add...Handler and AddMouseDoubleClick helper below.
      /// </summary>
      internal static void AddItemClick(object item, object handler) {
         ((ToolStripItem)item).Click += (EventHandler)handler;
      }

      internal static object GetDropDownItems(object item) {
         return ((ToolStripDropDownItem)item).DropDownItems;
      }

      /// <summary>
      /// Returns the zero-based index at which the item was appended, e.g. 3 when the collection
      /// already held three items.
      /// </summary>
      internal static int AddMenuItem(object items, object item) {
         return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
      }

      internal static void SetShowManagementMenuItem(object edit, bool value) {
         ((No1LookupEdit)edit).ShowManagementMenuItem = value;
      }

      internal static void AddCustomManagementFormHandler(object edit, object handler) {
         ((No1LookupEdit)edit).OnCustomManagementForm += (No1LookupEdit.OnCustomManagementHandler)handler;
      }

      internal static void SetVisible(object control, bool visible) {
         ((Control)control).Visible = visible;
      }

      internal static int GetWidth(object control) {
         return ((Control)control).Width;
      }

      /// <summary>
      /// Right equals Left plus Width, in the parent's coordinates, so a control at Left 10 with
      /// Width 100 gives 110.
      /// </summary>
      internal static int GetRight(object control) {
         return ((Control)control).Right;
      }

      internal static void SetWidth(object control, int width) {
         ((Control)control).Width = width;
      }

      internal static void AddMouseDoubleClick(object control, object handler) {
         ((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
      }

      /// <summary>
      /// Returns a constant, independent of any input or state.
      /// </summary>
      internal static bool AlwaysTrue() {
         return true;
      }

      internal static bool AlwaysFalse() {
         return false;
      }

      /// <summary>
      /// Location is relative to the control that raised the mouse event, which is the coordinate
      /// space GetTreeNodeAt expects when that control is the tree.
      /// </summary>
      internal static Point GetMouseLocation(object args) {
         return ((MouseEventArgs)args).Location;
      }

      /// <summary>
      /// Returns null when no node lies under the point, so callers must check the result before
      /// casting it to TreeNode.
      /// </summary>
      internal static object GetTreeNodeAt(object tree, Point point) {
         return ((TreeView)tree).GetNodeAt(point);
      }

      internal static void ClickButton(object button) {
         ((Button)button).PerformClick();
      }

      internal static object GetDatabase() {
         return Config.Db;
      }

      internal static DateTime GetDbDate(object database) {
         return ((ElleTix.Db.Database)database).DbDate;
      }

      internal static object GetItemTag(object item) {
         return ((ToolStripItem)item).Tag;
      }

      /// <summary>
      /// Cursor.Position is in screen coordinates; pass it through ToClientPoint before using it
      /// with a control's client-relative members.
      /// </summary>
      internal static Point GetCursorPosition() {
         return Cursor.Position;
      }

      /// <summary>
      /// Converts screen to client coordinates: for a control whose client origin sits at screen
      /// (400, 250), the screen point (500, 300) becomes (100, 50).
      /// </summary>
      internal static Point ToClientPoint(object control, Point point) {
         return ((Control)control).PointToClient(point);
      }

      internal static void SetTableName(object table, object name) {
         ((DataTable)table).TableName = (string)name;
      }

      internal static object GetColumns(object table) {
         return ((DataTable)table).Columns;
      }

      internal static Type GetTypeFromHandle(RuntimeTypeHandle handle) {
         return Type.GetTypeFromHandle(handle);
      }

      /// <summary>
      /// Returns the newly created DataColumn; adding a name already present in the collection
      /// throws DuplicateNameException.
      /// </summary>
      internal static object AddDataColumn(object columns, object name, Type type) {
         return ((DataColumnCollection)columns).Add((string)name, type);
      }

      internal static void LoadEditorData(object edit, object sql) {
         ((No1LookupEdit)edit).LoadData((string)sql);
      }

      internal static object GetGridColumns(object grid) {
         return ((DataGridView)grid).Columns;
      }

      internal static void ClearGridColumns(object columns) {
         ((DataGridViewColumnCollection)columns).Clear();
      }

      /// <summary>
      /// A null text throws NullReferenceException here rather than returning 0.
      /// </summary>
      internal static int GetStringLength(object text) {
         return ((string)text).Length;
      }

      internal static object GetGroupBoxValues(object groupBox) {
         return ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)groupBox).Values;
      }

      internal static object GetReportName(object report) {
         return ((DbMapping.SREPORTRow)report).NAME;
      }

      internal static void SetHeaderDescription(object values, object description) {
         ((ComponentFactory.Krypton.Toolkit.HeaderValuesBase)values).Description = (string)description;
      }

      internal static object GetReportId(object report) {
         return ((DbMapping.SREPORTRow)report).ID;
      }

      /// <summary>
      /// Uses string equality, which compares ordinally and case-sensitively; two nulls compare
      /// equal, while null and "" do not.
      /// </summary>
      internal static bool StringEquals(object first, object second) {
         return (string)first == (string)second;
      }

      internal static object ResolveValue(object value) {
         return ResolveReport(value);
      }

      internal static int GetSqlMode(object report) {
         return ((DbMapping.SREPORTRow)report).SQLMODE;
      }

      internal static object GetConfigValue() {
         return Config.DbAccess;
      }

      internal static object GetReportParams(object report) {
         return ((DbMapping.SREPORTRow)report).PARAMS;
      }

      internal static object BytesToString(object bytes) {
         return ElleTix.Utils.ConvertTo.StringEx((byte[])bytes);
      }

      /// <summary>
      /// Reads rows from the reader into this table and returns the XmlReadMode that the read used.
      /// </summary>
      internal static XmlReadMode ReadXmlTable(object table, object reader) {
         return ((DataTable)table).ReadXml((TextReader)reader);
      }

      /// <summary>
      /// Returns a DataRow array, empty rather than null when no row matches; an invalid filter
      /// expression throws when it is parsed.
      /// </summary>
      internal static object SelectRows(object table, object filter) {
         return ((DataTable)table).Select((string)filter);
      }

      internal static int GetTop2(object control) {
         return ((Control)control).Top;
      }

      internal static void SetTop(object control, int top) {
         ((Control)control).Top = top;
      }

      internal static int GetLeft(object control) {
         return ((Control)control).Left;
      }

      internal static void SetLeft(object control, int left) {
         ((Control)control).Left = left;
      }

      internal static void SetItemEnabled(object item, bool enabled) {
         ((ToolStripItem)item).Enabled = enabled;
      }

      internal static object GetMasterView(object report) {
         return ((DbMapping.SREPORTRow)report).MASTERVIEW;
      }

      internal static void AddCustomLoadDataHandler3(object loader, object handler) {
         ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;
      }

      internal static object GetControls(object control) {
         return ((Control)control).Controls;
      }

      internal static void ClearControls(object controls) {
         ((Control.ControlCollection)controls).Clear();
      }

      internal static object GetFilterConfig(object report) {
         return ((DbMapping.SREPORTRow)report).FILTERCONFIG;
      }

      internal static bool IsButtonChecked(object button) {
         return ((ToolStripButton)button).Checked;
      }

      internal static void SetControlEnabled(object control, bool enabled) {
         ((Control)control).Enabled = enabled;
      }

      internal static void SetDock(object control, DockStyle dock) {
         ((Control)control).Dock = dock;
      }

      internal static int GetArrangedCount(object elements) {
         return ((System.Windows.Forms.Layout.ArrangedElementCollection)elements).Count;
      }

      /// <summary>
      /// The index must lie between 0 and Count minus 1, which GetArrangedCount reports for the
      /// same collection.
      /// </summary>
      internal static object GetControlAt(object controls, int index) {
         return ((Control.ControlCollection)controls)[index];
      }

      internal static int GetHeight(object control) {
         return ((Control)control).Height;
      }

      internal static void SetSplitterDistance(object splitContainer, int distance) {
         ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)splitContainer).SplitterDistance = distance;
      }

      internal static int GetFilterMapCount(object maps) {
         return ((List<FilterMap>)maps).Count;
      }

      internal static object GetFilterMapControl(object map) {
         return ((FilterMap)map).Control;
      }

      /// <summary>
      /// Math.Max returns the larger value, e.g. (120, 80) yields 120, which suits taking the
      /// widest of several control widths.
      /// </summary>
      internal static int MaxOf(int first, int second) {
         return Math.Max(first, second);
      }

      internal static object GetDataSource(object edit) {
         return ((No1LookupEdit)edit).DataSource;
      }

      internal static object GetRows(object table) {
         return ((DataTable)table).Rows;
      }

      /// <summary>
      /// InternalDataCollectionBase is the common base of DataRowCollection and
      /// DataColumnCollection, so this counts the results of GetRows and GetColumns alike.
      /// </summary>
      internal static int GetCollectionCount(object collection) {
         return ((InternalDataCollectionBase)collection).Count;
      }

      internal static object GetLastTemplateId(object report) {
         return ((DbMapping.SREPORTRow)report).LASTTEMPLATEID;
      }

      /// <summary>
      /// The index must be from 0 to Count minus 1 of the row collection; pair it with
      /// GetCollectionCount when iterating.
      /// </summary>
      internal static object GetRowAt(object rows, int index) {
         return ((DataRowCollection)rows)[index];
      }

      /// <summary>
      /// Looks the field up by column name; a name missing from the table throws ArgumentException,
      /// and a database null comes back as DBNull.Value rather than null.
      /// </summary>
      internal static object GetRowField(object row, object column) {
         return ((DataRow)row)[(string)column];
      }

      internal static void SetEditValue(object edit, object value) {
         ((No1LookupEdit)edit).EditValue = value;
      }

      internal static void ApplyFilter(object manager, object filter, object args) {
         ((FilterManager)manager).Apply((string)filter, (CustomLoadDataArgs)args);
      }

      internal static RoleMode GetUserRole(object name) {
         return DbUtils.GetRole((string)name);
      }

      internal static void ShowWarningMessage(object message) {
         Msg.ShowWarning((string)message);
      }

      internal static RoleMode ResolveRole(object name) {
         return GetRole((string)name);
      }

      internal static void ShowNoAccessMessage() {
         UiUtils.ShowNoRightsToAccess();
      }

      internal static int GetIsAdmin(object user) {
         return ((DbMapping.SUSERRow)user).ISADMIN;
      }

      internal static int GetUserStatus(object user) {
         return ((DbMapping.SUSERRow)user).STATUS;
      }

      /// <summary>
      /// Null entries inside the array count as empty strings, so { "a", null, "b" } yields "ab"; a
      /// null array itself throws ArgumentNullException.
      /// </summary>
      internal static object ConcatStringArray(object parts) {
         return string.Concat((string[])parts);
      }

      internal static object GetFirstFieldValue(object database, object sql) {
         return ((ElleTix.Db.Database)database).GetFirstField((string)sql);
      }

      internal static int ConvertToInt(object value) {
         return ElleTix.Utils.ConvertTo.Int(value);
      }

      internal static object GetStringValue(object edit) {
         return ((No1LookupEdit)edit).StringValue;
      }

      /// <summary>
      /// Reports which of Shift, Ctrl and Alt are held at the moment of the call, not at the time
      /// of an earlier event.
      /// </summary>
      internal static Keys GetModifierKeys() {
         return Control.ModifierKeys;
      }

      internal static int GetAutoGenReport(object template) {
         return ((DbMapping.SREPORTTEMPLATERow)template).AUTOGENREPORT;
      }

      internal static object GetSql(object report) {
         return ((DbMapping.SREPORTRow)report).SQL;
      }

      /// <summary>
      /// Blocks until the form is closed and returns the DialogResult it was closed with.
      /// </summary>
      internal static DialogResult ShowFormDialog(object form) {
         return ((Form)form).ShowDialog();
      }

      internal static object GetTemplate(object template) {
         return ((DbMapping.SREPORTTEMPLATERow)template).TEMPLATE;
      }

      /// <summary>
      /// Writing advances the stream position past the written bytes, so a stream filled here must
      /// be rewound through SeekStream (offset 0, SeekOrigin.Begin) before LoadReportStream reads
      /// it.
      /// </summary>
      internal static void WriteStreamBytes(object stream, object buffer, int offset, int count) {
         ((Stream)stream).Write((byte[])buffer, offset, count);
      }

      /// <summary>
      /// Returns the new position, e.g. 0 after seeking to offset 0 from SeekOrigin.Begin.
      /// </summary>
      internal static long SeekStream(object stream, long offset, SeekOrigin origin) {
         return ((Stream)stream).Seek(offset, origin);
      }

      /// <summary>
      /// FindForm returns null when the control is not on a form, for example before it has been
      /// added to one.
      /// </summary>
      internal static object GetParentForm(object control) {
         return ((Control)control).FindForm();
      }

      internal static object GetControlText(object control) {
         return ((Control)control).Text;
      }

      internal static void LoadReportStream(object report, object stream) {
         ((FastReport.Report)report).Load((Stream)stream);
      }

      internal static void SetControlText(object control, object text) {
         ((Control)control).Text = (string)text;
      }

      internal static void ReloadTemplate(object form, object name) {
         ((ReportTemplates.ColumnMappingForm)form).ReLoad((string)name);
      }

      internal static void ApplyBinaryData(object form, object template, object script) {
         ((ReportTemplates.ColumnMappingForm)form).ImportTemplateScript((byte[])template, (byte[])script);
      }

      internal static void AttachViewLoader(object form, object loader) {
         ((ReportTemplates.ColumnMappingForm)form).LoadTemplate((ViewLoader)loader);
      }

      internal static bool CheckLoginAllowed(object name) {
         return CanLogin((string)name);
      }

      internal static bool StringNotEquals(object first, object second) {
         return (string)first != (string)second;
      }

      internal static void SetLastTemplateId(object report, object templateId) {
         ((DbMapping.SREPORTRow)report).LASTTEMPLATEID = (string)templateId;
      }

      internal static void UpdateRow(object row) {
         ((ElleTix.Db.BaseRow<DbMapping.SREPORTInfo>)row).Update();
      }

      internal static object GetFromDate(object range) {
         return ((FilterDateRange)range).FromDate;
      }

      internal static object GetToDate(object range) {
         return ((FilterDateRange)range).ToDate;
      }

      internal static object GetEditValue(object control) {
         return ((INo1Control)control).EditValue;
      }

      /// <summary>
      /// Prepare builds the report pages from its data and returns whether that succeeded;
      /// ExportReport writes out those prepared pages, so this call comes first.
      /// </summary>
      internal static bool PrepareReport(object report) {
         return ((FastReport.Report)report).Prepare();
      }

      internal static void ExportReport(object report, object export, object stream) {
         ((FastReport.Report)report).Export((FastReport.Export.ExportBase)export, (Stream)stream);
      }

      internal static bool OpenReportDesigner(object report) {
         return ((FastReport.Report)report).Design();
      }

      internal static void ShowControl(object control) {
         ((Control)control).Show();
      }

      /// <summary>
      /// Environment.NewLine is "\r\n" on Windows, so it can serve as the middle part of
      /// ConcatThreeStrings when joining a message and a stack trace.
      /// </summary>
      internal static object GetNewLine() {
         return Environment.NewLine;
      }

      internal static object GetExceptionMessage(object exception) {
         return ((Exception)exception).Message;
      }

      /// <summary>
      /// StackTrace is null for an exception that was never thrown, which ConcatThreeStrings then
      /// treats as an empty string.
      /// </summary>
      internal static object GetExceptionStackTrace(object exception) {
         return ((Exception)exception).StackTrace;
      }

      /// <summary>
      /// As with the two-string form, nulls count as empty, so ("Error", "\r\n", null) yields
      /// "Error\r\n".
      /// </summary>
      internal static object ConcatThreeStrings(object first, object second, object third) {
         return string.Concat((string)first, (string)second, (string)third);
      }

      internal static object GetViewDataSet(object loader) {
         return ((ViewLoader)loader).DataSet;
      }

      internal static object BuildFilter(object manager, object report) {
         return ((FilterManager)manager).BuildFilter((INo1Report)report);
      }

      internal static object FetchReportByTemplate(object templateId, object dataSet, object name, object parameters, object filter) {
         return ViewPlayer.GetReportByTemplate((string)templateId, (DataSet)dataSet, (string)name, (string)parameters, (string)filter);
      }

      internal static object GetAllObjects(object reportObject) {
         return ((FastReport.Base)reportObject).AllObjects;
      }

      /// <summary>
      /// The returned enumerator starts before the first item, so MoveNext must return true before
      /// GetCurrentItem can read a value.
      /// </summary>
      internal static object GetItemEnumerator(object collection) {
         return ((System.Collections.CollectionBase)collection).GetEnumerator();
      }

      /// <summary>
      /// Reading Current before the first MoveNext or after MoveNext has returned false throws
      /// InvalidOperationException for standard collection enumerators.
      /// </summary>
      internal static object GetCurrentItem(object enumerator) {
         return ((System.Collections.IEnumerator)enumerator).Current;
      }

      internal static FastReport.Duplicates GetCellDuplicates(object cell) {
         return ((FastReport.Table.TableCell)cell).Duplicates;
      }

      /// <summary>
      /// Returns the table object that owns the cell, the parent from which its Duplicates setting
      /// takes effect.
      /// </summary>
      internal static object GetCellTable(object cell) {
         return ((FastReport.Table.TableCell)cell).Table;
      }
   }
}
