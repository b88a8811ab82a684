/*
 * Provides static helpers for BandTableForm. Most take a control, style, collection or resource
 * manager typed as Object, cast it to one concrete Windows Forms, Krypton, FastColoredTextBox or
 * project type, and then set one property, attach one handler, add a range of items or run one
 * layout call. The helpers keep no state and act only on the object passed in, so the caller
 * decides the order of effects, such as loading an ImageList stream before naming its images, or
 * ending initialization before resuming layout. Every helper is marked NoInlining, so the JIT
 * keeps each one as a separate call. A target of the wrong type fails its cast with
 * InvalidCastException, and a null target throws NullReferenceException when the member is used.
 */
namespace App.BandTables
{
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ElleTix.Sys;
#endregion

internal partial class BandTableForm : No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
{
    /// <summary>
    /// The page helpers from here on cast c to KryptonPage with no type check, so any other control
    /// throws InvalidCastException before the property is touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPageAutoHiddenSlideSize(Object c, Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).AutoHiddenSlideSize = (Size)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPageFlags(Object c, Int32 e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Flags = (Int32)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPageLastVisibleSet(Object c, Boolean e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).LastVisibleSet = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlMinimumSize(Object c, Size e) => ((Control)c).MinimumSize = (Size)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPageSize(Object c, Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Size = (Size)e;

    /// <summary>
    /// Casting a null e to String yields null rather than throwing, so a null title reaches the
    /// ToolTipTitle setter unchanged; the same holds for every String, Button or array cast in this
    /// class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPageToolTipTitle(Object c, Object e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).ToolTipTitle = (String)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPageUniqueName(Object c, Object e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).UniqueName = (String)e;

    /// <summary>
    /// Sets ShowIcons on a ColumnTreeView to e and changes nothing else on the tree.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToggleHostState(Object c, Boolean e) => ((ColumnTreeEditor.ColumnTreeView)c).ShowIcons = (Boolean)e;

    /// <summary>
    /// Works on any TextBoxBase, so TextBox, RichTextBox and types derived from them are all
    /// accepted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTextBoxMultiline(Object c, Boolean e) => ((TextBoxBase)c).Multiline = (Boolean)e;

    /// <summary>
    /// When e is true the grid shows a blank new row at the bottom, and that row is counted in
    /// Rows.Count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridAllowUserToAddRows(Object c, Boolean e) => ((DataGridView)c).AllowUserToAddRows = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridAllowUserToDeleteRows(Object c, Boolean e) => ((DataGridView)c).AllowUserToDeleteRows = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridAllowUserToOrderColumns(Object c, Boolean e) => ((DataGridView)c).AllowUserToOrderColumns = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridAllowUserToResizeRows(Object c, Boolean e) => ((DataGridView)c).AllowUserToResizeRows = (Boolean)e;

    /// <summary>
    /// Builds an opaque color with alpha fixed at 255; for example (255, 0, 0) gives red, and any
    /// part outside 0 to 255 makes Color.FromArgb throw ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::System.Drawing.Color CreateRgbColor(Int32 c, Int32 e, Int32 g) => Color.FromArgb((Int32)c, (Int32)e, (Int32)g);

    /// <summary>
    /// Changes only the style object. A grid shows the color once that style is assigned to it, for
    /// example through SetGridAlternatingRowsCellStyle.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleBackColor(Object c, global::System.Drawing.Color e) => ((DataGridViewCellStyle)c).BackColor = (global::System.Drawing.Color)e;

    /// <summary>
    /// The assigned style is layered over the default cell style on every second row (indexes 1, 3,
    /// 5…), which gives the banded look.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridAlternatingRowsCellStyle(Object c, Object e) => ((DataGridView)c).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridBackgroundColor(Object c, global::System.Drawing.Color e) => ((DataGridView)c).BackgroundColor = (global::System.Drawing.Color)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridBorderStyle(Object c, BorderStyle e) => ((DataGridView)c).BorderStyle = (BorderStyle)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridCellBorderStyle(Object c, DataGridViewCellBorderStyle e) => ((DataGridView)c).CellBorderStyle = (DataGridViewCellBorderStyle)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridColumnHeadersHeightSizeMode(Object c, DataGridViewColumnHeadersHeightSizeMode e) => ((DataGridView)c).ColumnHeadersHeightSizeMode = (DataGridViewColumnHeadersHeightSizeMode)e;

