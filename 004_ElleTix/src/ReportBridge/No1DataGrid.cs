namespace ReportBridge
{
    using DbMapping;
    using FastReport;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Designer;
    using ElleTix.Db;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class No1DataGrid : UserControl, ISupportInitialize, IManagement
    {
        /// <summary>
        /// Each helper casts its object arguments to the exact type it needs, so an argument of
        /// another type throws InvalidCastException. A null argument passes the cast and then
        /// throws NullReferenceException at member access. NoInlining keeps each helper as its own
        /// call and stack frame. NotSet makes the style inherit the wrap mode from its parent
        /// style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object c, DataGridViewTriState e) => ((DataGridViewCellStyle) c).WrapMode = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStylePadding(object c, Padding e) => ((DataGridViewCellStyle) c).Padding = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderCell(object c) => ((DataGridViewColumn) c).HeaderCell;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellStyle(object c) => ((DataGridViewCell) c).Style;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object c, DataGridViewContentAlignment e) => ((DataGridViewCellStyle) c).Alignment = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object c, bool e) => ((DataGridViewBand) c).ReadOnly = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object e) => ((DataGridViewColumn) c).Name = (string) e;

        /// <summary>
        /// A width below the column's MinimumWidth throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object c, int e) => ((DataGridViewColumn) c).Width = e;

        /// <summary>
        /// DisplayIndex must lie between 0 and the column count minus one. Assigning it shifts the
        /// DisplayIndex of the other columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDisplayIndex(object c, int e) => ((DataGridViewColumn) c).DisplayIndex = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object c, bool e) => ((DataGridViewBand) c).Visible = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object c, object e) => ((DataGridViewColumn) c).DataPropertyName = (string) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandTag(object c, object e) => ((DataGridViewBand) c).Tag = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnViewColumn(object c, object e) => ((No1GridColumn) c).GridViewColumn = (DataGridViewColumn) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForwardToHelper(object c, int e, int g, bool i, bool j) => 
            kUakmlwPoT(c, e, g, i, j);

        /// <summary>
        /// Blocks the calling thread for c milliseconds, and on the UI thread the form stops
        /// repainting meanwhile. A value of 0 gives up the rest of the time slice and -1 waits
        /// forever. Other negative values throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Pause(int c)
        {
            System.Threading.Thread.Sleep(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object c) => ((DataGridViewBand) c).Tag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEditValueChangedByLookup(object c, object e, object g, int RowIndex, int ColumnIndex)
        {
            ((EditValueChangedByLookupHandler) c).Invoke((No1GridColumn) e, (string) g, RowIndex, ColumnIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAlwaysLoad(object c) => ((No1GridColumn) c).AlwaysLoad;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnViewColumn(object c) => ((No1GridColumn) c).GridViewColumn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDatabaseCommand(object c, object e) => ((Database) c).GetCommand((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCustomLoadData(object c, object e, object g)
        {
            ((CustomLoadDataHandler) c).Invoke(e, (CustomLoadDataArgs) g);
        }

        /// <summary>
        /// Null elements count as empty strings, and a null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c) => 
            string.Concat((string[]) c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommandText(object c, object e) => ((DbCommand) c).CommandText = (string) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstRowOfCommand(object c, object e) => ((Database) c).GetFirstRow((FbCommand) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescription(object c) => 
            Config.GetTableDesc((string) c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDescriptionText(object c) => ((STABLEDESCRow) c).DESCRIPTION;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredFunctionId(object c) => ((STABLEDESCRow) c).SFUNCTIONID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckRoleAccess(int c, RoleMode e) => 
            DbUtils.rLUYia7ok3(c, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNoViewRightsMessage()
        {
            UiUtils.ShowNoRightsToView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableFromCommand(object c, object e) => ((Database) c).GetTable((FbCommand) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInvariantCulture() => 
            CultureInfo.InvariantCulture;

        /// <summary>
        /// With the invariant culture, sorting, filtering and string comparison in the table give
        /// the same result for every user locale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableLocale(object c, object e) => ((DataTable) c).Locale = (CultureInfo) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeBeforeSetDataSource(object c, object e, object g)
        {
            ((BeforeSetDataSourceHandler) c).Invoke(e, (DataTable) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableName(object c) => ((DataTable) c).TableName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableName(object c, object e) => ((DataTable) c).TableName = (string) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDataSet(object c) => ((DataTable) c).DataSet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object c) => ((DataSet) c).Tables;

        /// <summary>
        /// Add throws ArgumentException if the table already belongs to a DataSet. It throws
        /// DuplicateNameException if the collection already holds that TableName. GetTableDataSet
        /// reads the current owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTableToCollection(object c, object e) => ((DataTableCollection) c).Add((DataTable) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataSource(object c, object e) => ((BindingSource) c).DataSource = e;

        /// <summary>
        /// DataMember must name a table or list of the current DataSource, otherwise
        /// ArgumentException is thrown, so set DataSource before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingSourceDataMember(object c, object e) => ((BindingSource) c).DataMember = (string) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object c, object e) => ((DataGridView) c).DataSource = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNoAccessMessage()
        {
            UiUtils.ShowNoRightsToAccess();
        }

        /// <summary>
        /// A null handler throws NullReferenceException, so check for subscribers before calling.
        /// All subscribers share one CancelEventArgs, so a later handler can undo Cancel set by an
        /// earlier one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOnEditing(object c, object e, object g)
        {
            ((OnEditingHandler) c).Invoke((string) e, (CancelEventArgs) g);
        }

        /// <summary>
        /// Meaningful only after the handlers have run, and the last value any handler wrote wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCancelRequested(object c) => ((CancelEventArgs) c).Cancel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateAddEditForm(object c, object e, object g) => 
            Config.CreateAeForm((string) c, (CustomAeFormHandler) e, (string) g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyManagement(object c, object e) => ((IManagementSupport) c).SetManagement((IManagement) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReloadAddEditForm(object c, object e) => ((IAddEditForm) c).ReLoad((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeAfterCreatedForm(object c, object e, object g)
        {
            ((AfterCreatedFormHandler) c).Invoke((IAddEditForm) e, (string) g);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes. A form shown modally is not disposed on close,
        /// so its disposal stays with the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c) => ((Form) c).ShowDialog();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormId(object c) => ((IAddEditForm) c).GetID();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHashtableCount(object c) => ((Hashtable) c).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageAt(object c, int e) => ((ImageList.ImageCollection) c)[e];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowYesNoWithImage(object c, object e) => 
            Msg.ShowYesNo((string) c, (Image) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine() => 
            Environment.NewLine;

        /// <summary>
        /// Selecting a whole row selects all of its cells, so one row can contribute several
        /// entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedCells(object c) => ((DataGridView) c).SelectedCells;

        /// <summary>
        /// Clear throws InvalidOperationException while the grid has a DataSource, so the rows of a
        /// bound grid cannot be cleared this way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRows(object c) => ((DataGridViewRowCollection) c).Clear();

        /// <summary>
        /// Hashtable key order is unspecified, and changing the table while its keys are enumerated
        /// throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableKeys(object c) => ((Hashtable) c).Keys;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object c) => ((IEnumerable) c).GetEnumerator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsNewRow(object c) => ((DataGridViewRow) c).IsNewRow;

        /// <summary>
        /// Removing the uncommitted new row throws InvalidOperationException, so check GetIsNewRow
        /// first. Each removal shifts the index of every later row down by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRow(object c, object e) => ((DataGridViewRowCollection) c).Remove((DataGridViewRow) e);

        /// <summary>
        /// Sorting and then reversing gives descending order: [4, 1, 7] becomes [1, 4, 7] and then
        /// [7, 4, 1]. Removing rows from the highest index down keeps the lower indices pointing at
        /// the same rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortIntList(object c) => ((List<int>) c).Sort();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReverseIntList(object c) => ((List<int>) c).Reverse();

        /// <summary>
        /// DataBoundItem is null for an unbound grid and for the new row, and GetDataRowViewRow
        /// then throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowDataBoundItem(object c) => ((DataGridViewRow) c).DataBoundItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowViewRow(object c) => ((DataRowView) c).Row;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountReferences(object c, object e, object g) => 
            DbUtils.CountRef((string) c, (string) e, (CustomCountRefHandler) g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowYesNoMessage(object c) => 
            Msg.ShowYesNo((string) c);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object c) => ((List<int>) c).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOnDeleting(object c, object e, bool Permanent, object g)
        {
            ((OnDeletingHandler) c).Invoke((string) e, Permanent, (CancelEventArgs) g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseRecordDeleting(object c, object e, bool Permanent, object g) => 
            MiraRix.RaiseOnRecordDeleting((string) c, (string) e, Permanent, (CancelEventArgs) g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteSql(object c, object e) => ((Database) c).ExecSql((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOnDeleted(object c, object e, bool Permanent)
        {
            ((OnDeletedHandler) c).Invoke((string) e, Permanent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseRecordDeleted(object c, object e) => 
            MiraRix.RaiseOnRecordDeleted((string) c, (string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object c) => ((DataGridView) c).SelectedRows;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolItemEnabled(object c, bool e) => ((ToolStripItem) c).Enabled = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataGridViewSelectionMode GetSelectionMode(object c) => ((DataGridView) c).SelectionMode;

        /// <summary>
        /// SelectedRows holds rows only when whole rows are selected, for example in FullRowSelect
        /// mode. In CellSelect mode it is empty, so read the selection mode before indexing. An
        /// index past Count throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object c, int e) => ((DataGridViewSelectedRowCollection) c)[e];

        /// <summary>
        /// Clone copies columns, constraints and the table name but no rows. Rows are added
        /// afterwards with ImportTableRow, which keeps each row's RowState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneTableSchema(object c) => ((DataTable) c).Clone();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImportTableRow(object c, object e) => ((DataTable) c).ImportRow((DataRow) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseUsageMode GetLicenseUsageMode() => 
            LicenseManager.UsageMode;

        /// <summary>
        /// DesignMode stays false inside the constructor even in the designer and becomes true only
        /// once the control is sited. LicenseManager.UsageMode already reports DesignTime during
        /// construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInDesignMode(object c) => ((No1DataGrid) c).DesignMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAllowDuplicate(object c) => ((No1GridColumn) c).AllowDuplicate;

        /// <summary>
        /// RowIndex is -1 for the column header row and for points outside every row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHitRowIndex(object c) => ((DataGridView.HitTestInfo) c).RowIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c) => ((DataGridViewRow) c).Cells;

        /// <summary>
        /// ColumnIndex is -1 for the row header and for points outside every column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHitColumnIndex(object c) => ((DataGridView.HitTestInfo) c).ColumnIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int e) => ((DataGridViewCellCollection) c)[e];

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c) => ((DataGridViewCell) c).Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c) => ((Control) c).Text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object e) => ((Control) c).Text = (string) e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAllowEmpty(object c) => ((No1GridColumn) c).AllowEmpty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueHolderValue(object c) => 
            ((ValueDialogs.ValueInputDialog) c).Value;

        /// <summary>
        /// A null string throws NullReferenceException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object c) => ((string) c).Trim();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDataExists(object c, object e, object g, object i) => 
            DbUtils.IsDataExists((string) c, (string) e, (string) g, (string) i);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandParameters(object c) => ((FbCommand) c).Parameters;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FbDbType GetColumnDataType(object c) => ((No1GridColumn) c).DataType;

        /// <summary>
        /// Add returns the new parameter typed by the FbDbType passed in, and its value is assigned
        /// separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddParameter(object c, object e, FbDbType g) => 
            ((FbParameterCollection) c).Add((string) e, g);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParameterValue(object c, object e) => ((DbParameter) c).Value = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteSqlCommand(object c, object e) => ((Database) c).ExecSql((FbCommand) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object c) => ((DataGridViewBand) c).Index;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object e) => ((DataGridViewCell) c).Value = e;

        /// <summary>
        /// An empty search string counts as contained in any string, and a null argument throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object c, object e) => ((string) c).Contains((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl(object c) => ((Control) c).Select();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanLoginUser(object c) => 
            DbUtils.CanLogin((string) c);

        /// <summary>
        /// Returns the value after formatting and type conversion as it is displayed, whereas
        /// GetCellValue returns the stored object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellFormattedValue(object c) => ((DataGridViewCell) c).FormattedValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object c, object e) => ((StringBuilder) c).Append((string) e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendChar(object c, char e) => ((StringBuilder) c).Append(e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSortedColumnCount(object c) => ((SortedList<int, DataGridViewColumn>) c).Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNewLine(object c) => ((StringBuilder) c).AppendLine();

        /// <summary>
        /// SetText throws ArgumentNullException for null or an empty string and needs an STA
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyTextToClipboard(object c)
        {
            Clipboard.SetText((string) c);
        }

        /// <summary>
        /// Reads the keyboard state at the moment of the call, not at the moment the triggering
        /// event was raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetModifierKeys() => 
            ModifierKeys;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCancelColumnIndex(object c) => ((DataGridViewCellCancelEventArgs) c).ColumnIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetColumnCellType(object c) => ((DataGridViewColumn) c).CellType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelRequested(object c, bool e) => ((CancelEventArgs) c).Cancel = e;
    }
}
