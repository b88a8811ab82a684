#pragma warning disable CS1591

namespace ElleTix.Sys
{
    using ComponentFactory.Krypton.Navigator;
    using ComponentFactory.Krypton.Toolkit;
    using DbMapping;
    using FastColoredTextBoxNS;
    using FastReport;
    using FastReport.Data;
    using FastReport.Utils;
    using FirebirdSql.Data.FirebirdClient;
    using Ionic.Zip;
    using ElleTix.Designer;
    using ElleTix.PluginHelper;
    using ElleTix.Utils;
    using SourceGrid;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Compression;
    using System.Linq;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Security.AccessControl;
    using ElleTix.Db;
    using ComponentFactory.Krypton.Docking;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Windows.Forms.Design;


    public partial class CongNoMg : UserControl, ITestingSupport
    {
        /// <summary>
        /// If c is not a KryptonPage, `as` yields null and the assignment throws
        /// NullReferenceException; every setter in this file fails the same way when the target has
        /// the wrong type.
        /// </summary>
        internal static void SetPageAutoHiddenSlideSize(object c, Size e) => (c as KryptonPage).AutoHiddenSlideSize = e;

        internal static void SetPageFlags(object c, int e) => (c as KryptonPage).Flags = e;

        internal static void SetPageLastVisibleSet(object c, bool e) => (c as KryptonPage).LastVisibleSet = e;

        internal static void SetControlMinimumSize(object c, Size e) => (c as Control).MinimumSize = e;

        /// <summary>
        /// The value goes through `as string`, so any non-string value is assigned as null rather
        /// than being converted with ToString.
        /// </summary>
        internal static void SetControlName(object c, object e) => (c as Control).Name = e as string;

        internal static void SetPageSize(object c, Size e) => (c as KryptonPage).Size = e;

        internal static void SetPageToolTipTitle(object c, object e) => (c as KryptonPage).ToolTipTitle = e as string;

        internal static void SetPageUniqueName(object c, object e) => (c as KryptonPage).UniqueName = e as string;

        internal static void SetTreeTableAutoLoad(object c, bool value) => (c as No1TreeTable).AutoLoad = value;

        internal static void SetTreeTableDoubleRaiseEditEvent(object c, bool value) => (c as No1TreeTable).DoubleRaiseEditEvent = value;

        internal static void SetTreeTableReadOnly(object c, bool value) => (c as No1TreeTable).ReadOnly = value;

        internal static void SetTreeTableShowAllNode(object c, bool value) => (c as No1TreeTable).ShowAllNode = value;

        /// <summary>
        /// The handler is cast to No1TreeTable.OnFocusedNodeChangedHandler, so a delegate of any
        /// other type is passed on as null.
        /// </summary>
        internal static void AddTreeTableFocusedNodeChangedHandler(object c, object e) => (c as No1TreeTable).OnFocusedNodeChanged += e as No1TreeTable.OnFocusedNodeChangedHandler;

        internal static void SetSplitContainerOrientation(object c, Orientation e) => (c as KryptonSplitContainer).Orientation = e;

        internal static void SetGridAllowUserToAddRows(object c, bool e) => (c as DataGridView).AllowUserToAddRows = e;

        internal static void SetGridAllowUserToDeleteRows(object c, bool e) => (c as DataGridView).AllowUserToDeleteRows = e;

        internal static void SetGridAllowUserToOrderColumns(object c, bool e) => (c as DataGridView).AllowUserToOrderColumns = e;

        internal static void SetGridAllowUserToResizeRows(object c, bool e) => (c as DataGridView).AllowUserToResizeRows = e;

        /// <summary>
        /// Builds an opaque colour (alpha 255) from red, green and blue in that order; each must be
        /// 0 to 255 or Color.FromArgb throws ArgumentException, so (255, 255, 255) gives the same
        /// components as GetWhiteColor.
        /// </summary>
        internal static Color CreateColorFromRgb(int c, int e, int g)
        {
            return Color.FromArgb(c, e, g);
        }

