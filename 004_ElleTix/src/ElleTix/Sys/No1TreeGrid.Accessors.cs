/*
 * Static one-line helpers that each take their receiver and value as object, cast them to a
 * WinForms, Krypton, ADO.NET or project type, and then do one thing: set a property, subscribe an
 * event, read a member or make a call. Because every argument arrives untyped, the cast inside
 * each helper is where a wrong type fails, with an InvalidCastException. A null receiver fails on
 * the member access. The helpers keep no state of their own. Some must be used in pairs or in
 * order: enumerator helpers step rows, collection getters feed the matching Add helpers, and
 * layout helpers finish a control's setup.
 */
using ElleTix.Utils;
using System;
using System.Collections;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys.Properties;

namespace ElleTix.Sys
{
    public partial class No1TreeGrid
	{
        /// <summary>
        /// The handler must already be an instance of the grid's own delegate type, because a
        /// lambda or another delegate type fails the cast. A null handler passes the cast and
        /// adding it changes nothing.
        /// </summary>
        internal static void AddFocusedRowChangedHandler(object c, object e) => ((No1DataGrid)c).OnFocusedRowChanged += (No1DataGrid.OnFocusedRowChangedHandler)e;
        internal static void AddAfterCreatedEditFormHandler(object c, object e) => ((No1DataGrid)c).AfterCreatedEditForm += (No1DataGrid.AfterCreatedFormHandler)e;
        /// <summary>
        /// A null button passes the cast and is assigned as null. The three setters below follow
        /// the same pattern for the other save and cancel buttons.
        /// </summary>
        internal static void SetCancelButton(object c, object e) => ((No1Manager)c).CancelButton = (System.Windows.Forms.Button)e;
        internal static void SetCancelStripButton(object c, object e) => ((No1Manager)c).CancelStripButton = (System.Windows.Forms.ToolStripButton)e;
        internal static void SetSaveButton(object c, object e) => ((No1Manager)c).SaveButton = (System.Windows.Forms.Button)e;
        internal static void SetSaveStripButton(object c, object e) => ((No1Manager)c).SaveStripButton = (System.Windows.Forms.ToolStripButton)e;
        /// <summary>
        /// Returned as object so it can be handed straight to SetControlCursor, which casts it back
        /// to Cursor.
        /// </summary>
        internal static object GetDefaultCursor() => System.Windows.Forms.Cursors.Default;
        internal static void SetControlCursor(object c, object e) => ((System.Windows.Forms.Control)c).Cursor = (System.Windows.Forms.Cursor)e;
        internal static void SetSplitContainerFixedPanel(object c, System.Windows.Forms.FixedPanel e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).FixedPanel = e;
        internal static void SetSplitContainerName(object c, object e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Name = (string)e;
        /// <summary>
        /// Its body is the same as GetChildControls. The returned ControlCollection is the receiver
        /// that AddControl expects.
        /// </summary>
        internal static object GetControls(object c) => ((System.Windows.Forms.Control)c).Controls;
        internal static void AddControl(object c, object e) => ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
        internal static void SetSplitterDistance(object c, int e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).SplitterDistance = e;
        /// <summary>
        /// The bar and button objects returned here are the receivers for the tab-style,
        /// close-button and context-button setters that follow.
        /// </summary>
        internal static object GetNavigatorBar(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Bar;
        internal static void SetNavigatorBarTabStyle(object c, ComponentFactory.Krypton.Toolkit.TabStyle e) => ((ComponentFactory.Krypton.Navigator.NavigatorBar)c).TabStyle = e;
        internal static object GetNavigatorButton(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Button;
        internal static void SetCloseButtonDisplay(object c, ComponentFactory.Krypton.Navigator.ButtonDisplay e) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).CloseButtonDisplay = e;
        internal static object GetContextButton(object c) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ContextButton;
        internal static void SetButtonContextMenuStrip(object c, object e) => ((ComponentFactory.Krypton.Toolkit.ButtonSpec)c).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)e;
        internal static void SetButtonUniqueName(object c, object e) => ((ComponentFactory.Krypton.Toolkit.ButtonSpec)c).UniqueName = (string)e;
        internal static void SetContextButtonAction(object c, ComponentFactory.Krypton.Navigator.ContextButtonAction e) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ContextButtonAction = e;
        internal static void SetContextButtonDisplay(object c, ComponentFactory.Krypton.Navigator.ButtonDisplay e) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ContextButtonDisplay = e;
        internal static void SetNavigatorName(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Name = (string)e;
        internal static object GetPages(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Pages;
        /// <summary>
        /// The value must be an array whose element type is KryptonPage or a subclass. A plain
        /// object[] fails the cast even if every element is a page.
        /// </summary>
        internal static void AddPagesRange(object c, object e) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)c).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])e);
        /// <summary>
        /// This is an index into the Pages collection, so it is normally set after AddPagesRange
        /// has filled it.
        /// </summary>
        internal static void SetSelectedIndex(object c, int e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedIndex = e;
        internal static void SetAutoHiddenSlideSize(object c, System.Drawing.Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).AutoHiddenSlideSize = e;
        internal static void SetPageFlags(object c, int e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Flags = e;
        internal static void SetLastVisible(object c, bool e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).LastVisibleSet = e;
        internal static void SetControlMinimumSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Control)c).MinimumSize = e;
        internal static void SetPageSize(object c, System.Drawing.Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Size = e;
        internal static void SetPageToolTipTitle(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).ToolTipTitle = (string)e;
        internal static void SetPageUniqueName(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).UniqueName = (string)e;
        /// <summary>
        /// Returns whatever this Resources method yields, untyped. The other resource getters below
        /// do the same, and any result may go to SetButtonImage, which casts it to Image.
        /// </summary>
        internal static object GetResourceObject() => Resources.Q2KPqjI7A5();
        internal static void SetToolStripButtonChecked(object c, bool e) => ((System.Windows.Forms.ToolStripButton)c).Checked = e;
        internal static void SetToolStripButtonCheckOnClick(object c, bool e) => ((System.Windows.Forms.ToolStripButton)c).CheckOnClick = e;
        internal static void SetToolStripButtonCheckState(object c, System.Windows.Forms.CheckState e) => ((System.Windows.Forms.ToolStripButton)c).CheckState = e;
        internal static object GetSecondaryResource() => Resources.c9I7IHlgoj();
        internal static void SetButtonDisplayLogic(object c, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic e) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ButtonDisplayLogic = e;
        internal static void SetSplitContainerOrientation(object c, System.Windows.Forms.Orientation e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Orientation = e;
        /// <summary>
        /// WinForms rejects a transparent BackColor with an ArgumentException unless the control's
        /// style supports transparent back colors. This value therefore only succeeds in
        /// SetControlBackColor for such controls.
        /// </summary>
        internal static System.Drawing.Color GetTransparentColor() => System.Drawing.Color.Transparent;
        internal static void SetControlBackColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.Control)c).BackColor = e;
        internal static void SetControlVisible(object c, bool e) => ((System.Windows.Forms.Control)c).Visible = e;
        internal static object GetButtonSpecs(object c) => ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ButtonSpecs;
        /// <summary>
        /// As with pages, the array's element type must be ButtonSpecNavigator or a subclass.
        /// </summary>
        internal static void AddButtonSpecsRange(object c, object e) => ((ComponentFactory.Krypton.Toolkit.ButtonSpecCollection<ComponentFactory.Krypton.Navigator.ButtonSpecNavigator>)c).AddRange((ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[])e);
        internal static void AddSelectedPageChangedHandler(object c, object e) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPageChanged += (EventHandler)e;
        internal static object GetPlaceholderResource() => Resources.dj37qIXFDy();
        internal static void SetButtonImage(object c, object e) => ((ComponentFactory.Krypton.Toolkit.ButtonSpec)c).Image = (System.Drawing.Image)e;
        internal static void SetControlAutoSize(object c, bool e) => ((System.Windows.Forms.Control)c).AutoSize = e;
        internal static void AddTimerTickHandler(object c, object e) => ((System.Windows.Forms.Timer)c).Tick += (EventHandler)e;
        internal static object GetFallbackResource() => Resources.G4xFKY2VuN();
        internal static void SetTimerEnabled(object c, bool e) => ((System.Windows.Forms.Timer)c).Enabled = e;
        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode exist only on ContainerControl, so a plain Control
        /// fails these two casts.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF e) => ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = e;
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e) => ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = e;
        internal static object GetChildControls(object c) => ((System.Windows.Forms.Control)c).Controls;
        internal static void SetControlName(object c, object e) => ((System.Windows.Forms.Control)c).Name = (string)e;
        internal static void SetControlSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Control)c).Size = e;
        /// <summary>
        /// This and ResumeControlLayoutAfterEdit have identical bodies; the flag is passed on to
        /// ResumeLayout unchanged.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool e) => ((System.Windows.Forms.Control)c).ResumeLayout(e);
        internal static void PerformControlLayout(object c) => ((System.Windows.Forms.Control)c).PerformLayout();
        /// <summary>
        /// Completes a batch initialization on any component that implements ISupportInitialize,
        /// whatever its concrete type.
        /// </summary>
        internal static void EndInitialize(object c) => ((System.ComponentModel.ISupportInitialize)c).EndInit();
        internal static void ResumeControlLayoutAfterEdit(object c, bool e) => ((System.Windows.Forms.Control)c).ResumeLayout(e);
        /// <summary>
        /// Forwards to the initializer with no arguments and returns nothing.
        /// </summary>
        internal static void InitializeDependencies() => RuntimeInit.Initializer.BoeOhU7FKmS7A();
        internal static void SetButtonSpecAnyVisible(object c, bool e) => ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)c).Visible = e;
        internal static object GetGridGuid(object c) => ((No1DataGrid)c).GUID;
        internal static object GetGridView(object c) => ((No1DataGrid)c).GridView;
        internal static void AddMouseMoveHandler(object c, object e) => ((System.Windows.Forms.Control)c).MouseMove += (System.Windows.Forms.MouseEventHandler)e;
        internal static void AddKeyDownHandler(object c, object e) => ((System.Windows.Forms.Control)c).KeyDown += (System.Windows.Forms.KeyEventHandler)e;
        internal static void AddMouseDownHandler(object c, object e) => ((System.Windows.Forms.Control)c).MouseDown += (System.Windows.Forms.MouseEventHandler)e;
        internal static void AddDragOverHandler(object c, object e) => ((System.Windows.Forms.Control)c).DragOver += (System.Windows.Forms.DragEventHandler)e;
        internal static void AddDragDropHandler(object c, object e) => ((System.Windows.Forms.Control)c).DragDrop += (System.Windows.Forms.DragEventHandler)e;
        internal static void AddEnterHandler(object c, object e) => ((System.Windows.Forms.Control)c).Enter += (System.EventHandler)e;
        internal static void AddMouseUpHandler(object c, object e) => ((System.Windows.Forms.Control)c).MouseUp += (System.Windows.Forms.MouseEventHandler)e;
        internal static void SetAllowQuickFilter(object c, bool e) => ((No1DataGrid)c).AllowQuickFilter = e;
        /// <summary>
        /// Despite the name, this registers the handler through the grid's SetBeforeLoad. The
        /// handler must be a DeferredActionHandler.
        /// </summary>
        internal static void ApplyQuickFilterMode(object c, object e) => ((No1DataGrid)c).SetBeforeLoad((No1DataGrid.DeferredActionHandler)e);
        internal static void AddAfterFilterHandler(object c, object e) => ((No1DataGrid)c).AfterFilter += (EventHandler)e;
        internal static System.Guid CreateGuid() => System.Guid.NewGuid();
        /// <summary>
        /// Exposes the TextBox inside the tool strip item so that control-level events, such as
        /// KeyPress through AddKeyPressHandler, can be attached to it.
        /// </summary>
        internal static object GetToolStripTextBox(object c) => ((System.Windows.Forms.ToolStripTextBox)c).TextBox;
        internal static void AddKeyPressHandler(object c, object e) => ((System.Windows.Forms.Control)c).KeyPress += (System.Windows.Forms.KeyPressEventHandler)e;
        internal static object GetGridTable(object c) => ((No1DataGrid)c).Table;
        /// <summary>
        /// Each argument must be a string or null, and null joins as empty, so "a", null, "c" gives
        /// "ac". ConcatFour below behaves the same way with one more part.
        /// </summary>
        internal static object ConcatThree(object c, object e, object g) => (string)c + (string)e + (string)g;
        internal static object GetDatabaseTable(object c, object e) => ((ElleTix.Db.Database)c).GetTable((string)e);
        internal static object GetDataRows(object c) => ((System.Data.DataTable)c).Rows;
        /// <summary>
        /// Works for DataRowCollection, which derives from InternalDataCollectionBase. The
        /// enumerator starts before the first row, so MoveNextItem must return true before
        /// GetCurrentItem is read.
        /// </summary>
        internal static object GetCollectionEnumerator(object c) => ((System.Data.InternalDataCollectionBase)c).GetEnumerator();
        internal static object GetCurrentItem(object c) => ((IEnumerator)c).Current;
        /// <summary>
        /// Looks up the column by name. An unknown name makes the indexer throw, and a null cell
        /// comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(object c, object e) => ((System.Data.DataRow)c)[(string)e];
        internal static int ToInt(object c) => ConvertTo.Int(c);
        /// <summary>
        /// The value is a DataTable filter expression, and the result is a DataRow array, possibly
        /// empty, that is returned as object.
        /// </summary>
        internal static object SelectRows(object c, object e) => ((System.Data.DataTable)c).Select((string)e);
        internal static object GetConfigTableById(object c) => Config.GetTableByID((string)c);
        /// <summary>
        /// The STABLEDESCRow and SFORMRow helpers below read or write single typed columns of rows
        /// that are already cast. A row of any other type fails the cast.
        /// </summary>
        internal static object GetStableDescName(object c) => ((DbMapping.STABLEDESCRow)c).NAME;
        /// <summary>
        /// Uses string equality, which is ordinal and case-sensitive. Two nulls compare equal, and
        /// a non-string argument throws before the comparison.
        /// </summary>
        internal static bool AreStringsEqual(object c, object e) => (string)c == (string)e;
        internal static object GetStableDescDescription(object c) => ((DbMapping.STABLEDESCRow)c).DESCRIPTION;
        internal static void SetStableDescDescription(object c, object e) => ((DbMapping.STABLEDESCRow)c).DESCRIPTION = (string)e;
        /// <summary>
        /// FORMTYPE and, below, LOAI are both read as int directly from the row, with no conversion
        /// step.
        /// </summary>
        internal static int GetFormType(object c) => ((DbMapping.SFORMRow)c).FORMTYPE;
        internal static object GetFormStableDescId(object c) => ((DbMapping.SFORMRow)c).STABLEDESCID;
        internal static object GetStableDescId(object c) => ((DbMapping.STABLEDESCRow)c).ID;
        internal static object GetFormName(object c) => ((DbMapping.SFORMRow)c).NAME;
        /// <summary>
        /// Delegates to UiUtils.UpperFirstChar. The value must be a string or null.
        /// </summary>
        internal static object UpperFirstCharacter(object c) => UiUtils.UpperFirstChar((string)c);

        internal static int GetFormKind(object c) => ((DbMapping.SFORMRow)c).LOAI;
        /// <summary>
        /// A null string passes the cast but then throws when Length is read.
        /// </summary>
        internal static int GetStringLength(object c) => ((string)c).Length;
        internal static bool MoveNextItem(object c) => ((IEnumerator)c).MoveNext();
        /// <summary>
        /// Gives the number of pages currently in a navigator's Pages collection, as returned by
        /// GetPages.
        /// </summary>
        internal static int GetPageCount(object c) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)c).Count;
        internal static void SetSplitContainerPanel2Collapsed(object c, bool e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Panel2Collapsed = e;
        /// <summary>
        /// There is no cast on the value, so any object, including null, can be stored in Tag.
        /// </summary>
        internal static void SetControlTag(object c, object e) => ((System.Windows.Forms.Control)c).Tag = e;
        internal static object ConcatFour(object c, object e, object g, object i) => (string)c + (string)e + (string)g + (string)i;
        /// <summary>
        /// WinForms reports false here when any parent is hidden, even if this control's own
        /// Visible was set to true.
        /// </summary>
        internal static bool GetControlVisible(object c) => ((System.Windows.Forms.Control)c).Visible;
        internal static void UpdateSummaryBand(object c) => ((SummaryBand)c).UpdateSummary();
        internal static void RefreshTreeTable(object c) => ((No1TreeTable)c).DoRefresh();

        /// <summary>
        /// The receiver must be a standard DataGridView. A No1DataGrid goes through GetGridView
        /// first only if that returns one.
        /// </summary>
        internal static object GetColumns(object c) => ((DataGridView)c).Columns;

        /// <summary>
        /// Works on any collection derived from BaseCollection, and is stepped with MoveNextItem
        /// and GetCurrentItem just like the data row enumerator.
        /// </summary>
        internal static object GetBaseEnumerator(object c) => ((System.Windows.Forms.BaseCollection)c).GetEnumerator();
    }
}
