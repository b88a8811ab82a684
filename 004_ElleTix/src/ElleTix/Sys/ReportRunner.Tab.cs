using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using FastReport;

namespace ElleTix.Sys
{
    /// <summary>
    /// The Báo cáo tab (the main window's toolbar button): the reports in three pages on the left (all of them as a
    /// tree of SREPORT, the frequently used ones, a searchable list), the chosen report's parameters on the right
    /// with its print template, the Xem báo cáo button and the date shortcuts, then its rows in the grid below,
    /// which print, preview, export and open in the designer through the template.
    /// The constructor, layout, fields and the members that load a report, switch the pages and run the auto test
    /// were lost in decompilation; they are written here under the names the tab's files (ReportRunner.cs, .2 to
    /// .7) use. The other copy's files (.2.2 to .6.2, .8) name the same members otherwise and stay out.
    /// </summary>
    public partial class ReportRunner
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private KryptonSplitContainer splitContainer;
        private KryptonNavigator navigator;
        private KryptonPage allPage;
        private KryptonPage page;
        private KryptonPage listPage;
        private No1TreeTable reportTree;
        private No1TreeTable folderTree;
        private MiscDataGridView treeTable;
        private No1TextBox searchBox;
        private KryptonSplitContainer reportSplit;
        private KryptonGroupBox groupBox;
        private Panel contentPanel;
        private Panel commandPanel;
        private No1Label templateLabel;
        private No1LookupEdit templateLookup;
        private KryptonButton btnExecute;
        private Button MenuButton;
        private Button editButton;
        private Button filterButton;
        private ContextMenuStrip contextMenu;
        private ToolStrip toolbar;
        private ToolStripButton previewButton;
        private ToolStripButton printButton;
        private ToolStripButton designButton;
        private ToolStripButton toolbarButton;
        private MiscDataGridView gridView;

        private ToolStripMenuItem developerToolsMenu, addReportMenu, editReportMenu, addFolderMenu, renameMenu, deleteMenu;
        private ToolStripMenuItem addFavoriteMenu, importReportMenu, exportReportMenu, exportAllMenu, deleteReportMenu;
        /// <summary>
        /// Null until the frequently used page's menu first opens; BuildFavouriteMenu uses the null
        /// as its test for building that menu once.
        /// </summary>
        private ToolStripMenuItem removeFavoriteMenu;

        /// <summary>The report shown, its id, its code hook and its parameter controls.</summary>
        private SREPORTRow currentReportRow;
        /// <summary>
        /// Empty, never null, when no report is loaded; ClearReport puts it back to "".
        /// </summary>
        private string reportId = "";
        private INo1Report activeReport;
        /// <summary>
        /// Keyed by the parameter's or filter's setup row; null when no report is loaded.
        /// </summary>
        private Dictionary<DataRow, INo1Control> controlsByRow;
        /// <summary>A view report's loader of its filter columns, its filters and their setup table.</summary>
        private ViewLoader viewLoader;
        private FilterManager filterManager;
        private DataTable sourceTable;
        /// <summary>A view report's loader of its rows into the grid (made at its first run).</summary>
        private ViewLoader templateLoader;
        /// <summary>The rows of the last run, which print through the template.</summary>
        private DataSet lastData;
        private string templateName = "";
        private bool isEditing;
        private bool allowDevTools;
        private bool isDeveloperMode;
        /// <summary>
        /// True only while ReloadTreeData runs, so focus changes raised by a reload neither load
        /// nor clear the report panel.
        /// </summary>
        private bool isBusy;
        #endregion

        public ReportRunner()
        {
            // The controls must exist before the handlers below are attached to them.
            InitializeComponent();
            reportTree.CustomLoadData += new CustomLoadDataHandler(FilterReportTree);
            // Both handlers run in the order attached, so UpdateButtonStates sees the report
            // OnReportNodeChanged has just loaded; folderTree gets only the loader.
            reportTree.OnFocusedNodeChanged += new No1TreeTable.OnFocusedNodeChangedHandler(OnReportNodeChanged);
            reportTree.OnFocusedNodeChanged += new No1TreeTable.OnFocusedNodeChangedHandler(UpdateButtonStates);
            AddContextMenuShowingHandler(reportTree, new No1TreeTable.OnContextMenuShowingHandler(BuildContextMenu));
            reportTree.OnDeleting += new No1TreeTable.OnDeletingHandler(CheckAdminAccess);
            folderTree.CustomLoadData += new CustomLoadDataHandler(FilterFavourites);
            folderTree.OnFocusedNodeChanged += new No1TreeTable.OnFocusedNodeChangedHandler(OnReportNodeChanged);
            AddContextMenuShowingHandler(folderTree, new No1TreeTable.OnContextMenuShowingHandler(BuildFavouriteMenu));
            templateLookup.CustomLoadData += new CustomLoadDataHandler(FilterByReportId);
            AddAfterCreateEditFormHandler2(templateLookup, new No1LookupEdit.OnEditFormCreatedHandler(OnEditFormCreated));
            // An anonymous handler: it cannot be detached later by name.
            templateLookup.OnCustomManagementForm += delegate (object sender, ref bool handled) { InitializeTree(ref handled); };
            AddEditValueChangedHandler(templateLookup, new No1ControlChangedHandler(OnTemplateChanged));
            BuildDateMenu();
            // Starts with the panel empty and the run button and toolbar disabled.
            ClearReport();
        }

