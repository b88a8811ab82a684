/*
 * Collects static one-step wrappers that take untyped object arguments, cast each to a concrete
 * data-row, stream, WinForms, Krypton or grid type, and then do one thing: set a property, read a
 * value, subscribe a handler or make a single call. The wrappers keep no state of their own, so
 * they can be called in any order, but several run in sequence on the same object. The
 * template-row setters fill fields before SaveTemplateRow calls Update. Split, navigator and page
 * setters build a layout between BeginInitialize and SuspendLayout on one side and a later resume
 * on the other. A wrong argument type fails at the cast with InvalidCastException, before the
 * member is touched.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using ElleTix.Db;
using App.Editing;
using ReportTemplates;
using TreeGridColumnConfig;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        /// <summary>
        /// Only assigns the column; nothing reaches the database until SaveTemplateRow runs Update
        /// on the same row. A row that is not a SREPORTTEMPLATERow throws at the cast.
        /// </summary>
        internal static void SetColumnAutoWidth(object row, int value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).COLAUTOWIDTH = value;
        }

        /// <summary>
        /// A (string) cast lets null through as null but throws InvalidCastException for any other
        /// non-string value, so a boxed number or DBNull fails here.
        /// </summary>
        internal static void SetTemplateNote(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).NOTE = (string)value;
        }

        internal static void SetTemplateId(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).STEMPLATEID = (string)value;
        }

        internal static void SetTemplateLandscapeId(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).STEMPLATELANDSCAPEID = (string)value;
        }

        internal static void SetTemplateImageId(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).SIMAGEID = (string)value;
        }

        /// <summary>
        /// The value must be a byte[]; a null passes the cast and is stored as null.
        /// </summary>
        internal static void SetTemplateData(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).TEMPLATE = (byte[])value;
        }

        internal static void SetTemplateConfig(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).CONFIG = (byte[])value;
        }

        internal static void SetTemplateReportId(object row, object value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).SREPORTID = (string)value;
        }

        internal static void SetTemplateItemType(object row, int value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).ITEMTYPE = value;
        }

        internal static void SetTemplateAutoId(object row, long value)
        {
            ((DbMapping.SREPORTTEMPLATERow)row).AUTOID = value;
        }

        /// <summary>
        /// Casts to the generic base type rather than SREPORTTEMPLATERow, so the object must be
        /// usable as both for the setters above and this save to work on one instance. Call it
        /// after the setters, since it sends whatever the row holds at that moment.
        /// </summary>
        internal static void SaveTemplateRow(object row)
        {
            ((ElleTix.Db.BaseRow<DbMapping.SREPORTTEMPLATEInfo>)row).Update();
        }

        /// <summary>
        /// Returns the stream under the reader, so seeking or reading it directly moves the same
        /// position the reader uses.
        /// </summary>
        internal static object GetReaderBaseStream(object reader)
        {
            return ((BinaryReader)reader).BaseStream;
        }

        /// <summary>
        /// For the standard Stream classes this is false once the stream is closed, as well as for
        /// write-only streams.
        /// </summary>
        internal static bool CanReadStream(object stream)
        {
            return ((Stream)stream).CanRead;
        }

        internal static void SetReportRawMode(object row, int value)
        {
            ((DbMapping.SREPORTRow)row).RAWMODE = value;
        }

        internal static void SetReportCode(object row, object value)
        {
            ((DbMapping.SREPORTRow)row).CODE = (byte[])value;
        }

        /// <summary>
        /// ShowDialog blocks until the build window closes, so Config.Initialize always runs after
        /// that window is gone. With testing set to true the method does nothing.
        /// </summary>
        internal static void SetTestingMode(bool testing)
        {
            // BuildToolPanel.ConfigureRuntime (the developer tools' panel, out of the build) compiles the screen code
            // again when the tests are off: the build window, then the descriptions and code read anew.
            if (!testing)
            {
                new BuildTool.BuildForm(false).ShowDialog();
                Config.Initialize();
            }
        }

        /// <summary>
        /// Turns client coordinates into screen coordinates. If the control's client origin is at
        /// screen (100, 200), then point (5, 10) comes back as (105, 210).
        /// </summary>
        internal static Point ControlToScreen(object control, Point point)
        {
            return ((Control)control).PointToScreen(point);
        }

        /// <summary>
        /// ToolStripDropDown.Show(Point) expects screen coordinates, so a point in control
        /// coordinates should go through ControlToScreen first.
        /// </summary>
        internal static void ShowDropDownAt(object dropDown, Point point)
        {
            ((ToolStripDropDown)dropDown).Show(point);
        }

        internal static void SetControlEditValue(object control, object value)
        {
            ((INo1Control)control).EditValue = value;
        }

        /// <summary>
        /// Local date with the time part at 00:00:00, so values taken before and after midnight
        /// differ by a day.
        /// </summary>
        internal static DateTime GetToday()
        {
            return DateTime.Today;
        }

        internal static object ReadValueSource(object form)
        {
            return ((FilterSetupForm)form).GetResultTable();
        }

        internal static object ConvertTableToArray(object table)
        {
            return ElleTix.Utils.ConvertTo.DataTableToArray((DataTable)table);
        }

        internal static void SetNamedValue(object form, object name, object value)
        {
            ((ColumnMappingForm)form).SetValue((string)name, value);
        }

        internal static void AddCustomLoadDataHandler(object tree, object handler)
        {
            ((No1TreeTable)tree).CustomLoadData += (CustomLoadDataHandler)handler;
        }

        internal static void AddAfterCreateEditFormHandler(object tree, object handler)
        {
            ((No1TreeTable)tree).AfterCreateEditForm += (No1TreeTable.OnEditFormCreatedHandler)handler;
        }

        internal static void LoadDataWithImage(object manager, object image, object text)
        {
            ((TreeDataMg)manager).LoadData((Image)image, (string)text);
        }

        /// <summary>
        /// string.Concat treats null parts as empty: ("a", null, "b", "c") gives "abc". A
        /// non-string argument throws at its cast.
        /// </summary>
        internal static object ConcatStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Takes effect only for data sources bound after it is set. With false, binding fills only
        /// the columns already defined, matched by DataPropertyName.
        /// </summary>
        internal static void SetGridAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// The index is zero-based and must be below Tables.Count, or the indexer throws.
        /// </summary>
        internal static object GetTableAt(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static object CreateDefaultSettings()
        {
            return ColumnMappingForm.CreateColumnSchema();
        }

        internal static void FillDataTable(object source, object table)
        {
            ElleTix.Utils.ConvertTo.DataTable(source, (DataTable)table);
        }

        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        /// <summary>
        /// DataPropertyName is the bound source column's name. HeaderText, set below, changes only
        /// the caption, so renaming a header never breaks binding.
        /// </summary>
        internal static object GetColumnDataPropertyName(object column)
        {
            return ((DataGridViewColumn)column).DataPropertyName;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetGridGuid(object grid, object guid)
        {
            ((BaseDataGridView)grid).GUID = (string)guid;
        }

        internal static void RestoreGridLayout(object grid)
        {
            ((BaseDataGridView)grid).RestoreLayout();
        }

        internal static void LoadViewData(object loader)
        {
            ((ViewLoader)loader).LoadData();
        }

        internal static void ExportGridToExcel(object grid)
        {
            UiUtils.ExportToExcel((DataGridView)grid);
        }

        internal static int GetNavigatorSelectedIndex(object navigator)
        {
            return ((KryptonNavigator)navigator).SelectedIndex;
        }

        internal static object GetGridDataSource(object grid)
        {
            return ((DataGridView)grid).DataSource;
        }

        internal static void LoadSearchableData(object grid, object table)
        {
            ((MiscDataGridView)grid).LoadDataSearchable((DataTable)table);
        }

        internal static object GetNavigatorSelectedPage(object navigator)
        {
            return ((KryptonNavigator)navigator).SelectedPage;
        }

        internal static TreeItemType GetSelectedNodeType(object tree)
        {
            return ((No1TreeTable)tree).SelectedNodeType;
        }

        internal static object GetSelectedId(object grid)
        {
            return ((MiscDataGridView)grid).SelectedID;
        }

        /// <summary>
        /// Runs every queued window message, so click, paint or timer handlers can re-enter this
        /// control before the call returns.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Select activates the control as keyboard navigation would, without the extra focus
        /// checks Focus makes.
        /// </summary>
        internal static void ActivateControl(object control)
        {
            ((Control)control).Select();
        }

        internal static void RemoveTreeNode(object nodes, object node)
        {
            ((TreeNodeCollection)nodes).Remove((TreeNode)node);
        }

        /// <summary>
        /// RowIndex is -1 when the mouse event is on the column header, and ColumnIndex is -1 on
        /// the row header. Check for these before indexing Rows or Columns.
        /// </summary>
        internal static int GetMouseRowIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).RowIndex;
        }

        internal static int GetMouseColumnIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
        }

        /// <summary>
        /// Same -1 header rule as the mouse variants above, for plain cell events.
        /// </summary>
        internal static int GetCellRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        internal static int GetCellColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        internal static void SetFormValue(object form, object name, object value)
        {
            ((IAddEditForm)form).SetValue((string)name, value);
        }

        internal static void ExecuteSql(object db, object sql)
        {
            ((ElleTix.Db.Database)db).ExecSql((string)sql);
        }

        internal static object GetGridDataTable(object grid)
        {
            return ((MiscDataGridView)grid).DataTable;
        }

        internal static void FillRandomData(object control)
        {
            ((INo1Control)control).InputRandomData();
        }

        /// <summary>
        /// Returns an enumerator, not the collection. MoveNext must be called before the first
        /// Current.
        /// </summary>
        internal static object GetArrangedElements(object collection)
        {
            return ((ArrangedElementCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Returns the same builder for chaining and adds Environment.NewLine after the text. On
        /// Windows, appending "ab" raises Length by 4. A null string appends only the line break.
        /// </summary>
        internal static object AppendLine3(object builder, object text)
        {
            return ((StringBuilder)builder).AppendLine((string)text);
        }

        internal static int GetBuilderLength(object builder)
        {
            return ((StringBuilder)builder).Length;
        }

        internal static void SetTestLog(object message, bool isErrorMessage)
        {
            SystemTesting.SetLog((string)message, isErrorMessage);
        }

        internal static void SetTreeSelectedId(object tree, object id)
        {
            ((No1TreeTable)tree).SelectedID = (string)id;
        }

        /// <summary>
        /// Reaches the protected Dispose(bool) through this class. With true, managed child
        /// components are released too, following the standard .NET disposal pattern.
        /// </summary>
        internal static void DisposeContainer(object container, bool disposing)
        {
            ((ReportRunner)container).Dispose(disposing);
        }

        /// <summary>
        /// Starts batch initialisation. The component defers work such as layout or validation
        /// until its matching EndInit is called.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static object GetSplitPanel1(object split)
        {
            return ((KryptonSplitContainer)split).Panel1;
        }

        /// <summary>
        /// SuspendLayout calls nest. Layout resumes only after an equal number of ResumeLayout
        /// calls on the same control. SuspendLayoutSafe below makes the same call.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetSplitPanel2(object split)
        {
            return ((KryptonSplitContainer)split).Panel2;
        }

        internal static object GetGroupBoxPanel(object groupBox)
        {
            return ((KryptonGroupBox)groupBox).Panel;
        }

        internal static void SuspendLayoutSafe(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the shared default arrow cursor, which callers must not dispose.
        /// </summary>
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// Chooses which panel keeps its size when the container is resized. The other panel takes
        /// up the difference.
        /// </summary>
        internal static void SetSplitFixedPanel(object split, System.Windows.Forms.FixedPanel panel)
        {
            ((KryptonSplitContainer)split).FixedPanel = panel;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetSplitContainerName(object split, object name)
        {
            ((KryptonSplitContainer)split).Name = (string)name;
        }

        /// <summary>
        /// Adding a control makes this collection's owner its parent. A control that already has a
        /// parent is moved, not copied.
        /// </summary>
        internal static void AddControlToCollection(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetControlSize2(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static object GetNavigatorButton(object navigator)
        {
            return ((KryptonNavigator)navigator).Button;
        }

        internal static void SetButtonDisplayLogic(object button, ButtonDisplayLogic logic)
        {
            ((NavigatorButton)button).ButtonDisplayLogic = logic;
        }

        internal static void SetCloseButtonDisplay(object button, ButtonDisplay display)
        {
            ((NavigatorButton)button).CloseButtonDisplay = display;
        }

        internal static void SetNavigatorName(object navigator, object name)
        {
            ((KryptonNavigator)navigator).Name = (string)name;
        }

        internal static object GetNavigatorPages(object navigator)
        {
            return ((KryptonNavigator)navigator).Pages;
        }

        /// <summary>
        /// The items object must be a KryptonPage[]. The pages are appended in array order, which
        /// decides their index for SetNavigatorSelectedIndex.
        /// </summary>
        internal static void AddRangePages(object pages, object items)
        {
            ((TypedCollection<KryptonPage>)pages).AddRange((KryptonPage[])items);
        }

        /// <summary>
        /// Attach handlers with AddSelectedPageChangedHandler before this call if they should see a
        /// selection change caused by setting the index.
        /// </summary>
        internal static void SetNavigatorSelectedIndex(object navigator, int index)
        {
            ((KryptonNavigator)navigator).SelectedIndex = index;
        }

        internal static void AddSelectedPageChangedHandler(object navigator, object handler)
        {
            ((KryptonNavigator)navigator).SelectedPageChanged += (EventHandler)handler;
        }

        internal static void SetPageSlideSize(object page, Size size)
        {
            ((KryptonPage)page).AutoHiddenSlideSize = size;
        }

        /// <summary>
        /// Flags is an int bitmask on the page, so this value replaces every flag at once rather
        /// than adding one.
        /// </summary>
        internal static void SetPageFlags(object page, int flags)
        {
            ((KryptonPage)page).Flags = flags;
        }

        internal static void SetPageLastVisible(object page, bool value)
        {
            ((KryptonPage)page).LastVisibleSet = value;
        }

        internal static void SetControlMinimumSize(object control, Size size)
        {
            ((Control)control).MinimumSize = size;
        }

        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetPageSize(object page, Size size)
        {
            ((KryptonPage)page).Size = size;
        }

        internal static void SetPageToolTipTitle(object page, object title)
        {
            ((KryptonPage)page).ToolTipTitle = (string)title;
        }

        /// <summary>
        /// UniqueName is the page's identifying name within the navigator. It is set independently
        /// of Name and ToolTipTitle.
        /// </summary>
        internal static void SetPageUniqueName(object page, object name)
        {
            ((KryptonPage)page).UniqueName = (string)name;
        }

        internal static void SetSplitOrientation(object split, System.Windows.Forms.Orientation orientation)
        {
            ((KryptonSplitContainer)split).Orientation = orientation;
        }

        internal static void SetTreeAutoLoad(object tree, bool value)
        {
            ((No1TreeTable)tree).AutoLoad = value;
        }

        internal static void SetTreeDoubleRaiseEdit(object tree, bool value)
        {
            ((No1TreeTable)tree).DoubleRaiseEditEvent = value;
        }

        internal static void SetTreeReadOnly(object tree, bool value)
        {
            ((No1TreeTable)tree).ReadOnly = value;
        }

        internal static void SetTreeTable(object tree, object table)
        {
            ((No1TreeTable)tree).Table = table;
        }

        /// <summary>
        /// The handler must already be of the matching delegate type, or the cast throws. Each call
        /// adds another subscription, so calling twice makes the handler run twice per event. This
        /// holds for the other Add*Handler wrappers too.
        /// </summary>
        internal static void AddFocusedNodeChangedHandler(object tree, object handler)
        {
            ((No1TreeTable)tree).OnFocusedNodeChanged += (No1TreeTable.OnFocusedNodeChangedHandler)handler;
        }

        internal static void AddDataChangedHandler(object tree, object handler)
        {
            ((No1TreeTable)tree).OnDataChanged += (EventHandler)handler;
        }

        internal static void AddContextMenuShowingHandler2(object tree, object handler)
        {
            ((No1TreeTable)tree).OnContextMenuShowing += (No1TreeTable.OnContextMenuShowingHandler)handler;
        }

        internal static void AddDeletingHandler(object tree, object handler)
        {
            ((No1TreeTable)tree).OnDeleting += (No1TreeTable.OnDeletingHandler)handler;
        }

        internal static void AddDeletedHandler(object tree, object handler)
        {
            ((No1TreeTable)tree).OnDeleted += (No1TreeTable.OnDeletedHandler)handler;
        }

        /// <summary>
        /// These four flags only control what the user can do in the grid UI. Code can still add,
        /// delete or reorder rows and columns.
        /// </summary>
        internal static void SetGridAllowAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetGridAllowDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetGridAllowOrderColumns(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToOrderColumns = value;
        }

        internal static void SetGridAllowResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static Color MakeColorFromRgb(int red, int green, int blue)
        {
            // Alpha is fixed at 255, so the colour is fully opaque. Each channel must be 0 to 255,
            // or Color.FromArgb throws ArgumentException. For example, (255, 128, 0) gives opaque
            // orange.
            return Color.FromArgb(red, green, blue);
        }
    }
}
