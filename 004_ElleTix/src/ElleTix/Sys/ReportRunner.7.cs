using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Designer;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        /// <summary>
        /// Each helper takes its target as object and casts it. Passing any other type throws
        /// InvalidCastException, and a null target throws NullReferenceException. The setters below
        /// change only the row object they are given.
        /// </summary>
        internal static void SetReportColumnAutoWidth(object c, int e) => ((SREPORTTEMPLATERow)c).COLAUTOWIDTH = e;

        internal static void SetReportNote(object c, object e) => ((SREPORTTEMPLATERow)c).NOTE = (string)e;

        internal static void SetTemplateId(object c, object e) => ((SREPORTTEMPLATERow)c).STEMPLATEID = (string)e;

        internal static void SetTemplateLandscapeId(object c, object e) => ((SREPORTTEMPLATERow)c).STEMPLATELANDSCAPEID = (string)e;

        internal static void SetImageId2(object c, object e) => ((SREPORTTEMPLATERow)c).SIMAGEID = (string)e;

        /// <summary>
        /// The cast to byte[] accepts null, so TEMPLATE can be cleared this way. The same applies
        /// to CONFIG and CODE below.
        /// </summary>
        internal static void SetTemplateData(object c, object e) => ((SREPORTTEMPLATERow)c).TEMPLATE = (byte[])e;

        internal static void SetConfigData(object c, object e) => ((SREPORTTEMPLATERow)c).CONFIG = (byte[])e;

        internal static void SetReportId(object c, object e) => ((SREPORTTEMPLATERow)c).SREPORTID = (string)e;

        internal static void SetItemType(object c, int e) => ((SREPORTTEMPLATERow)c).ITEMTYPE = e;

        internal static void SetAutoId(object c, long e) => ((SREPORTTEMPLATERow)c).AUTOID = e;

        /// <summary>
        /// The row is cast to the generic base row for SREPORTTEMPLATEInfo, not to
        /// SREPORTTEMPLATERow, so only rows built on that base can be saved here. Call this after
        /// the setters above so their values are part of the update.
        /// </summary>
        internal static void SaveRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.SREPORTTEMPLATEInfo>)c).Update();

        internal static object GetReaderBaseStream(object c) => ((BinaryReader)c).BaseStream;

        internal static bool CanReadStream(object c) => ((Stream)c).CanRead;

        internal static void SetRawMode(object c, int e) => ((SREPORTRow)c).RAWMODE = e;

        internal static void SetCodeData(object c, object e) => ((SREPORTRow)c).CODE = (byte[])e;

        /// <summary>
        /// This goes through the static App.Designer instance, so it needs that designer and its
        /// management control to exist first.
        /// </summary>
        internal static void ApplyToggleState(bool c)
        {
            App.Designer.ManagementControl.ApplyDesignState(c);
        }

        internal static Point ToScreenPoint(object c, Point e) => ((Control)c).PointToScreen(e);

        internal static void ShowDropDown(object c, Point e) => ((ToolStripDropDown)c).Show(e);

        internal static void SetEditValue2(object c, object e) => ((INo1Control)c).EditValue = e;

        internal static DateTime GetToday()
        {
            // This is the local date with the time at midnight, so comparisons against it ignore
            // the time of day.
            return DateTime.Today;
        }

        internal static object GetUnderlyingValue(object c) => ((ColumnChooser2.ColumnChooserForm)c).BuildConfigTable();

        internal static object ConvertDataTableToArray(object c)
        {
            return ConvertTo.DataTableToArray((DataTable)c);
        }

        internal static void SetNamedValue(object c, object e, object g) => ((ReportTemplates.ReportTemplateEditForm)c).SetValue((string)e, g);

        internal static void AddCustomLoadDataHandler(object c, object e) => ((No1TreeTable)c).CustomLoadData += (CustomLoadDataHandler)e;

        internal static void AddAfterCreateEditFormHandler(object c, object e) => ((No1TreeTable)c).AfterCreateEditForm += (No1TreeTable.OnEditFormCreatedHandler)e;

        internal static void LoadDataWithImage(object c, object e, object g) => ((TreeDataMg)c).LoadData((Image)e, (string)g);

        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null, "b", "c") gives "abc". A
        /// non-string argument fails the cast before the join.
        /// </summary>
        internal static object ConcatFourStrings(object c, object e, object g, object i)
        {
            return string.Concat((string)c, (string)e, (string)g, (string)i);
        }

        internal static void SetAutoGenerateColumns(object c, bool e) => ((DataGridView)c).AutoGenerateColumns = e;

        internal static object GetDataSetTables(object c) => ((DataSet)c).Tables;

        /// <summary>
        /// A negative index, or one at or past the table count, throws instead of returning null.
        /// </summary>
        internal static object GetTableAt(object c, int e) => ((DataTableCollection)c)[e];

        internal static void SetGridDataSource(object c, object e) => ((DataGridView)c).DataSource = e;

        internal static object CreateDefaultEditor()
        {
            return ReportTemplates.ReportTemplateEditForm.BuildColumnTable();
        }

        internal static void FillDataTable(object c, object e)
        {
            ConvertTo.DataTable(c, (DataTable)e);
        }

        internal static void RefreshControl(object c) => ((Control)c).Refresh();

        internal static object GetItemEnumerator(object c) => ((BaseCollection)c).GetEnumerator();

        internal static object GetColumnDataPropertyName(object c) => ((DataGridViewColumn)c).DataPropertyName;

        internal static void SetColumnHeaderText(object c, object e) => ((DataGridViewColumn)c).HeaderText = (string)e;
        internal static void SetLayoutGuid(object c, object e) => ((BaseDataGridView)c).GUID = (string)e;

        internal static void RestoreGridLayout(object c) => ((BaseDataGridView)c).RestoreLayout();

        internal static void LoadViewData(object c) => ((ViewLoader)c).LoadData();

        internal static void ExportGridToExcel(object c)
        {
            UiUtils.ExportToExcel((System.Windows.Forms.DataGridView)c);
        }

        internal static int GetNavigatorSelectedIndex(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedIndex;

        internal static object GetGridDataSource(object c) => ((System.Windows.Forms.DataGridView)c).DataSource;

        internal static void LoadSearchableData(object c, object e) => ((MiscDataGridView)c).LoadDataSearchable((DataTable)e);

        internal static object GetSelectedPage(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage;

        internal static TreeItemType GetSelectedNodeType(object c) => ((ElleTix.Sys.No1TreeTable)c).SelectedNodeType;

        internal static object GetSelectedId2(object c) => ((ElleTix.Sys.MiscDataGridView)c).SelectedID;

        /// <summary>
        /// Pending window messages are pumped here, so clicks and timer events can run before the
        /// caller continues. Code after this call must not assume the screen state is unchanged.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        internal static void SelectControl(object c) => ((System.Windows.Forms.Control)c).Select();

        internal static void RemoveTreeNode(object c, object e) => ((System.Windows.Forms.TreeNodeCollection)c).Remove((System.Windows.Forms.TreeNode)e);

        /// <summary>
        /// RowIndex and ColumnIndex are -1 when the header area was hit, so check them before using
        /// them as indexes.
        /// </summary>
        internal static int GetMouseRowIndex(object c) => ((DataGridViewCellMouseEventArgs)c).RowIndex;

        internal static int GetMouseColumnIndex(object c) => ((DataGridViewCellMouseEventArgs)c).ColumnIndex;

        /// <summary>
        /// As with the mouse arguments, -1 marks a header cell rather than a data cell.
        /// </summary>
        internal static int GetCellRowIndex(object c) => ((DataGridViewCellEventArgs)c).RowIndex;

        internal static int GetCellColumnIndex(object c) => ((DataGridViewCellEventArgs)c).ColumnIndex;

        internal static void SetAddEditFormValue(object c, object e, object g) => ((ElleTix.Sys.IAddEditForm)c).SetValue((string)e, g);

        /// <summary>
        /// The text is passed to the database as given. Any values in it must already be in SQL
        /// form.
        /// </summary>
        internal static void ExecuteSqlText(object c, object e) => ((ElleTix.Db.Database)c).ExecSql((string)e);

        internal static object GetGridDataTable(object c) => ((ElleTix.Sys.MiscDataGridView)c).DataTable;

        internal static void FillRandomData(object c) => ((INo1Control)c).InputRandomData();

        internal static object GetArrangedElementEnumerator(object c) => ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();

        /// <summary>
        /// This returns the same builder so calls can be chained. A null line appends only the line
        /// break.
        /// </summary>
        internal static object AppendTextLine(object c, object e) => ((System.Text.StringBuilder)c).AppendLine((string)e);
        /// <summary>
        /// Length counts characters, including the line breaks added by AppendTextLine. Zero means
        /// nothing has been appended yet.
        /// </summary>
        internal static int GetBuilderLength(object c) => ((System.Text.StringBuilder)c).Length;

        internal static void WriteTestLog(object c, bool isErrorMessage)
        {
            SystemTesting.SetLog((string)c, isErrorMessage);
        }

        internal static void SetSelectedId(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).SelectedID = (string)e;

        /// <summary>
        /// The bool argument is ignored, and the parameterless Dispose is always called.
        /// </summary>
        internal static void DisposeContainer(object c, bool e) => ((System.Windows.Forms.ContainerControl)c).Dispose();

        /// <summary>
        /// BeginInit must be matched by EndInit on the same object, or the component's
        /// initialization is left incomplete.
        /// </summary>
        internal static void BeginInitialize(object c) => ((System.ComponentModel.ISupportInitialize)c).BeginInit();

        internal static object GetSplitPanel1(object c) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Panel1;

        /// <summary>
        /// This does the same as SuspendLayoutOfControl. Each suspend needs a matching
        /// ResumeLayout, or child controls stop being arranged.
        /// </summary>
        internal static void SuspendControlLayout(object c) => ((System.Windows.Forms.Control)c).SuspendLayout();

        internal static object GetSplitPanel2(object c) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Panel2;

        internal static object GetGroupBoxPanel(object c) => ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)c).Panel;

        internal static void SuspendLayoutOfControl(object c) => ((System.Windows.Forms.Control)c).SuspendLayout();

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object c, object e) => ((System.Windows.Forms.Control)c).Cursor = (System.Windows.Forms.Cursor)e;

        /// <summary>
        /// FixedPanel picks which side keeps its size when the split container is resized. The
        /// other panel takes up the change.
        /// </summary>
        internal static void SetSplitFixedPanel(object c, FixedPanel e) => ((KryptonSplitContainer)c).FixedPanel = e;

        internal static void SetControlLocation(object c, Point e) => ((System.Windows.Forms.Control)c).Location = e;

        internal static void SetSplitContainerName(object c, object e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Name = (string)e;

        internal static void AddControlToCollection(object c, object e) => ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);

        internal static void SetControlSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Control)c).Size = e;

        internal static void SetControlTabIndex(object c, int e) => ((System.Windows.Forms.Control)c).TabIndex = e;

        internal static object GetNavigatorButton(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Button;

        /// <summary>
        /// The display logic decides which navigator buttons are shown at all. Set it together with
        /// the close button display so the two don't conflict.
        /// </summary>
        internal static void SetButtonDisplayLogic(object c, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic e) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ButtonDisplayLogic = e;

        internal static void SetCloseButtonDisplay(object c, ComponentFactory.Krypton.Navigator.ButtonDisplay e) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).CloseButtonDisplay = e;

        internal static void SetNavigatorName(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Name = (string)e;

        internal static object GetNavigatorPages(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Pages;

        /// <summary>
        /// The pages are added in array order, which also sets their tab order. Set the selected
        /// index only after this, so the index refers to an existing page.
        /// </summary>
        internal static void AddPageRange(object c, object e) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)c).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])e);

        /// <summary>
        /// The index must be within the page count. Setting it can raise SelectedPageChanged if
        /// that handler is already attached.
        /// </summary>
        internal static void SetNavigatorSelectedIndex(object c, int e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedIndex = e;

        /// <summary>
        /// Handlers attached here are never removed by these helpers. Attaching twice makes the
        /// handler run twice per change.
        /// </summary>
        internal static void AddSelectedPageChangedHandler(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPageChanged += (System.EventHandler)e;

        internal static void SetPageAutoHiddenSlideSize(object c, System.Drawing.Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).AutoHiddenSlideSize = e;

        internal static void SetPageFlags(object c, int e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Flags = e;

        internal static void SetPageLastVisibleSet(object c, bool e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).LastVisibleSet = e;

        internal static void SetControlMinimumSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Control)c).MinimumSize = e;

        internal static void SetControlName(object c, object e) => ((System.Windows.Forms.Control)c).Name = (string)e;

        internal static void SetPageSize(object c, System.Drawing.Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Size = e;

        internal static void SetPageToolTipTitle(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).ToolTipTitle = (string)e;
        internal static void SetPageUniqueName(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).UniqueName = (string)e;

        internal static void SetSplitOrientation(object c, System.Windows.Forms.Orientation e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Orientation = e;

        /// <summary>
        /// Set these tree flags and Table before attaching the event handlers below, so loading the
        /// table does not fire them early.
        /// </summary>
        internal static void SetTreeAutoLoad(object c, bool value) => ((ElleTix.Sys.No1TreeTable)c).AutoLoad = value;

        internal static void SetTreeDoubleRaiseEditEvent(object c, bool value) => ((ElleTix.Sys.No1TreeTable)c).DoubleRaiseEditEvent = value;

        internal static void SetTreeReadOnly(object c, bool value) => ((ElleTix.Sys.No1TreeTable)c).ReadOnly = value;

        internal static void SetTreeTable(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).Table = e;

        /// <summary>
        /// As with the navigator, every call adds another subscription to the tree's event.
        /// </summary>
        internal static void AddFocusedNodeChangedHandler(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).OnFocusedNodeChanged += (ElleTix.Sys.No1TreeTable.OnFocusedNodeChangedHandler)e;

        internal static void AddDataChangedHandler(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).OnDataChanged += (System.EventHandler)e;

        internal static void AddContextMenuShowingHandler(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).OnContextMenuShowing += (ElleTix.Sys.No1TreeTable.OnContextMenuShowingHandler)e;

        internal static void AddDeletingHandler(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).OnDeleting += (ElleTix.Sys.No1TreeTable.OnDeletingHandler)e;

        internal static void AddDeletedHandler(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).OnDeleted += (ElleTix.Sys.No1TreeTable.OnDeletedHandler)e;

        internal static void SetGridAllowUserToAddRows(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToAddRows = e;

        internal static void SetGridAllowUserToDeleteRows(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToDeleteRows = e;

        internal static void SetGridAllowUserToOrderColumns(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToOrderColumns = e;

        internal static void SetGridAllowUserToResizeRows(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows = e;

        /// <summary>
        /// Alpha is always 255 here, so the color is fully opaque. Each of the three values must be
        /// between 0 and 255, or Color.FromArgb throws ArgumentException.
        /// </summary>
        internal static Color CreateColorFromRgb(int c, int e, int g)
        {
            return Color.FromArgb(c, e, g);
        }
    }
}
