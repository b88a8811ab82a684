/*
 * Static one-line helpers for the ColumnEditor class. Each helper takes untyped object arguments,
 * casts them to a concrete WinForms, data or mapping type, and then reads one member, assigns one
 * member or calls one method. None of them keeps state: each works only on its arguments or on the
 * static members it forwards to. Passing the wrong type throws InvalidCastException. A null target
 * throws NullReferenceException when its member is used. A null passed where a string or byte[]
 * value is expected goes through its cast unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Db;
using ElleTix.PluginHelper;
using System.Text;
using ElleTix.Sys.Properties;
using Aspose.Cells;
using ConditionalFormatting;
using FastReport;
using System.Collections.Generic;
using DbMapping;
using ViewDesigner;
using ElleTix.Sys.Ts;

namespace App.Controls {
partial class ColumnEditor : UserControl {

    /// <summary>
    /// Returns the non-generic IEnumerator boxed as object, so the caller must cast it back to
    /// IEnumerator before calling MoveNext or Current.
    /// </summary>
    internal static object EnumerateItems(object c) => ((System.Collections.IEnumerable)c).GetEnumerator();
    /// <summary>
    /// DataBoundItem is the object the grid row is bound to. When the grid is bound to a DataTable
    /// or DataView this is a DataRowView, and GetViewRow below unwraps it to its DataRow.
    /// </summary>
    internal static object GetRowDataItem(object c) => ((System.Windows.Forms.DataGridViewRow)c).DataBoundItem;
    internal static object GetViewRow(object c) => ((System.Data.DataRowView)c).Row;
    /// <summary>
    /// The message is cast to string before Msg.ShowWarning runs, so a non-string argument throws
    /// and nothing is shown.
    /// </summary>
    internal static void ShowWarningMessage(object c) { ElleTix.Sys.Msg.ShowWarning((string)c); }
    internal static object GetColumnControlType(object c) => ((DbMapping.SCOLUMNRow)c).CONTROLTYPE;
    internal static object GetColumnCaption(object c) => ((DbMapping.SCOLUMNRow)c).CAPTION;
    internal static object GetColumnRefTableId(object c) => ((DbMapping.SCOLUMNRow)c).REFTABLEID;
    /// <summary>
    /// Displayed tells whether the band is currently on screen inside the grid's viewport, which is
    /// not the same as its Visible setting.
    /// </summary>
    internal static bool IsBandDisplayed(object c) => ((System.Windows.Forms.DataGridViewBand)c).Displayed;
    /// <summary>
    /// Assigning FirstDisplayedScrollingRowIndex scrolls the grid, and the grid throws when the
    /// index is outside its rows.
    /// </summary>
    internal static void SetFirstDisplayedRow(object c, int e) => ((System.Windows.Forms.DataGridView)c).FirstDisplayedScrollingRowIndex = e;
    internal static void SetTableDescription(object c, object e) => ((DbMapping.STABLEDESCRow)c).DESCRIPTION = (string)e;
    internal static bool IsCheckBoxChecked(object c) => ((System.Windows.Forms.CheckBox)c).Checked;
    /// <summary>
    /// These STABLEDESCRow flag setters take int rather than bool, so a CheckBox state read through
    /// IsCheckBoxChecked must be converted to an int before it is passed here.
    /// </summary>
    internal static void SetTableUseDefaultAeForm(object c, int e) => ((DbMapping.STABLEDESCRow)c).USEDEFAULTAEFORM = e;
    internal static void SetTableGenNo(object c, int e) => ((DbMapping.STABLEDESCRow)c).GENNO = e;
    internal static void SetTableNoTemplate(object c, object e) => ((DbMapping.STABLEDESCRow)c).NOTEMPLATE = (string)e;
    internal static void SetTableInvoicePrint(object c, int e) => ((DbMapping.STABLEDESCRow)c).INVOICEPRINT = e;
    internal static void SetTableBarcodePrint(object c, int e) => ((DbMapping.STABLEDESCRow)c).BARCODEPRINT = e;
    internal static void SetTableMustSelectCategory(object c, int e) => ((DbMapping.STABLEDESCRow)c).MUSTSELECTCATEGORY = e;
    internal static void SetTableAutoReport(object c, int e) => ((DbMapping.STABLEDESCRow)c).AUTOREPORT = e;
    internal static object GetLookupStringValue(object c) => ((ElleTix.Sys.No1LookupEdit)c).StringValue;
    internal static void SetTableCottang(object c, object e) => ((DbMapping.STABLEDESCRow)c).COTTANG = (string)e;
    internal static void SetTableReadOnly(object c, int e) => ((DbMapping.STABLEDESCRow)c).READONLY = e;
    internal static void SetTableSFunctionId(object c, object e) => ((DbMapping.STABLEDESCRow)c).SFUNCTIONID = (string)e;
    internal static bool IsControlVisible(object c) => ((System.Windows.Forms.Control)c).Visible;
    /// <summary>
    /// SelectedIndex is -1 when no item is selected, so callers must handle that value before using
    /// it as a list position.
    /// </summary>
    internal static int GetSelectedIndex(object c) => ((System.Windows.Forms.ListControl)c).SelectedIndex;
    internal static void SetTableType(object c, int e) => ((DbMapping.STABLEDESCRow)c).TABLETYPE = e;
    /// <summary>
    /// The argument is cast to BaseRow&lt;STABLEDESCInfo&gt;, not to STABLEDESCRow, so any row
    /// deriving from that generic base is accepted.
    /// </summary>
    internal static void CommitTableDescRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.STABLEDESCInfo>)c).Update();
    /// <summary>
    /// RowState is one of Added, Modified, Deleted, Unchanged or Detached.
    /// </summary>
    internal static System.Data.DataRowState GetRowState(object c) => ((System.Data.DataRow)c).RowState;
    /// <summary>
    /// ToLower uses the current culture's casing rules.
    /// </summary>
    internal static object ToLowerText(object c) => ((string)c).ToLower();
    internal static void RunSqlCommand(object c, object e) => ((ElleTix.Db.Database)c).ExecSql((string)e);
    /// <summary>
    /// Reads a named column at a chosen DataRowVersion, for example Original to see the value from
    /// before an edit. Asking for Original on an Added row throws VersionNotFoundException.
    /// </summary>
    internal static object GetRowValueByVersion(object c, object e, System.Data.DataRowVersion g) => ((System.Data.DataRow)c)[(string)e, g];
    /// <summary>
    /// Substring takes a start index and a length: "ABCDE" with 1 and 3 gives "BCD". A start plus
    /// length past the end throws ArgumentOutOfRangeException.
    /// </summary>
    internal static object SubstringOf(object c, int e, int g) => ((string)c).Substring(e, g);
    internal static object GetFirstFieldString(object c, object e) => ((ElleTix.Db.Database)c).GetFirstFieldString((string)e);
    /// <summary>
    /// The string inequality operator is ordinal and case-sensitive. Two nulls count as equal, and
    /// null differs from an empty string.
    /// </summary>
    internal static bool IsStringDifferent(object c, object e) { return (string)c != (string)e; }
    internal static void SetColumnStableDescId(object c, object e) => ((DbMapping.SCOLUMNRow)c).STABLEDESCID = (string)e;
    internal static object GetColumnAllowDuplicate(object c) => ((DbMapping.SCOLUMNRow)c).ALLOWDUPLICATE;
    internal static void SetColumnAllowDuplicate(object c, object e) => ((DbMapping.SCOLUMNRow)c).ALLOWDUPLICATE = (string)e;
    internal static object GetColumnAllowEmpty(object c) => ((DbMapping.SCOLUMNRow)c).ALLOWEMPTY;
    internal static void SetColumnAllowEmpty(object c, object e) => ((DbMapping.SCOLUMNRow)c).ALLOWEMPTY = (string)e;
    /// <summary>
    /// SHOWONLOOKUP and ISSYSTEM are read and written as int, and MAXVALUE and MINVALUE as decimal,
    /// while most other SCOLUMNRow members here pass through as string.
    /// </summary>
    internal static int GetColumnShowOnLookup(object c) => ((DbMapping.SCOLUMNRow)c).SHOWONLOOKUP;
    internal static void SetColumnShowOnLookup(object c, int e) => ((DbMapping.SCOLUMNRow)c).SHOWONLOOKUP = e;
    internal static object GetColumnAutoReport(object c) => ((DbMapping.SCOLUMNRow)c).AUTOREPORT;
    internal static void SetColumnAutoReport(object c, object e) => ((DbMapping.SCOLUMNRow)c).AUTOREPORT = (string)e;
    internal static void SetColumnCaption(object c, object e) => ((DbMapping.SCOLUMNRow)c).CAPTION = (string)e;
    internal static void SetColumnControlType(object c, object e) => ((DbMapping.SCOLUMNRow)c).CONTROLTYPE = (string)e;
    internal static object GetColumnDefaultConfigId(object c) => ((DbMapping.SCOLUMNRow)c).DEFAULTCONFIGID;
    internal static void SetColumnDefaultConfigId(object c, object e) => ((DbMapping.SCOLUMNRow)c).DEFAULTCONFIGID = (string)e;
    internal static object GetColumnEnableConfigId(object c) => ((DbMapping.SCOLUMNRow)c).ENABLECONFIGID;
    internal static void SetColumnEnableConfigId(object c, object e) => ((DbMapping.SCOLUMNRow)c).ENABLECONFIGID = (string)e;
    internal static object GetColumnTitleConfigId(object c) => ((DbMapping.SCOLUMNRow)c).TITLECONFIGID;
    internal static void SetColumnTitleConfigId(object c, object e) => ((DbMapping.SCOLUMNRow)c).TITLECONFIGID = (string)e;
    internal static object GetColumnFormat(object c) => ((DbMapping.SCOLUMNRow)c).FORMAT;
    internal static void SetColumnFormat(object c, object e) => ((DbMapping.SCOLUMNRow)c).FORMAT = (string)e;
    internal static int GetColumnIsSystem(object c) => ((DbMapping.SCOLUMNRow)c).ISSYSTEM;
    internal static void SetColumnIsSystem(object c, int e) => ((DbMapping.SCOLUMNRow)c).ISSYSTEM = e;
    internal static decimal GetColumnMaxValue(object c) => ((DbMapping.SCOLUMNRow)c).MAXVALUE;
    internal static void SetColumnMaxValue(object c, decimal e) => ((DbMapping.SCOLUMNRow)c).MAXVALUE = e;
    internal static decimal GetColumnMinValue(object c) => ((DbMapping.SCOLUMNRow)c).MINVALUE;
    internal static void SetColumnMinValue(object c, decimal e) => ((DbMapping.SCOLUMNRow)c).MINVALUE = e;
    internal static void SetColumnName2(object c, object e) => ((DbMapping.SCOLUMNRow)c).NAME = (string)e;
    internal static void SetColumnRefTableId(object c, object e) => ((DbMapping.SCOLUMNRow)c).REFTABLEID = (string)e;
    internal static object GetColumnSFunctionId(object c) => ((DbMapping.SCOLUMNRow)c).SFUNCTIONID;
    internal static void SetColumnSFunctionId(object c, object e) => ((DbMapping.SCOLUMNRow)c).SFUNCTIONID = (string)e;
    internal static object GetColumnTag(object c) => ((DbMapping.SCOLUMNRow)c).TAG;
    internal static void SetColumnTag(object c, object e) => ((DbMapping.SCOLUMNRow)c).TAG = (string)e;
    internal static object GetColumnTooltip(object c) => ((DbMapping.SCOLUMNRow)c).TOOLTIP;
    internal static void SetColumnTooltip(object c, object e) => ((DbMapping.SCOLUMNRow)c).TOOLTIP = (string)e;
    /// <summary>
    /// This casts to BaseRow&lt;SCOLUMNInfo&gt; and calls Update, the column counterpart of
    /// CommitTableDescRow.
    /// </summary>
    internal static void CommitColumnRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.SCOLUMNInfo>)c).Update();
    internal static object GetColumnId(object c) => ((DbMapping.SCOLUMNRow)c).ID;
    /// <summary>
    /// This and the next helper take no arguments and only forward to static members of other
    /// classes.
    /// </summary>
    internal static void ExecuteDeferredInit() { App.Editing.BuildToolPanel.LogEnvironment(); }
    internal static void ReloadConfiguration() { ElleTix.Sys.Config.Initialize(); }
    internal static System.Windows.Forms.DialogResult ShowYesNoMessage(object c) { return ElleTix.Sys.Msg.ShowYesNo((string)c); }
    /// <summary>
    /// GetContainerParent and GetControlParent behave the same: both return Control.Parent, which
    /// is null for a control with no parent.
    /// </summary>
    internal static object GetContainerParent(object c) => ((System.Windows.Forms.Control)c).Parent;
    internal static object GetControlParent(object c) => ((System.Windows.Forms.Control)c).Parent;
    internal static object GetNavigatorPages(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Pages;
    internal static object GetNavigatorSelectedPage(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage;
    internal static object GetExceptionMessage(object c) => ((System.Exception)c).Message;
    /// <summary>
    /// Environment.NewLine is "\r\n" on Windows.
    /// </summary>
    internal static object GetNewLine() { var newLine = System.Environment.NewLine;
            return newLine; }
    /// <summary>
    /// Reads a column by ordinal position, and an index outside the table's columns throws
    /// IndexOutOfRangeException.
    /// </summary>
    internal static object GetRowValueAt(object c, int e) => ((System.Data.DataRow)c)[e];
    /// <summary>
    /// These read from a CellFormatting event. CellStyle is the style used to paint that one cell,
    /// so setting its BackColor through SetCellBackColor colors only that cell for this paint.
    /// </summary>
    internal static int GetFormattingRowIndex(object c) => ((System.Windows.Forms.DataGridViewCellFormattingEventArgs)c).RowIndex;
    internal static int GetFormattingColumnIndex(object c) => ((System.Windows.Forms.DataGridViewCellFormattingEventArgs)c).ColumnIndex;
    internal static object GetFormattingCellStyle(object c) => ((System.Windows.Forms.DataGridViewCellFormattingEventArgs)c).CellStyle;
    /// <summary>
    /// Fixed colors: LightPink from this helper and LightYellow from GetHighlightCellColor, ready
    /// to pass to SetCellBackColor.
    /// </summary>
    internal static System.Drawing.Color GetErrorCellColor() { var color = System.Drawing.Color.LightPink;
            return color; }
    internal static void SetCellBackColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.DataGridViewCellStyle)c).BackColor = e;
    internal static System.Drawing.Color GetHighlightCellColor() { var color = System.Drawing.Color.LightYellow;
            return color; }
    internal static System.Windows.Forms.Keys GetPressedKeyCode(object c) => ((System.Windows.Forms.KeyEventArgs)c).KeyCode;
    internal static void FocusControl(object c) => ((System.Windows.Forms.Control)c).Select();
    /// <summary>
    /// RowIndex is -1 when the click lands on the column header row, and ColumnIndex is -1 for the
    /// row header column.
    /// </summary>
    internal static int GetClickedRowIndex(object c) => ((System.Windows.Forms.DataGridViewCellEventArgs)c).RowIndex;
    internal static int GetClickedColumnIndex(object c) => ((System.Windows.Forms.DataGridViewCellEventArgs)c).ColumnIndex;
    /// <summary>
    /// Forwards the argument to TableModels.IRecordWrapper.yjMpDujtiQs and returns its result
    /// unchanged.
    /// </summary>
    internal static object GetUnwrappedItem(object c) { var item = TableModels.IRecordWrapper.yjMpDujtiQs(c);
            return item; }
    /// <summary>
    /// InvalidateRow repaints the row, which raises CellFormatting again for its cells, so color
    /// choices made there are applied afresh.
    /// </summary>
    internal static void RefreshGridRow(object c, int e) => ((System.Windows.Forms.DataGridView)c).InvalidateRow(e);
    /// <summary>
    /// StartsWith and EndsWith with a string argument compare using the current culture, and a null
    /// argument throws ArgumentNullException.
    /// </summary>
    internal static bool TextStartsWith(object c, object e) => ((string)c).StartsWith((string)e);
    internal static bool TextEndsWith(object c, object e) => ((string)c).EndsWith((string)e);
    /// <summary>
    /// As with click events, a mouse event on a header cell reports -1 for the row or column index.
    /// </summary>
    internal static int GetMouseRowIndex(object c) => ((System.Windows.Forms.DataGridViewCellMouseEventArgs)c).RowIndex;
    internal static int GetMouseColumnIndex(object c) => ((System.Windows.Forms.DataGridViewCellMouseEventArgs)c).ColumnIndex;
    /// <summary>
    /// ShowDialog blocks until the form closes and returns the DialogResult it was closed with.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowModalDialog(object c) => ((System.Windows.Forms.Form)c).ShowDialog();
    /// <summary>
    /// The page argument is cast to KryptonPage, so it must be a page object, not an index or a
    /// name.
    /// </summary>
    internal static void SetNavigatorSelectedPage(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage = (ComponentFactory.Krypton.Navigator.KryptonPage)e;
    /// <summary>
    /// Calls EditFieldMappings on the given BuildToolPanel instance.
    /// </summary>
    internal static void RunDeferredCleanup(object c) => ((App.Editing.BuildToolPanel)c).EditFieldMappings();
    /// <summary>
    /// INVOICEPARAM is returned boxed as object, and its setter below casts the value back to
    /// byte[].
    /// </summary>
    internal static object GetTableInvoiceParam(object c) => ((DbMapping.STABLEDESCRow)c).INVOICEPARAM;
    /// <summary>
    /// The table key is cast to string and passed to Config.GetTableDesc, and the result is
    /// returned boxed as object.
    /// </summary>
    internal static object LoadTableDescription(object c) => ((object)ElleTix.Sys.Config.GetTableDesc((string)c));
    /// <summary>
    /// BindTableRow hands the STABLEDESCRow to the designer form, and GetBoundTableRow returns the
    /// result of the form's ViewBlob method. The byte[] setters below need a byte array, so the
    /// value from ViewBlob must be one.
    /// </summary>
    internal static void BindTableRow(object c, object e) => ((ViewDesigner.ViewDesignerForm)c).BindRow((DbMapping.STABLEDESCRow)e);
    internal static object GetBoundTableRow(object c) => ((ViewDesigner.ViewDesignerForm)c).ViewBlob();
    internal static void SetTableInvoiceParam(object c, object e) => ((DbMapping.STABLEDESCRow)c).INVOICEPARAM = (byte[])e;
    internal static object GetTableInvoiceDetailParam(object c) => ((DbMapping.STABLEDESCRow)c).INVOICEDETAILPARAM;
    internal static void SetTableInvoiceDetailParam(object c, object e) => ((DbMapping.STABLEDESCRow)c).INVOICEDETAILPARAM = (byte[])e;
    internal static object GetCollectionEnumerator2(object c) => ((System.Windows.Forms.BaseCollection)c).GetEnumerator();
    /// <summary>
    /// AppendLine returns the same StringBuilder, so calls can be chained on the returned object.
    /// </summary>
    internal static object AppendTextLine(object c, object e) => ((System.Text.StringBuilder)c).AppendLine((string)e);
    /// <summary>
    /// Clipboard.GetText returns an empty string when the clipboard holds no text, and it must run
    /// on an STA thread.
    /// </summary>
    internal static object GetClipboardText() { var text = System.Windows.Forms.Clipboard.GetText();
            return text; }
    /// <summary>
    /// Split keeps empty entries, so "a,,b" split on ',' gives three parts, the middle one empty.
    /// </summary>
    internal static object SplitByChars(object c, object e) => ((string)c).Split((char[])e);
    /// <summary>
    /// On STABLEDESCRow, FORMAT is set as byte[], unlike the string FORMAT member of SCOLUMNRow.
    /// </summary>
    internal static object GetTableFormat(object c) => ((DbMapping.STABLEDESCRow)c).FORMAT;
    /// <summary>
    /// Returns the result of the conditional-format form's GridDataBytes method, which
    /// SetTableFormat below would need as a byte[].
    /// </summary>
    internal static object ReadSourceText(object c) => ((ConditionalFormatting.ConditionalFormatForm)c).GridDataBytes();
    internal static void SetTableFormat(object c, object e) => ((DbMapping.STABLEDESCRow)c).FORMAT = (byte[])e;
}

}