    /// <summary>
    /// e must be a ToolStripButton or null. This helper and SetMiscGridEditButton only store the
    /// button on the grid.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMiscGridDeleteButton(Object c, Object e) => ((MiscDataGridView)c).DeleteButton = (ToolStripButton)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMiscGridEditButton(Object c, Object e) => ((MiscDataGridView)c).EditButton = (ToolStripButton)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBaseGridGuid(Object c, Object e) => ((BaseDataGridView)c).GUID = (String)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridReadOnly(Object c, Boolean e) => ((DataGridView)c).ReadOnly = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridRowHeadersVisible(Object c, Boolean e) => ((DataGridView)c).RowHeadersVisible = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridRowHeadersWidthSizeMode(Object c, DataGridViewRowHeadersWidthSizeMode e) => ((DataGridView)c).RowHeadersWidthSizeMode = (DataGridViewRowHeadersWidthSizeMode)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMiscGridSearchTextBox(Object c, Object e) => ((MiscDataGridView)c).SearchTextBox = (No1TextBox)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridSelectionMode(Object c, DataGridViewSelectionMode e) => ((DataGridView)c).SelectionMode = (DataGridViewSelectionMode)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridShowCellToolTips(Object c, Boolean e) => ((DataGridView)c).ShowCellToolTips = (Boolean)e;

    /// <summary>
    /// The extra cast through Object moves the array type check to run time. Thanks to array
    /// covariance, a DerivedColumn[] passes, but an Object[] throws InvalidCastException, and a
    /// null array makes AddRange throw ArgumentNullException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddGridColumns(Object c, Object e) => ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])(Object)e);

    /// <summary>
    /// Event helpers use +=, so attaching the same delegate twice makes it run twice per event.
    /// None of them detaches a handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachGridCellValueChanged(Object c, Object e) => ((DataGridView)c).CellValueChanged += (DataGridViewCellEventHandler)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachGridDataError(Object c, Object e) => ((DataGridView)c).DataError += (DataGridViewDataErrorEventHandler)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumnDataPropertyName(Object c, Object e) => ((DataGridViewColumn)c).DataPropertyName = (String)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumnName(Object c, Object e) => ((DataGridViewColumn)c).Name = (String)e;

    /// <summary>
    /// Returns the shared Cursors.Default typed as Object, so it can go straight into
    /// SetControlCursor without a cast at the call site.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Object GetDefaultCursor() => Cursors.Default;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlCursor(Object c, Object e) => ((Control)c).Cursor = (Cursor)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetKryptonSplitContainerName(Object c, Object e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Name = (String)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSplitContainerOrientation(Object c, Orientation e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Orientation = (Orientation)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetKryptonSplitterDistance(Object c, Int32 e) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).SplitterDistance = (Int32)e;

    /// <summary>
    /// The grid raises NewRowNeeded only in virtual mode, when the user moves into the new row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachGridNewRowNeeded(Object c, Object e) => ((DataGridView)c).NewRowNeeded += (DataGridViewRowEventHandler)e;

    /// <summary>
    /// Like AddGridColumns, the array is cast through Object. A String[] is accepted as Object[] by
    /// covariance, while a value-type array such as Int32[] throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddComboItems(Object c, Object e) => ((DataGridViewComboBoxCell.ObjectCollection)c).AddRange((Object[])(Object)e);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorAllowMacroRecording(Object c, Boolean e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).AllowMacroRecording = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorAutoScrollMinSize(Object c, Size e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).AutoScrollMinSize = (Size)e;

