using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using ReportTemplates;

namespace ElleTix.Sys
{
    /// <summary>
    /// Простой загрузчик отчётов. Показывает окно с фильтрами и сам отчёт согласно выбранному шаблону
    /// </summary>
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        #region String Helpers

        /// <summary>
        /// All helpers here take object and cast to the expected type, so a wrong argument type
        /// throws InvalidCastException at the cast rather than at the caller. A null string
        /// argument casts fine and string.Concat treats it as empty, so ("a", null) gives "a".
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Same null rule as the two-part version: (null, "b", null) gives "b", never null.
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// A null array throws ArgumentNullException. Null elements count as empty, so {"a", null,
        /// "c"} gives "ac".
        /// </summary>
        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// This compares string values ordinally and case-sensitively, not references. Two nulls
        /// compare equal; null and an empty string do not.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// This is the exact negation of AreStringsEqual, with the same null and case rules.
        /// </summary>
        internal static bool AreStringsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// A null argument throws NullReferenceException, not zero.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object BytesToString(object bytes)
        {
            return ConvertTo.StringEx((byte[])bytes);
        }

        internal static int ConvertToInt(object value)
        {
            return ConvertTo.Int(value);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static int GetMaxValue(int first, int second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// The handle must come from a loaded type; a default handle gives null instead of a Type.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        #endregion

        #region Tool Strip Helpers

        internal static void SetItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        internal static object GetItemTag(object item)
        {
            return ((ToolStripItem)item).Tag;
        }

        /// <summary>
        /// A null handler casts fine and adding it does nothing. Each call adds another
        /// subscription, so calling twice for one item runs the handler twice per click.
        /// </summary>
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        /// <summary>
        /// The return value is the index of the new item in the collection.
        /// </summary>
        internal static int AddToolStripItem(object items, object item)
        {
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        internal static void SetItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }

        /// <summary>
        /// Only a ToolStripButton has Checked; other item types fail at the cast.
        /// </summary>
        internal static bool IsButtonChecked(object button)
        {
            return ((ToolStripButton)button).Checked;
        }

        #endregion

        #region Lookup Helpers

        internal static void SetShowManagementMenuItem(object lookup, bool value)
        {
            ((No1LookupEdit)lookup).ShowManagementMenuItem = value;
        }

        /// <summary>
        /// Handlers accumulate like ordinary events, so attach once per lookup.
        /// </summary>
        internal static void AddCustomManagementFormHandler(object lookup, object handler)
        {
            ((No1LookupEdit)lookup).OnCustomManagementForm += (No1LookupEdit.OnCustomManagementHandler)handler;
        }

        internal static void LoadLookupData(object lookup, object sql)
        {
            ((No1LookupEdit)lookup).LoadData((string)sql);
        }

        internal static object GetLookupDataSource(object lookup)
        {
            return ((No1LookupEdit)lookup).DataSource;
        }

        internal static void SetEditValue(object lookup, object value)
        {
            ((No1LookupEdit)lookup).EditValue = value;
        }

        internal static object GetLookupStringValue(object lookup)
        {
            return ((No1LookupEdit)lookup).StringValue;
        }

        internal static object GetEditValue(object control)
        {
            return ((INo1Control)control).EditValue;
        }

        #endregion

        #region Control Helpers

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetControlRight(object control)
        {
            return ((Control)control).Right;
        }

        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static int GetControlTop(object control)
        {
            return ((Control)control).Top;
        }

        internal static void SetControlTop(object control, int top)
        {
            ((Control)control).Top = top;
        }

        internal static int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        internal static void SetControlLeft(object control, int left)
        {
            ((Control)control).Left = left;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Show only sets Visible to true, so it is the same as SetControlVisible(control, true).
        /// </summary>
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// This returns null while the control is not yet placed on a form.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void AddControlDoubleClickHandler(object control, object handler)
        {
            ((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Screen coordinates, such as GetCursorPosition, must go through here before hit tests
        /// like GetTreeNodeAt, which expect client coordinates.
        /// </summary>
        internal static Point ConvertToClientPoint(object control, Point point)
        {
            return ((Control)control).PointToClient(point);
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Clear removes the child controls but does not dispose them.
        /// </summary>
        internal static void ClearControls(object controls)
        {
            ((Control.ControlCollection)controls).Clear();
        }

        /// <summary>
        /// A ControlCollection derives from ArrangedElementCollection, so this gives the number of
        /// child controls. An index outside 0 to Count - 1 in GetControlAt throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static int GetArrangedCount(object controls)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)controls).Count;
        }

        internal static object GetControlAt(object controls, int index)
        {
            return ((Control.ControlCollection)controls)[index];
        }

        /// <summary>
        /// PerformClick raises Click only while the button can be selected, meaning visible and
        /// enabled.
        /// </summary>
        internal static void ClickButton(object button)
        {
            ((Button)button).PerformClick();
        }

        /// <summary>
        /// The call blocks until the form closes and returns the result set when it closed.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static Point GetMouseLocation(object args)
        {
            return ((MouseEventArgs)args).Location;
        }

        /// <summary>
        /// The point is in the tree's client coordinates. The result is null when no node lies
        /// under it.
        /// </summary>
        internal static object GetTreeNodeAt(object tree, Point point)
        {
            return ((TreeView)tree).GetNodeAt(point);
        }

        internal static Point GetCursorPosition()
        {
            return Cursor.Position;
        }

        /// <summary>
        /// This reads the key state at the moment of the call, not when the triggering event was
        /// raised.
        /// </summary>
        internal static Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        internal static object GetGroupBoxValues(object groupBox)
        {
            return ((KryptonGroupBox)groupBox).Values;
        }

        internal static void SetHeaderDescription(object values, object description)
        {
            ((HeaderValuesBase)values).Description = (string)description;
        }

        internal static void SetSplitterDistance(object splitContainer, int distance)
        {
            ((KryptonSplitContainer)splitContainer).SplitterDistance = distance;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Clearing columns also drops the data the grid shows in them until columns are added
        /// again.
        /// </summary>
        internal static void ClearGridColumns(object columns)
        {
            ((DataGridViewColumnCollection)columns).Clear();
        }

        #endregion

        #region Data Helpers

        internal static object GetDatabase()
        {
            return Config.Db;
        }

        internal static DateTime GetDatabaseDate(object db)
        {
            return ((ElleTix.Db.Database)db).DbDate;
        }

        internal static object GetFirstFieldValue(object db, object sql)
        {
            return ((ElleTix.Db.Database)db).GetFirstField((string)sql);
        }

        internal static void SetTableName(object table, object name)
        {
            ((DataTable)table).TableName = (string)name;
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        internal static object AddColumn(object columns, object name, Type type)
        {
            // Adding a name the table already has throws DuplicateNameException.
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        internal static XmlReadMode ReadTableXml(object table, object reader)
        {
            // The reader is read from its current position. The return value tells whether the
            // schema came from the XML or was inferred.
            return ((DataTable)table).ReadXml((TextReader)reader);
        }

        internal static object SelectRows(object table, object filter)
        {
            // The filter uses DataColumn expression syntax, with string literals in single quotes.
            // No match gives an empty DataRow array, not null.
            return ((DataTable)table).Select((string)filter);
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// DataRowCollection and DataColumnCollection both derive from InternalDataCollectionBase,
        /// so this counts rows or columns alike.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// A database null comes back as DBNull.Value, not null. An unknown column name throws
        /// ArgumentException.
        /// </summary>
        internal static object GetRowField(object row, object field)
        {
            return ((DataRow)row)[(string)field];
        }

        #endregion

        #region Report Row Helpers

        internal static object GetReportName(object report)
        {
            return ((SREPORTRow)report).NAME;
        }

        internal static object GetReportId(object report)
        {
            return ((SREPORTRow)report).ID;
        }

        internal static int GetReportSqlMode(object report)
        {
            return ((SREPORTRow)report).SQLMODE;
        }

        internal static object GetReportParams(object report)
        {
            return ((SREPORTRow)report).PARAMS;
        }

        internal static object GetMasterView(object report)
        {
            return ((SREPORTRow)report).MASTERVIEW;
        }

        internal static object GetFilterConfig(object report)
        {
            return ((SREPORTRow)report).FILTERCONFIG;
        }

        internal static object GetLastTemplateId(object report)
        {
            return ((SREPORTRow)report).LASTTEMPLATEID;
        }

        /// <summary>
        /// The new value stays on the row only; UpdateRow must follow to store it.
        /// </summary>
        internal static void SetLastTemplateId(object report, object templateId)
        {
            ((SREPORTRow)report).LASTTEMPLATEID = (string)templateId;
        }

        internal static object GetReportSql(object report)
        {
            return ((SREPORTRow)report).SQL;
        }

        /// <summary>
        /// The row must be a BaseRow over SREPORTInfo, such as a report row from GetReportName's
        /// source; a template row fails at the cast.
        /// </summary>
        internal static void UpdateRow(object row)
        {
            ((BaseRow<SREPORTInfo>)row).Update();
        }

        internal static int GetAutoGenReport(object template)
        {
            return ((SREPORTTEMPLATERow)template).AUTOGENREPORT;
        }

        internal static object GetReportTemplate(object template)
        {
            return ((SREPORTTEMPLATERow)template).TEMPLATE;
        }

        internal static object ResolveValue(object value)
        {
            return FindReport(value);
        }

        internal static object GetCurrentValue()
        {
            return QueryCurrentValue();
        }

        #endregion

        #region Filter and View Helpers

        internal static void AddCustomLoadDataHandler2(object loader, object handler)
        {
            ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;
        }

        internal static object GetViewDataSet(object loader)
        {
            return ((ViewLoader)loader).DataSet;
        }

        internal static int GetFilterMapCount(object filters)
        {
            return ((List<FilterMap>)filters).Count;
        }

        internal static object GetFilterMapControl(object filter)
        {
            return ((FilterMap)filter).Control;
        }

        internal static void ApplyCustomLoad(object manager, object name, object args)
        {
            ((FilterManager)manager).ApplyCustomLoadData((string)name, (CustomLoadDataArgs)args);
        }

        internal static object BuildFilterForReport(object manager, object report)
        {
            return ((FilterManager)manager).GetReport((INo1Report)report);
        }

        internal static object GetFromDate(object range)
        {
            return ((FilterDateRange)range).FromDate;
        }

        internal static object GetToDate(object range)
        {
            return ((FilterDateRange)range).ToDate;
        }

        internal static void ReloadView(object form, object name)
        {
            ((ReportTemplateEditForm)form).ReLoad((string)name);
        }

        internal static void StoreViewData(object form, object template, object data)
        {
            ((ReportTemplateEditForm)form).ImportTemplateData((byte[])template, (byte[])data);
        }

        internal static void AttachViewLoader(object form, object loader)
        {
            ((ReportTemplateEditForm)form).BuildColumnSettings((ViewLoader)loader);
        }

        #endregion

        #region Rights Helpers

        internal static RoleMode GetUserRole(object roleAlias)
        {
            return DbUtils.GetRole((string)roleAlias);
        }

        internal static RoleMode GetRoleMode(object roleAlias)
        {
            return GetRole((string)roleAlias);
        }

        internal static bool CheckLoginAllowed(object roleAlias)
        {
            return CanLogin((string)roleAlias);
        }

        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        internal static void ShowNoAccessMessage()
        {
            UiUtils.ShowNoRightsToAccess();
        }

        internal static int GetUserIsAdmin(object user)
        {
            return ((SUSERRow)user).ISADMIN;
        }

        internal static int GetUserStatus(object user)
        {
            return ((SUSERRow)user).STATUS;
        }

        #endregion

        #region Report Helpers

        internal static void WriteStreamBytes(object stream, object buffer, int offset, int count)
        {
            ((Stream)stream).Write((byte[])buffer, offset, count);
        }

        /// <summary>
        /// Rewind with (0, SeekOrigin.Begin) after writing bytes and before LoadReportStream,
        /// because Load reads from the current position. Without it nothing is left to read.
        /// </summary>
        internal static long SeekStream(object stream, long offset, SeekOrigin origin)
        {
            return ((Stream)stream).Seek(offset, origin);
        }

        internal static void LoadReportStream(object report, object stream)
        {
            ((FastReport.Report)report).Load((Stream)stream);
        }

        /// <summary>
        /// Prepare builds the report pages from the loaded template and data. Export and preview
        /// need it first.
        /// </summary>
        internal static bool PrepareReport(object report)
        {
            return ((FastReport.Report)report).Prepare();
        }

        /// <summary>
        /// The report must already be prepared, or the export has no pages to write.
        /// </summary>
        internal static void ExportReport(object report, object exporter, object stream)
        {
            ((FastReport.Report)report).Export((FastReport.Export.ExportBase)exporter, (Stream)stream);
        }

        internal static bool OpenReportDesigner(object report)
        {
            return ((FastReport.Report)report).Design();
        }

        internal static object GetReportFromTemplate(object template, object dataSet, object name, object sql, object parameters)
        {
            return ViewPlayer.GetReportByTemplate((string)template, (DataSet)dataSet, (string)name, (string)sql, (string)parameters);
        }

        internal static object GetAllObjects(object reportObject)
        {
            return ((FastReport.Base)reportObject).AllObjects;
        }

        /// <summary>
        /// The enumerator starts before the first element, so MoveNext must return true before
        /// GetEnumeratorCurrent is read.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((CollectionBase)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Current is undefined before the first MoveNext and after MoveNext returns false.
            return ((IEnumerator)enumerator).Current;
        }

        internal static FastReport.Duplicates GetCellDuplicates(object cell)
        {
            return ((FastReport.Table.TableCell)cell).Duplicates;
        }

        internal static object GetCellTable(object cell)
        {
            return ((FastReport.Table.TableCell)cell).Table;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object GetExceptionStackTrace(object exception)
        {
            // This is null for an exception that was created but never thrown.
            return ((Exception)exception).StackTrace;
        }

        #endregion
    }
}