        #region Loading a report
        /// <summary>The report tree lists the reports shown in the report manager, with their groups.</summary>
        private void FilterReportTree(object sender, CustomLoadDataArgs e)
        {
            // Appended with AND so the tree's own condition stays; a null VIEWINREPORTMG counts as
            // shown.
            e.Where += " AND (VIEWINREPORTMG IS NULL OR VIEWINREPORTMG = 30)";
        }

        /// <summary>The frequently used reports (THUONGDUNG 30), without their groups.</summary>
        private void FilterFavourites(object sender, CustomLoadDataArgs e)
        {
            // Replaces the condition instead of appending; a null ITEMTYPE counts as 0.
            e.Where = "STATUS = 30 AND COALESCE(ITEMTYPE, 0) = 0 AND THUONGDUNG = 30";
        }

        /// <summary>A report chosen in a tree is loaded; a group clears the panel.</summary>
        private void OnReportNodeChanged(TreeNode node, DataRow row, string id, TreeItemType type)
        {
            // Ignored during a tree reload, where the focused node moves without the user choosing
            // it.
            if (isBusy)
                return;
            // A data node with an empty id clears the panel like a group does.
            if (type == TreeItemType.Data && !string.IsNullOrEmpty(id))
                ReloadReport(id);
            else
                ClearReport();
        }

        /// <summary>Nothing chosen: the parameters, template, run button and rows are emptied and disabled.</summary>
        private void ClearReport()
        {
            currentReportRow = null;
            reportId = "";
            activeReport = null;
            controlsByRow = null;
            viewLoader = null;
            filterManager = null;
            sourceTable = null;
            templateLoader = null;
            lastData = null;
            contentPanel.Controls.Clear();
            SetHeaderDescription(GetGroupBoxValues(groupBox), "");
            templateLookup.EditValue = null;
            templateLookup.Enabled = false;
            btnExecute.Enabled = false;
            filterButton.Visible = false;
            toolbar.Enabled = false;
            // The grid stays shown, empty: Mono's grid makes its columns again when it is shown after binding, which
            // would drop the captions the run gives them.
            gridView.DataSource = null;
            // The old columns go too, so the next run's columns are not mixed with the last
            // report's.
            gridView.Columns.Clear();
            SetToolItemVisible(toolbarButton, false);
        }

        /// <summary>
        /// Loads a report into the panel: a report run on its SQL (SQLMODE 30) asks the parameters of its PARAMS,
        /// a report of a view the filters of its FILTERCONFIG over the view's columns; the template list offers its
        /// templates, its last used one chosen. The same report chosen again keeps its panel.
        /// </summary>
        private void ReloadReport(string id)
        {
            // The same report chosen again returns here and keeps the values already typed into
            // its parameters.
            if (currentReportRow != null && (string)GetReportId(currentReportRow) == id)
                return;
            // Cleared before the checks, so a missing row or a refused login leaves the panel
            // empty and the run button disabled.
            ClearReport();
            SREPORTRow row = new SREPORTRow(id);
            if (row.IsNull || !CheckLoginAllowed(id))
                return;
            currentReportRow = row;
            reportId = id;
            activeReport = ResolveReport(row);
            SetHeaderDescription(GetGroupBoxValues(groupBox), GetReportName(row));
            // SQLMODE 30 asks parameters; any other value is treated as a view report.
            if (GetSqlMode(row) == 30)
            {
                controlsByRow = ReportHelpers.ReportHelper.BuildParamControls(id, contentPanel, GetParamTable(row), activeReport, null, false, null);
            }
            else
            {
                // No grid is passed: this loader only supplies the view's columns to the filters.
                viewLoader = new ViewLoader((byte[])GetMasterView(row), (MiscDataGridView)null, false, false);
                Panel panel = contentPanel;
                // panel is a local copy of the reference, so if the call assigns another panel
                // through ref, contentPanel keeps the old one; sourceTable and filterManager are
                // fields and take what the call assigns.
                controlsByRow = TreeGridMg.BuildFilterControls((byte[])GetFilterConfig(row), ref sourceTable, ref filterManager, ref panel, null, viewLoader.dicCols, true, activeReport, id);
                // Right after the call, on the filterManager that call assigned through ref.
                filterManager.EndInit();
                filterButton.Visible = true;
            }
            // The code hook gets the controls by name only when both exist; a report without a
            // hook gets none.
            if (activeReport != null && controlsByRow != null)
                activeReport.lstControls = ToNameDictionary(controlsByRow);
            // The template list: the report's templates, the last one used chosen, else the first.
            templateLookup.Enabled = true;
            // reportId is set above before this load, since the lookup was wired to
            // FilterByReportId in the constructor.
            templateLookup.LoadData(Tables.SREPORTTEMPLATE.ToString());
            string templateId = row.LASTTEMPLATEID;
            DataTable templates = templateLookup.DataSource;
            // QuoteSql guards the quote inside the Select expression. A last template no longer
            // listed falls back to the first row in the view's order, or "" when the report has
            // none.
            if (templates.Select("ID = '" + QuoteSql(templateId) + "'").Length == 0)
                templateId = templates.Rows.Count > 0 ? ConvertTo.String(templates.DefaultView[0]["ID"]) : "";
            // LockEvent is held while the value is set, and toolbar.Enabled is set by hand just
            // below rather than left to OnTemplateChanged.
            templateLookup.LockEvent = true;
            templateLookup.EditValue = templateId;
            templateLookup.LockEvent = false;
            btnExecute.Enabled = true;
            // The run button is on for any loaded report; printing also needs a template.
            toolbar.Enabled = templateId.Length > 0;
        }

