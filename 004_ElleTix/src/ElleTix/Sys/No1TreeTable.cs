/*
 * Static forwarding helpers for the No1TreeTable control, grouped into init, create, node, data
 * and other regions. Most take their operands as object, cast each one to a concrete type, and
 * make a single call or property access, returning reference results typed as object. A few take
 * no arguments and forward straight to Config or UiUtils. Every helper is marked NoInlining, so
 * the JIT keeps it as a separate call instead of folding it into its caller. A wrong runtime type
 * throws InvalidCastException at the cast, and a null operand that reaches a member access throws
 * NullReferenceException.
 */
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
        /// Delegate.Combine treats a null side as absent, so combining a null field with a handler
        /// returns that handler. Both delegates must be of the same type, or Combine throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object c, object e)
        {
            return System.Delegate.Combine((System.Delegate)c, (System.Delegate)e);
        }

        /// <summary>
        /// Delegate.Remove takes the last occurrence of the second delegate out of the first.
        /// Removing the only handler yields null, so the result must be null-checked before it is
        /// invoked. Removing a handler that is not present returns the first delegate unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object c, object e)
        {
            return System.Delegate.Remove((System.Delegate)c, (System.Delegate)e);
        }

        /// <summary>
        /// Returns the tree's live node collection, so changes made through it show in the tree at
        /// once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeViewNodes(object c) => ((System.Windows.Forms.TreeView)c).Nodes;

        /// <summary>
        /// Takes no input; the returned index comes entirely from Config.GetConfigIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetConfigIndex()
        {
            return Config.GetConfigIndex();
        }

        /// <summary>
        /// Passing null for the menu removes the control's context menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object c, object e) => ((System.Windows.Forms.Control)c).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)e;

        /// <summary>
        /// TreeNode.BeginEdit throws InvalidOperationException while LabelEdit is false, so this
        /// must set true before BeginNodeEdit is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelEdit(object c, bool e) => ((System.Windows.Forms.TreeView)c).LabelEdit = e;

        /// <summary>
        /// Current is typed object, so the caller casts it to the element type, for example DataRow
        /// when the enumerator came from GetCollectionEnumerator over a row collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object c) => ((System.Collections.IEnumerator)c).Current;

        /// <summary>
        /// Throws InvalidCastException if the object does not implement IDisposable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object c) => ((System.IDisposable)c).Dispose();

        /// <summary>
        /// The Hashtable indexer returns null for a missing key instead of throwing. A null result
        /// can therefore mean either no entry or an entry stored as null, and HashtableContainsKey
        /// tells the two apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHashtableValue(object c, object e) => ((System.Collections.Hashtable)c)[e];

        /// <summary>
        /// An empty string gives 0; a null string throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) => ((string)c).Length;

        /// <summary>
        /// Casts the argument to string and lets DbUtils.GetRole map it to a RoleMode, which
        /// CheckRole below accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RoleMode GetRoleMode(object c)
        {
            return DbUtils.GetRole((string)c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c) => ((string)c).ToLower();

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("abc", null) gives "abc"; a
        /// non-string argument fails the cast instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }

        /// <summary>
        /// Reads the SORTBY value of an STABLEDESC row as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSortBy(object c) => ((DbMapping.STABLEDESCRow)c).SORTBY;

        /// <summary>
        /// Setting Checked raises the item's CheckedChanged event when the value actually changes,
        /// so attached handlers run during this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMenuItemChecked(object c, bool e) => ((System.Windows.Forms.ToolStripMenuItem)c).Checked = e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMenuItemChecked(object c) => ((System.Windows.Forms.ToolStripMenuItem)c).Checked;

        /// <summary>
        /// Casts each non-bool argument and forwards them in the same order to
        /// UiUtils.LoadToTreeView. Casting null succeeds, so the Hashtable, string and handler
        /// arguments may arrive as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadTreeViewData(object c, object e, bool HiddenItem, bool SortByName, object g, object i, object j, bool imageCol)
        {
            UiUtils.LoadToTreeView((System.Windows.Forms.TreeView)c, (string)e, HiddenItem, SortByName, (System.Collections.Hashtable)g, (string)i, (CustomLoadDataHandler)j, imageCol);
        }

        /// <summary>
        /// Invokes the delegate synchronously; a null delegate throws NullReferenceException, so a
        /// subscriber must be present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeCustomNodeHandler(object c) => ((No1TreeTable.OnCustomNodeHandler)c).Invoke();

        /// <summary>
        /// ExpandAll opens every node at every depth, not just the root level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandAllNodes(object c) => ((System.Windows.Forms.TreeView)c).ExpandAll();

        /// <summary>
        /// Runs every handler of the multicast EventHandler in subscription order on the calling
        /// thread; an exception in one handler stops the rest from running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseEventHandler(object c, object e, object g) => ((System.EventHandler)c).Invoke(e, (System.EventArgs)g);
        #endregion

        #region Create Methods
        /// <summary>
        /// ShowDialog blocks until the form closes and returns its DialogResult. A form shown
        /// modally is hidden on close rather than disposed, so it still needs disposing, for
        /// instance through DisposeItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object c) => ((System.Windows.Forms.Form)c).ShowDialog();

        /// <summary>
        /// Calls LookupValue on a QuickAddForm and returns its result typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWrappedValueOf(object c) => ((App.QuickAdd.QuickAddForm)c).LookupValue();

        /// <summary>
        /// Returns the live image collection; images added through AddImageToCollection become
        /// available to the tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object c) => ((System.Windows.Forms.ImageList)c).Images;

        /// <summary>
        /// Null parts count as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object e, object g)
        {
            return string.Concat((string)c, (string)e, (string)g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSqlServerDatabase(object c) => ((ElleTix.Db.Database)c).IsSqlServer;

        /// <summary>
        /// Joins the elements in order with no separator and treats null elements as empty; a null
        /// array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return string.Concat((string[])c);
        }

        /// <summary>
        /// Invokes the insert handler synchronously with the cast arguments; a null delegate throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeCustomInsertData(object c, object e) => ((No1TreeTable.CustomInsertDataHandler)c).Invoke((CustomInsertDataArgs)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLastUpdate(object c) {
            Config.SetLastUpdate((string)c);
        }

        /// <summary>
        /// The DataRow string indexer throws ArgumentException when no column has that name. For an
        /// empty field it returns DBNull.Value, not null, so the result must be compared with
        /// DBNull before it is cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRowValue(object c, object e) => ((System.Data.DataRow)c)[(string)e];

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException on a
        /// null key; HashtableContainsKey can be checked first when a key may repeat.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToHashtable(object c, object e, object g) => ((System.Collections.Hashtable)c).Add(e, g);

        /// <summary>
        /// Returns DbUtils.CheckRole unchanged; the meaning of the int and of the RoleMode
        /// comparison is defined there.
        /// </summary>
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

        /// <summary>
        /// Returns the created form typed as object. Any object passed to SetManagement2 or
        /// ReloadForm below must implement IManagementSupport or IAddEditForm respectively, or the
        /// cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateAeForm(object c, object e, object g)
        {
            return Config.CreateAeForm((string)c, (CustomAeFormHandler)e, (string)g);
        }
        /// <summary>
        /// The second argument must implement IManagement, which No1TreeTable itself does, so an
        /// instance of this control qualifies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManagement2(object c, object e) => ((IManagementSupport)c).SetManagement((IManagement)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReloadForm(object c, object e) => ((IAddEditForm)c).ReLoad((string)e);

        /// <summary>
        /// Forwards to the class's two-string GetSortOrder overload; ResolveSortOrderByFields uses
        /// the four-string overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveSortOrder(object c, object e)
        {
            return GetSortOrder((string)c, (string)e);
        }

        /// <summary>
        /// Calls SetObjectName on a RecordEditForm with the given string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeTableDefinition(object c, object e) => ((AddEditForms.RecordEditForm)c).SetObjectName((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultTreeTable(object c, object e) => ((ElleTix.Sys.Ts.DefaultTreeAeFormTs)c).Table = (string)e;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultTreeTableDesc(object c, object e) => ((ElleTix.Sys.Ts.DefaultTreeAeFormTs)c).TableDesc = (string)e;
        /// <summary>
        /// TreeView.ImageList is null until one is assigned, and passing that null to
        /// GetImageListImages throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeViewImageList(object c) => ((System.Windows.Forms.TreeView)c).ImageList;

        /// <summary>
        /// ImageCollection.Add appends, so the new image's index equals the previous count: with 3
        /// images already present, the added one is at index 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddImageToCollection(object c, object e) => ((System.Windows.Forms.ImageList.ImageCollection)c).Add((System.Drawing.Image)e);

        #endregion
        #region Node Methods

        /// <summary>
        /// Returns whatever Database.GetFirstField yields for the string, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstField5(object c, object e) => ((ElleTix.Db.Database)c).GetFirstField((string)e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPUFpyValue()
        {
            return Config.GetIndexValue();
        }

        /// <summary>
        /// The owning tree must have LabelEdit set to true (see SetLabelEdit), or BeginEdit throws
        /// InvalidOperationException.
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

        /// <summary>
        /// Returns the result of Database.GetTable for the string, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTable4(object c, object e) => ((ElleTix.Db.Database)c).GetTable((string)e);

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection, DataTableCollection and
        /// DataColumnCollection, so this one helper can enumerate any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c) => ((System.Data.InternalDataCollectionBase)c).GetEnumerator();

        /// <summary>
        /// Forwards all four arguments unchanged to GetIndexedValue, with the int in second
        /// position.
        /// </summary>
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
        /// ContainsKey returns true even when the stored value is null, which the indexer in
        /// GetHashtableValue cannot show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HashtableContainsKey(object c, object e) => ((System.Collections.Hashtable)c).ContainsKey(e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object c) => ((System.Collections.Generic.List<string>)c).Count;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstFieldString2(object c, object e) => ((ElleTix.Db.Database)c).GetFirstFieldString((string)e);

        #endregion
        #region Other methods

        /// <summary>
        /// Control.Update immediately paints regions that are already invalidated instead of
        /// waiting for the message loop. It invalidates nothing itself, so nothing repaints unless
        /// something was invalidated first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControl(object c) => ((System.Windows.Forms.Control)c).Update();

        /// <summary>
        /// Reading LabelEdit tells whether BeginNodeEdit can be called without throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLabelEdit(object c) => ((System.Windows.Forms.TreeView)c).LabelEdit;

        /// <summary>
        /// Cancel stays false unless some handler set it, so reading it after raising the event
        /// shows whether any handler vetoed the action.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCancel(object c) => ((System.ComponentModel.CancelEventArgs)c).Cancel;

        /// <summary>
        /// Null parts count as empty, so ("a", null, null, "d") gives "ad".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object c, object e, object g, object i)
        {
            return string.Concat((string)c, (string)e, (string)g, (string)i);
        }
        #endregion
    }
}
