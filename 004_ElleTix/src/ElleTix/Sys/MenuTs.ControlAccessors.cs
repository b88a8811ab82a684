/*
 * Part of the MenuTs user control. One routine matches a row of the grid's data table to a toolbar
 * button by position and clicks that button, and one handler passes a saved-configuration
 * notification to the control's own subscribers. The rest are static one-line helpers that take
 * the target as object, cast it to a WinForms, grid, resource, data-row or string type, and then
 * read or set one member or return a fixed image or colour. Every cast is unchecked, so passing
 * the wrong type throws InvalidCastException. The helpers share no state, and each call stands
 * alone except for the paired begin/end and enumerator calls noted below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElleTix.Db;
using System.Drawing;
using ElleTix.Utils;
using System.Collections;
// ReSharper disable LocalizableElement
// ReSharper disable InvertIf
// ReSharper disable RedundantIfElseBlock
// ReSharper disable UsePatternMatching

namespace ElleTix.Sys
{
    /// <summary>
    /// Chứa tập lệnh thao tác hiển thị menu nhanh phía dưới Window
    /// </summary>
    public partial class MenuTs : UserControl
    {

        #region - Method -

        #region RemoveNonButtonItems
        /// <summary>
        /// Clicks the toolbar button whose position among the counted buttons equals the row's
        /// position in the grid's data table. It does not remove any items, and the control
        /// argument plays no part in the result.
        /// </summary>
        private void RemoveNonButtonItems(DataRow row, Control control)
        {
            // GetTableRows casts its argument to DataTable, so the grid's data source must be a
            // DataTable here. The row's index in that table is what selects the button.
            int rowIndex = FindRowIndex(GetTableRows(GetGridDataSource(tsGrid)), row);
            var buttonIndex = 0;
            // Only ToolStripButton items that GetToolStripItemAvailable accepts are counted, and
            // separators, menu items and unavailable buttons are skipped. For example, with items
            // [separator, A, B unavailable, C] and rowIndex 1, A is counted as 0, B is skipped,
            // and C is counted as 1, so C is clicked.
            for (var itemIndex = 0; itemIndex < toolbarMain.Items.Count; itemIndex++)
            {
                var item = GetToolStripItem(toolbarMain.Items, itemIndex);
                if (!(item is ToolStripButton) || !GetToolStripItemAvailable(item))
                    continue;

                if (buttonIndex == rowIndex)
                {
                    ClickToolStripItem(item);
                    // Returning right after the click means at most one item is clicked per call.
                    // If no counted button reaches rowIndex, the loop ends without any click.
                    return;
                }

                // The counter moves only for counted buttons, so skipped items never shift the
                // position that a row maps to.
                buttonIndex++;
            }
        }

        #endregion

        #region RaiseConfigSaved

        /// <summary>
        /// Re-raises the event as configSaved with this control as sender and EventArgs.Empty, so
        /// the incoming sender and arguments are not passed on.
        /// </summary>
        private void RaiseConfigSaved(object sender, EventArgs e)
        {
            // Skips the call when nothing is subscribed, because invoking a null delegate would
            // throw NullReferenceException.
            if (configSaved == null)
                return;
            configSaved(this, EventArgs.Empty);
        }

        #endregion
        #region OpenSystemConfig Click cấu hình
        #endregion

        #region DoNothing

        /// <summary>
        /// Empty handler that matches the EventHandler signature and does nothing when it is
        /// raised.
        /// </summary>
        private void DoNothing(object sender, EventArgs e)
        {

        }

        #endregion
        #region OpenQuickNote
        #endregion

        #endregion

        #region - Internal Method -

        /// <summary>
        /// Any object that does not implement IDisposable throws InvalidCastException here instead
        /// of being ignored.
        /// </summary>
        internal static void DisposeObject2(object target) => ((IDisposable)target).Dispose();

        /// <summary>
        /// Calls the protected Dispose(bool) of MenuTs, which is reachable only because this helper
        /// lives inside the class. By the standard pattern, true means managed resources are
        /// released as well.
        /// </summary>
        internal static void DisposeContainer(object target, bool disposing) => ((MenuTs)target).Dispose(disposing);

        /// <summary>
        /// Turns a runtime type handle back into its Type object.
        /// </summary>
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Behaves the same as SuspendControlLayout below. Layout stays suspended until a matching
        /// ResumeLayout call.
        /// </summary>
        internal static void SuspendControl(object target) => ((Control)target).SuspendLayout();

        /// <summary>
        /// Must be balanced by EndInitialize on the same object once its properties are set.
        /// </summary>
        internal static void BeginInitialize(object target) => ((ISupportInitialize)target).BeginInit();

        internal static void SuspendControlLayout(object target) => ((Control)target).SuspendLayout();

        internal static void SetDock(object target, DockStyle value) => ((Control)target).Dock = value;

        internal static void SetFont(object target, object value) => ((Control)target).Font = (Font)value;

        /// <summary>
        /// Returns the strip's own item collection, so adding to the result through AddRangeItems
        /// or InsertItem changes the toolbar directly.
        /// </summary>
        internal static object GetToolStripItems(object target) => ((ToolStrip)target).Items;

        /// <summary>
        /// The value must be a ToolStripItem array, and a single item or a list fails the cast.
        /// </summary>
        internal static void AddRangeItems(object target, object value) => ((ToolStripItemCollection)target).AddRange((ToolStripItem[])value);

        internal static void SetLocation(object target, Point value) => ((Control)target).Location = value;

        /// <summary>
        /// Has the same effect as SetControlName further down.
        /// </summary>
        internal static void SetName(object target, object value) => ((Control)target).Name = (string)value;

        internal static void SetSize(object target, Size value) => ((Control)target).Size = value;

        internal static void SetTabIndex(object target, int value) => ((Control)target).TabIndex = value;

        internal static void SetText(object target, object value) => ((Control)target).Text = (string)value;

        internal static object GetDropDownItems(object target) => ((ToolStripDropDownItem)target).DropDownItems;

        internal static void SetItemName(object target, object value) => ((ToolStripItem)target).Name = (string)value;

        internal static void SetItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;

        internal static void SetItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;

        internal static object GetResourceImage1()
        {
            return Properties.Resources.OmmPmCo5oO();
        }

        internal static void SetItemImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;

        internal static object GetResourceImage2()
        {
            return Properties.Resources.LogoutImage();
        }

        /// <summary>
        /// ShortcutKeys exists only on ToolStripMenuItem, so a plain button or other item fails the
        /// cast.
        /// </summary>
        internal static void SetShortcutKeys(object target, Keys value) => ((ToolStripMenuItem)target).ShortcutKeys = value;

        internal static void SetItemFont(object target, object value) => ((ToolStripItem)target).Font = (Font)value;

        internal static object GetResourceImage3()
        {
            return Properties.Resources.ExitImage();
        }

        internal static void SetItemVisible(object target, bool value) => ((ToolStripItem)target).Visible = value;

        internal static object GetResourceImage4()
        {
            return Properties.Resources.c2NPP0K0Uy();
        }

        internal static object GetPluginImage()
        {
            return Properties.Resources.Plugin;
        }

        internal static object GetResourceImage5()
        {
            return Properties.Resources.UsersImage();
        }

        internal static object GetResourceImage6()
        {
            return Properties.Resources.SystemConfigImage();
        }

        /// <summary>
        /// Each call adds one more subscription, so adding the same handler twice makes it run
        /// twice per click.
        /// </summary>
        internal static void AddItemClick(object target, object handler) => ((ToolStripItem)target).Click += (EventHandler)handler;

        internal static object GetResourceImage7()
        {
            return Properties.Resources.UserGuideImage();
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so callers
        /// get null rather than an exception.
        /// </summary>
        internal static object GetResourceByName(object manager, object name) => ((System.Resources.ResourceManager)manager).GetObject((string)name);

        internal static object GetResourceImage8()
        {
            return Properties.Resources.TipsImage();
        }

        internal static object GetResourceImage9()
        {
            return Properties.Resources.AboutIcon;
        }

        internal static void SetRenderMode(object target, ToolStripRenderMode value) => ((ToolStrip)target).RenderMode = value;

        internal static object GetResourceImage10()
        {
            return Properties.Resources.Xpp7Soxyl2();
        }

        /// <summary>
        /// Magenta is typically passed to SetImageTransparentColor so that pixels of exactly that
        /// colour are drawn as transparent.
        /// </summary>
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetImageTransparentColor(object target, Color value) => ((ToolStripItem)target).ImageTransparentColor = value;

        internal static object GetReportImage()
        {
            return Properties.Resources.Report;
        }

        internal static void SetToolTipText(object target, object value) => ((ToolStripItem)target).ToolTipText = (string)value;

        /// <summary>
        /// Alpha is fixed at 255, and any component outside 0 to 255 makes Color.FromArgb throw
        /// ArgumentException.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object target, Color value) => ((Control)target).BackColor = value;

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// From here, the helpers that cast to Ts.TSGrid fail for any other control, even one that
        /// has a property of the same name.
        /// </summary>
        internal static void SetBorderColor(object target, Color value) => ((Ts.TSGrid)target).BorderColor = value;

        internal static void SetCellFont(object target, object value) => ((Ts.TSGrid)target).CellFont = (Font)value;

        internal static void SetCellTextColor(object target, Color value) => ((Ts.TSGrid)target).CellTextColor = value;

        internal static void SetColumnMode(object target, bool value) => ((Ts.TSGrid)target).ColumnMode = value;

        internal static void SetGuid(object target, object value) => ((Ts.TSGrid)target).GUID = (string)value;

        internal static void SetHotMode(object target, bool value) => ((Ts.TSGrid)target).HotMode = value;

        internal static void SetMargin(object target, Padding value) => ((Control)target).Margin = value;

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetParentColor(object target, Color value) => ((Ts.TSGrid)target).ParentColor = value;

        internal static void SetRound(object target, bool value) => ((Ts.TSGrid)target).Round = value;

        internal static void SetRowCount(object target, int value) => ((Ts.TSGrid)target).RowCount = value;

        internal static void SetScrollColor(object target, Color value) => ((Ts.TSGrid)target).ScrollColor = value;

        internal static void SetShowCaption(object target, bool value) => ((Ts.TSGrid)target).ShowCaption = value;

        internal static void SetShowConfig(object target, bool value) => ((Ts.TSGrid)target).ShowConfig = value;

        internal static void SetVisible(object target, bool value) => ((Control)target).Visible = value;

        /// <summary>
        /// The handler must already be an Ts.OnTsGridItemClickedHandler delegate, because an
        /// EventHandler fails the cast.
        /// </summary>
        internal static void AddTsGridItemClicked(object target, object handler) => ((Ts.TSGrid)target).OnTsGridItemClicked += (Ts.OnTsGridItemClickedHandler)handler;

        internal static void SetAnchor(object target, AnchorStyles value) => ((Control)target).Anchor = value;

        /// <summary>
        /// Both scaling helpers need a ContainerControl, such as this UserControl, and fail on a
        /// plain Control.
        /// </summary>
        internal static void SetAutoScaleDimensions(object target, SizeF value) => ((ContainerControl)target).AutoScaleDimensions = value;

        internal static void SetAutoScaleMode(object target, AutoScaleMode value) => ((ContainerControl)target).AutoScaleMode = value;

        internal static object GetControls(object target) => ((Control)target).Controls;

        /// <summary>
        /// The target is a Control.ControlCollection, as returned by GetControls, and not the
        /// parent control itself.
        /// </summary>
        internal static void AddControl(object target, object control) => ((Control.ControlCollection)target).Add((Control)control);

        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        internal static void SetControlSize(object target, Size value) => ((Control)target).Size = value;

        internal static void AddControlClick(object target, object handler) => ((Control)target).Click += (EventHandler)handler;

        /// <summary>
        /// Behaves the same as ResumeLayoutWithFlag. Passing true lays out pending changes at once,
        /// and false defers them.
        /// </summary>
        internal static void ResumeControlLayout(object target, bool performLayout) => ((Control)target).ResumeLayout(performLayout);

        /// <summary>
        /// Forces an immediate layout pass and has the same effect as PerformLayoutNow.
        /// </summary>
        internal static void PerformControlLayout(object target) => ((Control)target).PerformLayout();

        internal static void EndInitialize(object target) => ((ISupportInitialize)target).EndInit();

        internal static void ResumeLayoutWithFlag(object target, bool performLayout) => ((Control)target).ResumeLayout(performLayout);

        internal static void PerformLayoutNow(object target) => ((Control)target).PerformLayout();

        /// <summary>
        /// Passes the value and key, both cast to string, to DbUtils.DecryptString and returns its
        /// result unchanged.
        /// </summary>
        internal static object DecryptValue(object value, object key)
        {
            return DbUtils.DecryptString((string)value, (string)key);
        }

        /// <summary>
        /// The row must be a DbMapping.SMENURow, and the column value is returned as that typed row
        /// exposes it.
        /// </summary>
        internal static int GetItemType(object row) => ((DbMapping.SMENURow)row).ITEMTYPE;

        internal static object GetToolbarTitle(object row) => ((DbMapping.SMENURow)row).TOOLBARTITLTE;

        /// <summary>
        /// A null value throws NullReferenceException instead of giving 0.
        /// </summary>
        internal static int GetStringLength(object value) => ((string)value).Length;

        internal static object GetRowName(object row) => ((DbMapping.SMENURow)row).NAME;

        internal static object GetRowImage(object row) => ((DbMapping.SMENURow)row).IMAGE;

        /// <summary>
        /// Conversion is left entirely to ConvertTo.Image, so its handling of null or bad data
        /// applies here.
        /// </summary>
        internal static object ToImage(object value)
        {
            return ConvertTo.Image(value);
        }

        internal static void SetTextImageRelation(object target, TextImageRelation value) => ((ToolStripItem)target).TextImageRelation = value;

        /// <summary>
        /// Returns a new trimmed string. A null value throws, and an all-blank value becomes an
        /// empty string.
        /// </summary>
        internal static object TrimString(object value) => ((string)value).Trim();

        internal static void SetDisplayStyle(object target, ToolStripItemDisplayStyle value) => ((ToolStripItem)target).DisplayStyle = value;

        internal static void SetItemTag(object target, object value) => ((ToolStripItem)target).Tag = value;

        /// <summary>
        /// The index must lie between 0 and the collection's Count, and the item is placed before
        /// whatever currently sits at that index.
        /// </summary>
        internal static void InsertItem(object target, int index, object item) => ((ToolStripItemCollection)target).Insert(index, (ToolStripItem)item);

        internal static object GetDatabaseTable(object database, object tableName) => ((Database)database).GetTable((string)tableName);

        /// <summary>
        /// Returns the table's live row collection, which GetRowEnumerator then walks.
        /// </summary>
        internal static object GetTableRows(object table) => ((DataTable)table).Rows;

        /// <summary>
        /// The collection is cast to InternalDataCollectionBase, the base of DataRowCollection, so
        /// a plain list or array fails here.
        /// </summary>
        internal static object GetRowEnumerator(object collection) => ((InternalDataCollectionBase)collection).GetEnumerator();

        /// <summary>
        /// Reads the enumerator's current element without advancing it. The caller must call
        /// MoveNext first and again before each further read.
        /// </summary>
        internal static object GetCurrentItem(object enumerator) => ((IEnumerator)enumerator).Current;

        #endregion
    }
}
