/*
 * Static one-line accessors that each take untyped operands, cast them to a concrete type and do a
 * single member read, write or call. The operand types are data rows from DbMapping and
 * ElleTix.Db, WinForms controls and event args, Krypton navigator objects, and strings or
 * builders. No method here keeps or shares state, so they can be called in any order. A wrong
 * runtime type surfaces as InvalidCastException at the cast. The row setters only assign
 * properties, and UpdateStableDescRow and UpdateScolumnRow are separate calls on the BaseRow type.
 */
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;

namespace App.TableDesigner
{
    internal partial class BindingAccessors : UserControl
    {
        /// <summary>
        /// Row gives the DataRow behind the view. A non-DataRowView argument throws
        /// InvalidCastException, and null throws NullReferenceException when Row is read.
        /// </summary>
        internal static object GetDataRowViewRow(object view) => ((DataRowView)view).Row;

        internal static void ShowWarningMessage(object message)
        {
            // The message is cast to string before Msg is called, so a non-string argument throws
            // before any dialog appears.
            Msg.ShowWarning((string)message);
        }

        internal static object GetScolumnControlType(object row) => ((SCOLUMNRow)row).CONTROLTYPE;

        internal static object GetScolumnCaption(object row) => ((SCOLUMNRow)row).CAPTION;

        internal static object GetScolumnRefTableId(object row) => ((SCOLUMNRow)row).REFTABLEID;

        /// <summary>
        /// Displayed is true only while some part of the row or column band is visible on screen,
        /// so a band scrolled out of view reports false.
        /// </summary>
        internal static bool IsBandDisplayed(object band) => ((DataGridViewBand)band).Displayed;

        /// <summary>
        /// DataGridView rejects an index outside its row range with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetGridFirstDisplayedScrollingRowIndex(object grid, int index) => ((DataGridView)grid).FirstDisplayedScrollingRowIndex = index;

        /// <summary>
        /// The value is cast to string, so null assigns null and any non-string throws
        /// InvalidCastException. The other object-typed string setters below behave the same way.
        /// </summary>
        internal static void SetStableDescDescription(object row, object value) => ((STABLEDESCRow)row).DESCRIPTION = (string)value;

        internal static bool IsCheckBoxChecked(object checkBox) => ((CheckBox)checkBox).Checked;

        /// <summary>
        /// The int-typed setters pass the number through unchanged; nothing here checks its range.
        /// </summary>
        internal static void SetStableDescUseDefaultAeForm(object row, int value) => ((STABLEDESCRow)row).USEDEFAULTAEFORM = value;

        internal static void SetStableDescGenNo(object row, int value) => ((STABLEDESCRow)row).GENNO = value;

        internal static void SetStableDescNoTemplate(object row, object value) => ((STABLEDESCRow)row).NOTEMPLATE = (string)value;

        internal static void SetStableDescInvoicePrint(object row, int value) => ((STABLEDESCRow)row).INVOICEPRINT = value;

        internal static void SetStableDescBarcodePrint(object row, int value) => ((STABLEDESCRow)row).BARCODEPRINT = value;

        internal static void SetStableDescMustSelectCategory(object row, int value) => ((STABLEDESCRow)row).MUSTSELECTCATEGORY = value;

        internal static void SetStableDescAutoReport(object row, int value) => ((STABLEDESCRow)row).AUTOREPORT = value;

        internal static object GetLookupEditStringValue(object lookupEdit) => ((No1LookupEdit)lookupEdit).StringValue;

        internal static void SetStableDescCottang(object row, object value) => ((STABLEDESCRow)row).COTTANG = (string)value;

        internal static void SetStableDescReadOnly(object row, int value) => ((STABLEDESCRow)row).READONLY = value;

        internal static void SetStableDescFunctionId(object row, object value) => ((STABLEDESCRow)row).SFUNCTIONID = (string)value;

        /// <summary>
        /// Control.Visible also reads false when any parent container is hidden, not only when this
        /// control's own flag is off.
        /// </summary>
        internal static bool IsControlVisible(object control) => ((Control)control).Visible;

        /// <summary>
        /// SelectedIndex is -1 when no item is selected.
        /// </summary>
        internal static int GetListControlSelectedIndex(object listControl) => ((ListControl)listControl).SelectedIndex;

        internal static void SetStableDescTableType(object row, int value) => ((STABLEDESCRow)row).TABLETYPE = value;

        /// <summary>
        /// The row must derive from BaseRow&lt;STABLEDESCInfo&gt;, or the cast throws before Update
        /// is called.
        /// </summary>
        internal static void UpdateStableDescRow(object row) => ((BaseRow<STABLEDESCInfo>)row).Update();

