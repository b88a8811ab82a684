/*
 * Static helpers that take every argument as object, cast it to the concrete WinForms, collection,
 * data-row or configuration type, and then read one member, subscribe one handler or forward one
 * call. No helper keeps state. Each one relies on its caller passing the expected runtime type,
 * because a wrong type fails at the cast with InvalidCastException.
 */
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
        internal static void DrawImageAt(object graphics, object image, Point point) => ((Graphics)graphics).DrawImage((Image)image, point);

        internal static object ForwardCall(object first, object second)
        {
            return sTg7hOVQdu(first, second);
        }

        internal static bool CheckLoadOneTime(object table)
        {
            return MiraRix.IsLoadOneTime((string)table);
        }

        /// <summary>
        /// Both operands are cast to string, so the overloaded string operator compares contents
        /// ordinally rather than comparing references. Two nulls count as equal, while null and an
        /// empty string count as different.
        /// </summary>
        internal static bool IsStringDifferent(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static void ForwardToSystem(object first, object second, object third)
        {
            MiraRix.RaiseNo1LookupCustomLoadData(first, second, third);
        }

        internal static object ForwardCallToTable(object first, object second)
        {
            return QZ47aRdeJR(first, second);
        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException when the key already exists and
        /// ArgumentNullException when the key is null, so each key can be added only once.
        /// </summary>
        internal static void AddToHashtable(object hashtable, object key, object value) => ((Hashtable)hashtable).Add(key, value);

        internal static object GetEnumeratorOf(object enumerable) => ((IEnumerable)enumerable).GetEnumerator();

        /// <summary>
        /// A missing key yields null rather than an exception, so callers must treat null as "not
        /// present".
        /// </summary>
        internal static object GetHashtableItem(object hashtable, object key) => ((Hashtable)hashtable)[key];

        /// <summary>
        /// Each call adds one more subscription, so calling it twice for the same drop-down makes
        /// the handler run twice on every close.
        /// </summary>
        internal static void AddDropDownClosingHandler(object dropDown, object handler) => ((ToolStripDropDown)dropDown).Closing += (ToolStripDropDownClosingEventHandler)handler;

        internal static void AddToolStripItemClickHandler(object item, object handler) => ((ToolStripItem)item).Click += (EventHandler)handler;

        internal static int GetSortBy(object row) => ((DbMapping.STABLEDESCRow)row).SORTBY;

        /// <summary>
        /// The two handler arguments must already be UiUtils.OnUpdateControlHandler and
        /// CustomLoadDataHandler instances. A different delegate type with the same signature still
        /// fails the cast.
        /// </summary>
        internal static void LoadControlData(object control, object table, bool HiddenItem, bool SortByName, object updateHandler, object loadHandler, bool imageCol)
        {
            UiUtils.LoadToControl((Control)control, (string)table, HiddenItem, SortByName, (UiUtils.OnUpdateControlHandler)updateHandler, (CustomLoadDataHandler)loadHandler, imageCol);
        }

        internal static object GetDescription(object row) => ((DbMapping.STABLEDESCRow)row).DESCRIPTION;

        internal static object GetFunctionId(object row) => ((DbMapping.STABLEDESCRow)row).SFUNCTIONID;

        internal static void ReloadAddEditForm(object form, object id) => ((IAddEditForm)form).ReLoad((string)id);

        internal static void SetQuickAddData(object quickAdd, object first, object second, object third) => ((ITreeQuickAdd)quickAdd).SetData((string)first, (string)second, (string)third);

        internal static void SetNamedTable(object form, object table) => ((TreeItemAddEditForm)form).Table = (string)table;

        internal static void InitNamedTable(object form, object caption) => ((TreeItemAddEditForm)form).SetCaption((string)caption);

        internal static void AddFormLoadHandler(object form, object handler) => ((Form)form).Load += (EventHandler)handler;

        internal static object GetQuickAddDataRow(object quickAdd) => ((ITreeQuickAdd)quickAdd).GetDataRow();

        internal static object GetName(object row) => ((DbMapping.STABLEDESCRow)row).NAME;

        internal static object SelectRows(object table, object condition)
        {
            return DbUtils.Select((string)table, (string)condition);
        }

        internal static object GetImageId(object row) => ((DbMapping.SIMAGERow)row).ID;

        internal static int GetImageIndex(object imageId)
        {
            return Config.ImageIDToIndex((string)imageId);
        }

        internal static object GetImageName(object row) => ((DbMapping.SIMAGERow)row).NAME;

        /// <summary>
        /// ToUpper uses the current culture, so the result can differ between machines. Under a
        /// Turkish culture, for example, "i" becomes a dotted capital I, which can break
        /// comparisons with literal uppercase keys.
        /// </summary>
        internal static object ToUpperString(object text) => ((string)text).ToUpper();

        internal static object AddListViewGroupByName(object groups, object key, object header) => ((ListViewGroupCollection)groups).Add((string)key, (string)header);

        /// <summary>
        /// BaseRow of SIMAGEInfo and BaseRow of STABLEDESCInfo are distinct types. A STABLEDESC
        /// row, such as the one UpdateBaseRow takes, cannot be passed here or to GetBaseRowValue.
        /// </summary>
        internal static object GetBaseRow(object baseRow) => ((BaseRow<DbMapping.SIMAGEInfo>)baseRow).Row;

        internal static object GetBaseRowValue(object baseRow, object column) => ((BaseRow<DbMapping.SIMAGEInfo>)baseRow)[(string)column];

        internal static void AddFormClosingHandler(object form, object handler) => ((Form)form).FormClosing += (FormClosingEventHandler)handler;

        internal static void AddControlKeyDownHandler(object control, object handler) => ((Control)control).KeyDown += (KeyEventHandler)handler;

        internal static object GetTreeManager(object table)
        {
            return Config.GetTreeMg((string)table);
        }

        internal static bool IsDataChanged(object treeManager) => ((ITreeDataMg)treeManager).DataChanged;

        internal static int GetImageCount(object images) => ((ImageList.ImageCollection)images).Count;

        internal static int GetConfigValue()
        {
            return Config.enbJkgvGJ0n();
        }

        /// <summary>
        /// SendKeys treats +, ^, %, ~, braces, brackets and parentheses as modifiers or special
        /// keys. Literal text has to be escaped in braces, for example "{+}", before it reaches
        /// this call.
        /// </summary>
        internal static void SendKeystrokes(object keys)
        {
            SendKeys.Send((string)keys);
        }

        internal static object GetDefaultId(object row) => ((DbMapping.STABLEDESCRow)row).DEFAULTID;

        internal static object GetId(object row) => ((DbMapping.STABLEDESCRow)row).ID;

        internal static void SetDefaultId(object row, object id) => ((DbMapping.STABLEDESCRow)row).DEFAULTID = (string)id;

        internal static void UpdateBaseRow(object baseRow) => ((BaseRow<DbMapping.STABLEDESCInfo>)baseRow).Update();

        /// <summary>
        /// The upper bound is exclusive, so Next(0, 3) returns 0, 1 or 2. A minValue greater than
        /// maxValue throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int GetRandomNext(object random, int minValue, int maxValue) => ((Random)random).Next(minValue, maxValue);

        /// <summary>
        /// InternalDataCollectionBase is the shared base of DataRowCollection, DataColumnCollection
        /// and DataTableCollection, so this counts any of them.
        /// </summary>
        internal static int GetDataCollectionCount(object collection) => ((InternalDataCollectionBase)collection).Count;

        /// <summary>
        /// Valid indexes run from 0 to Count − 1 of the same collection. Any index outside that
        /// range throws.
        /// </summary>
        internal static object GetDataRowByIndex(object rows, int index) => ((DataRowCollection)rows)[index];

        /// <summary>
        /// TextBoxBase covers both TextBox and RichTextBox, so either can be passed.
        /// </summary>
        internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style) => ((TextBoxBase)textBox).BorderStyle = style;
    }
}