        /// <summary>The view report's rows are read with its filters and its code hook's conditions.</summary>
        private void FilterTemplateLoaderData(object sender, CustomLoadDataArgs e)
        {
            // filterManager is null for a SQL report, whose rows come from elsewhere.
            if (filterManager != null)
                filterManager.LoadData(templateLoader.RootTable, e);
            // The hook may fill order through ref; it is not used here.
            string order = "";
            if (activeReport != null)
                activeReport.CustomLoadData(e, null, ref order);
        }

        /// <summary>Printing needs a template.</summary>
        private void OnTemplateChanged(object sender, object value)
        {
            toolbar.Enabled = currentReportRow != null && ((string)GetStringValue(templateLookup)).Length > 0;
        }
        #endregion

        #region Pages
        /// <summary>
        /// The frequently used page reloads its tree each time it shows; the list page reads the reports once.
        /// </summary>
        private void OnPageChanged(object sender, EventArgs e)
        {
            // 1 and 2 are the page indexes set by the AddRangePages order in InitializeComponent;
            // reordering the pages breaks these tests.
            if (GetNavigatorSelectedIndex(navigator) == 1)
            {
                if (!isBusy)
                    ReloadTreeData(folderTree);
            }
            else if (GetNavigatorSelectedIndex(navigator) == 2 && GetGridDataSource(treeTable) == null)
            {
                // Read once: the DataSource test skips the query once the list is bound, so
                // reports added later appear only in a new tab. Groups are left out by ITEMTYPE;
                // NHOM is the parent's name.
                DataTable table = (DataTable)GetTableByName(Config.DbAccess, "SELECT ID, NAME, (SELECT NAME FROM SREPORT B WHERE B.ID = SREPORT.PARENTID) AS NHOM FROM SREPORT WHERE STATUS = 30 AND (VIEWINREPORTMG IS NULL OR VIEWINREPORTMG = 30) AND (ITEMTYPE IS NULL OR ITEMTYPE = 0) ORDER BY NAME");
                LoadSearchableData(treeTable, table);
            }
        }

