/*
 * Declares the delegate signatures for events and hook points across forms, grids, reports, menus,
 * login, system configuration, Excel import, quick add and record saving. Most return nothing.
 * Many pass a CancelEventArgs or a ref bool, so a handler can hand a veto back to the raising
 * code, and several pass ref or out parameters through which a handler rewrites or supplies a
 * value. The rest return something the caller then holds, such as a created dialog, a report, a
 * row, a byte array or a flag. The delegates carry no behaviour of their own; what each hook
 * changes depends on the code that invokes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public delegate void AfterReportPrintedHandler(FastReport.Report rpt);
    public delegate void BeforeFillInvoiceHandler(object sender, DataSet ds);
    /// <summary>
    /// A handler gets the config item list, which it can change in place, and may set ce.Cancel for
    /// the raising code to read after the call.
    /// </summary>
    public delegate void BeforeSystemConfigSaveHanlder(List<ConfigItem> lstItems, CancelEventArgs ce);
    public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);
    public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);
    /// <summary>
    /// Type, loai and where are passed by ref, so a handler can replace the form type, the loai
    /// number and the where text that the caller holds afterwards; ID is input only.
    /// </summary>
    public delegate void CustomAeFormHandler(ref Type Type, string ID, ref int loai, ref string @where);
    public delegate object CustomCodeRunnerHandler(string className);
    /// <summary>
    /// Cancel is a ref bool that a handler sets to true to pass a veto back to the caller; the two
    /// table names are input only.
    /// </summary>
    public delegate void CustomCountRefHandler(string Table, string RefTable, ref bool Cancel);
    public delegate void CustomDictionaryForInvoiceHandler(object sender, Dictionary<string, object> dic);
    public delegate void CustomGenNoHandler(CustomGenNoArgs e);
    public delegate void CustomInvoiceHandler(DataSet ds, FastReport.Report rpt);
    public delegate void CustomLoadDataHandler(object sender, CustomLoadDataArgs e);
    public delegate void CustomLoadRefDataHandler(DataRow[] RefCols, DbMapping.STABLEDESCRow refRow, object sender, CustomLoadDataArgs e);
    /// <summary>
    /// The SQL text is passed by ref, so whatever string the handler leaves in sql is what the
    /// caller sees after the call.
    /// </summary>
    public delegate void CustomLoadSystemConfigHandler(ref string sql);
    /// <summary>
    /// Besides rewriting sql by ref, a handler can add or change entries in lstCols, a string-keyed
    /// map to .NET Type values; the dictionary is a reference, so those changes reach the caller.
    /// </summary>
    public delegate void CustomPrintBarcodeHandler(ref string sql, Dictionary<string, Type> lstCols);
    public delegate void CustomReportHandler(DataSet ds, Dictionary<string, object> dic);
    public delegate int DecryptExHandler(string val);
    public delegate int DecryptHandler();
    /// <summary>
    /// A handler may overwrite defaultID, and the caller reads back whatever value is left there.
    /// </summary>
    public delegate void DefaultMenuRequestHandler(ref string defaultID);
    public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);
    public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);
    public delegate bool InitGridViewHandler(DataGridView grid);
    public delegate void KeyEnterKeyPressedHandler(bool inLastCell);
    public delegate void KeyPressEventExHandler(object sender, Keys e, CancelEventArgs ce);
    public delegate void No1ControlChangedHandler(object sender, object value);
    public delegate void No1LookupCustomLoadDataHandler(object sender, string table, CustomLoadDataArgs e);
    public delegate bool OnAddSameItemHandler(DataRow selRow, DataRow row);
    /// <summary>
    /// cancel is a ref bool a handler can set to veto; DataRow is a reference type, so edits a
    /// handler makes to newRow are seen by the caller.
    /// </summary>
    public delegate void OnAddingRowToGridHandler(DataRow selRow, DataRow newRow, ref bool cancel);
    public delegate void OnAfterGetDataHandler(DataTable dt);
    public delegate void OnChonDuLieuHandler(ElleTix.Db.Database db);
    public delegate void OnColumnCreatingHandler(ColumnCreatingArgs e);
    public delegate void OnColumnFilterNeededHandler(string colName, CancelEventArgs e);
    public delegate void OnColumnInitHandler(DataGridViewColumn col, DbMapping.SCOLUMNRow row);
    /// <summary>
    /// Each of these eight factory delegates takes no arguments and returns an implementation of
    /// one dialog interface declared in this namespace, so the concrete dialog class is chosen by
    /// whoever supplies the delegate.
    /// </summary>
    public delegate IAbout OnCreateAboutDialogHandler();
    public delegate IBackupDatabase OnCreateBackupDatabaseHandler();
    public delegate IChangePassword OnCreateChangePasswordDialogHandler();
    public delegate IChonDuLieu OnCreateChonDuLieuDialogHandler();
    public delegate ILogin OnCreateLoginDialogHandler();
    public delegate IRegister OnCreateRegisterDialogHandler();
    public delegate IRestoreDatabase OnCreateRestoreDatabaseHandler();
    public delegate ITreeDataMg OnCreateTreeDataMgDialogHandler();
    public delegate void OnCreatedReportParamControlHandler(string paramName, INo1Control control);
    /// <summary>
    /// The handler receives the FbCommand object itself, so changes it makes to the command's text
    /// or parameters are visible to the caller.
    /// </summary>
    public delegate void OnCustomLoadDataHandler(FirebirdSql.Data.FirebirdClient.FbCommand cmd);
    public delegate void OnCustomReportParamControlCreatingHandler(CustomReportParamControlCreatingArgs e);
    public delegate void OnCustomReportSystemParamHandler(Dictionary<string, object> dicParam, FastReport.Report rpt);
    public delegate void OnCustomSeeMenuHandler(DbMapping.SMENURow row, CancelEventArgs e);
    /// <summary>
    /// fileName is an out parameter, so every handler must assign it before returning, alongside
    /// the byte array it returns.
    /// </summary>
    public delegate byte[] OnFileExportedNeededHandler(out string fileName);
    /// <summary>
    /// ID is passed by ref, letting a handler supply or replace the generated ID the caller keeps.
    /// </summary>
    public delegate void OnGenerateNewIDHandler(ref string ID);
    public delegate void OnImpExcelColumnSelectionValidateHandler(object sender, List<string> lstSelected, CancelEventArgs e);
    public delegate void OnImpExcelColumnShowingHandler(object sender, List<ImportColumn> lst);
    public delegate void OnImpExcelDataPrepareHandler(object sender, DataTable dt);
    public delegate void OnImpExcelDataValidateHandler(object sender, DataTable dt, CancelEventArgs e);
    public delegate void OnImpExcelRowAddingHandler(object sender, DataRow row);
    public delegate void OnImpExcelRowValidateHandler(object sender, DataRow row, bool hasData, CancelEventArgs e);
    public delegate void OnMenuBeforeShowHandler(DbMapping.SMENURow row, object form, CancelEventArgs e);
    /// <summary>
    /// newRow is an out parameter, so a handler must always assign it, even if only to the row it
    /// received.
    /// </summary>
    public delegate void OnMenuOpeningExHandler(DbMapping.SMENURow row, out DbMapping.SMENURow newRow);
    public delegate void OnMenuOpeningHandler(DbMapping.SMENURow row, CancelEventArgs e);
    public delegate void OnQuickAddGenNewIDHandler(DataRow row, ref string ID);
    public delegate void OnRecordDeletedHandler(string Table, string ID);
    public delegate void OnRecordDeletingHandler(string Table, string ID, bool Permanent, CancelEventArgs e);
    /// <summary>
    /// cancel is a ref bool; a handler sets it to pass a veto back, and it receives the
    /// AeController in the same call.
    /// </summary>
    public delegate void OnRecordSavingHandler(AeController mapper, ref bool cancel);
    public delegate bool OnRecordValidateHandler(string data);
    public delegate void OnRefGridCreatedHandler(ComponentFactory.Krypton.Navigator.KryptonPage page, No1DataGrid grid, DbMapping.STABLEDESCRow table, int loai);
    public delegate void OnReportParamsFinishCreatedHandler(string ReportID, Dictionary<DataRow, INo1Control> lstControls);
    /// <summary>
    /// Returns the report for a template ID; ds is an out parameter, so the handler must assign it
    /// even when the report it returns is null.
    /// </summary>
    public delegate FastReport.Report OnReportRequestHandler(string SREPORTTEMPLATEID, out DataSet ds);
    public delegate void OnRequestDesignHandler(CancelEventArgs e);
    public delegate void OnRowCalculateHandler(object sender, DataRow r, string fieldName);
    public delegate void OnRowDeletingHandler(List<DataRow> Rows, CancelEventArgs e);
    public delegate void OnRowInitHandler(DataRow r);
    public delegate void OnSearchValueHandler(SearchValueArgs e);
    public delegate void OnSetValueHandler(string fieldName, object fieldID);
    public delegate void OnSystemConfigControlCreatedHandler(DbMapping.SCONFIGRow row, Control control);
    public delegate void OnSystemConfigurationPageOpeningHandler(DbMapping.SCONFIGGROUPRow groupRow, ComponentFactory.Krypton.Navigator.KryptonPage page);
    public delegate void OnTableAddedHandler(string TableName);
    public delegate void OnTreeGridTabOpenHandler(TreeGridMg treeGrid, DbMapping.SMENURow row);
    public delegate DataRow OnVirtualSelectedRowHandler();
    public delegate void OnrecordSavedHandler(string ID, bool isAdd, DbMapping.STABLEDESCRow row, int loai, AeController mapper);
    /// <summary>
    /// dic is passed by ref, so a handler can replace the whole dictionary object, not only its
    /// string-to-int entries.
    /// </summary>
    public delegate void QuickAddCustomGridColumnHandler(ref Dictionary<string, int> dic);
    public delegate void QuickAddRecordPostedHandler(string ID);
    /// <summary>
    /// cancel is a ref bool the handler can set to veto; the grid row and the check box, control
    /// and column lists are passed with it.
    /// </summary>
    public delegate void QuickAddRecordValidatingHandler(object sender, DataGridViewRow r, List<CheckBox> lstCheck, List<Control> lstControl, List<No1GridColumn> lstCol, ref bool cancel);
    public delegate void QuickAddValidatingHandler(object sender, DataGridView gv, List<CheckBox> lstCheck, List<Control> lstControl, List<No1GridColumn> lstCol, ref bool cancel);
    public delegate void RequestConnectDbHandler();
    public delegate void SaveCancelEventHandler(object sender, SaveCancelEventArgs e);
    public delegate void SetupSystemMenuHandler(ElleTix.PluginHelper.IMain main);
    public delegate void SystemConfigurationOpeningHandler(SystemConfiguration control);
    public delegate void SystemCustomReportHandler(AeController mapper, DbMapping.STABLEDESCRow row, string SFORMID, string RecordID, FastReport.Report report, DataSet ds, Dictionary<string, object> dic);
    /// <summary>
    /// All three parameters are by ref: a handler can choose the palette mode and the form-chrome
    /// setting, and set handled for the caller to read.
    /// </summary>
    public delegate void ThemeSetupHandler(ref ComponentFactory.Krypton.Toolkit.PaletteMode theme, ref bool handled, ref ComponentFactory.Krypton.Toolkit.InheritBool allowFormChrome);
}
