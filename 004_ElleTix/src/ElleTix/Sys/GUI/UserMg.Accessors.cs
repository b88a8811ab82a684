/*
 * Static helpers that cast an untyped control or component to its concrete type and then attach a
 * handler or set one property. InitializeComponent calls them while it builds the form, between
 * its begin-init and finish-init calls. A wrong argument type makes the cast throw
 * InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;

namespace ElleTix.Sys.GUI
{
    /// <summary>Accessor helpers that InitializeComponent (UserMg.Designer.cs) calls; their declarations were missing.</summary>
    public partial class UserMg
    {
        /// <summary>
        /// InitializeComponent pairs this with FinishInitialization, so a control built here defers
        /// its setup until that later call.
        /// </summary>
        internal static void BeginInitialization(object c) => ((ISupportInitialize)c).BeginInit();
        /// <summary>
        /// The += adds a handler and never replaces one, so binding the same item twice makes the
        /// handler run twice.
        /// </summary>
        internal static void BindToolStripItemClick(object c, object e) => ((ToolStripItem)c).Click += (EventHandler)e;
        internal static void BindToolStripItemTextChanged(object c, object e) => ((ToolStripItem)c).TextChanged += (EventHandler)e;
        internal static void BindControlClick(object c, object e) => ((Control)c).Click += (EventHandler)e;
        /// <summary>
        /// The handler must be a TreeViewEventHandler; a plain EventHandler fails the cast.
        /// </summary>
        internal static void BindTreeViewAfterSelect(object c, object e) => ((TreeView)c).AfterSelect += (TreeViewEventHandler)e;
        internal static void BindGridCellMouseClick(object c, object e) => ((DataGridView)c).CellMouseClick += (DataGridViewCellMouseEventHandler)e;
        internal static void BindGridDataError(object c, object e) => ((DataGridView)c).DataError += (DataGridViewDataErrorEventHandler)e;
        /// <summary>
        /// grQuyen and grBaoCao both subscribe through this, each with its own filter handler.
        /// </summary>
        internal static void BindFilterGridCustomFilter(object c, object e) => ((MiscDataGridView)c).OnCustomFilter += (MiscDataGridView.OnCustomFilterHandler)e;
        internal static void BindTreeTableCustomLoadData(object c, object e) => ((No1TreeTable)c).CustomLoadData += (CustomLoadDataHandler)e;
        internal static void BindCustomLoadData(object c, object e) => ((No1DataGrid)c).CustomLoadData += (CustomLoadDataHandler)e;
        internal static void BindFocusedRowChanged(object c, object e) => ((No1DataGrid)c).OnFocusedRowChanged += (No1DataGrid.OnFocusedRowChangedHandler)e;
        internal static void BindAfterCreatedEditForm(object c, object e) => ((No1DataGrid)c).AfterCreatedEditForm += (No1DataGrid.AfterCreatedFormHandler)e;
        /// <summary>
        /// InitializeComponent passes null for these, and a cast of null succeeds, so the property
        /// is simply set to null.
        /// </summary>
        internal static void SetFilterGridSearchTextBox(object c, object e) => ((MiscDataGridView)c).SearchTextBox = (No1TextBox)e;
        internal static void SetFilterGridEditButton(object c, object e) => ((MiscDataGridView)c).EditButton = (ToolStripButton)e;
        internal static void SetFilterGridDeleteButton(object c, object e) => ((MiscDataGridView)c).DeleteButton = (ToolStripButton)e;
        internal static void SetAddButton(object c, object e) => ((No1DataGrid)c).AddButton = (ToolStripButton)e;
        internal static void SetPrintButton(object c, object e) => ((No1DataGrid)c).PrintButton = (ToolStripButton)e;
        internal static void SetRefreshButton(object c, object e) => ((No1DataGrid)c).RefreshButton = (ToolStripButton)e;
        /// <summary>
        /// The flag is typed bool, so only the control is cast.
        /// </summary>
        internal static void SetAllowAdding(object c, bool e) => ((No1DataGrid)c).AllowAdding = e;
        internal static void SetAllowDeleting(object c, bool e) => ((No1DataGrid)c).AllowDeleting = e;
        internal static void SetRealDelete(object c, bool e) => ((No1DataGrid)c).RealDelete = e;
        /// <summary>
        /// A non-string value throws here; InitializeComponent passes a GUID literal.
        /// </summary>
        internal static void SetGuid(object c, object e) => ((No1DataGrid)c).GUID = (string)e;
        /// <summary>
        /// The value is stored as an object, with no cast, for example
        /// DbMapping.SUSERInfo.USERNAME.
        /// </summary>
        internal static void SetColumnDataField(object c, object e) => ((No1GridColumn)c).DataField = e;
        internal static void SetColumnValue(object c, object e) => ((No1GridColumn)c).Value = e;
        internal static void SetColumnSortMode(object c, DataGridViewColumnSortMode e) => ((DataGridViewColumn)c).SortMode = e;
        /// <summary>
        /// tabQuyen passes ButtonDisplay.Hide to hide its close button.
        /// </summary>
        internal static void SetNavigatorCloseButtonDisplay(object c, ButtonDisplay e) => ((NavigatorButton)c).CloseButtonDisplay = e;
    }
}