    /// <summary>
    /// e must derive from Brush; the editor keeps the brush it receives.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorBackBrush(Object c, Object e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).BackBrush = (Brush)e;

    /// <summary>
    /// The target only has to derive from UserControl, so this works for any user control, not just
    /// the editor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUserControlBorderStyle(Object c, BorderStyle e) => ((UserControl)c).BorderStyle = (BorderStyle)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorCharHeight(Object c, Int32 e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).CharHeight = (Int32)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorCharWidth(Object c, Int32 e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).CharWidth = (Int32)e;

    /// <summary>
    /// Returns the shared Cursors.IBeam as Object, for use with SetControlCursor like
    /// GetDefaultCursor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Object GetIBeamCursor() => Cursors.IBeam;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorDescriptionFile(Object c, Object e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).DescriptionFile = (String)e;

    /// <summary>
    /// The first argument is alpha. For example, (128, 0, 0, 255) gives a half-transparent blue,
    /// and any argument outside 0 to 255 throws ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::System.Drawing.Color CreateArgbColor(Int32 c, Int32 e, Int32 g, Int32 i) => Color.FromArgb((Int32)c, (Int32)e, (Int32)g, (Int32)i);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorDisabledColor(Object c, global::System.Drawing.Color e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).DisabledColor = (global::System.Drawing.Color)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorReplaceMode(Object c, Boolean e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).IsReplaceMode = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorLeftBracket(Object c, Char e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).LeftBracket = (Char)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorLineInterval(Object c, Int32 e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).LineInterval = (Int32)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorPaddings(Object c, Padding e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).Paddings = (Padding)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorRightBracket(Object c, Char e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).RightBracket = (Char)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorSelectionColor(Object c, global::System.Drawing.Color e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).SelectionColor = (global::System.Drawing.Color)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEditorZoom(Object c, Int32 e) => ((FastColoredTextBoxNS.FastColoredTextBox)c).Zoom = (Int32)e;

    /// <summary>
    /// Targets the plain WinForms SplitContainer, not the Krypton one, so passing a
    /// KryptonSplitContainer here throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSplitContainerDock(Object c, DockStyle e) => ((SplitContainer)c).Dock = (DockStyle)e;

    /// <summary>
    /// The distance is in pixels from the left edge, or from the top edge when the orientation is
    /// horizontal. The SplitContainer setter rejects values that break the panel minimum sizes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSplitContainerSplitterDistance(Object c, Int32 e) => ((SplitContainer)c).SplitterDistance = (Int32)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLabelTabStop(Object c, Boolean e) => ((Label)c).TabStop = (Boolean)e;

    /// <summary>
    /// Attaches to LinkLabel.LinkClicked, which fires for link areas inside the label;
    /// AttachControlClick covers a plain Click on any control.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachLinkClicked(Object c, Object e) => ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachControlClick(Object c, Object e) => ((Control)c).Click += (EventHandler)e;

    /// <summary>
    /// In a form shown with ShowDialog, clicking a button whose DialogResult is not None sets the
    /// form's result and closes it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetButtonDialogResult(Object c, DialogResult e) => ((Button)c).DialogResult = (DialogResult)e;

    /// <summary>
    /// The four manager helpers each cast e to one exact button type, so passing a ToolStripButton
    /// where a Button is expected, or the reverse, throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetManagerCancelButton(Object c, Object e) => ((No1Manager)c).CancelButton = (Button)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetManagerCancelStripButton(Object c, Object e) => ((No1Manager)c).CancelStripButton = (ToolStripButton)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetManagerSaveButton(Object c, Object e) => ((No1Manager)c).SaveButton = (Button)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetManagerSaveStripButton(Object c, Object e) => ((No1Manager)c).SaveStripButton = (ToolStripButton)e;

    /// <summary>
    /// e must be a No1FieldMapper or null, and it is stored on the No1UpdateList as it stands.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUpdateListFieldMapper(Object c, Object e) => ((No1UpdateList)c).FieldMapper = (No1FieldMapper)e;