        internal static void SetCellStyleBackColor(object c, Color e) => (c as DataGridViewCellStyle).BackColor = e;

        /// <summary>
        /// The style object is applied to every other row (the odd-indexed ones) on top of the
        /// grid's default cell style; a non-style argument clears it to null.
        /// </summary>
        internal static void SetGridAlternatingRowsCellStyle(object c, object e) => (c as DataGridView).AlternatingRowsDefaultCellStyle = e as DataGridViewCellStyle;

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetGridBackgroundColor(object c, Color e) => (c as DataGridView).BackgroundColor = e;

        internal static void SetGridBorderStyle(object c, BorderStyle e) => (c as DataGridView).BorderStyle = e;

        internal static void SetGridCellBorderStyle(object c, DataGridViewCellBorderStyle e) => (c as DataGridView).CellBorderStyle = e;

        internal static void SetGridColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode e) => (c as DataGridView).ColumnHeadersHeightSizeMode = e;

        /// <summary>
        /// The button is cast to ToolStripButton, so an item of another ToolStripItem type is
        /// stored as null.
        /// </summary>
        internal static void SetMiscGridDeleteButton(object c, object e) => (c as MiscDataGridView).DeleteButton = e as ToolStripButton;

        internal static void SetMiscGridEditButton(object c, object e) => (c as MiscDataGridView).EditButton = e as ToolStripButton;

        internal static void SetBaseGridGuid(object c, object e) => (c as BaseDataGridView).GUID = e as string;

        internal static void SetGridReadOnly(object c, bool e) => (c as DataGridView).ReadOnly = e;

        internal static void SetGridRowHeadersWidthSizeMode(object c, DataGridViewRowHeadersWidthSizeMode e) => (c as DataGridView).RowHeadersWidthSizeMode = e;

        internal static void SetMiscGridSearchTextBox(object c, object e) => (c as MiscDataGridView).SearchTextBox = e as No1TextBox;

        internal static void SetGridSelectionMode(object c, DataGridViewSelectionMode e) => (c as DataGridView).SelectionMode = e;

        /// <summary>
        /// Subscribes to the grid's own filter event type; the delegate must already be a
        /// MiscDataGridView.OnCustomFilterHandler.
        /// </summary>
        internal static void AddMiscGridCustomFilterHandler(object c, object e) => (c as MiscDataGridView).OnCustomFilter += e as MiscDataGridView.OnCustomFilterHandler;

        internal static void AddGridCellMouseDoubleClickHandler(object c, object e) => (c as DataGridView).CellMouseDoubleClick += e as DataGridViewCellMouseEventHandler;

        internal static void AddGridSelectionChangedHandler(object c, object e) => (c as DataGridView).SelectionChanged += e as System.EventHandler;

        internal static void SetControlFont(object c, object e) => (c as Control).Font = e as Font;

        /// <summary>
        /// Returns the strip's ToolStripItemCollection typed as object, which AddToolStripItems
        /// expects as its first argument.
        /// </summary>
        internal static object GetToolStripItems(object c) => (c as ToolStrip).Items;

        /// <summary>
        /// Adds the whole array in one AddRange call, so the items keep their array order in the
        /// strip.
        /// </summary>
        internal static void AddToolStripItems(object c, object e) => (c as ToolStripItemCollection).AddRange(e as ToolStripItem[]);

        internal static void SetToolStripItemName(object c, object e) => (c as ToolStripItem).Name = e as string;

        internal static void SetToolStripItemSize(object c, Size e) => (c as ToolStripItem).Size = e;

        internal static void SetToolStripItemText(object c, object e) => (c as ToolStripItem).Text = e as string;

        internal static void AddToolStripItemTextChangedHandler(object c, object e) => (c as ToolStripItem).TextChanged += e as System.EventHandler;

