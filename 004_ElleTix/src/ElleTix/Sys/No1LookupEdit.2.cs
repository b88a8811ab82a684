using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using ElleTix.Utils;
using ElleTix.Db;

using TreeItemEditor;

namespace ElleTix.Sys
{
    public partial class No1LookupEdit : UserControl, INo1Control, ISupportInitialize, IRefreshable
    {
        /// <summary>
        /// DrawImage at a point scales the image by its resolution, so images with a DPI other than
        /// the screen's may come out a different size than DrawImageUnscaledAt below.
        /// </summary>
        internal static void DrawImageAt(object graphics, object image, Point point) => ((Graphics)graphics).DrawImage((Image)image, point);

        internal static void DrawImageUnscaledAt(object graphics, object image, int x, int y) => ((Graphics)graphics).DrawImageUnscaled((Image)image, x, y);

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static object GetCommandText(object command) => ((DbCommand)command).CommandText;

        internal static object ForwardCall(object first, object second)
        {
            // Only forwards its two arguments and returns the result unchanged.
            return sTg7hOVQdu(first, second);
        }

        internal static bool CheckLoadOneTime(object table)
        {
            return MiraRix.IsLoadOneTime((string)table);
        }

        internal static object GetDatabaseTable(object database, object table) => ((Database)database).GetTable((string)table);

        internal static bool IsStringDifferent(object first, object second)
        {
            // This is ordinal string comparison. Two nulls are equal, and null differs from "".
            return (string)first != (string)second;
        }

        internal static object GetTableDescription(object table)
        {
            return Config.GetTableDesc((string)table);
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // string.Concat treats a null part as empty, so a missing piece shortens the result
            // instead of throwing.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

        internal static void ForwardToSystem(object first, object second, object third)
        {
            MiraRix.lffJ3yBws6S(first, second, third);
        }

        /// <summary>
        /// Invoke on a null handler throws NullReferenceException, so callers must check that a
        /// subscriber exists before calling.
        /// </summary>
        internal static void InvokeLoadDataHandler(object handler, object sender, object args) => ((CustomLoadDataHandler)handler).Invoke(sender, (CustomLoadDataArgs)args);

        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// A null element in the array is treated as empty. A null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object values)
        {
            return string.Concat((string[])values);
        }

        internal static void SetCommandText(object command, object text) => ((DbCommand)command).CommandText = (string)text;

        internal static object ForwardCallToTable(object first, object second)
        {
            return QZ47aRdeJR(first, second);
        }

        internal static int GetTickCount()
        {
            // Environment.TickCount wraps to negative after about 24.9 days of uptime. Compare
            // intervals by subtraction, not by ordering raw values. For example, int.MaxValue plus
            // 1 tick reads as int.MinValue.
            return Environment.TickCount;
        }

        internal static void InvokeBeforeSetDataSource(object handler, object sender, object table) => ((BeforeSetDataSourceHandler)handler).Invoke(sender, (DataTable)table);

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException on a
        /// null key. Use the indexer to overwrite instead.
        /// </summary>
        internal static void AddToHashtable(object hashtable, object key, object value) => ((Hashtable)hashtable).Add(key, value);

        internal static object GetHashtableKeys(object hashtable) => ((Hashtable)hashtable).Keys;

        internal static object GetEnumeratorOf(object enumerable) => ((IEnumerable)enumerable).GetEnumerator();

        /// <summary>
        /// A missing key returns null rather than throwing, so callers must handle a null result.
        /// </summary>
        internal static object GetHashtableItem(object hashtable, object key) => ((Hashtable)hashtable)[key];

        internal static object GetToolStripItems(object toolStrip) => ((ToolStrip)toolStrip).Items;

        /// <summary>
        /// Clear removes the items from the collection, but an item that is only removed is not
        /// disposed.
        /// </summary>
        internal static void ClearToolStripItems(object items) => ((ToolStripItemCollection)items).Clear();

