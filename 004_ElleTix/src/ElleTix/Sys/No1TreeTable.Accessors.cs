/*
 * Thin static helpers for the No1TreeTable control, each reached with untyped object arguments.
 * Most of them cast those arguments to a WinForms, ADO.NET or application type and do a single
 * member access, call or delegate invocation, returning the result as object or as a primitive.
 * All are marked NoInlining, so each stays a separate call. A caller must pass an object of the
 * cast type: a wrong type throws InvalidCastException, and a null receiver throws
 * NullReferenceException once a member is touched. The helpers keep no state of their own; any
 * shared state lives in the WinForms objects or the Config, DbUtils and Database members they
 * touch.
 */
namespace ElleTix.Sys
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ElleTix.Db;
    using ElleTix.Sys.Ts;
    using ElleTix.Utils;

    public partial class No1TreeTable : UserControl, ISupportInitialize, IManagement, IRefreshable
    {
        /// <summary>
        /// Hands startup work to Bootstrap.Bootstrapper.Initialize; nothing here guards against
        /// being called more than once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupSequence()
        {
            Bootstrap.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Returns the constant true and reads no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return true;
        }

        /// <summary>
        /// Returns the constant false and reads no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLocked()
        {
            return false;
        }

        /// <summary>
        /// Delegate.Combine treats a null source as empty, so combining null with a handler yields
        /// that handler; both values must be delegates of the same type or Combine throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object source, object value)
        {
            return Delegate.Combine((Delegate)source, (Delegate)value);
        }

        /// <summary>
        /// Delegate.Remove returns null when the last handler is removed, so callers storing the
        /// result must accept a null list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object source, object value)
        {
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRootNodes(object treeView)
        {
            return ((TreeView)treeView).Nodes;
        }

        /// <summary>
        /// TreeNodeCollection.Insert(int, string) creates the node, places it at the index and
        /// returns it, so the result can be tagged or given images right away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertNodeByText(object nodes, int index, object text)
        {
            return ((TreeNodeCollection)nodes).Insert(index, (string)text);
        }

        /// <summary>
        /// Reads Config.AllImageIndex, a value fixed outside this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAllImageIndex()
        {
            return Config.AllImageIndex;
        }

        /// <summary>
        /// Sets the unselected image; SetNodeSelectedImageIndex sets the selected image separately,
        /// so a node given only this one may show a different icon when selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeImageIndex(object node, int index)
        {
            ((TreeNode)node).ImageIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeImageIndex(object node)
        {
            return ((TreeNode)node).ImageIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeSelectedImageIndex(object node, int index)
        {
            ((TreeNode)node).SelectedImageIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetConfiguredImageIndex()
        {
            return Config.GetConfiguredImageIndex();
        }

        /// <summary>
        /// Tag accepts any object; GetNodeTag returns it unchanged, so the two form a round trip
        /// for per-node data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object node, object tag)
        {
            ((TreeNode)node).Tag = tag;
        }

        /// <summary>
        /// Inserts an existing TreeNode instance; inserting a node that already belongs to a tree
        /// throws ArgumentException in WinForms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertNode(object nodes, int index, object node)
        {
            ((TreeNodeCollection)nodes).Insert(index, (TreeNode)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// Must be true before StartNodeEdit, because TreeNode.BeginEdit throws
        /// InvalidOperationException when LabelEdit is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelEditable(object treeView, bool value)
        {
            ((TreeView)treeView).LabelEdit = value;
        }

        /// <summary>
        /// Begins a manual enumeration: call MoveToNextItem and read GetCurrentItem only while it
        /// returns true, then pass the enumerator to ReleaseEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object nodes)
        {
            return ((TreeNodeCollection)nodes).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            // Valid only after a MoveToNextItem call that returned true; before the first move or
            // after the end, Current is undefined.
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object treeView, object node)
        {
            ((TreeView)treeView).SelectedNode = (TreeNode)node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Casts to IDisposable, so it only succeeds for objects that implement that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseEnumerator(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupByKey(object table, object key)
        {
            // The Hashtable indexer returns null for a missing key rather than throwing, so null
            // can mean either no entry or a stored null; HasKey tells them apart. A null key
            // throws ArgumentNullException.
            return ((Hashtable)table)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescription(object tableName)
        {
            // Returns what Config.GetTableDesc returns for the name, typed as object; the typed
            // row helpers below cast it to DbMapping.STABLEDESCRow.
            return Config.GetTableDesc((string)tableName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFunctionId(object row)
        {
            return ((DbMapping.STABLEDESCRow)row).SFUNCTIONID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            // Throws NullReferenceException for a null string, so an empty check should test for
            // null first.
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoleMode GetUserRole(object functionId)
        {
            // Passes the function id text from the description row to DbUtils.GetRole and returns
            // the resulting RoleMode.
            return DbUtils.GetRole((string)functionId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDescription(object row)
        {
            return ((DbMapping.STABLEDESCRow)row).DESCRIPTION;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerKey(object text)
        {
            // string.ToLower uses the current culture, so the same text can produce different keys
            // under different cultures.
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinTwo(object first, object second)
        {
            // String concatenation treats null as empty: joining "ab" with null yields "ab", not
            // an exception.
            return (string)first + (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSortIndex(object row)
        {
            // Reads the SORTBY column of a description row as an int.
            return ((DbMapping.STABLEDESCRow)row).SORTBY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuChecked(object item, bool value)
        {
            ((ToolStripMenuItem)item).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMenuChecked(object item)
        {
            return ((ToolStripMenuItem)item).Checked;
        }

        /// <summary>
        /// Forwards all eight arguments in the same order to UiUtils.LoadToTreeView; nodeMap must
        /// be a Hashtable, filter a string and customLoad a CustomLoadDataHandler, and a null in
        /// any of them passes through the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadTree(object treeView, object table, bool HiddenItem, bool SortByName, object nodeMap, object filter, object customLoad, bool imageCol)
        {
            UiUtils.LoadToTreeView((TreeView)treeView, (string)table, HiddenItem, SortByName, (Hashtable)nodeMap, (string)filter, (CustomLoadDataHandler)customLoad, imageCol);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTickCount()
        {
            // Environment.TickCount counts milliseconds since system start and wraps to negative
            // after about 24.9 days; an elapsed time taken as end minus start stays correct across
            // one wrap in unchecked arithmetic.
            return Environment.TickCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableConfiguration(object tableName)
        {
            return Config.GetTableConfig((string)tableName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object item, bool value)
        {
            ((ToolStripItem)item).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCustomNode(object handler)
        {
            ((OnCustomNodeHandler)handler).Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes2(object treeView)
        {
            ((TreeView)treeView).ExpandAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object nodes)
        {
            // Valid indexes for GetNodeAt2 run from 0 to Count minus 1; with three root nodes that
            // is 0, 1 and 2.
            return ((TreeNodeCollection)nodes).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAt2(object nodes, int index)
        {
            return ((TreeNodeCollection)nodes)[index];
        }

        /// <summary>
        /// Invokes the EventHandler directly with the given sender and args; args must be an
        /// EventArgs or derived type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode(object treeView)
        {
            return ((TreeView)treeView).SelectedNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowEditDialog(object form)
        {
            // Shows the form modally and blocks until it closes; the returned DialogResult tells
            // whether the edit was confirmed.
            return ((Form)form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerItem(object form)
        {
            // Despite its name, this returns the result of ItemQuickAddForm.GetImageValue.
            return ((DataImport.ItemQuickAddForm)form).GetImageValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ImageIdToIndex(object imageId)
        {
            // Maps an image id string to an index through Config.ImageIDToIndex.
            return Config.ImageIDToIndex((string)imageId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageList()
        {
            // Returns the shared Config.ImgList; images added to it through AddImage are visible
            // to every user of that list.
            return Config.ImgList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object imageList)
        {
            return ((ImageList)imageList).Images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageCount(object images)
        {
            // Gives the image count; GetImageAt accepts indexes from 0 up to this count minus 1.
            return ((ImageList.ImageCollection)images).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object node)
        {
            // Parent is null for a root-level node, which is how a caller can tell roots from
            // children.
            return ((TreeNode)node).Parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetMaxAutoId(object tableName)
        {
            // Returns what DbUtils.GetMaxAutoID returns for the table, as a long.
            return DbUtils.GetMaxAutoID((string)tableName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid NewGuidValue()
        {
            // Each call yields a new random Guid, so two calls never return a shared value.
            return Guid.NewGuid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinThree(object first, object second, object third)
        {
            return (string)first + (string)second + (string)third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastNode(object node)
        {
            // LastNode is null when the node has no children.
            return ((TreeNode)node).LastNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSqlServerDb(object database)
        {
            return ((Database)database).IsSqlServer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            // string.Concat treats null array elements as empty, but a null array throws
            // ArgumentNullException.
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCustomInsert(object handler, object args)
        {
            ((CustomInsertDataHandler)handler).Invoke((CustomInsertDataArgs)args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteSql(object database, object sql)
        {
            ((Database)database).ExecSql((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseRecordSaved(object table, bool isAdd, object tableDesc, int loai, object controller)
        {
            // Passes table name, add flag, description row, an int code and controller straight to
            // MiraRix.RaiseOnRecordSaved in that order.
            MiraRix.RaiseOnRecordSaved((string)table, isAdd, (DbMapping.STABLEDESCRow)tableDesc, loai, (AeController)controller);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstRow(object database, object sql)
        {
            // Returns the first row that Database.GetFirstRow produces for the SQL text, typed as
            // object.
            return ((Database)database).GetFirstRow((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkLastUpdate(object table)
        {
            // Records the table name through Config.SetLastUpdate.
            Config.SetLastUpdate((string)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object column)
        {
            // The DataRow indexer by name throws ArgumentException when the column is not in the
            // row's table; a database null comes back as DBNull.Value, not null.
            return ((DataRow)row)[(string)column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object node, object name)
        {
            ((TreeNode)node).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToTable(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node)
        {
            // Returns the node's live child collection; inserts and adds through it change the
            // tree at once.
            return ((TreeNode)node).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddNode(object nodes, object node)
        {
            // Returns the position at which the node was appended, which equals the previous child
            // count.
            return ((TreeNodeCollection)nodes).Add((TreeNode)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRolePermission(int functionId, RoleMode mode)
        {
            // Asks DbUtils.HasRolePermission whether the numeric function id carries the given
            // RoleMode.
            return DbUtils.HasRolePermission(functionId, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNoRights()
        {
            // Shows the no-rights message through UiUtils and returns no result.
            UiUtils.ShowNoRightsToAccess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEditForm(object table, object handler, object caption)
        {
            // Asks Config.CreateAeForm for an add/edit form bound to the table, handler and
            // caption.
            return Config.CreateAeForm((string)table, (CustomAeFormHandler)handler, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagementTarget(object form, object management)
        {
            ((IManagementSupport)form).SetManagement((IManagement)management);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadEditForm(object form, object id)
        {
            ((IAddEditForm)form).ReLoad((string)id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEditFormCreated(object handler, object form, object table)
        {
            ((No1TreeTable.OnEditFormCreatedHandler)handler).Invoke(form, (string)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQuickAddDataRow(object quickAdd)
        {
            // Returns whatever row the quick-add source provides, typed as object.
            return ((ITreeQuickAdd)quickAdd).GetDataRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildSortOrder(object table, object column)
        {
            // Uses the two-argument GetSortOrder overload; BuildSortKey uses the four-argument
            // one.
            return No1TreeTable.GetSortOrder((string)table, (string)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetQuickAddData(object quickAdd, object first, object second, object third)
        {
            ((ITreeQuickAdd)quickAdd).SetData((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableName(object form, object table)
        {
            ((TreeItemEditor.TreeItemAddEditForm)form).Table = (string)table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyTable(object form, object caption)
        {
            ((TreeItemEditor.TreeItemAddEditForm)form).SetCaption((string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultTable(object form, object table)
        {
            ((DefaultTreeAeFormTs)form).Table = (string)table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultTableDesc(object form, object description)
        {
            ((DefaultTreeAeFormTs)form).TableDesc = (string)description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToImage(object value)
        {
            // Converts the value with ConvertTo.Image, typically before AddImage puts it into a
            // tree's image list.
            return ConvertTo.Image(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeImageList(object treeView)
        {
            // ImageList is null when none is assigned to the tree, so GetImages on it would throw.
            return ((TreeView)treeView).ImageList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddImage(object images, object image)
        {
            ((ImageList.ImageCollection)images).Add((Image)image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrevNode(object node)
        {
            // PrevNode is null for the first sibling, and NextNode is null for the last one.
            return ((TreeNode)node).PrevNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object node)
        {
            return ((TreeNode)node).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object node)
        {
            // Index is the node's position among its siblings, starting at 0.
            return ((TreeNode)node).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object node)
        {
            return ((TreeNode)node).NextNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstFieldValue(object database, object sql)
        {
            // Returns the first field of the first result row that Database.GetFirstField yields
            // for the SQL text.
            return ((Database)database).GetFirstField((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstNode(object node)
        {
            // FirstNode is null when the node has no children.
            return ((TreeNode)node).FirstNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDefaultIndex()
        {
            // Reads Config.GetDefaultIndex, a value set outside this class.
            return Config.GetDefaultIndex();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartNodeEdit(object node)
        {
            ((TreeNode)node).BeginEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildSortKey(object first, object second, object third, object fourth)
        {
            return No1TreeTable.GetSortOrder((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableByName(object database, object sql)
        {
            // Despite the parameter name, the string is passed to Database.GetTable as the query
            // that produces the table.
            return ((Database)database).GetTable((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowEnumerator(object rows)
        {
            // DataRowCollection derives from InternalDataCollectionBase, so a table's Rows can be
            // enumerated through this cast.
            return ((InternalDataCollectionBase)rows).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeForward(object node, int index, object first, object second)
        {
            // Forwards the node, index and two extra values to FindNode and returns its result.
            return No1TreeTable.FindNode(node, index, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ForwardCount(object value)
        {
            // Despite its name, this returns the long that GetNodeId computes for the value.
            return No1TreeTable.GetNodeId(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardLookupById(long id)
        {
            // Looks up a node by its numeric id through FindNodeById.
            return No1TreeTable.FindNodeById(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            // The cast requires a List<string>; any other list type throws InvalidCastException.
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object text, int index)
        {
            // Throws IndexOutOfRangeException for an index outside 0 to Length minus 1.
            return ((string)text)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstFieldText(object database, object sql)
        {
            // Returns the first field as text through GetFirstFieldString.
            return ((Database)database).GetFirstFieldString((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object node, object text)
        {
            ((TreeNode)node).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object control)
        {
            ((Control)control).Update();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLabelEditable(object treeView)
        {
            return ((TreeView)treeView).LabelEdit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountReferences(object table, object id, object handler)
        {
            // Returns the reference count that DbUtils.CountRef gives for the table and record id,
            // with the handler passed through.
            return DbUtils.CountRef((string)table, (string)id, (CustomCountRefHandler)handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object first, object second)
        {
            // The string == operator is ordinal and case-sensitive, and two nulls compare equal:
            // "Abc" and "abc" are not equal.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool value)
        {
            ((CancelEventArgs)args).Cancel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseRecordDeleting(object table, object id, bool Permanent, object args)
        {
            // Listeners receive the same CancelEventArgs instance, so a Cancel they set is visible
            // to the caller afterwards.
            MiraRix.RaiseOnRecordDeleting((string)table, (string)id, Permanent, (CancelEventArgs)args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCancelled(object args)
        {
            return ((CancelEventArgs)args).Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultId(object row)
        {
            // Reads the DEFAULTID value of a description row.
            return ((DbMapping.STABLEDESCRow)row).DEFAULTID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object message)
        {
            Msg.ShowWarning((string)message);
        }

        /// <summary>
        /// Control.ModifierKeys reads the live keyboard state for Shift, Ctrl and Alt, not the
        /// state at the time of any earlier event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object node)
        {
            return ((TreeNode)node).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinFour(object first, object second, object third, object fourth)
        {
            // As with JoinTwo, null parts count as empty, so joining "a", null, "b" and "c" yields
            // "abc".
            return (string)first + (string)second + (string)third + (string)fourth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageAt(object images, int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0 to the image count minus
            // 1.
            return ((ImageList.ImageCollection)images)[index];
        }
    }
}