        internal static object GetRefreshImage()
        {
            return ElleTix.Sys.Properties.Resources.Refresh;
        }

        /// <summary>
        /// A value that is not an Image is assigned as null, which leaves the item without an
        /// image.
        /// </summary>
        internal static void SetToolStripItemImage(object c, object e) => (c as ToolStripItem).Image = e as Image;

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of this colour in the item's image are drawn transparent; with GetMagentaColor,
        /// magenta areas of the refresh image disappear.
        /// </summary>
        internal static void SetToolStripItemImageTransparentColor(object c, Color e) => (c as ToolStripItem).ImageTransparentColor = e;

        internal static void AddToolStripItemClickHandler(object c, object e) => (c as ToolStripItem).Click += e as System.EventHandler;

        /// <summary>
        /// With CheckOnClick set, each click flips the button's Checked state before the Click
        /// handlers run.
        /// </summary>
        internal static void SetToolStripButtonCheckOnClick(object c, bool e) => (c as ToolStripButton).CheckOnClick = e;

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name, so callers get
        /// null rather than an exception.
        /// </summary>
        internal static object GetResourceObject(object c, object e) => (c as System.Resources.ResourceManager).GetObject(e as string);

        internal static void SetToolStripItemToolTipText(object c, object e) => (c as ToolStripItem).ToolTipText = e as string;

        internal static void SetToolStripItemEnabled(object c, bool e) => (c as ToolStripItem).Enabled = e;

        /// <summary>
        /// Returns the Cancel image from the assembly resources, typed as object.
        /// </summary>
        internal static object GetPrimaryResourceObject()
        {
            return ElleTix.Sys.Properties.Resources.Cancel;
        }

        /// <summary>
        /// Returns the TickGreen image from the assembly resources, typed as object.
        /// </summary>
        internal static object GetSecondaryResourceObject()
        {
            return ElleTix.Sys.Properties.Resources.TickGreen;
        }

        internal static void SetToolStripItemAlignment(object c, ToolStripItemAlignment e) => (c as ToolStripItem).Alignment = e;

        internal static void SetToolStripItemFont(object c, object e) => (c as ToolStripItem).Font = e as Font;

        /// <summary>
        /// Returns the live Control.ControlCollection, so adding to it reparents controls into c.
        /// </summary>
        internal static object GetChildControls(object c) => (c as Control).Controls;

        /// <summary>
        /// Has the same effect as SetControlName: it writes Control.Name.
        /// </summary>
        internal static void SetControlDisplayName(object c, object e) => (c as Control).Name = e as string;

        internal static void SetControlSize(object c, Size e) => (c as Control).Size = e;

        /// <summary>
        /// Ends the batch of property changes begun with BeginInit; call it only after all
        /// properties of c are set.
        /// </summary>
        internal static void EndComponentInit(object c) => (c as System.ComponentModel.ISupportInitialize).EndInit();

        /// <summary>
        /// With e true, ResumeLayout runs any pending layout at once; with false, layout waits for
        /// a later PerformLayout call.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e) => (c as Control).ResumeLayout(e);

        internal static void PerformControlLayout(object c) => (c as Control).PerformLayout();

        /// <summary>
        /// Has the same body as ResumeControlLayout.
        /// </summary>
        internal static void ResumeControlLayoutSecondary(object c, bool e) => (c as Control).ResumeLayout(e);

        /// <summary>
        /// Has the same body as PerformControlLayout.
        /// </summary>
        internal static void PerformControlLayoutSecondary(object c) => (c as Control).PerformLayout();

        /// <summary>
        /// Forwards to the external initializer with no arguments and no result.
        /// </summary>
        internal static void RunExternalStartup()
        {
            RuntimeInit.Initializer.Initialize();
        }

        internal static object GetFormRowClassName(object c) => (c as DbMapping.SFORMRow).CLASSNAME;