        /// <summary>
        /// RowState is one of Added, Modified, Deleted, Detached or Unchanged.
        /// </summary>
        internal static DataRowState GetDataRowState(object row) => ((DataRow)row).RowState;

        /// <summary>
        /// ToLower uses the current culture. "ID" becomes "id" under English, but under Turkish the
        /// "I" becomes a dotless i.
        /// </summary>
        internal static object ToLowerText(object text) => ((string)text).ToLower();

        /// <summary>
        /// The SQL text is handed to ExecSql exactly as given.
        /// </summary>
        internal static void ExecuteDatabaseSql(object database, object sql) => ((Database)database).ExecSql((string)sql);

        /// <summary>
        /// Asking for DataRowVersion.Original on a newly Added row throws VersionNotFoundException,
        /// and an unknown column name throws ArgumentException.
        /// </summary>
        internal static object GetDataRowValue(object row, object columnName, DataRowVersion version) => ((DataRow)row)[(string)columnName, version];

        /// <summary>
        /// For example, "ABCDEF" with startIndex 2 and length 3 gives "CDE". If startIndex plus
        /// length exceeds the text length, ArgumentOutOfRangeException is thrown.
        /// </summary>
        internal static object SubstringText(object text, int startIndex, int length) => ((string)text).Substring(startIndex, length);

        internal static object GetFirstFieldString2(object database, object sql) => ((Database)database).GetFirstFieldString((string)sql);

        /// <summary>
        /// Both operands are cast to string and compared ordinally by value. Two nulls count as
        /// equal, while null against "" counts as not equal.
        /// </summary>
        internal static bool IsStringNotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static void SetScolumnStableDescId(object row, object value) => ((SCOLUMNRow)row).STABLEDESCID = (string)value;

        internal static object GetScolumnAllowDuplicate(object row) => ((SCOLUMNRow)row).ALLOWDUPLICATE;

        internal static void SetScolumnAllowDuplicate(object row, object value) => ((SCOLUMNRow)row).ALLOWDUPLICATE = (string)value;

        internal static object GetScolumnAllowEmpty(object row) => ((SCOLUMNRow)row).ALLOWEMPTY;

        internal static void SetScolumnAllowEmpty(object row, object value) => ((SCOLUMNRow)row).ALLOWEMPTY = (string)value;

        /// <summary>
        /// SHOWONLOOKUP and ISSYSTEM are int-typed and MAXVALUE and MINVALUE decimal-typed, so
        /// their accessors need no cast on the value, unlike the string fields.
        /// </summary>
        internal static int GetScolumnShowOnLookup(object row) => ((SCOLUMNRow)row).SHOWONLOOKUP;

        internal static void SetScolumnShowOnLookup(object row, int value) => ((SCOLUMNRow)row).SHOWONLOOKUP = value;

        internal static object GetScolumnAutoReport(object row) => ((SCOLUMNRow)row).AUTOREPORT;

        internal static void SetScolumnAutoReport(object row, object value) => ((SCOLUMNRow)row).AUTOREPORT = (string)value;

        internal static void SetScolumnCaption(object row, object value) => ((SCOLUMNRow)row).CAPTION = (string)value;

        internal static void SetScolumnControlType(object row, object value) => ((SCOLUMNRow)row).CONTROLTYPE = (string)value;

        internal static object GetScolumnDefaultConfigId(object row) => ((SCOLUMNRow)row).DEFAULTCONFIGID;

        internal static void SetScolumnDefaultConfigId(object row, object value) => ((SCOLUMNRow)row).DEFAULTCONFIGID = (string)value;

        internal static object GetScolumnEnableConfigId(object row) => ((SCOLUMNRow)row).ENABLECONFIGID;

        internal static void SetScolumnEnableConfigId(object row, object value) => ((SCOLUMNRow)row).ENABLECONFIGID = (string)value;

        internal static object GetScolumnTitleConfigId(object row) => ((SCOLUMNRow)row).TITLECONFIGID;

        internal static void SetScolumnTitleConfigId(object row, object value) => ((SCOLUMNRow)row).TITLECONFIGID = (string)value;

        internal static object GetScolumnFormat(object row) => ((SCOLUMNRow)row).FORMAT;

        internal static void SetScolumnFormat(object row, object value) => ((SCOLUMNRow)row).FORMAT = (string)value;

        internal static int GetScolumnIsSystem(object row) => ((SCOLUMNRow)row).ISSYSTEM;

        internal static void SetScolumnIsSystem(object row, int value) => ((SCOLUMNRow)row).ISSYSTEM = value;

        internal static decimal GetScolumnMaxValue(object row) => ((SCOLUMNRow)row).MAXVALUE;

