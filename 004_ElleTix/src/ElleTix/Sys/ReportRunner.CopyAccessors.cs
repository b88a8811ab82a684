/*
 * Static helpers for the ReportRunner control, each doing one operation on a value passed in as
 * object: string joins and comparisons, tool strip and control layout, DataTable access, report
 * and template row fields, filter and view loading, and rights checks. Most helpers cast their
 * arguments to the concrete type first, so passing the wrong type throws InvalidCastException at
 * the cast. The helpers keep no state and need no particular call order, so each call stands
 * alone.
 */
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
        /// A null argument casts to a null string, and string.Concat treats it as empty, so ("a",
        /// null) gives "a".
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Joins the array elements with no separator, so ["ab", "cd"] gives "abcd". Null elements
        /// count as empty, but a null array makes string.Concat throw ArgumentNullException.
        /// </summary>
        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Compares by value, ordinal and case-sensitive. Two nulls are equal, while null and ""
        /// are not.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static bool AreStringsDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// For example, (3, 7) gives 7, and (-2, -5) gives -2.
        /// </summary>
        internal static int GetMaxValue(int first, int second)
        {
            return Math.Max(first, second);
        }

        /// <summary>
        /// Turns a type handle back into its Type object.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        #endregion
        #region Tool Strip Helpers

        /// <summary>
        /// Each call adds another subscription, so calling it twice with the same handler runs that
        /// handler twice per click. The handler must be an EventHandler delegate, or the cast
        /// throws.
        /// </summary>
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the index at which the item was placed in the collection.
        /// </summary>
        internal static int AddToolStripItem(object items, object item)
        {
            return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
        }

        #endregion
        #region Lookup Helpers

        /// <summary>
        /// Passes the SQL text to the lookup's own LoadData.
        /// </summary>
        internal static void LoadLookupData(object lookup, object sql)
        {
            ((No1LookupEdit)lookup).LoadData((string)sql);
        }

        internal static object GetLookupDataSource(object lookup)
        {
            return ((No1LookupEdit)lookup).DataSource;
        }

        internal static object GetLookupStringValue(object lookup)
        {
            return ((No1LookupEdit)lookup).StringValue;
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

        /// <summary>
        /// Right is Left plus Width in parent client coordinates, so Left 10 with Width 100 gives
        /// 110.
        /// </summary>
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

        /// <summary>
        /// Top is measured from the parent's client area, not from the screen.
        /// </summary>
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

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// The handler must be a MouseEventHandler. A plain EventHandler fails the cast.
        /// </summary>
        internal static void AddControlDoubleClickHandler(object control, object handler)
        {
            ((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Turns screen coordinates, such as a cursor position, into coordinates relative to this
        /// control's client area.
        /// </summary>
        internal static Point ConvertToClientPoint(object control, Point point)
        {
            return ((Control)control).PointToClient(point);
        }

        #endregion
        #region Data Helpers

        internal static DateTime GetDatabaseDate(object db)
        {
            return ((ElleTix.Db.Database)db).DbDate;
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Returns the new DataColumn. A name already in the collection makes Add throw
        /// DuplicateNameException.
        /// </summary>
        internal static object AddColumn(object columns, object name, Type type)
        {
            return ((DataColumnCollection)columns).Add((string)name, type);
        }

        /// <summary>
        /// Returns the XmlReadMode that ReadXml actually used while reading.
        /// </summary>
        internal static XmlReadMode ReadTableXml(object table, object reader)
        {
            return ((DataTable)table).ReadXml((TextReader)reader);
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        #endregion
        #region Report Row Helpers

        /// <summary>
        /// Reads the SQLMODE field of a report row as an int.
        /// </summary>
        internal static int GetReportSqlMode(object report)
        {
            return ((SREPORTRow)report).SQLMODE;
        }

        internal static object GetReportSql(object report)
        {
            return ((SREPORTRow)report).SQL;
        }

        internal static object GetReportTemplate(object template)
        {
            return ((SREPORTTEMPLATERow)template).TEMPLATE;
        }

        /// <summary>
        /// Forwards to this class's QueryCurrentValue and passes its result through unchanged.
        /// </summary>
        internal static object GetCurrentValue()
        {
            return QueryCurrentValue();
        }

        #endregion

        #region Filter and View Helpers

        /// <summary>
        /// Adds a handler to the loader's CustomLoadData event. Repeated calls stack up handlers.
        /// </summary>
        internal static void AddCustomLoadDataHandler2(object loader, object handler)
        {
            ((ViewLoader)loader).CustomLoadData += (CustomLoadDataHandler)handler;
        }

        internal static void ApplyCustomLoad(object manager, object name, object args)
        {
            ((FilterManager)manager).ApplyCustomLoadData((string)name, (CustomLoadDataArgs)args);
        }

        internal static object BuildFilterForReport(object manager, object report)
        {
            return ((FilterManager)manager).GetReport((INo1Report)report);
        }

        internal static void ReloadView(object form, object name)
        {
            ((ReportTemplateEditForm)form).ReLoad((string)name);
        }

        /// <summary>
        /// Both the template and the data must be byte arrays, because each one is cast to byte[].
        /// </summary>
        internal static void StoreViewData(object form, object template, object data)
        {
            ((ReportTemplateEditForm)form).ImportTemplateData((byte[])template, (byte[])data);
        }

        #endregion
        #region Rights Helpers

        internal static RoleMode GetRoleMode(object roleAlias)
        {
            return GetRole((string)roleAlias);
        }

        /// <summary>
        /// Returns ISADMIN as a raw int rather than a bool.
        /// </summary>
        internal static int GetUserIsAdmin(object user)
        {
            return ((SUSERRow)user).ISADMIN;
        }

        #endregion
        #region Report Helpers

        /// <summary>
        /// The template, name, SQL and parameters are cast to string and the data set to DataSet,
        /// then all are passed in that order to ViewPlayer.GetReportByTemplate.
        /// </summary>
        internal static object GetReportFromTemplate(object template, object dataSet, object name, object sql, object parameters)
        {
            return ViewPlayer.GetReportByTemplate((string)template, (DataSet)dataSet, (string)name, (string)sql, (string)parameters);
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((CollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// By the IEnumerator contract, Current is only valid after MoveNext on the enumerator from
        /// GetCollectionEnumerator has returned true.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        #endregion
    }
}