        /// <summary>
        /// Each call adds one more subscription. Calling it again for the same drop-down makes the
        /// handler run once per registration.
        /// </summary>
        internal static void AddDropDownClosingHandler(object dropDown, object handler) => ((ToolStripDropDown)dropDown).Closing += (ToolStripDropDownClosingEventHandler)handler;

        internal static object GetImageList()
        {
            return Config.ImgList;
        }

        internal static void SetToolStripImageList(object toolStrip, object imageList) => ((ToolStrip)toolStrip).ImageList = (ImageList)imageList;

        /// <summary>
        /// Subscriptions accumulate in the same way as the Closing handler above. Attach the
        /// handler once per item.
        /// </summary>
        internal static void AddToolStripItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;

        /// <summary>
        /// Returns the index of the new item, which equals the item count before the add.
        /// </summary>
        internal static int AddToolStripItem(object items, object item) => ((ToolStripItemCollection)items).Add((ToolStripItem)item);

        internal static int GetSortBy(object row) => ((DbMapping.STABLEDESCRow)row).SORTBY;

        internal static void LoadControlData(object control, object table, bool HiddenItem, bool SortByName, object updateHandler, object loadHandler, bool imageCol)
        {
            UiUtils.LoadToControl((Control)control, (string)table, HiddenItem, SortByName, (UiUtils.OnUpdateControlHandler)updateHandler, (CustomLoadDataHandler)loadHandler, imageCol);
        }

        internal static object GetDescription(object row) => ((DbMapping.STABLEDESCRow)row).DESCRIPTION;

        internal static bool IsControlDisposed(object control) => ((Control)control).IsDisposed;

        internal static object GetListViewItems(object listView) => ((ListView)listView).Items;

        internal static void ClearListViewItems(object items) => ((ListView.ListViewItemCollection)items).Clear();

        internal static object GetFunctionId(object row) => ((DbMapping.STABLEDESCRow)row).SFUNCTIONID;

        internal static bool CanAddRecord(object table)
        {
            return DbUtils.CanAdd((string)table);
        }

        internal static object CreateAeForm(object table, object handler, object id)
        {
            return Config.CreateAeForm((string)table, (CustomAeFormHandler)handler, (string)id);
        }

        internal static void ReloadAddEditForm(object form, object id) => ((IAddEditForm)form).ReLoad((string)id);

        internal static void InvokeEditFormCreated(object handler, object form, object table) => ((OnEditFormCreatedHandler)handler).Invoke(form, (string)table);

        internal static object GetTreeSortOrder(object table, object parentId)
        {
            return No1TreeTable.GetSortOrder((string)table, (string)parentId);
        }

        internal static void SetQuickAddData(object quickAdd, object first, object second, object third) => ((ITreeQuickAdd)quickAdd).SetData((string)first, (string)second, (string)third);

        internal static void SetNamedTable(object form, object table) => ((TreeItemAddEditForm)form).Table = (string)table;

        internal static void InitNamedTable(object form, object caption) => ((TreeItemAddEditForm)form).SetCaption((string)caption);

        internal static void AddFormLoadHandler(object form, object handler) => ((Form)form).Load += (EventHandler)handler;

        /// <summary>
        /// ShowDialog blocks until the form closes. The caller still owns the form and must dispose
        /// it afterward, because a modal form is not disposed on close.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static object GetQuickAddDataRow(object quickAdd) => ((ITreeQuickAdd)quickAdd).GetDataRow();

        internal static object GetName(object row) => ((DbMapping.STABLEDESCRow)row).NAME;

        internal static void InvokeEventHandler(object handler, object sender, object args) => ((EventHandler)handler).Invoke(sender, (EventArgs)args);

        internal static void SetListViewSmallImageList(object listView, object imageList) => ((ListView)listView).SmallImageList = (ImageList)imageList;

        internal static void SetListViewView(object listView, View view) => ((ListView)listView).View = view;

        internal static object SelectRows(object table, object condition)
        {
            return DbUtils.Select((string)table, (string)condition);
        }

        internal static object GetListViewGroups(object listView) => ((ListView)listView).Groups;

        internal static int AddListViewGroup(object groups, object group) => ((ListViewGroupCollection)groups).Add((ListViewGroup)group);

