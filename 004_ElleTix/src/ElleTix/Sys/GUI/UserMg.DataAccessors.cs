/*
 * Holds static helpers of UserMg that take loosely typed object arguments. Each helper casts its
 * argument to a concrete form, grid, tree, Krypton control or database-row type, then forwards one
 * member read, assignment, event subscription or call. The class keeps no state of its own; every
 * effect lands on the objects passed in. No helper validates its input, so a wrong type throws
 * InvalidCastException at the cast. A null usually throws NullReferenceException when the member
 * is reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

using ElleTix.Utils;

namespace ElleTix.Sys.GUI
{
    public partial class UserMg : No1Form
    {
        /// <summary>
        /// Only a No1Form, or a type derived from it, can be resized this way.
        /// </summary>
        internal static void ResizeForm(object form)
        {
            ((No1Form)form).ResizeByFactor();
        }

        /// <summary>
        /// The Database object runs the query text, and the resulting table is handed back as a
        /// plain object for the caller to cast.
        /// </summary>
        internal static object GetTable3(object database, object sql)
        {
            return ((ElleTix.Db.Database)database).GetTable((string)sql);
        }

        internal static object GetDataTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// A false result means the enumerator has passed the last element, so the caller must stop
        /// reading Current.
        /// </summary>
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// The handler must already be an EventHandler delegate; a delegate of any other type fails
        /// the cast instead of being adapted.
        /// </summary>
        internal static void SubscribeAfterFilter(object grid, object handler)
        {
            ((MiscDataGridView)grid).AfterFilter += (EventHandler)handler;
        }

        /// <summary>
        /// DataBoundItem is null for a row that has no bound data item.
        /// </summary>
        internal static object GetRowDataBoundItem(object row)
        {
            return ((DataGridViewRow)row).DataBoundItem;
        }

        /// <summary>
        /// This compares string contents, not references. Two nulls give true, exactly one null
        /// gives false, and a non-string argument throws at the cast.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void SetCellForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        /// <summary>
        /// This colour applies only while the cell is selected; the ForeColor setter above covers
        /// the unselected state.
        /// </summary>
        internal static void SetCellSelectionForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        internal static object CloneCell(object cell)
        {
            return ((DataGridViewCell)cell).Clone();
        }

        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static int ToInt(object value)
        {
            return ConvertTo.Int(value);
        }

        /// <summary>
        /// Passes the function id and mode unchanged to DbUtils.CheckRole and returns its answer.
        /// </summary>
        internal static bool CheckRolePermission(int functionId, RoleMode mode)
        {
            return DbUtils.CheckRole(functionId, mode);
        }

        /// <summary>
        /// Header cells report -1 here, so callers should check the index before using it on Rows.
        /// </summary>
        internal static int GetMouseRowIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).RowIndex;
        }

        internal static int GetMouseColumnIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
        }

        /// <summary>
        /// The value is cast to string, so a non-string id fails here rather than at the database.
        /// </summary>
        internal static void SetRoleGroupUserId(object row, object groupUserId)
        {
            ((DbMapping.SGROUPROLERow)row).SGROUPUSERID = (string)groupUserId;
        }

        internal static void SetRoleFunctionId(object row, object functionId)
        {
            ((DbMapping.SGROUPROLERow)row).SFUNCTIONID = (string)functionId;
        }

        internal static void SetRoleGroupMode(object row, int mode)
        {
            ((DbMapping.SGROUPROLERow)row).MODE = mode;
        }

        /// <summary>
        /// The row is cast to the generic BaseRow base for SGROUPROLEInfo, and Update is called
        /// through that base.
        /// </summary>
        internal static void UpdateRoleGroupRow(object row)
        {
            ((ElleTix.Db.BaseRow<DbMapping.SGROUPROLEInfo>)row).Update();
        }

        internal static object GetRoleGroupRowId(object row)
        {
            return ((DbMapping.SGROUPROLERow)row).ID;
        }

        /// <summary>
        /// Unlike GetTable3, this returns nothing to the caller.
        /// </summary>
        internal static void ExecuteSql(object database, object sql)
        {
            ((ElleTix.Db.Database)database).ExecSql((string)sql);
        }

        internal static void UpdateReportRoleRow(object row)
        {
            ((ElleTix.Db.BaseRow<DbMapping.SREPORTROLEInfo>)row).Update();
        }

        internal static object GetReportRoleRowId(object row)
        {
            return ((DbMapping.SREPORTROLERow)row).ID;
        }

        internal static void SetFormValue(object form, object name, object value)
        {
            ((IAddEditForm)form).SetValue((string)name, value);
        }

        /// <summary>
        /// Under ISupportInitialize, each BeginInit call is expected to be matched by a later
        /// EndInit on the same component.
        /// </summary>
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static object GetSplitPanel1(object splitContainer)
        {
            return ((KryptonSplitContainer)splitContainer).Panel1;
        }

        internal static object GetSplitPanel2(object splitContainer)
        {
            return ((KryptonSplitContainer)splitContainer).Panel2;
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control.
        /// </summary>
        internal static void SuspendLayoutForControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetSplitOrientation(object splitContainer, Orientation orientation)
        {
            ((KryptonSplitContainer)splitContainer).Orientation = orientation;
        }

        /// <summary>
        /// Each of the three tree subscriptions needs the exact No1TreeTable delegate type for its
        /// event.
        /// </summary>
        internal static void SubscribeTreeDeleted(object tree, object handler)
        {
            ((No1TreeTable)tree).OnDeleted += (No1TreeTable.OnDeletedHandler)handler;
        }

        internal static void SubscribeTreeFocusedNodeChanged(object tree, object handler)
        {
            ((No1TreeTable)tree).OnFocusedNodeChanged += (No1TreeTable.OnFocusedNodeChangedHandler)handler;
        }

        internal static void SubscribeTreeCustomNode(object tree, object handler)
        {
            ((No1TreeTable)tree).OnCustomNode += (No1TreeTable.OnCustomNodeHandler)handler;
        }

        internal static object GetResourceImage()
        {
            return ElleTix.Sys.Properties.Resources.GetImage();
        }

        /// <summary>
        /// Pixels of this colour in the item's image are drawn as transparent.
        /// </summary>
        internal static void SetToolStripItemTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }
    }
}
