using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class No1TreeTable : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize, IManagement, IRefreshable
    {
        #region Init Methods
        /// <summary>
        /// Every helper here takes and returns object and casts on entry, so a wrong argument type
        /// fails with InvalidCastException inside the helper. NoInlining keeps each one as its own
        /// frame in stack traces. Delegate.Combine returns a new delegate and leaves both inputs
        /// unchanged, so the result must be stored back. A null on either side yields the other
        /// operand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object c, object e)
        {
            return System.Delegate.Combine((System.Delegate)c, (System.Delegate)e);
        }

        /// <summary>
        /// Delegate.Remove drops the last matching occurrence from the invocation list. It returns
        /// the source unchanged when nothing matches, and null once the list is empty, so test the
        /// result before invoking it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object c, object e)
        {
            return System.Delegate.Remove((System.Delegate)c, (System.Delegate)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeViewNodes(object c) => ((System.Windows.Forms.TreeView)c).Nodes;

        /// <summary>
        /// Creates a node with the given text and no Name key, inserts it at position e and returns
        /// it, so image and tag can be set on the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertNodeByText(object c, int e, object g) => ((System.Windows.Forms.TreeNodeCollection)c).Insert(e, (string)g);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAllImageIndex()
        {
            return Config.AllImageIndex;
        }

        /// <summary>
        /// Setting ImageIndex clears any ImageKey on the node. The index refers to the ImageList of
        /// the owning TreeView.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeImageIndex(object c, int e) => ((System.Windows.Forms.TreeNode)c).ImageIndex = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeImageIndex(object c) => ((System.Windows.Forms.TreeNode)c).ImageIndex;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeSelectedImageIndex(object c, int e) => ((System.Windows.Forms.TreeNode)c).SelectedImageIndex = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetConfigIndex()
        {
            return Config.GetConfigIndex();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object c, object e) => ((System.Windows.Forms.TreeNode)c).Tag = e;

        /// <summary>
        /// A TreeNode can sit in only one collection. Inserting one that already belongs to a tree
        /// throws ArgumentException, so remove it from its old parent first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertNode(object c, int e, object g) => ((System.Windows.Forms.TreeNodeCollection)c).Insert(e, (System.Windows.Forms.TreeNode)g);

        /// <summary>
        /// Assigning null removes the shortcut menu from the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object c, object e) => ((System.Windows.Forms.Control)c).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelEdit(object c, bool e) => ((System.Windows.Forms.TreeView)c).LabelEdit = e;

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object c) => ((System.Windows.Forms.TreeNodeCollection)c).GetEnumerator();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object c) => ((System.Collections.IEnumerator)c).Current;

        /// <summary>
        /// Assigning null clears the selection. Assigning a different node raises BeforeSelect and
        /// AfterSelect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object c, object e) => ((System.Windows.Forms.TreeView)c).SelectedNode = (System.Windows.Forms.TreeNode)e;

        /// <summary>
        /// Current is only defined after MoveNext has returned true. Once MoveNext returns false,
        /// stop reading.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object c) => ((System.Collections.IEnumerator)c).MoveNext();

        /// <summary>
        /// Throws InvalidCastException when the object does not implement IDisposable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object c) => ((System.IDisposable)c).Dispose();

        /// <summary>
        /// A missing key yields null rather than an exception, so a null result cannot be told
        /// apart from a key stored with a null value. A null key throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashtableValue(object c, object e) => ((System.Collections.Hashtable)c)[e];

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableDescription(object c)
        {
            return Config.GetTableDesc((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFunctionId(object c) => ((DbMapping.STABLEDESCRow)c).SFUNCTIONID;

        /// <summary>
        /// A null string throws NullReferenceException rather than returning 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) => ((string)c).Length;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RoleMode GetRoleMode(object c)
        {
            return DbUtils.GetRole((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDescription(object c) => ((DbMapping.STABLEDESCRow)c).DESCRIPTION;

        /// <summary>
        /// ToLower uses the current culture, so the result can differ between machines with
        /// different regional settings. A null argument throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c) => ((string)c).ToLower();

        /// <summary>
        /// string.Concat treats null arguments as empty, so "a" plus null gives "a" and two nulls
        /// give an empty string, never null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object c, object e) => ((System.Windows.Forms.ToolStripItem)c).Text = (string)e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSortBy(object c) => ((DbMapping.STABLEDESCRow)c).SORTBY;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMenuItemChecked(object c, bool e) => ((System.Windows.Forms.ToolStripMenuItem)c).Checked = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMenuItemChecked(object c) => ((System.Windows.Forms.ToolStripMenuItem)c).Checked;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadTreeViewData(object c, object e, bool HiddenItem, bool SortByName, object g, object i, object j, bool imageCol)
        {
            UiUtils.LoadToTreeView((System.Windows.Forms.TreeView)c, (string)e, HiddenItem, SortByName, (System.Collections.Hashtable)g, (string)i, (CustomLoadDataHandler)j, imageCol);
        }

        /// <summary>
        /// Environment.TickCount counts milliseconds since system start. It wraps from
        /// 2,147,483,647 to -2,147,483,648 after about 24.9 days, so compare two readings only
        /// through their difference, later minus earlier, and not by which one is larger.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTickCount()
        {
            return System.Environment.TickCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableConfiguration(object c)
        {
            return Config.GetTableConfig((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object c, bool e) => ((System.Windows.Forms.ToolStripItem)c).Visible = e;

        /// <summary>
        /// A null delegate throws NullReferenceException, so check it before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeCustomNodeHandler(object c) => ((No1TreeTable.OnCustomNodeHandler)c).Invoke();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object c) => ((System.Windows.Forms.TreeView)c).ExpandAll();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object c) => ((System.Windows.Forms.TreeNodeCollection)c).Count;

        /// <summary>
        /// The index must lie in 0..Count-1, otherwise ArgumentOutOfRangeException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeAt2(object c, int e) => ((System.Windows.Forms.TreeNodeCollection)c)[e];

        /// <summary>
        /// Invoking a null handler throws NullReferenceException, so callers must check for
        /// subscribers first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseEventHandler(object c, object e, object g) => ((System.EventHandler)c).Invoke(e, (System.EventArgs)g);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode(object c) => ((System.Windows.Forms.TreeView)c).SelectedNode;
        #endregion

        #region Create Methods
        /// <summary>
        /// ShowDialog blocks until the form closes and then only hides it. A modal form is not
        /// disposed automatically, so the caller owns its Dispose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object c) => ((System.Windows.Forms.Form)c).ShowDialog();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedValueOf(object c) => ((TreeDataQuickAdd.QuickAddForm)c).LookupValue();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ImageIdToIndex(object c)
        {
            return Config.ImageIDToIndex((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageList()
        {
            return Config.ImgList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object c) => ((System.Windows.Forms.ImageList)c).Images;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageCount(object c) => ((System.Windows.Forms.ImageList.ImageCollection)c).Count;

        /// <summary>
        /// Null for a top-level node, so walking upward ends there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object c) => ((System.Windows.Forms.TreeNode)c).Parent;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetMaxAutoId(object c)
        {
            return DbUtils.GetMaxAutoID((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Guid NewGuidValue()
        {
            return System.Guid.NewGuid();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object e, object g)
        {
            return string.Concat((string)c, (string)e, (string)g);
        }

        /// <summary>
        /// Null when the node has no children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLastNode(object c) => ((System.Windows.Forms.TreeNode)c).LastNode;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSqlServerDatabase(object c) => ((ElleTix.Db.Database)c).IsSqlServer;

        /// <summary>
        /// A null array throws ArgumentNullException; null elements inside it are treated as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return string.Concat((string[])c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeCustomInsertData(object c, object e) => ((No1TreeTable.CustomInsertDataHandler)c).Invoke((CustomInsertDataArgs)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExecuteSql(object c, object e) => ((ElleTix.Db.Database)c).ExecSql((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseRecordSaved(object c, bool isAdd, object e, int loai, object g) {
            MiraRix.RaiseOnRecordSaved((string)c, isAdd, (DbMapping.STABLEDESCRow)e, loai, (AeController)g);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstRow(object c, object e) => ((ElleTix.Db.Database)c).GetFirstRow((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastUpdate(object c) {
            Config.SetLastUpdate((string)c);
        }

        /// <summary>
        /// A column name not in the table throws ArgumentException. A database NULL comes back as
        /// DBNull.Value, not as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRowValue(object c, object e) => ((System.Data.DataRow)c)[(string)e];

        /// <summary>
        /// Name is the key that the string indexer, ContainsKey and Find of TreeNodeCollection
        /// search by. Text is only what is shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object c, object e) => ((System.Windows.Forms.TreeNode)c).Name = (string)e;

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a key already present and
        /// ArgumentNullException on a null key. Check with HashtableContainsKey where duplicates
        /// can occur.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToHashtable(object c, object e, object g) => ((System.Collections.Hashtable)c).Add(e, g);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object c) => ((System.Windows.Forms.TreeNode)c).Nodes;

        /// <summary>
        /// Returns the zero-based index the node took. The one-parent rule of InsertNode applies
        /// here as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddNode(object c, object e) => ((System.Windows.Forms.TreeNodeCollection)c).Add((System.Windows.Forms.TreeNode)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckRole(int c, RoleMode e)
        {
            return DbUtils.CheckRole(c, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowNoRightsMessage()
        {
            UiUtils.ShowNoRightsToAccess();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateAeForm(object c, object e, object g)
        {
            return Config.CreateAeForm((string)c, (CustomAeFormHandler)e, (string)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManagement2(object c, object e) => ((IManagementSupport)c).SetManagement((IManagement)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReloadForm(object c, object e) => ((IAddEditForm)c).ReLoad((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeEditFormCreated(object c, object e, object g) => ((No1TreeTable.OnEditFormCreatedHandler)c).Invoke(e, (string)g);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetQuickAddDataRow(object c) => ((ITreeQuickAdd)c).GetDataRow();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSortOrder(object c, object e)
        {
            return GetSortOrder((string)c, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetQuickAddData(object c, object e, object g, object i) => ((ITreeQuickAdd)c).SetData((string)e, (string)g, (string)i);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableName(object c, object e) => ((AddEditForms.RecordEditForm)c).Table = (string)e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeTableDefinition(object c, object e) => ((AddEditForms.RecordEditForm)c).SetObjectName((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultTreeTable(object c, object e) => ((ElleTix.Sys.Ts.DefaultTreeAeFormTs)c).Table = (string)e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultTreeTableDesc(object c, object e) => ((ElleTix.Sys.Ts.DefaultTreeAeFormTs)c).TableDesc = (string)e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertToImage(object c) {
            return ElleTix.Utils.ConvertTo.Image(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeViewImageList(object c) => ((System.Windows.Forms.TreeView)c).ImageList;

        /// <summary>
        /// The added image takes the index equal to the count before the add; with 12 images at
        /// indices 0..11, the new one is 12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddImageToCollection(object c, object e) => ((System.Windows.Forms.ImageList.ImageCollection)c).Add((System.Drawing.Image)e);

        
        #endregion

        #region Node Methods
        

        /// <summary>
        /// Null for the first node among its siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrevNode(object c) => ((System.Windows.Forms.TreeNode)c).PrevNode;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object c) => ((System.Windows.Forms.TreeNode)c).Tag;

        /// <summary>
        /// Position among siblings, not in the whole tree. It shifts when an earlier sibling is
        /// inserted or removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object c) => ((System.Windows.Forms.TreeNode)c).Index;

        /// <summary>
        /// Null for the last node among its siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object c) => ((System.Windows.Forms.TreeNode)c).NextNode;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstField5(object c, object e) => ((ElleTix.Db.Database)c).GetFirstField((string)e);

        /// <summary>
        /// Null when the node has no children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstNode(object c) => ((System.Windows.Forms.TreeNode)c).FirstNode;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPUFpyValue()
        {
            return Config.GetIndexValue();
        }

        /// <summary>
        /// BeginEdit throws InvalidOperationException unless the owning TreeView has LabelEdit set
        /// to true, so call SetLabelEdit with true first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginNodeEdit(object c) => ((System.Windows.Forms.TreeNode)c).BeginEdit();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSortOrderByFields(object c, object e, object g, object i)
        {
            return GetSortOrder((string)c, (string)e, (string)g,(string)i);
        }
        #endregion
        #region Data Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTable4(object c, object e) => ((ElleTix.Db.Database)c).GetTable((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c) => ((System.Data.DataTable)c).Rows;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c) => ((System.Data.InternalDataCollectionBase)c).GetEnumerator();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetValueByIndex(object c, int e, object g, object i)
        {
            return GetIndexedValue(c, e, g, i);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetLongValue(object c)
        {
            return ToLong(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetObjectFromLong(long c)
        {
            return FromLong(c);
        }

        /// <summary>
        /// A null key throws ArgumentNullException here too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HashtableContainsKey(object c, object e) => ((System.Collections.Hashtable)c).ContainsKey(e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object c) => ((System.Collections.Generic.List<string>)c).Count;

        /// <summary>
        /// The index must lie in 0..Length-1, otherwise IndexOutOfRangeException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object c, int e) => ((string)c)[e];

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstFieldString2(object c, object e) => ((ElleTix.Db.Database)c).GetFirstFieldString((string)e);

        #endregion


        #region Other methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object c, object e) => ((System.Windows.Forms.TreeNode)c).Text = (string)e;

        /// <summary>
        /// Update repaints only regions already invalidated, and does it synchronously. It
        /// invalidates nothing itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControl(object c) => ((System.Windows.Forms.Control)c).Update();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLabelEdit(object c) => ((System.Windows.Forms.TreeView)c).LabelEdit;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountReferences(object c, object e, object g)
        {
            return DbUtils.CountRef((string)c, (string)e, (CustomCountRefHandler)g);
        }

        /// <summary>
        /// String == compares ordinally and case-sensitively. Two nulls compare equal; null against
        /// an empty string does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object e)
        {
            return (string)c == (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object c, bool e) => ((System.ComponentModel.CancelEventArgs)c).Cancel = e;

        /// <summary>
        /// Handlers may set Cancel on the CancelEventArgs passed here. Read it with GetCancel only
        /// after this call returns, and clear it with SetCancel before reusing the same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseRecordDeleting(object c, object e, bool Permanent, object g)
        {
            MiraRix.RaiseOnRecordDeleting((string)c, (string)e, Permanent, (System.ComponentModel.CancelEventArgs)g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCancel(object c) => ((System.ComponentModel.CancelEventArgs)c).Cancel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultId(object c) => ((DbMapping.STABLEDESCRow)c).DEFAULTID;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowWarningMessage(object c)
        {
            Msg.ShowWarning((string)c);
        }

        /// <summary>
        /// Reads the modifier keys at the moment of the call, not when the triggering event was
        /// raised.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetModifierKeys()
        {
            return System.Windows.Forms.Control.ModifierKeys;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object c) => ((System.Windows.Forms.TreeNode)c).Text;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object c, object e, object g, object i)
        {
            return string.Concat((string)c, (string)e, (string)g, (string)i);
        }

        /// <summary>
        /// The index must lie in 0..Count-1, with Count taken from GetImageCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageAt(object c, int e) => ((System.Windows.Forms.ImageList.ImageCollection)c)[e];
        #endregion
    }
}