    /// <summary>
    /// ResourceManager.GetObject returns null for a name it cannot find and throws
    /// ArgumentNullException for a null name. A missing image stream therefore becomes null when
    /// passed to SetImageListStream.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Object LookupResourceObject(Object c, Object e) => ((System.Resources.ResourceManager)c).GetObject((String)e);

    /// <summary>
    /// Loading the stream replaces the list's images. Key names set with SetImageKeyName before
    /// this call apply to images that are then replaced, so the stream has to come first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageListStream(Object c, Object e) => ((ImageList)c).ImageStream = (ImageListStreamer)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageListTransparentColor(Object c, global::System.Drawing.Color e) => ((ImageList)c).TransparentColor = (global::System.Drawing.Color)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Object GetImageListImages(Object c) => ((ImageList)c).Images;

    /// <summary>
    /// The index refers to an image that is already in the collection; an index past the loaded
    /// images fails inside SetKeyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageKeyName(Object c, Int32 e, Object g) => ((ImageList.ImageCollection)c).SetKeyName((Int32)e, (String)g);

    /// <summary>
    /// AutoScaleDimensions records the size the layout was designed at. Together with
    /// AutoScaleMode, the form scales controls by the ratio between that size and the current one,
    /// for example font size (6, 13) against a larger system font.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetContainerAutoScaleDimensions(Object c, SizeF e) => ((ContainerControl)c).AutoScaleDimensions = (SizeF)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetContainerAutoScaleMode(Object c, AutoScaleMode e) => ((ContainerControl)c).AutoScaleMode = (AutoScaleMode)e;

    /// <summary>
    /// e must implement IButtonControl. Pressing Esc on the form then clicks that button.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormCancelButton(Object c, Object e) => ((Form)c).CancelButton = (IButtonControl)e;

    /// <summary>
    /// Sets the size of the area inside the borders and title bar, so the outer Size grows by the
    /// frame thickness.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormClientSize(Object c, Size e) => ((Form)c).ClientSize = (Size)e;

    /// <summary>
    /// Returns the live Control.ControlCollection typed as Object; adding to it after a cast adds
    /// child controls to c.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Object GetChildControls(Object c) => ((Control)c).Controls;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormMinimizeBox(Object c, Boolean e) => ((Form)c).MinimizeBox = (Boolean)e;

    /// <summary>
    /// Sets Name on any Control, whereas SetKryptonSplitContainerName requires a
    /// KryptonSplitContainer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlName2(Object c, Object e) => ((Control)c).Name = (String)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormShowIcon(Object c, Boolean e) => ((Form)c).ShowIcon = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormShowInTaskbar(Object c, Boolean e) => ((Form)c).ShowInTaskbar = (Boolean)e;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormStartPosition(Object c, FormStartPosition e) => ((Form)c).StartPosition = (FormStartPosition)e;

    /// <summary>
    /// The handler can set FormClosingEventArgs.Cancel to keep the form open.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachFormClosing(Object c, Object e) => ((Form)c).FormClosing += (FormClosingEventHandler)e;

    /// <summary>
    /// Ends an ISupportInitialize batch. It pairs with a BeginInit on the same object, and deferred
    /// setup runs only once EndInit is reached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void FinishInitialization(Object c) => ((ISupportInitialize)c).EndInit();

    /// <summary>
    /// Pairs with an earlier SuspendLayout on c. Passing true lays out pending changes at once,
    /// while false only re-enables layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(Object c, Boolean e) => ((Control)c).ResumeLayout((Boolean)e);

    /// <summary>
    /// Forces an immediate layout pass on c, usually after ResumeControlLayout was called with
    /// false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RunControlLayout(Object c) => ((Control)c).PerformLayout();

    /// <summary>
    /// Passes e straight to ResumeLayout in the same way as ResumeControlLayout, so it lays out
    /// pending changes only when e is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayoutWithPerform(Object c, Boolean e) => ((Control)c).ResumeLayout((Boolean)e);

} // internal class BandTableForm
}