        internal static void SetScolumnMaxValue(object row, decimal value) => ((SCOLUMNRow)row).MAXVALUE = value;

        internal static decimal GetScolumnMinValue(object row) => ((SCOLUMNRow)row).MINVALUE;

        internal static void SetScolumnMinValue(object row, decimal value) => ((SCOLUMNRow)row).MINVALUE = value;

        internal static void SetScolumnName(object row, object value) => ((SCOLUMNRow)row).NAME = (string)value;

        internal static void SetScolumnRefTableId(object row, object value) => ((SCOLUMNRow)row).REFTABLEID = (string)value;

        internal static object GetScolumnFunctionId(object row) => ((SCOLUMNRow)row).SFUNCTIONID;

        internal static void SetScolumnFunctionId(object row, object value) => ((SCOLUMNRow)row).SFUNCTIONID = (string)value;

        internal static object GetScolumnTag(object row) => ((SCOLUMNRow)row).TAG;

        internal static void SetScolumnTag(object row, object value) => ((SCOLUMNRow)row).TAG = (string)value;

        internal static object GetScolumnTooltip(object row) => ((SCOLUMNRow)row).TOOLTIP;

        internal static void SetScolumnTooltip(object row, object value) => ((SCOLUMNRow)row).TOOLTIP = (string)value;

        /// <summary>
        /// The cast requires BaseRow&lt;SCOLUMNInfo&gt;, which mirrors UpdateStableDescRow for the
        /// other row type.
        /// </summary>
        internal static void UpdateScolumnRow(object row) => ((BaseRow<SCOLUMNInfo>)row).Update();

        internal static object GetScolumnId(object row) => ((SCOLUMNRow)row).ID;

        /// <summary>
        /// This only calls the static WriteStatus on App.Designer.ManagementControl; nothing is
        /// passed in or returned.
        /// </summary>
        internal static void TriggerSharedRefresh()
        {
            App.Designer.ManagementControl.WriteStatus();
        }

        internal static void InitializeConfig()
        {
            Config.Initialize();
        }

        internal static DialogResult ShowYesNoPrompt(object message)
        {
            return Msg.ShowYesNo((string)message);
        }

        /// <summary>
        /// Returns the immediate parent only, and null for a top-level control. GetControlContainer
        /// reads the same Parent property.
        /// </summary>
        internal static object GetControlParent(object control) => ((Control)control).Parent;

        internal static object GetControlContainer(object control) => ((Control)control).Parent;

        internal static object GetNavigatorPages(object navigator) => ((KryptonNavigator)navigator).Pages;

        internal static object GetNavigatorSelectedPage(object navigator) => ((KryptonNavigator)navigator).SelectedPage;

        /// <summary>
        /// Only the top-level Message is returned; inner exception messages are not included.
        /// </summary>
        internal static object GetExceptionMessage(object exception) => ((System.Exception)exception).Message;

        /// <summary>
        /// On Windows this is "\r\n".
        /// </summary>
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        internal static object GetDataRowItemByIndex(object row, int index) => ((DataRow)row)[index];

        /// <summary>
        /// The three CellFormatting accessors read the cell being painted, so indexes and style
        /// refer to one cell per call.
        /// </summary>
        internal static int GetFormattingRowIndex(object args) => ((DataGridViewCellFormattingEventArgs)args).RowIndex;

        internal static int GetFormattingColumnIndex(object args) => ((DataGridViewCellFormattingEventArgs)args).ColumnIndex;

        internal static object GetFormattingCellStyle(object args) => ((DataGridViewCellFormattingEventArgs)args).CellStyle;

        /// <summary>
        /// Color is a value type, so callers get their own copy.
        /// </summary>
        internal static Color GetLightPinkColor()
        {
            return Color.LightPink;
        }

        /// <summary>
        /// The CellStyle given by CellFormatting applies to the current paint of that cell only;
        /// the grid's stored styles are left as they are.
        /// </summary>
        internal static void SetCellStyleBackColor(object cellStyle, Color color) => ((DataGridViewCellStyle)cellStyle).BackColor = color;

        internal static Color GetLightYellowColor()
        {
            return Color.LightYellow;
        }

        /// <summary>
        /// KeyCode strips modifier flags, so Ctrl+V reports just Keys.V.
        /// </summary>
        internal static Keys GetKeyEventKeyCode(object args) => ((KeyEventArgs)args).KeyCode;

        internal static void SelectControl(object control) => ((Control)control).Select();

        /// <summary>
        /// RowIndex is -1 when the event comes from a column header; the mouse-event accessors
        /// below behave the same way.
        /// </summary>
        internal static int GetCellEventRowIndex(object args) => ((DataGridViewCellEventArgs)args).RowIndex;