        /// <summary>
        /// A null or non-string argument makes this throw NullReferenceException instead of
        /// returning 0.
        /// </summary>
        internal static int GetStringLength(object c) => (c as string).Length;

        internal static object GetCodeRunnerFor(object c)
        {
            return Config.GetCodeRunner(c as string);
        }

        /// <summary>
        /// Passes the manager itself to the support object's Init; an argument that is not a
        /// CongNoMg is passed as null.
        /// </summary>
        internal static void InitCongNoSupport(object c, object e) => (c as ICongNoSupport).Init(e as CongNoMg);

        internal static object GetFormRowId(object c) => (c as DbMapping.SFORMRow).ID;

        /// <summary>
        /// string.Concat treats null as empty, so ("ab", null) gives "ab" and two nulls give "".
        /// </summary>
        internal static object ConcatStrings(object c, object e)
        {
            return string.Concat(c as string, e as string);
        }

        internal static object GetDefaultSourceObject()
        {
            return DataProviders.ReportConfigControl.BuildMasterTable();
        }

        internal static object GetFormRowLayout(object c) => (c as DbMapping.SFORMRow).AELAYOUT;

        internal static void ConvertObjectToDataTable(object c, object e)
        {
            ElleTix.Utils.ConvertTo.DataTable(c, e as DataTable);
        }

        internal static object GetSecondaryDataSource()
        {
            return DataProviders.ReportConfigControl.CreateConfigTable();
        }

        internal static object GetDataTableColumns(object c) => (c as DataTable).Columns;

        /// <summary>
        /// Adds a column with the given name and type and returns the new DataColumn as object; a
        /// duplicate name makes Add throw DuplicateNameException.
        /// </summary>
        internal static object AddDataColumn(object c, object e, Type g) => (c as DataColumnCollection).Add(e as string, g);

        internal static object GetDataTableRows(object c) => (c as DataTable).Rows;

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataColumnCollection, so this Count works for the results of GetDataTableRows and
        /// GetDataTableColumns.
        /// </summary>
        internal static int GetCollectionCount(object c) => (c as InternalDataCollectionBase).Count;

        /// <summary>
        /// The index runs from 0 to Count minus 1; outside that range the row indexer throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static object GetDataRowAt(object c, int e) => (c as DataRowCollection)[e];

        /// <summary>
        /// Looks the field up by column name; a name the table lacks throws ArgumentException, and
        /// a stored null comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetDataRowValue(object c, object e) => (c as DataRow)[e as string];

        /// <summary>
        /// Hands the serialized view bytes and the target grid to the loader; the two flags pass
        /// through unchanged as the editable and with-sort-order options.
        /// </summary>
        internal static void LoadViewFromBytes(object c, object e, object g, bool editable, bool withSortOrder) => (c as ViewLoader).Load(e as byte[], g as MiscDataGridView, editable, withSortOrder);

        /// <summary>
        /// Takes e as the start index and g as the length, so ("ABCDEF", 1, 3) gives "BCD"; a range
        /// past the end throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSubstringRange(object c, int e, int g) => (c as string).Substring(e, g);

        /// <summary>
        /// Returns everything from index e onward, so ("ABCDEF", 2) gives "CDEF"; e equal to the
        /// length gives "".
        /// </summary>
        internal static object GetSubstringFrom(object c, int e) => (c as string).Substring(e);

        /// <summary>
        /// Joins three strings in order, with any null or non-string part counting as empty.
        /// </summary>
        internal static object ConcatThreeStrings(object c, object e, object g)
        {
            return string.Concat(c as string, e as string, g as string);
        }

        internal static object GetTableDescription(object c)
        {
            return Config.GetTableDesc(c as string);
        }

        internal static int GetTableDescType(object c) => (c as DbMapping.STABLEDESCRow).TABLETYPE;

        internal static object GetColumnControlType(object c) => (c as DbMapping.SCOLUMNRow).CONTROLTYPE;

