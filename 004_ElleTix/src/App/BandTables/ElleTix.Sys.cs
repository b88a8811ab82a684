/*
 * Static helpers that each take an untyped target, and sometimes a value, cast them to one
 * concrete FastReport, ADO.NET, WinForms, Krypton or application type, and then read, set, call or
 * subscribe to a single member. Callers pass plain objects, so a wrong type shows up only at run
 * time, as an InvalidCastException from the cast. The helpers share no state, and no call depends
 * on another having run. Chained calls build reports (pages, bands, tables, formats, registered
 * data), walk grid rows and cells, and set up controls, field maps and the navigator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys;
using ColumnTreeEditor;
namespace App.BandTables
{
	internal partial class BandTableForm : No1Form, IAddEditForm, ITreeQuickAdd
	{
		/// <summary>
		/// Every helper in this class works the same way: a target of the wrong type throws
		/// InvalidCastException. A null target passes the cast, then throws NullReferenceException
		/// when the member is used.
		/// </summary>
		internal static object GetBaseName(object target) => ((FastReport.Base)target).Name;
		/// <summary>
		/// The span is passed through as given; nothing here checks it against the number of
		/// columns in the table.
		/// </summary>
		internal static void SetCellColSpan(object target, int value) => ((FastReport.Table.TableCell)target).ColSpan = value;
		/// <summary>
		/// Both arguments are cast to string. A null value makes string.Contains throw
		/// ArgumentNullException, and the match is ordinal and case-sensitive.
		/// </summary>
		internal static bool StringContains(object target, object value) => ((string)target).Contains((string)value);
		/// <summary>
		/// Sets the pattern string on an existing CustomFormat; SetTextObjectFormat and
		/// AddFormatToCollection are what attach a format to a text object.
		/// </summary>
		internal static void SetCustomFormatText(object target, object value) => ((FastReport.Format.CustomFormat)target).Format = (string)value;
		/// <summary>
		/// The value must be a FormatBase or null, since a reference-type cast lets null through.
		/// </summary>
		internal static void SetTextObjectFormat(object target, object value) => ((FastReport.TextObjectBase)target).Format = (FastReport.Format.FormatBase)value;
		internal static void AddRowChild(object target, object value) => ((FastReport.Table.TableRow)target).AddChild((FastReport.Base)value);
		internal static object GetTableRows2(object target) => ((FastReport.Table.TableBase)target).Rows;
		internal static void CreateUniqueTableNames(object target) => ((FastReport.Table.TableBase)target).CreateUniqueNames();
		/// <summary>
		/// Works for any System.Collections.CollectionBase subclass; a collection from another
		/// hierarchy, such as DataGridViewRowCollection, fails the cast.
		/// </summary>
		internal static int GetCollectionCount(object target) => ((System.Collections.CollectionBase)target).Count;
		internal static object GetGroupCondition(object target) => ((FastReport.GroupHeaderBand)target).Condition;
		/// <summary>
		/// A non-string value throws on the cast, while a null value passes it and is handed to
		/// DataTable.
		/// </summary>
		internal static void SetDataTableName(object target, object value) => ((System.Data.DataTable)target).TableName = (string)value;
		/// <summary>
		/// Returns null when the table has not been added to a DataSet.
		/// </summary>
		internal static object GetDataTableDataSet(object target) => ((System.Data.DataTable)target).DataSet;
		/// <summary>
		/// The value must be a whole DataSet, so every table in it is registered with the report in
		/// one call.
		/// </summary>
		internal static void RegisterReportData(object target, object value) => ((FastReport.Report)target).RegisterData((System.Data.DataSet)value);
		/// <summary>
		/// Looks the source up by its name string, so the value must be a string.
		/// </summary>
		internal static object GetReportDataSource(object target, object value) => ((FastReport.Report)target).GetDataSource((string)value);
		internal static void SetDataComponentEnabled(object target, bool value) => ((FastReport.Data.DataComponentBase)target).Enabled = value;
		/// <summary>
		/// The margin setters below take floats and pass them to the page unchanged.
		/// </summary>
		internal static void SetPageLandscape(object target, bool value) => ((FastReport.ReportPage)target).Landscape = value;
		internal static void SetPageLeftMargin(object target, float value) => ((FastReport.ReportPage)target).LeftMargin = value;
		internal static void SetPageTopMargin(object target, float value) => ((FastReport.ReportPage)target).TopMargin = value;
		internal static void SetPageRightMargin(object target, float value) => ((FastReport.ReportPage)target).RightMargin = value;
		internal static void SetPageBottomMargin(object target, float value) => ((FastReport.ReportPage)target).BottomMargin = value;
		internal static object GetReportPages(object target) => ((FastReport.Report)target).Pages;
		/// <summary>
		/// This setter and the band setters below cast the value to one exact band type, so passing
		/// a band of another kind, for example a PageHeaderBand here, throws.
		/// </summary>
		internal static void SetPageReportTitle(object target, object value) => ((FastReport.ReportPage)target).ReportTitle = (FastReport.ReportTitleBand)value;
		internal static object GetPageReportTitle(object target) => ((FastReport.ReportPage)target).ReportTitle;
		internal static void AddBandChild(object target, object value) => ((FastReport.BandBase)target).AddChild((FastReport.Base)value);
		/// <summary>
		/// Returns the top BorderLine; SetBorderLineStyle and SetBorderLineColor then act on the
		/// line returned.
		/// </summary>
		internal static object GetBorderTopLine(object target) => ((FastReport.Border)target).TopLine;
		internal static void SetBorderLineStyle(object target, FastReport.LineStyle value) => ((FastReport.BorderLine)target).Style = value;
		internal static void SetBorderLineColor(object target, System.Drawing.Color value) => ((FastReport.BorderLine)target).Color = value;
		/// <summary>
		/// The value must be a char[] of separators. With RemoveEmptyEntries, splitting "a,,b" on
		/// ',' gives two parts, "a" and "b", where None gives three. The string[] comes back typed
		/// as object.
		/// </summary>
		internal static object SplitString(object target, object value, System.StringSplitOptions options) => ((string)target).Split((char[])value, options);
		internal static void SetPageHeaderBand(object target, object value) => ((FastReport.ReportPage)target).PageHeader = (FastReport.PageHeaderBand)value;
		internal static object GetPageHeaderBand(object target) => ((FastReport.ReportPage)target).PageHeader;
		/// <summary>
		/// The value is a DataTable filter expression. It returns a DataRow[], which is empty when
		/// no row matches, and a malformed expression throws from DataTable.
		/// </summary>
		internal static object SelectDataTableRows(object target, object value) => ((System.Data.DataTable)target).Select((string)value);
		internal static void SetGroupCondition(object target, object value) => ((FastReport.GroupHeaderBand)target).Condition = (string)value;
		internal static object GetPageBands(object target) => ((FastReport.ReportPage)target).Bands;
		/// <summary>
		/// Links the footer to an existing group header; the footer type is checked by the cast.
		/// </summary>
		internal static void SetGroupFooterBand(object target, object value) => ((FastReport.GroupHeaderBand)target).GroupFooter = (FastReport.GroupFooterBand)value;
		internal static void SetDataBandSource(object target, object value) => ((FastReport.DataBand)target).DataSource = (FastReport.Data.DataSourceBase)value;
		internal static void SetComponentCanGrow(object target, bool value) => ((FastReport.ReportComponentBase)target).CanGrow = value;
		internal static void AddPageChild(object target, object value) => ((FastReport.ReportPage)target).AddChild((FastReport.Base)value);
		internal static void SetPageReportSummary(object target, object value) => ((FastReport.ReportPage)target).ReportSummary = (FastReport.ReportSummaryBand)value;
		internal static object GetPageReportSummary(object target) => ((FastReport.ReportPage)target).ReportSummary;
		internal static object GetTextObjectFormats(object target) => ((FastReport.TextObjectBase)target).Formats;
		/// <summary>
		/// Returns the index at which the format was stored in the collection.
		/// </summary>
		internal static int AddFormatToCollection(object target, object value) => ((FastReport.Format.FormatCollection)target).Add((FastReport.Format.FormatBase)value);
		internal static object GetTextBoxLines(object target) => ((System.Windows.Forms.TextBoxBase)target).Lines;
		internal static void SetPageFooterBand(object target, object value) => ((FastReport.ReportPage)target).PageFooter = (FastReport.PageFooterBand)value;
		internal static object GetPageFooterBand(object target) => ((FastReport.ReportPage)target).PageFooter;
		/// <summary>
		/// Turning this off before ClearGridColumns keeps a later data binding from regenerating
		/// columns on its own.
		/// </summary>
		internal static void SetGridAutoGenerateColumns(object target, bool value) => ((System.Windows.Forms.DataGridView)target).AutoGenerateColumns = value;
		internal static object GetDataSetTables(object target) => ((System.Data.DataSet)target).Tables;
		/// <summary>
		/// An index outside 0 to Count-1 throws.
		/// </summary>
		internal static object GetDataTableAt(object target, int value) => ((System.Data.DataTableCollection)target)[value];
		internal static void ClearGridColumns(object target) => ((System.Windows.Forms.DataGridViewColumnCollection)target).Clear();
		internal static object GetValueEditorValue(object target) => ((ColumnTreeView)target).EditValue;
		internal static void LoadViewData(object target) => ((ViewLoader)target).LoadData();
		/// <summary>
		/// The selected KryptonPage is returned as object for the caller to cast.
		/// </summary>
		internal static object GetNavigatorSelectedPage(object target) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).SelectedPage;
		internal static void SetControlDock(object target, System.Windows.Forms.DockStyle value) => ((System.Windows.Forms.Control)target).Dock = value;
		internal static object GetChildControls2(object target) => ((System.Windows.Forms.Control)target).Controls;
		/// <summary>
		/// The target is the ControlCollection from GetChildControls2, not the parent control
		/// itself.
		/// </summary>
		internal static void AddChildControl(object target, object value) => ((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)value);
		/// <summary>
		/// The target must be a string; the result comes back as object.
		/// </summary>
		internal static object ResolveDbObject(object target) =>
		DbUtils.ConvertToCode((string)target);
		internal static object ToArrayValue(object target) => ConvertTo.Array(target);
		internal static void SetTextSourceText(object target, object value) => ((FastReport.Editor.TextSource.TextSource)target).Text = (string)value;
		/// <summary>
		/// Each call adds one more subscription, so registering the same handler twice makes it run
		/// twice on each change.
		/// </summary>
		internal static void AddControlTextChanged(object target, object value) => ((System.Windows.Forms.Control)target).TextChanged += (System.EventHandler)value;
		/// <summary>
		/// GetRowEventRow, GetRowCells, GetCellAt and SetCellValue chain together to write a value
		/// into a cell of a row from a DataGridView row event.
		/// </summary>
		internal static object GetRowEventRow(object target) => ((System.Windows.Forms.DataGridViewRowEventArgs)target).Row;
		internal static object GetRowCells(object target) => ((System.Windows.Forms.DataGridViewRow)target).Cells;
		/// <summary>
		/// Works for rows and columns alike, since both derive from DataGridViewBand.
		/// </summary>
		internal static int GetBandIndex(object target) => ((System.Windows.Forms.DataGridViewBand)target).Index;
		internal static object GetCellAt(object target, int value) => ((System.Windows.Forms.DataGridViewCellCollection)target)[value];
		internal static void SetCellValue(object target, object value) => ((System.Windows.Forms.DataGridViewCell)target).Value = value;
		/// <summary>
		/// RowIndex is -1 when the header row is clicked, and passing -1 on to GetRowAt makes the
		/// row indexer throw.
		/// </summary>
		internal static int GetCellEventRowIndex(object target) => ((System.Windows.Forms.DataGridViewCellEventArgs)target).RowIndex;
		internal static object GetGridRows(object target) => ((System.Windows.Forms.DataGridView)target).Rows;
		internal static object GetRowAt(object target, int value) => ((System.Windows.Forms.DataGridViewRowCollection)target)[value];
		/// <summary>
		/// DataBoundItem is null for rows that are not bound, such as the new-row placeholder. That
		/// null then fails in GetDataRowViewRow on member access.
		/// </summary>
		internal static object GetRowDataBoundItem(object target) => ((System.Windows.Forms.DataGridViewRow)target).DataBoundItem;
		/// <summary>
		/// The bound item must be a DataRowView, as it is when the grid is bound to a DataTable or
		/// DataView; other bound objects fail this cast.
		/// </summary>
		internal static object GetDataRowViewRow(object target) => ((System.Data.DataRowView)target).Row;
		/// <summary>
		/// Setting Checked to a different value raises CheckedChanged, so handlers added through
		/// AddCheckBoxCheckedChanged run at once.
		/// </summary>
		internal static void SetCheckBoxChecked(object target, bool value) => ((System.Windows.Forms.CheckBox)target).Checked = value;
		/// <summary>
		/// Each BeginInit must be followed by EndInit on the same object before the component is
		/// used.
		/// </summary>
		internal static void BeginInitSupport(object target) => ((System.ComponentModel.ISupportInitialize)target).BeginInit();
		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control; this and
		/// SuspendLayoutForContainer run the same call.
		/// </summary>
		internal static void SuspendControlLayout(object target) => ((System.Windows.Forms.Control)target).SuspendLayout();
		internal static object GetKryptonSplitPanel1(object target) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Panel1;
		internal static object GetKryptonSplitPanel2(object target) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Panel2;
		internal static object GetSplitContainerPanel1(object target) => ((System.Windows.Forms.SplitContainer)target).Panel1;
		internal static object GetSplitContainerPanel2(object target) => ((System.Windows.Forms.SplitContainer)target).Panel2;
		internal static void SuspendLayoutForContainer(object target) => ((System.Windows.Forms.Control)target).SuspendLayout();
		internal static System.Drawing.Color GetTransparentColor() => Color.Transparent;
		internal static void SetControlBackColor(object target, System.Drawing.Color value) => ((System.Windows.Forms.Control)target).BackColor = value;
		/// <summary>
		/// EditValue takes any object without a cast; the picture control decides what it accepts.
		/// </summary>
		internal static void SetPictureEditValue(object target, object value) => ((ElleTix.Sys.No1Picture)target).EditValue = value;
		internal static void SetControlLocation(object target, System.Drawing.Point value) => ((System.Windows.Forms.Control)target).Location = value;
		internal static void SetControlName(object target, object value) => ((System.Windows.Forms.Control)target).Name = (string)value;
		internal static void SetPictureResizeH(object target, int value) => ((ElleTix.Sys.No1Picture)target).ResizeH = value;
		internal static void SetPictureResizeW(object target, int value) => ((ElleTix.Sys.No1Picture)target).ResizeW = value;
		internal static void SetControlSize(object target, System.Drawing.Size value) => ((System.Windows.Forms.Control)target).Size = value;
		internal static void SetControlTabIndex(object target, int value) => ((System.Windows.Forms.Control)target).TabIndex = value;
		internal static void SetControlAutoSize(object target, bool value) => ((System.Windows.Forms.Control)target).AutoSize = value;
		internal static System.Drawing.Color GetWhiteColor() => Color.White;
		internal static void SetLookupEditStyle(object target, ElleTix.Sys.LookupStyle value) => ((ElleTix.Sys.No1LookupEdit)target).LookupStyle = value;
		internal static void SetControlTabStop(object target, bool value) => ((System.Windows.Forms.Control)target).TabStop = value;
		internal static void SetButtonVisualStyleBackColor(object target, bool value) => ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
		/// <summary>
		/// Sets AllowSelect on the ColumnTreeView.
		/// </summary>
		internal static void SetValueEditorFlag(object target, bool value) => ((ColumnTreeView)target).AllowSelect = value;
		internal static void AddCheckBoxCheckedChanged(object target, object value) => ((System.Windows.Forms.CheckBox)target).CheckedChanged += (System.EventHandler)value;
		/// <summary>
		/// Setting CheckState to Indeterminate or Checked also makes Checked true, so
		/// CheckedChanged can fire from this setter too.
		/// </summary>
		internal static void SetCheckBoxCheckState(object target, System.Windows.Forms.CheckState value) => ((System.Windows.Forms.CheckBox)target).CheckState = value;
		/// <summary>
		/// The field-map setters fill one No1FieldMap. DataField takes any object, EditControl must
		/// implement INo1Control, and LabelControl must be a Label or null.
		/// </summary>
		internal static void SetFieldMapperId(object target, object value) => ((ElleTix.Sys.No1FieldMapper)target).ID = (string)value;
		internal static void SetFieldMapDataField(object target, object value) => ((ElleTix.Sys.No1FieldMap)target).DataField = value;
		internal static void SetFieldMapEditControl(object target, object value) => ((ElleTix.Sys.No1FieldMap)target).EditControl = (ElleTix.Sys.INo1Control)value;
		internal static void SetFieldMapLabelControl(object target, object value) => ((ElleTix.Sys.No1FieldMap)target).LabelControl = (System.Windows.Forms.Label)value;
		internal static void SetFieldMapAllowDuplicate(object target, bool value) => ((ElleTix.Sys.No1FieldMap)target).AllowDuplicate = value;
		internal static void SetFieldMapAllowEmpty(object target, bool value) => ((ElleTix.Sys.No1FieldMap)target).AllowEmpty = value;
		/// <summary>
		/// Table takes any object, with no cast.
		/// </summary>
		internal static void SetFieldMapperTable(object target, object value) => ((ElleTix.Sys.No1FieldMapper)target).Table = value;
		internal static void SetControlAnchor(object target, System.Windows.Forms.AnchorStyles value) => ((System.Windows.Forms.Control)target).Anchor = value;
		internal static void SetNavigatorAllowPageReorder(object target, bool value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).AllowPageReorder = value;
		internal static void SetNavigatorAllowTabFocus(object target, bool value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).AllowTabFocus = value;
		internal static object GetNavigatorButton(object target) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Button;
		internal static void SetNavigatorButtonDisplayLogic(object target, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic value) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)target).ButtonDisplayLogic = value;
		internal static void SetNavigatorButtonCloseAction(object target, ComponentFactory.Krypton.Navigator.CloseButtonAction value) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)target).CloseButtonAction = value;
		internal static void SetNavigatorButtonCloseDisplay(object target, ComponentFactory.Krypton.Navigator.ButtonDisplay value) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)target).CloseButtonDisplay = value;
		internal static void SetNavigatorName(object target, object value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Name = (string)value;
		internal static object GetNavigatorPages(object target) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Pages;
		/// <summary>
		/// The value must be an array whose elements are KryptonPage, and the pages are appended in
		/// array order.
		/// </summary>
		internal static void AddNavigatorPages(object target, object value) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)target).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])value);
		/// <summary>
		/// When AddNavigatorSelectedPageChanged runs first, this selection raises the handler; when
		/// it runs after, the starting selection goes unseen.
		/// </summary>
		internal static void SetNavigatorSelectedIndex(object target, int value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).SelectedIndex = value;
		internal static void AddNavigatorSelectedPageChanged(object target, object value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).SelectedPageChanged += (System.EventHandler)value;
	}
}