        /// <summary>
        /// Returns the added item so that the caller can set its Tag or focus it.
        /// </summary>
        internal static object AddListViewItem(object items, object item) => ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);

        internal static object GetImageId(object row) => ((DbMapping.SIMAGERow)row).ID;

        internal static int GetImageIndex(object imageId)
        {
            return Config.ImageIDToIndex((string)imageId);
        }

        internal static object GetImageName(object row) => ((DbMapping.SIMAGERow)row).NAME;

        internal static object ToUpperString(object text) => ((string)text).ToUpper();

        /// <summary>
        /// Lookup is by group key. A key that is not present returns null rather than throwing.
        /// </summary>
        internal static object GetListViewGroupByKey(object groups, object key) => ((ListViewGroupCollection)groups)[(string)key];

        /// <summary>
        /// Adds the group under the given key with the given header text. Look the key up first to
        /// avoid adding a second group with the same key.
        /// </summary>
        internal static object AddListViewGroupByName(object groups, object key, object header) => ((ListViewGroupCollection)groups).Add((string)key, (string)header);

        internal static object GetBaseRow(object baseRow) => ((BaseRow<DbMapping.SIMAGEInfo>)baseRow).Row;

        internal static void SetListViewItemTag(object item, object tag) => ((ListViewItem)item).Tag = tag;

        internal static object GetBaseRowValue(object baseRow, object column) => ((BaseRow<DbMapping.SIMAGEInfo>)baseRow)[(string)column];

        internal static void SetListViewFocusedItem(object listView, object item) => ((ListView)listView).FocusedItem = (ListViewItem)item;

        internal static void EndListViewUpdate(object listView) => ((ListView)listView).EndUpdate();

        /// <summary>
        /// The FormClosing handler can cancel the close through its event args.
        /// </summary>
        internal static void AddFormClosingHandler(object form, object handler) => ((Form)form).FormClosing += (FormClosingEventHandler)handler;

        internal static void AddControlKeyDownHandler(object control, object handler) => ((Control)control).KeyDown += (KeyEventHandler)handler;

        internal static void HideControl(object control) => ((Control)control).Hide();

        internal static object GetListViewFocusedItem(object listView) => ((ListView)listView).FocusedItem;

        internal static object GetListViewItemTag(object item) => ((ListViewItem)item).Tag;

        internal static bool CanLoginUser(object table)
        {
            return DbUtils.CanLogin((string)table);
        }

        internal static object GetTreeManager(object table)
        {
            return Config.GetTreeMg((string)table);
        }

        internal static bool IsDataChanged(object treeManager) => ((ITreeDataMg)treeManager).DataChanged;

        internal static object GetImageListImages(object imageList) => ((ImageList)imageList).Images;

        /// <summary>
        /// Count is the number of images in the list. Valid ImageIndex values run from 0 to Count -
        /// 1.
        /// </summary>
        internal static int GetImageCount(object images) => ((ImageList.ImageCollection)images).Count;

        internal static void SetToolStripItemTag(object item, object tag) => ((ToolStripItem)item).Tag = tag;

        /// <summary>
        /// An index of -1 means no image.
        /// </summary>
        internal static void SetToolStripItemImageIndex(object item, int index) => ((ToolStripItem)item).ImageIndex = index;

        internal static int GetToolStripItemImageIndex(object item) => ((ToolStripItem)item).ImageIndex;

        internal static int GetConfigValue()
        {
            return Config.enbJkgvGJ0n();
        }

        internal static object GetToolStripDropDown(object item) => ((ToolStripDropDownItem)item).DropDown;

        internal static object GetToolStripItemTag(object item) => ((ToolStripItem)item).Tag;

        /// <summary>
        /// KeyChar holds the typed character, which may be a control character such as backspace.
        /// </summary>
        internal static char GetKeyPressChar(object args) => ((KeyPressEventArgs)args).KeyChar;

        internal static bool IsLetterOrDigitChar(char value)
        {
            // Returns true for Unicode letters and digits of any script, not only ASCII.
            return char.IsLetterOrDigit(value);
        }