        /// <summary>
        /// String == compares ordinally and case-sensitively; two nulls compare equal, and so do
        /// two arguments that are both non-strings, since each becomes null.
        /// </summary>
        internal static bool AreStringsEqual(object c, object e)
        {
            return (c as string) == e as string;
        }

        internal static object GetColumnRefTableId(object c) => (c as DbMapping.SCOLUMNRow).REFTABLEID;

        internal static object GetTableDescId(object c) => (c as DbMapping.STABLEDESCRow).ID;

        internal static object GetTableDescName(object c) => (c as DbMapping.STABLEDESCRow).NAME;

        /// <summary>
        /// Setting Table only assigns the source; LoadTreeTableData is the separate step that fills
        /// the tree from it.
        /// </summary>
        internal static void SetTreeTableSource(object c, object e) => (c as No1TreeTable).Table = e;

        internal static void LoadTreeTableData(object c) => (c as No1TreeTable).LoadData();

        internal static object GetTreeTableSource(object c) => (c as No1TreeTable).Table;

        internal static void SetControlVisible(object c, bool e) => (c as Control).Visible = e;

        /// <summary>
        /// Subscribes a CustomLoadDataHandler to the loader; a delegate of another type is passed
        /// as null.
        /// </summary>
        internal static void AddViewLoaderCustomLoadDataHandler(object c, object e) => (c as ViewLoader).CustomLoadData += e as CustomLoadDataHandler;

        internal static void SetGridColumnDataPropertyName(object c, object e) => (c as DataGridViewColumn).DataPropertyName = e as string;

        internal static void SetGridColumnHeaderText(object c, object e) => (c as DataGridViewColumn).HeaderText = e as string;

        internal static object GetGridColumns(object c) => (c as DataGridView).Columns;

        /// <summary>
        /// Returns the index the new column got in the grid's column collection.
        /// </summary>
        internal static int AddGridColumn(object c, object e) => (c as DataGridViewColumnCollection).Add(e as DataGridViewColumn);

        internal static object GetDatabaseTable(object c, object e) => (c as ElleTix.Db.Database).GetTable(e as string);

        /// <summary>
        /// NewRow builds a row with the table's schema but does not add it to Rows; the row stays
        /// detached until added.
        /// </summary>
        internal static object CreateDataTableRow(object c) => (c as DataTable).NewRow();

        internal static void SetColumnRowCaption(object c, object e) => (c as DbMapping.SCOLUMNRow).CAPTION = e as string;

        internal static void SetColumnRowControlType(object c, object e) => (c as DbMapping.SCOLUMNRow).CONTROLTYPE = e as string;

        internal static void SetColumnRowFormat(object c, object e) => (c as DbMapping.SCOLUMNRow).FORMAT = e as string;

        /// <summary>
        /// Like the other column-row setters, this casts the value to string, so a non-string id is
        /// stored as null.
        /// </summary>
        internal static void SetColumnRowId(object c, object e) => (c as DbMapping.SCOLUMNRow).ID = e as string;

        internal static void SetColumnRowName(object c, object e) => (c as DbMapping.SCOLUMNRow).NAME = e as string;

        internal static void SetColumnRowTag(object c, object e) => (c as DbMapping.SCOLUMNRow).TAG = e as string;

        /// <summary>
        /// Calls the grid's RestoreLayout with no arguments; it works on the grid's own GUID, which
        /// SetBaseGridGuid sets.
        /// </summary>
        internal static void RestoreGridLayout(object c) => (c as BaseDataGridView).RestoreLayout();

        /// <summary>
        /// The handler must be a plain System.EventHandler; any other delegate type is passed as
        /// null.
        /// </summary>
        internal static void AddViewLoaderAfterRefObjectEditedHandler(object c, object e) => (c as ViewLoader).AfterRefObjectEdited += e as System.EventHandler;
    }
}