        private void OnListCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells come with index -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            string id = (string)GetSelectedId2(treeTable);
            if (id.Length > 0)
                ReloadReport(id);
        }

        /// <summary>A double-click on a report of the list runs it.</summary>
        private void OnListCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Loads first; the run only follows when loading enabled the button, which a missing
            // or refused report leaves off.
            OnListCellClick(sender, e);
            if (btnExecute.Enabled)
                btnExecute.PerformClick();
        }

        /// <summary>The frequently used page's menu: take a report off the list, or find it in the tree.</summary>
        private void BuildFavouriteMenu(ContextMenuStrip menu, TreeNode node, DataRow row, string id, TreeItemType itemType)
        {
            // The items go into the menu passed on the first call only; later calls only update
            // Enabled, so the same menu must come back each time.
            if (removeFavoriteMenu == null)
            {
                removeFavoriteMenu = new ToolStripMenuItem("Xóa khỏi danh sách", (Image)GetFifthResource());
                removeFavoriteMenu.Click += new EventHandler(OnRemoveFavoriteClicked);
                menu.Items.Add(removeFavoriteMenu);
                ToolStripMenuItem choose = new ToolStripMenuItem("Chọn báo cáo bên danh mục");
                choose.Click += new EventHandler(OnChooseInTreeClicked);
                menu.Items.Add(choose);
            }
            // No chosen node, no removal.
            removeFavoriteMenu.Enabled = id.Length > 0;
        }

        private void OnRemoveFavoriteClicked(object sender, EventArgs e)
        {
            if (ShowYesNoDialog("Bạn có muốn xóa báo cáo khỏi danh sách thường dùng không?" + GetNewLine() + "Bạn có thể thêm lại bằng cách nháy phải vào báo cáo bên 'Tất cả' sau đó chọn 'Thêm vào danh sách thường dùng'") != DialogResult.Yes)
                return;
            SREPORTRow row = new SREPORTRow(folderTree.SelectedID);
            // 0 drops it from the page, whose filter asks THUONGDUNG = 30.
            SetFrequentFlag(row, 0);
            UpdateRow(row);
            // Through ReloadTreeData so the reload does not clear the panel.
            ReloadTreeData(folderTree);
        }

        private void OnChooseInTreeClicked(object sender, EventArgs e)
        {
            // Read before switching pages, since the switch raises OnPageChanged; setting
            // reportTree.SelectedID then raises its focus change and loads the report.
            string id = folderTree.SelectedID;
            navigator.SelectedPage = allPage;
            reportTree.SelectedID = id;
            reportTree.Select();
        }
        #endregion

        #region Toolbar
        /// <summary>The date shortcuts under the ... button: they fill the @FromDate and @ToDate parameters.</summary>
        private void BuildDateMenu()
        {
            contextMenu.Items.Add("Hôm nay", null, new EventHandler(RefreshToday));
            contextMenu.Items.Add("Hôm qua", null, new EventHandler(OnYesterdayClick));
            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add("Tuần này", null, new EventHandler(OnThisWeekClick));
            contextMenu.Items.Add("Tuần trước", null, new EventHandler(OnLastWeekClick));
            contextMenu.Items.Add("Tháng này", null, new EventHandler(OnThisMonthClick));
            contextMenu.Items.Add("Tháng trước", null, new EventHandler(OnLastMonthClick));
            contextMenu.Items.Add("Quý này", null, new EventHandler(OnThisQuarterClick));
            contextMenu.Items.Add("Quý trước", null, new EventHandler(OnLastQuarterClick));
            contextMenu.Items.Add("Năm nay", null, new EventHandler(OnThisYearClick));
            contextMenu.Items.Add("Năm trước", null, new EventHandler(OnLastYearClick));
        }

        /// <summary>
        /// The report of the last run filled from its template: the rows, the report's name, the parameters (the
        /// filters' text for a view report) and their values as variables; the template is remembered as the
        /// report's last one. Null without rows or template.
        /// </summary>
        private Report BuildReport()
        {
            string templateId = (string)GetStringValue(templateLookup);
            if (currentReportRow == null || lastData == null || templateId.Length == 0)
                return null;
            // A view report prints its filters' text; a SQL report its parameters, from an empty
            // dictionary when none were built.
            string parameters = filterManager != null ? (string)BuildFilter(filterManager, activeReport) : ReportHelpers.ReportHelper.BuildParamSummary(controlsByRow ?? new Dictionary<DataRow, INo1Control>());
            Report report = (Report)FetchReportByTemplate(templateId, lastData, GetReportName(currentReportRow), parameters, "");
            FormatReportTable(report);
            if (controlsByRow != null)
                AddControlParameters(report, controlsByRow, true);
            InvokeAfterGetData(currentReportRow, report, lastData, controlsByRow, activeReport);
            // Written only when the template differs, so repeated prints of the same template
            // cause no database update; a preview also counts as use.
            if (StringNotEquals(currentReportRow.LASTTEMPLATEID, templateId))
            {
                SetLastTemplateId(currentReportRow, templateId);
                UpdateRow(currentReportRow);
            }
            return report;
        }

        private void OnPreviewClick(object sender, EventArgs e)
        {
            Report report = BuildReport();
            // A report that does not prepare shows nothing.
            if (report != null && PrepareReport(report))
                report.ShowPrepared();
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            Report report = BuildReport();
            if (report != null && PrepareReport(report))
                report.PrintPrepared();
        }

        /// <summary>The chosen template's layout in the report designer, with the last run's rows; saved to its row.</summary>
        private void OnDesignClick(object sender, EventArgs e)
        {
            string templateId = (string)GetStringValue(templateLookup);
            if (templateId.Length == 0)
                return;
            ReportProcessor.ShowDesigner(reportId, Tables.SREPORTTEMPLATE.ToString(), SREPORTTEMPLATEInfo.TEMPLATE.ToString(), templateId,
                templateLookup.DisplayText, lastData ?? new DataSet(), ShowDialogMode.Modal);
        }

        private void OnTemplatesClick(object sender, EventArgs e)
        {
            // handled is not read back; the list is reloaded either way, so added or renamed
            // templates show.
            bool handled = false;
            if (currentReportRow != null)
                InitializeTree(ref handled);
            templateLookup.LoadData(Tables.SREPORTTEMPLATE.ToString());
        }

        private void OnDateMenuClick(object sender, EventArgs e)
        {
            ShowContextMenu(sender, e);
        }

        /// <summary>
        /// Runs the report (btnExecute_Click) and keeps its rows for printing: a view report's from its loader, a
        /// SQL report's from the grid's table.
        /// </summary>
        private void OnExecuteClick(object sender, EventArgs e)
        {
            if (currentReportRow == null)
                return;
            // Taken before the run so a SQL report only replaces lastData when the run binds a
            // different DataTable; a run that rebinds nothing keeps the previous rows.
            object before = gridView.DataSource;
            btnExecute_Click(sender, e);
            // A view report with no loader yet has no rows, and printing then returns null from
            // BuildReport.
            if (GetSqlMode(currentReportRow) != 30)
                lastData = templateLoader == null ? null : (DataSet)GetViewDataSet(templateLoader);
            else if (gridView.DataSource != before && gridView.DataSource is DataTable)
                lastData = ((DataTable)gridView.DataSource).DataSet;
        }
        #endregion

        #region Tree editing (the developer tools' menu)
        private void ReloadTreeData(No1TreeTable tree)
        {
            isBusy = true;
            // finally clears the flag even when LoadData throws; left true, every later node
            // change would be ignored.
            try { tree.LoadData(); }
            finally { isBusy = false; }
        }

        private static object GetIdForNode(No1TreeTable tree, TreeNode node) => tree.GetID(node);
        private static void DeleteTreeEntry(No1TreeTable tree, bool permanent) => tree.DoDelete(permanent);
        private static void EditTreeEntry(No1TreeTable tree) => tree.DoEdit();
        private static void AddItemEntry(No1TreeTable tree, bool quickAdd) => tree.DoAddItem(quickAdd);
        private static void AddFolderEntry(No1TreeTable tree, bool quickAdd) => tree.DoAddFolder(tree.tvMain.SelectedNode);

        /// <summary>The report's add/edit form through the tree (a new report under the chosen group, or the chosen one).</summary>
        private void ShowReportEditor(object sender, object args, string id, TreeItemType itemType)
        {
            // The editor is refused without passing the check.
            if (!CheckSelectionState())
                return;
            if (id.Length == 0 || itemType != TreeItemType.Data)
                reportTree.DoAddItem(false);
            else
            {
                reportTree.SelectedID = id;
                reportTree.DoEdit();
            }
            isEditing = false;
        }

        /// <summary>Deleting a report takes an administrator, or the developer password.</summary>
        private bool CheckPreviewState()
        {
            // The || stops at IsAdmin, so administrators are not asked the password.
            return DbConfig.IsAdmin || CheckSelectionState();
        }

        /// <summary>Installing reports from files takes an administrator, or the developer password.</summary>
        private bool PromptForRepositoryPath()
        {
            return DbConfig.IsAdmin || CheckSelectionState();
        }
        #endregion

        #region Auto test
        /// <summary>
        /// The auto test: every report of the list gets random parameter values and is run; the reports that fail
        /// are logged by name, else OK.
        /// </summary>
        public void DoAutoTest()
        {
            navigator.SelectedPage = listPage;
            // Called directly too: when the list page is already selected no page change is
            // raised, and the DataSource test makes a second call harmless.
            OnPageChanged(navigator, EventArgs.Empty);
            DataTable reports = (DataTable)GetGridDataTable(treeTable);
            StringBuilder result = new StringBuilder();
            foreach (DataRow dr in reports.Rows)
            {
                // Caught per report so one failure does not end the test; ReloadReport returns
                // without throwing on a missing or refused report, so such a report is logged only
                // if the click throws.
                try
                {
                    ReloadReport(dr["ID"].ToString());
                    if (controlsByRow != null)
                    {
                        foreach (INo1Control control in controlsByRow.Values)
                            FillRandomData(control);
                    }
                    btnExecute.PerformClick();
                }
                catch
                {
                    // Only the report's name is logged, not the exception.
                    result.AppendLine("Lỗi báo cáo '" + dr["NAME"] + "'");
                }
            }
            if (result.Length == 0)
                WriteTestLog("OK", false);
            else
                WriteTestLog(result.ToString(), true);
        }
        #endregion

        #region Accessor helpers of the tab's files
        /// <summary>
        /// Each helper forwards with a cast that throws InvalidCastException on an object of
        /// another type.
        /// </summary>
        internal static DialogResult AskYesNo(object message) => Msg.ShowYesNo((string)message);
        internal static long GetMaxAutoId(object table) => DbUtils.GetMaxAutoID((string)table);
        internal static object GetSortOrderValue(object parentId, object table) => No1TreeTable.GetSortOrder((string)parentId, (string)table);
        internal static object ReadStringValue(object reader) => ((System.IO.BinaryReader)reader).ReadString();
        internal static void ReleaseResource(object resource) => ((IDisposable)resource).Dispose();
        internal static object GetCollectionEnumerator(object collection) => ((System.Collections.IEnumerable)collection).GetEnumerator();
        internal static object ResolveCodeRunner(object className) => Config.GetCodeRunner((string)className);
        internal static object LoadResourceFirst() => Properties.Resources.star;
        internal static object LoadResourceSecond() => Properties.Resources.insertfolder;
        internal static object LoadResourceThird() => Properties.Resources.savefile;
        internal static object LoadResourceFourth() => Properties.Resources.save;
        internal static object LoadResourceFifth() => Properties.Resources.xoa;

        internal static object GetParentId(object row) => ((SREPORTRow)row).PARENTID;
        internal static object GetDetailView(object row) => ((SREPORTRow)row).DETAILVIEW;
        internal static object GetDetailView2(object row) => ((SREPORTRow)row).DETAIL2VIEW;
        internal static int GetFilterOnTop(object row) => ((SREPORTRow)row).FILTERONTOP;
        internal static object GetReportBlob(object row) => ((SREPORTRow)row).FORMAT;
        internal static int GetHasDetail(object row) => ((SREPORTRow)row).HASDETAIL;
        internal static int GetHasDetail2(object row) => ((SREPORTRow)row).HASDETAIL2;
        internal static int GetReminder(object row) => ((SREPORTRow)row).REMINDER;
        internal static int GetVerticalLayout(object row) => ((SREPORTRow)row).VERTICALLAYOUT;
        internal static int GetViewInReport(object row) => ((SREPORTRow)row).VIEWINREPORTMG;
        internal static int GetRawMode(object row) => ((SREPORTRow)row).RAWMODE;
        internal static void SetParentId(object row, object value) => ((SREPORTRow)row).PARENTID = (string)value;
        internal static void SetParentDir(object row, object value) => ((SREPORTRow)row).PARENTDIR = (string)value;
        internal static void SetParams(object row, object value) => ((SREPORTRow)row).PARAMS = (byte[])value;
        internal static void SetImageId(object row, object value) => ((SREPORTRow)row).SIMAGEID = (string)value;
        internal static void SetSql(object row, object value) => ((SREPORTRow)row).SQL = (byte[])value;
        internal static void SetDetailView(object row, object value) => ((SREPORTRow)row).DETAILVIEW = (byte[])value;
        internal static void SetDetailView2(object row, object value) => ((SREPORTRow)row).DETAIL2VIEW = (byte[])value;
        internal static void SetFilterOnTop(object row, int value) => ((SREPORTRow)row).FILTERONTOP = value;
        internal static void SetHasDetail(object row, int value) => ((SREPORTRow)row).HASDETAIL = value;
        internal static void SetHasDetail2(object row, int value) => ((SREPORTRow)row).HASDETAIL2 = value;
        internal static void SetImage32(object row, object value) => ((SREPORTRow)row).IMAGE32 = (byte[])value;
        internal static void SetMasterView(object row, object value) => ((SREPORTRow)row).MASTERVIEW = (byte[])value;
        internal static void SetSqlMode(object row, int value) => ((SREPORTRow)row).SQLMODE = value;
        internal static void SetVerticalLayout(object row, int value) => ((SREPORTRow)row).VERTICALLAYOUT = value;
        internal static void SetReminder(object row, int value) => ((SREPORTRow)row).REMINDER = value;
        internal static void SetViewInReport(object row, int value) => ((SREPORTRow)row).VIEWINREPORTMG = value;
        /// <summary>The frequently used flag (SREPORT.THUONGDUNG, 30 or 0).</summary>
        internal static void SetFrequentFlag(object row, int value) => ((SREPORTRow)row)["THUONGDUNG"] = value;

        internal static object GetTemplateName(object template) => ((SREPORTTEMPLATERow)template).NAME;
        internal static object GetTemplateNote(object template) => ((SREPORTTEMPLATERow)template).NOTE;
        internal static object GetLandscapeTemplateId(object template) => ((SREPORTTEMPLATERow)template).STEMPLATELANDSCAPEID;
        internal static object GetTemplateImageId(object template) => ((SREPORTTEMPLATERow)template).SIMAGEID;
        internal static int GetColumnAutoWidth(object template) => ((SREPORTTEMPLATERow)template).COLAUTOWIDTH;
        internal static void SetAutoGenReport(object template, int value) => ((SREPORTTEMPLATERow)template).AUTOGENREPORT = value;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Layout
        /// <summary>
        /// The page order here fixes the indexes OnPageChanged tests. folderTree does not load on
        /// its own; it loads when its page shows. treeTable shows only NAME and NHOM though the
        /// query also returns ID. FixedPanel.Panel1 keeps the lists at 280 wide when the tab
        /// resizes. Components end their init in the reverse order they began.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternating = new DataGridViewCellStyle();
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn groupColumn = new DataGridViewTextBoxColumn();
            splitContainer = new KryptonSplitContainer();
            navigator = new KryptonNavigator();
            allPage = new KryptonPage();
            page = new KryptonPage();
            listPage = new KryptonPage();
            reportTree = new No1TreeTable();
            folderTree = new No1TreeTable();
            treeTable = new MiscDataGridView();
            searchBox = new No1TextBox();
            reportSplit = new KryptonSplitContainer();
            groupBox = new KryptonGroupBox();
            contentPanel = new Panel();
            commandPanel = new Panel();
            templateLabel = new No1Label();
            templateLookup = new No1LookupEdit();
            btnExecute = new KryptonButton();
            MenuButton = new Button();
            editButton = new Button();
            filterButton = new Button();
            contextMenu = new ContextMenuStrip(components);
            toolbar = new ToolStrip();
            previewButton = new ToolStripButton();
            printButton = new ToolStripButton();
            designButton = new ToolStripButton();
            toolbarButton = new ToolStripButton();
            gridView = new MiscDataGridView();
            BeginInitialize(splitContainer);
            BeginInitialize(splitContainer.Panel1);
            BeginInitialize(splitContainer.Panel2);
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            BeginInitialize(navigator);
            BeginInitialize(allPage);
            BeginInitialize(page);
            BeginInitialize(listPage);
            BeginInitialize(reportTree);
            BeginInitialize(folderTree);
            BeginInitialize(treeTable);
            BeginInitialize(reportSplit);
            BeginInitialize(reportSplit.Panel1);
            BeginInitialize(reportSplit.Panel2);
            reportSplit.SuspendLayout();
            BeginInitialize(groupBox);
            BeginInitialize(groupBox.Panel);
            groupBox.Panel.SuspendLayout();
            BeginInitialize(templateLookup);
            BeginInitialize(gridView);
            toolbar.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer: the report lists, then the chosen report
            // 
            SetControlCursor(splitContainer, GetDefaultCursor());
            SetDock(splitContainer, DockStyle.Fill);
            SetSplitFixedPanel(splitContainer, FixedPanel.Panel1);
            SetControlLocation(splitContainer, new Point(0, 0));
            SetSplitContainerName(splitContainer, "kryptonSplitContainer1");
            AddControlToCollection(GetChildControls(splitContainer.Panel1), navigator);
            AddControlToCollection(GetChildControls(splitContainer.Panel2), reportSplit);
            SetControlSize2(splitContainer, new Size(1000, 600));
            splitContainer.SplitterDistance = 280;
            SetControlTabIndex(splitContainer, 0);
            // 
            // navigator: Tất cả, Thường dùng, Danh sách
            // 
            SetButtonDisplayLogic(GetNavigatorButton(navigator), ButtonDisplayLogic.None);
            SetCloseButtonDisplay(GetNavigatorButton(navigator), ButtonDisplay.Hide);
            SetDock(navigator, DockStyle.Fill);
            SetControlLocation(navigator, new Point(0, 0));
            SetNavigatorName(navigator, "kryptonNavigator1");
            AddRangePages(GetNavigatorPages(navigator), new KryptonPage[] { allPage, page, listPage });
            SetNavigatorSelectedIndex(navigator, 0);
            SetControlSize2(navigator, new Size(280, 600));
            SetControlTabIndex(navigator, 0);
            AddSelectedPageChangedHandler(navigator, new EventHandler(OnPageChanged));
            // 
            // allPage
            // 
            SetPageSlideSize(allPage, new Size(200, 200));
            SetPageLastVisible(allPage, true);
            SetControlName2(allPage, "pageAll");
            allPage.Text = "Tất cả";
            SetPageToolTipTitle(allPage, "Tất cả báo cáo");
            SetPageUniqueName(allPage, "pageAll");
            AddControlToCollection(GetChildControls(allPage), reportTree);
            // 
            // reportTree: SREPORT's groups and reports
            // 
            SetTreeAutoLoad(reportTree, true);
            SetDock(reportTree, DockStyle.Fill);
            SetTreeDoubleRaiseEdit(reportTree, false);
            SetControlLocation(reportTree, new Point(0, 0));
            SetControlName(reportTree, "tvReport");
            SetTreeReadOnly(reportTree, true);
            SetTreeTable(reportTree, Tables.SREPORT);
            SetControlTabIndex(reportTree, 0);
            // 
            // page: the frequently used reports
            // 
            SetPageSlideSize(page, new Size(200, 200));
            SetPageLastVisible(page, true);
            SetControlName2(page, "pageThuongDung");
            page.Text = "Thường dùng";
            SetPageToolTipTitle(page, "Báo cáo thường dùng");
            SetPageUniqueName(page, "pageThuongDung");
            AddControlToCollection(GetChildControls(page), folderTree);
            SetTreeAutoLoad(folderTree, false);
            SetDock(folderTree, DockStyle.Fill);
            SetTreeDoubleRaiseEdit(folderTree, false);
            SetControlName(folderTree, "tvThuongDung");
            SetTreeReadOnly(folderTree, true);
            SetTreeTable(folderTree, Tables.SREPORT);
            SetControlTabIndex(folderTree, 0);
            // 
            // listPage: every report in a list with its group, searched as typed
            // 
            SetPageSlideSize(listPage, new Size(200, 200));
            SetPageLastVisible(listPage, true);
            SetControlName2(listPage, "pageDanhSach");
            listPage.Text = "Danh sách";
            SetPageToolTipTitle(listPage, "Danh sách báo cáo");
            SetPageUniqueName(listPage, "pageDanhSach");
            AddControlToCollection(GetChildControls(listPage), treeTable);
            AddControlToCollection(GetChildControls(listPage), searchBox);
            SetDock(searchBox, DockStyle.Top);
            SetControlName(searchBox, "txtSearch");
            SetCellStyleBackColor(alternating, MakeColorFromRgb(240, 245, 255));
            SetAlternatingRowsCellStyle(treeTable, alternating);
            SetGridAllowAddRows(treeTable, false);
            SetGridAllowDeleteRows(treeTable, false);
            SetGridAllowResizeRows(treeTable, false);
            treeTable.AutoGenerateColumns = false;
            SetGridBackgroundColor(treeTable, GetWhiteColor());
            SetGridBorderStyle(treeTable, BorderStyle.None);
            SetColumnHeadersHeightSizeMode(treeTable, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetColumnDataPropertyName(nameColumn, "NAME");
            nameColumn.HeaderText = "Báo cáo";
            SetColumnName(nameColumn, "colNAME");
            SetBandReadOnly(nameColumn, true);
            SetColumnWidth(nameColumn, 170);
            SetColumnDataPropertyName(groupColumn, "NHOM");
            groupColumn.HeaderText = "Nhóm";
            SetColumnName(groupColumn, "colNHOM");
            SetBandReadOnly(groupColumn, true);
            SetColumnWidth(groupColumn, 100);
            AddColumns(treeTable.Columns, new DataGridViewColumn[] { nameColumn, groupColumn });
            SetDock(treeTable, DockStyle.Fill);
            SetControlName(treeTable, "grReport");
            SetGridReadOnly(treeTable, true);
            SetRowHeadersVisible(treeTable, false);
            SetSearchTextBox(treeTable, searchBox);
            SetSelectionMode(treeTable, DataGridViewSelectionMode.FullRowSelect);
            AddCellMouseClickHandler(treeTable, new DataGridViewCellMouseEventHandler(delegate (object s, DataGridViewCellMouseEventArgs a) { OnListCellClick(s, new DataGridViewCellEventArgs(a.ColumnIndex, a.RowIndex)); }));
            AddCellDoubleClickHandler(treeTable, new DataGridViewCellEventHandler(OnListCellDoubleClick));
            // 
            // reportSplit: the chosen report's parameters, then its rows
            // 
            SetDock(reportSplit, DockStyle.Fill);
            SetSplitOrientation(reportSplit, Orientation.Horizontal);
            SetSplitContainerName(reportSplit, "kryptonSplitContainer2");
            AddControlToCollection(GetChildControls(reportSplit.Panel1), groupBox);
            AddControlToCollection(GetChildControls(reportSplit.Panel2), gridView);
            AddControlToCollection(GetChildControls(reportSplit.Panel2), toolbar);
            SetControlSize2(reportSplit, new Size(715, 600));
            reportSplit.SplitterDistance = 200;
            // 
            // groupBox: the report's name as its heading; the parameters above the template and buttons
            // 
            SetGroupBoxCaptionStyle(groupBox, LabelStyle.GroupBoxCaption);
            SetDock(groupBox, DockStyle.Fill);
            SetGroupBoxName(groupBox, "grbReport");
            SetHeaderHeading(GetGroupBoxValues(groupBox), "Báo cáo");
            AddControlToCollection(GetChildControls(GetGroupBoxPanel(groupBox)), contentPanel);
            AddControlToCollection(GetChildControls(GetGroupBoxPanel(groupBox)), commandPanel);
            SetDock(contentPanel, DockStyle.Fill);
            contentPanel.AutoScroll = true;
            SetControlBackColor(contentPanel, GetTransparentColor());
            SetControlName(contentPanel, "pnlParams");
            SetDock(commandPanel, DockStyle.Bottom);
            SetControlBackColor(commandPanel, GetTransparentColor());
            SetControlName(commandPanel, "pnlCommand");
            SetControlSize2(commandPanel, new Size(700, 36));
            AddControlToCollection(GetChildControls(commandPanel), templateLabel);
            AddControlToCollection(GetChildControls(commandPanel), templateLookup);
            AddControlToCollection(GetChildControls(commandPanel), editButton);
            AddControlToCollection(GetChildControls(commandPanel), btnExecute);
            AddControlToCollection(GetChildControls(commandPanel), MenuButton);
            AddControlToCollection(GetChildControls(commandPanel), filterButton);
            SetControlAutoSize(templateLabel, true);
            SetControlBackColor(templateLabel, GetTransparentColor());
            SetControlLocation(templateLabel, new Point(6, 10));
            SetControlName(templateLabel, "lblMauIn");
            templateLabel.Text = "Mẫu in:";
            SetControlLocation(templateLookup, new Point(55, 7));
            SetControlName(templateLookup, "lueTemplate");
            SetControlSize2(templateLookup, new Size(220, 21));
            templateLookup.Table = Tables.SREPORTTEMPLATE.ToString();
            SetControlLocation(editButton, new Point(278, 6));
            SetControlName(editButton, "btnMauIn");
            SetControlSize2(editButton, new Size(24, 23));
            editButton.Text = "...";
            SetButtonUseVisualStyleBackColor(editButton, true);
            AddClickHandler(editButton, new EventHandler(OnTemplatesClick));
            SetControlLocation(btnExecute, new Point(310, 4));
            SetControlName(btnExecute, "btnExecute");
            SetControlSize2(btnExecute, new Size(120, 28));
            SetButtonValuesImage(GetKryptonButtonValues(btnExecute), GetPrimaryResource());
            SetButtonValuesText(GetKryptonButtonValues(btnExecute), "Xem báo cáo");
            AddClickHandler(btnExecute, new EventHandler(OnExecuteClick));
            SetControlLocation(MenuButton, new Point(434, 6));
            SetControlName(MenuButton, "btnNgay");
            SetControlSize2(MenuButton, new Size(70, 23));
            MenuButton.Text = "Ngày...";
            SetButtonUseVisualStyleBackColor(MenuButton, true);
            AddClickHandler(MenuButton, new EventHandler(OnDateMenuClick));
            SetControlLocation(filterButton, new Point(508, 6));
            SetControlName(filterButton, "btnBoLoc");
            SetControlSize2(filterButton, new Size(80, 23));
            filterButton.Text = "Bộ lọc...";
            SetButtonUseVisualStyleBackColor(filterButton, true);
            AddClickHandler(filterButton, new EventHandler(SaveReportTemplate));
            // 
            // toolbar: preview, print, design, export of the rows
            // 
            AddToolStripItems(toolbar.Items, new ToolStripItem[] { previewButton, printButton, designButton, toolbarButton });
            SetControlName(toolbar, "toolStrip1");
            SetToolStripItemImage(previewButton, Properties.Resources.Preview);
            SetToolStripItemImageTransparentColor(previewButton, GetMagentaColor());
            SetToolStripItemName(previewButton, "tsbXemTruoc");
            SetToolStripItemText(previewButton, "Xem trước");
            previewButton.Click += new EventHandler(OnPreviewClick);
            SetToolStripItemImage(printButton, GetQuaternaryResource());
            SetToolStripItemImageTransparentColor(printButton, GetMagentaColor());
            SetToolStripItemName(printButton, "tsbIn");
            SetToolStripItemText(printButton, "In");
            printButton.Click += new EventHandler(OnPrintClick);
            SetToolStripItemImage(designButton, Properties.Resources.Edit);
            SetToolStripItemImageTransparentColor(designButton, GetMagentaColor());
            SetToolStripItemName(designButton, "tsbThietKe");
            SetToolStripItemText(designButton, "Thiết kế mẫu");
            designButton.Click += new EventHandler(OnDesignClick);
            SetToolStripItemImage(toolbarButton, GetSecondaryResource());
            SetToolStripItemImageTransparentColor(toolbarButton, GetMagentaColor());
            SetToolStripItemName(toolbarButton, "tsbExcel");
            SetToolStripItemText(toolbarButton, "Xuất Excel");
            SetToolStripItemAlignment(toolbarButton, ToolStripItemAlignment.Right);
            toolbarButton.Click += new EventHandler(RefreshGrid);
            // 
            // gridView: the rows of the run
            // 
            SetGridAllowAddRows(gridView, false);
            SetGridAllowDeleteRows(gridView, false);
            SetGridAllowOrderColumns(gridView, true);
            SetGridBackgroundColor(gridView, GetWhiteColor());
            SetGridBorderStyle(gridView, BorderStyle.None);
            SetColumnHeadersHeightSizeMode(gridView, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetDock(gridView, DockStyle.Fill);
            SetControlName(gridView, "grData");
            SetGridReadOnly(gridView, true);
            SetRowHeadersVisible(gridView, false);
            SetSelectionMode(gridView, DataGridViewSelectionMode.CellSelect);
            // 
            // ReportRunner
            // 
            SetContainerAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetContainerAutoScaleMode(this, AutoScaleMode.Font);
            AddControlToCollection(GetChildControls(this), splitContainer);
            SetControlName(this, "ReportRunner");
            SetControlSize2(this, new Size(1000, 600));
            EndComponentInit(gridView);
            EndComponentInit(templateLookup);
            toolbar.ResumeLayout(false);
            toolbar.PerformLayout();
            EndComponentInit(groupBox.Panel);
            groupBox.Panel.ResumeLayout(false);
            EndComponentInit(groupBox);
            EndComponentInit(reportSplit.Panel1);
            EndComponentInit(reportSplit.Panel2);
            EndComponentInit(reportSplit);
            reportSplit.ResumeLayout(false);
            EndComponentInit(treeTable);
            EndComponentInit(folderTree);
            EndComponentInit(reportTree);
            EndComponentInit(listPage);
            EndComponentInit(page);
            EndComponentInit(allPage);
            EndComponentInit(navigator);
            EndComponentInit(splitContainer.Panel1);
            EndComponentInit(splitContainer.Panel2);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            EndComponentInit(splitContainer);
            splitContainer.ResumeLayout(false);
            ResumeContainerLayout(this, false);
        }
        #endregion
    }
}