        internal static LicenseUsageMode GetLicenseUsageMode()
        {
            // Reports Designtime while the control is hosted in the Visual Studio designer. Use
            // this to skip database access there.
            return LicenseManager.UsageMode;
        }

        internal static object GetDatabaseFirstRow(object database, object sql) => ((Database)database).GetFirstRow((string)sql);

        internal static object GetDataRowTable(object row) => ((DataRow)row).Table;

        internal static object GetDataTableColumns(object table) => ((DataTable)table).Columns;

        /// <summary>
        /// The string indexer returns null for an unknown column name instead of throwing.
        /// </summary>
        internal static object GetDataColumnByName(object columns, object name) => ((DataColumnCollection)columns)[(string)name];

        internal static object GetImageById(object imageId)
        {
            return Config.GetImageByID((string)imageId);
        }

        internal static void InvokeControlChanged(object handler, object sender, object value) => ((No1ControlChangedHandler)handler).Invoke(sender, value);

        internal static void SelectControl(object control) => ((Control)control).Select();

        internal static void SendKeystrokes(object keys)
        {
            // SendKeys.Send sends keystrokes to the active window. The characters + ^ % ~ ( ) { }
            // have special meaning and must be escaped in braces to be sent literally.
            SendKeys.Send((string)keys);
        }

        /// <summary>
        /// Returns null when the form has no CancelButton assigned.
        /// </summary>
        internal static object GetFormCancelButton(object form) => ((Form)form).CancelButton;

        /// <summary>
        /// Returns null when the form has no AcceptButton assigned.
        /// </summary>
        internal static object GetFormAcceptButton(object form) => ((Form)form).AcceptButton;

        internal static object GetDefaultId(object row) => ((DbMapping.STABLEDESCRow)row).DEFAULTID;

        internal static object GetId(object row) => ((DbMapping.STABLEDESCRow)row).ID;

        internal static void SetDefaultId(object row, object id) => ((DbMapping.STABLEDESCRow)row).DEFAULTID = (string)id;

        internal static void UpdateBaseRow(object baseRow) => ((BaseRow<DbMapping.STABLEDESCInfo>)baseRow).Update();

        internal static bool NeedConfigRefresh(object table, int lastRefresh)
        {
            return Config.NeedRefresh((string)table, lastRefresh);
        }

        internal static int GetStringListCount(object list) => ((List<string>)list).Count;

        /// <summary>
        /// The upper bound is exclusive, so Next(0, n) yields 0 to n - 1. The call throws
        /// ArgumentOutOfRangeException when minValue exceeds maxValue.
        /// </summary>
        internal static int GetRandomNext(object random, int minValue, int maxValue) => ((Random)random).Next(minValue, maxValue);

        internal static int GetDataCollectionCount(object collection) => ((InternalDataCollectionBase)collection).Count;

        /// <summary>
        /// The index must satisfy 0 &lt;= index &lt; Count, otherwise IndexOutOfRangeException is
        /// thrown.
        /// </summary>
        internal static object GetDataRowByIndex(object rows, int index) => ((DataRowCollection)rows)[index];

        /// <summary>
        /// Calls the protected Dispose(bool) from a static helper. This works only because the
        /// helper is a member of the same class.
        /// </summary>
        internal static void DisposeContainer(object container, bool disposing) => ((No1LookupEdit)container).Dispose(disposing);

        /// <summary>
        /// SuspendLayout must be paired with ResumeLayout, or layout stays suspended on the
        /// control.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        /// <summary>
        /// AutoCompleteSource has an effect only when AutoCompleteMode is not None.
        /// </summary>
        internal static void SetTextBoxAutoCompleteSource(object textBox, AutoCompleteSource source) => ((TextBox)textBox).AutoCompleteSource = source;

        internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style) => ((TextBoxBase)textBox).BorderStyle = style;

        internal static void SetEnterKeyNextControl(object textBox, bool value) => ((No1TextBox)textBox).EnterKeyNextControl = value;

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetControlName(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize(object control, Size size) => ((Control)control).Size = size;
    }
}
