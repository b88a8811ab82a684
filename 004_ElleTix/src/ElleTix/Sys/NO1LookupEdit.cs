/*
 * Holds static pass-through helpers for the No1LookupEdit control. Each helper takes its operands
 * typed as object, casts them to the concrete WinForms, ADO.NET or application type, and performs
 * one call, one property read or write, or one event subscription. None of them keeps state of its
 * own: values arrive through parameters or come back from the static Config, DbUtils, MiraRix,
 * UiUtils and No1TreeTable members they forward to. An argument of the wrong type fails with
 * InvalidCastException at the cast, before the target member runs. CallBaseDispose is the one
 * instance member; it lets a static helper reach the base Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
	public partial class No1LookupEdit : UserControl, INo1Control, ISupportInitialize, IRefreshable
	{
		/// <summary>
		/// Draws the image with its top-left corner at the given point on the supplied Graphics;
		/// both arguments must cast, or the call throws before drawing.
		/// </summary>
		internal static void DrawImageAtPoint(object graphics, object image, Point point)
		{
			((Graphics)graphics).DrawImage((Image)image, point);
		}

		/// <summary>
		/// Draws the image through DrawImageUnscaled with its top-left corner at (x, y).
		/// </summary>
		internal static void DrawImageUnscaledAt(object graphics, object image, int x, int y)
		{
			((Graphics)graphics).DrawImageUnscaled((Image)image, x, y);
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static object GetCommandText(object command)
		{
			return ((DbCommand)command).CommandText;
		}

		/// <summary>
		/// Only forwards both arguments to OjLWSNvgTY and returns its result unchanged.
		/// </summary>
		internal static object LookupForward(object first, object second)
		{
			return OjLWSNvgTY(first, second);
		}

		internal static bool IsOneTimeLoad(object table)
		{
			return MiraRix.IsLoadOneTime((string)table);
		}

		internal static object GetDatabaseTable(object database, object tableName)
		{
			return ((Database)database).GetTable((string)tableName);
		}

		/// <summary>
		/// Uses the string inequality operator, so the comparison is ordinal and case-sensitive;
		/// two nulls compare equal, and "Abc" versus "abc" returns true.
		/// </summary>
		internal static bool StringsDiffer(object first, object second)
		{
			return (string)first != (string)second;
		}

		internal static object GetTableDescription(object table)
		{
			return Config.GetTableDesc((string)table);
		}

		/// <summary>
		/// string.Concat treats a null argument as contributing nothing, so a null in any position
		/// does not throw; for example, "A", null, "C" yields "AC".
		/// </summary>
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		/// <summary>
		/// Passes the three arguments unchanged to MiraRix.RaiseNo1LookupCustomLoadData.
		/// </summary>
		internal static void InvokeSystemSetup(object first, object second, object third)
		{
			MiraRix.RaiseNo1LookupCustomLoadData(first, second, third);
		}

		internal static void InvokeLoadDataHandler(object handler, object sender, object args)
		{
			((CustomLoadDataHandler)handler).Invoke(sender, (CustomLoadDataArgs)args);
		}

		internal static object ConcatTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Null elements inside the array are skipped by string.Concat, but a null array throws
		/// ArgumentNullException.
		/// </summary>
		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}

		internal static void SetCommandText(object command, object text)
		{
			((DbCommand)command).CommandText = (string)text;
		}

		/// <summary>
		/// Only forwards both arguments to DNiWYc3jDd and returns its result unchanged.
		/// </summary>
		internal static object DelegateDnLookup(object first, object second)
		{
			return DNiWYc3jDd(first, second);
		}

		/// <summary>
		/// Environment.TickCount counts milliseconds since system start in an int, so it wraps to
		/// negative values after about 24.9 days; differences between readings stay correct across
		/// the wrap only when they are computed with int subtraction.
		/// </summary>
		internal static int GetTickCount()
		{
			return Environment.TickCount;
		}

		internal static void InvokeBeforeSetDataSource(object handler, object sender, object table)
		{
			((BeforeSetDataSourceHandler)handler).Invoke(sender, (DataTable)table);
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key is already present and
		/// ArgumentNullException for a null key, so callers must not add the same key twice.
		/// </summary>
		internal static void AddHashtableEntry(object hashtable, object key, object value)
		{
			((Hashtable)hashtable).Add(key, value);
		}

		/// <summary>
		/// Returns a live view of the keys, not a copy; changing the hashtable while that view is
		/// being enumerated makes the enumerator throw.
		/// </summary>
		internal static object GetHashtableKeys(object hashtable)
		{
			return ((Hashtable)hashtable).Keys;
		}

		/// <summary>
		/// Returns an enumerator positioned before the first element, so the caller must call
		/// MoveNext before reading Current.
		/// </summary>
		internal static object EnumerateItems(object items)
		{
			return ((IEnumerable)items).GetEnumerator();
		}

		/// <summary>
		/// The Hashtable indexer returns null for a missing key instead of throwing, so null can
		/// mean either an absent key or a stored null.
		/// </summary>
		internal static object GetHashtableValue(object hashtable, object key)
		{
			return ((Hashtable)hashtable)[key];
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void ClearToolStripItems(object items)
		{
			((ToolStripItemCollection)items).Clear();
		}

		/// <summary>
		/// Each call adds one more subscription, so calling it twice makes the handler run twice on
		/// every Closing.
		/// </summary>
		internal static void AddToolStripDropDownClosing(object dropDown, object handler)
		{
			((ToolStripDropDown)dropDown).Closing += (ToolStripDropDownClosingEventHandler)handler;
		}

		internal static object GetImageList()
		{
			return Config.ImgList;
		}

		internal static void SetToolStripImageList(object toolStrip, object imageList)
		{
			((ToolStrip)toolStrip).ImageList = (ImageList)imageList;
		}

		internal static void AddToolStripItemClick(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Returns the zero-based index at which the item was inserted.
		/// </summary>
		internal static int AddToolStripItem(object items, object item)
		{
			return ((ToolStripItemCollection)items).Add((ToolStripItem)item);
		}

		internal static int GetStableDescSortBy(object row)
		{
			return ((DbMapping.STABLEDESCRow)row).SORTBY;
		}

		/// <summary>
		/// Unwraps all object-typed operands and forwards the flags unchanged to
		/// UiUtils.LoadToControl.
		/// </summary>
		internal static void LoadControlFromTable(object control, object table, bool HiddenItem, bool SortByName, object updateHandler, object loadHandler, bool imageCol)
		{
			UiUtils.LoadToControl((Control)control, (string)table, HiddenItem, SortByName, (UiUtils.OnUpdateControlHandler)updateHandler, (CustomLoadDataHandler)loadHandler, imageCol);
		}

		internal static object GetStableDescDescription(object row)
		{
			return ((DbMapping.STABLEDESCRow)row).DESCRIPTION;
		}

		internal static bool IsControlDisposed(object control)
		{
			return ((Control)control).IsDisposed;
		}

		internal static object GetListViewItems(object listView)
		{
			return ((ListView)listView).Items;
		}

		internal static void ClearListViewItems(object items)
		{
			((ListView.ListViewItemCollection)items).Clear();
		}

		internal static object GetStableDescFunctionId(object row)
		{
			return ((DbMapping.STABLEDESCRow)row).SFUNCTIONID;
		}

		internal static bool CanAddRecord(object table)
		{
			return DbUtils.CanAdd((string)table);
		}

		internal static object CreateAeForm(object table, object handler, object id)
		{
			return Config.CreateAeForm((string)table, (CustomAeFormHandler)handler, (string)id);
		}

		internal static void ReloadEditForm(object form, object id)
		{
			((IAddEditForm)form).ReLoad((string)id);
		}

		internal static void InvokeEditFormCreated(object handler, object form, object table)
		{
			((OnEditFormCreatedHandler)handler).Invoke(form, (string)table);
		}

		internal static object GetTreeSortOrder(object table, object parentId)
		{
			return No1TreeTable.GetSortOrder((string)table, (string)parentId);
		}

		internal static void SetTreeQuickAddData(object quickAdd, object table, object parentId, object sortOrder)
		{
			((ITreeQuickAdd)quickAdd).SetData((string)table, (string)parentId, (string)sortOrder);
		}

		internal static void SetTableName(object form, object table)
		{
			((AddEditForms.RecordEditForm)form).Table = (string)table;
		}

		/// <summary>
		/// Despite its name, this only calls SetObjectName on the RecordEditForm.
		/// </summary>
		internal static void RunTableStep(object form, object name)
		{
			((AddEditForms.RecordEditForm)form).SetObjectName((string)name);
		}

		internal static void AddFormLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Shows the form modally, blocks until it closes, and returns the DialogResult it closed
		/// with.
		/// </summary>
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		internal static object GetTreeDataRow(object quickAdd)
		{
			return ((ITreeQuickAdd)quickAdd).GetDataRow();
		}

		internal static object GetStableDescName(object row)
		{
			return ((DbMapping.STABLEDESCRow)row).NAME;
		}

		internal static void InvokeEventHandler(object handler, object sender, object args)
		{
			((EventHandler)handler).Invoke(sender, (EventArgs)args);
		}

		internal static void SetListViewSmallImageList(object listView, object imageList)
		{
			((ListView)listView).SmallImageList = (ImageList)imageList;
		}

		internal static void SetListViewView(object listView, View view)
		{
			((ListView)listView).View = view;
		}

		internal static object SelectDbRows(object table, object filter)
		{
			return DbUtils.Select((string)table, (string)filter);
		}

		internal static object GetListViewGroups(object listView)
		{
			return ((ListView)listView).Groups;
		}

		/// <summary>
		/// Returns the index of the added group, whereas AddListViewItem below returns the added
		/// item itself.
		/// </summary>
		internal static int AddListViewGroup(object groups, object group)
		{
			return ((ListViewGroupCollection)groups).Add((ListViewGroup)group);
		}

		internal static object AddListViewItem(object items, object item)
		{
			return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
		}

		internal static object GetSImageId(object row)
		{
			return ((DbMapping.SIMAGERow)row).ID;
		}

		internal static int GetImageIndexById(object id)
		{
			return Config.ImageIDToIndex((string)id);
		}

		internal static object GetSImageName(object row)
		{
			return ((DbMapping.SIMAGERow)row).NAME;
		}

		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		/// <summary>
		/// The string indexer on ListViewGroupCollection returns null when no group has that key;
		/// callers can test this result before calling AddListViewGroupByKey.
		/// </summary>
		internal static object GetListViewGroupByKey(object groups, object key)
		{
			return ((ListViewGroupCollection)groups)[(string)key];
		}

		internal static object AddListViewGroupByKey(object groups, object key, object headerText)
		{
			// Creates a new group from key and header text, adds it, and returns the created
			// ListViewGroup.
			return ((ListViewGroupCollection)groups).Add((string)key, (string)headerText);
		}

		internal static object GetSImageRow(object baseRow)
		{
			return ((BaseRow<DbMapping.SIMAGEInfo>)baseRow).Row;
		}

		internal static void SetListViewItemTag(object item, object tag)
		{
			((ListViewItem)item).Tag = tag;
		}

		internal static object GetSImageField(object baseRow, object field)
		{
			return ((BaseRow<DbMapping.SIMAGEInfo>)baseRow)[(string)field];
		}

		internal static void SetListViewFocusedItem(object listView, object item)
		{
			((ListView)listView).FocusedItem = (ListViewItem)item;
		}

		/// <summary>
		/// EndUpdate resumes painting that BeginUpdate suspended on the same ListView, so the two
		/// calls must stay balanced.
		/// </summary>
		internal static void EndListViewUpdate(object listView)
		{
			((ListView)listView).EndUpdate();
		}

		internal static void AddFormClosing(object form, object handler)
		{
			((Form)form).FormClosing += (FormClosingEventHandler)handler;
		}

		internal static void AddControlKeyDown(object control, object handler)
		{
			((Control)control).KeyDown += (KeyEventHandler)handler;
		}

		/// <summary>
		/// Hide has the same effect as setting Visible to false through SetControlVisible.
		/// </summary>
		internal static void HideControl(object control)
		{
			((Control)control).Hide();
		}

		internal static object GetListViewFocusedItem(object listView)
		{
			return ((ListView)listView).FocusedItem;
		}

		internal static object GetListViewItemTag(object item)
		{
			return ((ListViewItem)item).Tag;
		}

		internal static bool CanLoginUser(object functionId)
		{
			return DbUtils.CanLogin((string)functionId);
		}

		internal static object GetTreeDataManager(object table)
		{
			return Config.GetTreeMg((string)table);
		}

		internal static bool IsTreeDataChanged(object manager)
		{
			return ((ITreeDataMg)manager).DataChanged;
		}

		internal static object GetImageListImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		internal static int GetImageCollectionCount(object images)
		{
			return ((ImageList.ImageCollection)images).Count;
		}

		internal static void SetToolStripItemTag(object item, object tag)
		{
			((ToolStripItem)item).Tag = tag;
		}

		internal static void SetToolStripItemImageIndex(object item, int index)
		{
			((ToolStripItem)item).ImageIndex = index;
		}

		internal static int GetToolStripItemImageIndex(object item)
		{
			return ((ToolStripItem)item).ImageIndex;
		}

		/// <summary>
		/// Despite its name, this returns Config.GetFolderImageIndex().
		/// </summary>
		internal static int GetConfigCode()
		{
			return Config.GetFolderImageIndex();
		}

		internal static object GetToolStripDropDown(object item)
		{
			return ((ToolStripDropDownItem)item).DropDown;
		}

		internal static object GetToolStripItemTag(object item)
		{
			return ((ToolStripItem)item).Tag;
		}

		internal static char GetKeyPressChar(object args)
		{
			return ((KeyPressEventArgs)args).KeyChar;
		}

		/// <summary>
		/// char.IsLetterOrDigit accepts any Unicode letter or decimal digit, not just ASCII; for
		/// example, 'é' returns true and '-' returns false.
		/// </summary>
		internal static bool IsLetterOrDigitChar(char value)
		{
			return char.IsLetterOrDigit(value);
		}

		/// <summary>
		/// LicenseManager.UsageMode reports Designtime while the control is hosted in a designer
		/// and Runtime otherwise.
		/// </summary>
		internal static LicenseUsageMode GetLicenseUsageMode()
		{
			return LicenseManager.UsageMode;
		}

		internal static object GetDatabaseFirstRow(object database, object sql)
		{
			return ((Database)database).GetFirstRow((string)sql);
		}

		internal static object GetDataRowTable(object row)
		{
			return ((DataRow)row).Table;
		}

		internal static object GetDataTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		/// <summary>
		/// The string indexer on DataColumnCollection returns null when no column has that name.
		/// </summary>
		internal static object GetDataColumnByName(object columns, object name)
		{
			return ((DataColumnCollection)columns)[(string)name];
		}

		internal static object GetImageById(object id)
		{
			return Config.GetImageByID((string)id);
		}

		internal static void InvokeControlChanged(object handler, object sender, object value)
		{
			((No1ControlChangedHandler)handler).Invoke(sender, value);
		}

		internal static void SelectControl(object control)
		{
			((Control)control).Select();
		}

		internal static void SendKeysText(object keys)
		{
			// SendKeys.Send posts keystrokes to the active application, where characters such as
			// +, ^, % and ~ have special meanings.
			SendKeys.Send((string)keys);
		}

		internal static object GetFormCancelButton(object form)
		{
			return ((Form)form).CancelButton;
		}

		internal static object GetFormAcceptButton(object form)
		{
			return ((Form)form).AcceptButton;
		}

		internal static object GetStableDescDefaultId(object row)
		{
			return ((DbMapping.STABLEDESCRow)row).DEFAULTID;
		}

		internal static object GetStableDescId(object row)
		{
			return ((DbMapping.STABLEDESCRow)row).ID;
		}

		internal static void SetStableDescDefaultId(object row, object defaultId)
		{
			((DbMapping.STABLEDESCRow)row).DEFAULTID = (string)defaultId;
		}

		internal static void UpdateStableDescRow(object baseRow)
		{
			((BaseRow<DbMapping.STABLEDESCInfo>)baseRow).Update();
		}

		internal static bool NeedConfigRefresh(object table, int lastRefresh)
		{
			return Config.NeedRefresh((string)table, lastRefresh);
		}

		internal static int GetStringListCount(object list)
		{
			return ((List<string>)list).Count;
		}

		/// <summary>
		/// The lower bound is inclusive and the upper bound exclusive, so (0, 3) yields 0, 1 or 2;
		/// a minValue greater than maxValue throws ArgumentOutOfRangeException.
		/// </summary>
		internal static int NextRandom(object random, int minValue, int maxValue)
		{
			return ((Random)random).Next(minValue, maxValue);
		}

		/// <summary>
		/// InternalDataCollectionBase is the common base of DataRowCollection, DataColumnCollection
		/// and DataTableCollection, so this one helper returns the Count of any of them.
		/// </summary>
		internal static int GetInternalDataCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		/// <summary>
		/// Indexes the row collection by position; an index outside 0 through Count minus one
		/// throws.
		/// </summary>
		internal static object GetDataRowAt(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		/// <summary>
		/// A static method cannot use base, so this helper goes through the private instance method
		/// CallBaseDispose to reach UserControl.Dispose.
		/// </summary>
		internal static void DisposeContainer(object control, bool disposing)
		{
			((No1LookupEdit)control).CallBaseDispose(disposing);
		}

		private void CallBaseDispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Suspended layout stays suspended until ResumeLayout is called on the same control.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// The chosen source has effect only while AutoCompleteMode is something other than None.
		/// </summary>
		internal static void SetTextBoxAutoCompleteSource(object textBox, AutoCompleteSource source)
		{
			((TextBox)textBox).AutoCompleteSource = source;
		}

		internal static void SetTextBoxBaseBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}

		internal static void SetEnterKeyNextControl(object textBox, bool value)
		{
			((No1TextBox)textBox).EnterKeyNextControl = value;
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		/// <summary>
		/// TabIndex rejects negative values with ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}
	}
}