        internal static int GetCellEventColumnIndex(object args) => ((DataGridViewCellEventArgs)args).ColumnIndex;

        /// <summary>
        /// The value is cast to string and passed to TableEditForm.NormalizeName, and its result is
        /// returned untyped.
        /// </summary>
        internal static object ResolveHelperValue(object value)
        {
            return MenuTableEditor.TableEditForm.NormalizeName((string)value);
        }

        /// <summary>
        /// InvalidateRow schedules a repaint of that row, which raises CellFormatting again for its
        /// cells. An index outside the rows throws.
        /// </summary>
        internal static void InvalidateGridRow(object grid, int rowIndex) => ((DataGridView)grid).InvalidateRow(rowIndex);

        /// <summary>
        /// The string overloads of StartsWith and EndsWith compare using the current culture, not
        /// ordinally.
        /// </summary>
        internal static bool StringStartsWith(object text, object value) => ((string)text).StartsWith((string)value);

        internal static bool StringEndsWith(object text, object value) => ((string)text).EndsWith((string)value);

        internal static int GetCellMouseRowIndex(object args) => ((DataGridViewCellMouseEventArgs)args).RowIndex;

        internal static int GetCellMouseColumnIndex(object args) => ((DataGridViewCellMouseEventArgs)args).ColumnIndex;

        /// <summary>
        /// ShowDialog blocks until the form closes, then returns its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        /// <summary>
        /// The page is cast to KryptonPage, so any other object throws before the navigator is
        /// touched.
        /// </summary>
        internal static void SetNavigatorSelectedPage(object navigator, object page) => ((KryptonNavigator)navigator).SelectedPage = (KryptonPage)page;

        /// <summary>
        /// LoadFieldMappers runs on the ManagementControl instance passed in, not on a static
        /// member.
        /// </summary>
        internal static void RunCoreRefresh(object control) => ((App.Designer.ManagementControl)control).LoadFieldMappers();

        internal static object GetStableDescInvoiceParam(object row) => ((STABLEDESCRow)row).INVOICEPARAM;

        internal static object GetTableDescriptor(object tableId)
        {
            return Config.GetTableDesc((string)tableId);
        }

        /// <summary>
        /// The row is handed to ColumnOrderForm.LoadDescriptor; the form then works from that
        /// STABLEDESCRow.
        /// </summary>
        internal static void InsertStableDescRow(object form, object row) => ((ColumnDesigner.ColumnOrderForm)form).LoadDescriptor((STABLEDESCRow)row);

        internal static object GetSelectedRowsFromHost(object form) => ((ColumnDesigner.ColumnOrderForm)form).GetEditValue();

        /// <summary>
        /// The invoice parameter fields are byte arrays, so a non-byte[] value throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetStableDescInvoiceParam(object row, object value) => ((STABLEDESCRow)row).INVOICEPARAM = (byte[])value;

        internal static object GetStableDescInvoiceDetailParam(object row) => ((STABLEDESCRow)row).INVOICEDETAILPARAM;

        internal static void SetStableDescInvoiceDetailParam(object row, object value) => ((STABLEDESCRow)row).INVOICEDETAILPARAM = (byte[])value;

        /// <summary>
        /// The enumerator is returned as object, so callers must cast it back before calling
        /// MoveNext.
        /// </summary>
        internal static object GetBaseCollectionEnumerator(object collection) => ((BaseCollection)collection).GetEnumerator();

        /// <summary>
        /// AppendLine writes the text followed by Environment.NewLine and returns the same builder,
        /// which allows chaining.
        /// </summary>
        internal static object AppendLineToBuilder(object builder, object line) => ((StringBuilder)builder).AppendLine((string)line);

        /// <summary>
        /// Clipboard.GetText returns an empty string when the clipboard holds no text, and it must
        /// run on an STA thread.
        /// </summary>
        internal static object GetClipboardText()
        {
            return Clipboard.GetText();
        }

        /// <summary>
        /// Adjacent separators produce empty entries. For example, "a\t\tb" split on tab gives "a",
        /// "" and "b".
        /// </summary>
        internal static object SplitText(object text, object separators) => ((string)text).Split((char[])separators);

        internal static object GetStableDescFormat(object row) => ((STABLEDESCRow)row).FORMAT;

        /// <summary>
        /// SerializeGridData runs on the ConditionalFormatForm and its result is returned untyped.
        /// The FORMAT setter below expects byte[].
        /// </summary>
        internal static object ReadWrappedTable(object form) => ((ConditionalFormatting.ConditionalFormatForm)form).SerializeGridData();

        internal static void SetStableDescFormatBytes(object row, object value) => ((STABLEDESCRow)row).FORMAT = (byte[])value;
    }
}
