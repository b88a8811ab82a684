/*
 * Static helpers for ReportEditForm that take a target typed as object, cast it to one concrete
 * WinForms, Krypton, FastColoredTextBox, ColumnDesigner or ElleTix type, and then set one
 * property, subscribe one handler, add a range of items or call one method on it. None of them
 * keeps state, so each call affects only the objects passed in and the calls do not depend on each
 * other. A target of the wrong type throws InvalidCastException at the cast, and a null target
 * passes the cast but throws NullReferenceException at the member access. Values typed as object
 * are cast the same way, so a wrong type fails while null passes through as the assigned value. Of
 * the layout helpers, ResumeLayout and PerformLayout apply changes made while layout was
 * suspended, so they come after the properties they batch.
 */
using System;
using ElleTix.Sys;
using ElleTix.Db;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using ElleTix.Utils;


namespace App.Reporting
{
    partial class ReportEditForm : ElleTix.Sys.No1Form, IAddEditForm, ITreeQuickAdd
    {
        /// <summary>
        /// Every helper here carries NoInlining, so the JIT keeps each one as its own call frame
        /// instead of folding its body into the caller; this one sets the size a Krypton page takes
        /// when it slides out from an auto-hidden state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageAutoHiddenSlideSize(object target, global::System.Drawing.Size value) => ((global::ComponentFactory.Krypton.Navigator.KryptonPage)target).AutoHiddenSlideSize = value  ;

        /// <summary>
        /// Assigns the whole Flags integer on the page, replacing any bits set before rather than
        /// OR-ing new ones in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageFlags(object target, int value) => ((global::ComponentFactory.Krypton.Navigator.KryptonPage)target).Flags = value  ;

        /// <summary>
        /// Writes LastVisibleSet on the page directly, without going through the page's Visible
        /// property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageLastVisible(object target, bool value) => ((global::ComponentFactory.Krypton.Navigator.KryptonPage)target).LastVisibleSet = value  ;

        /// <summary>
        /// A control is never resized below MinimumSize; passing Size(0, 0) removes the limit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object target, global::System.Drawing.Size value) => ((global::System.Windows.Forms.Control)target).MinimumSize = value  ;

        /// <summary>
        /// Sets the page's overall Size; a page hosted in a docked or filled layout can still be
        /// resized afterwards by its container.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageSize(object target, global::System.Drawing.Size value) => ((global::ComponentFactory.Krypton.Navigator.KryptonPage)target).Size = value  ;

        /// <summary>
        /// The value is cast to string, so a null clears the tooltip title and any non-string value
        /// throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageToolTipTitle(object target, object value) => ((global::ComponentFactory.Krypton.Navigator.KryptonPage)target).ToolTipTitle = (global::System.String)value  ;

        /// <summary>
        /// UniqueName is the string Krypton uses to tell pages apart, so two pages given the same
        /// value can no longer be distinguished by it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPageUniqueName(object target, object value) => ((global::ComponentFactory.Krypton.Navigator.KryptonPage)target).UniqueName = (global::System.String)value  ;

        /// <summary>
        /// Despite the method name, the target is cast to ColumnTreeEditor and the bool is written
        /// to its ShowIcons property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckableItemChecked(object target, bool value) => ((global::ColumnDesigner.ColumnTreeEditor)target).ShowIcons = value  ;

        /// <summary>
        /// Works on any TextBoxBase, so both TextBox and RichTextBox targets pass the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMultiline(object target, bool value) => ((global::System.Windows.Forms.TextBoxBase)target).Multiline = value  ;

        /// <summary>
        /// When true the grid shows the trailing new-row placeholder, which is also the row that
        /// raises NewRowNeeded in virtual mode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToAddRows(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).AllowUserToAddRows = value  ;

        /// <summary>
        /// When true the user can remove selected rows with the Delete key; rows can still be
        /// removed from code either way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToDeleteRows(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).AllowUserToDeleteRows = value  ;

        /// <summary>
        /// Reordering by drag changes each column's DisplayIndex only; the column's Index in the
        /// Columns collection stays the same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToOrderColumns(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).AllowUserToOrderColumns = value  ;

        /// <summary>
        /// Controls only whether the user can drag row borders; row heights set from code still
        /// apply.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToResizeRows(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).AllowUserToResizeRows = value  ;

        /// <summary>
        /// The alpha channel is fixed at 255, so CreateColorFromRgb(255, 0, 0) gives opaque red;
        /// any component outside 0 to 255 throws ArgumentException from Color.FromArgb.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color CreateColorFromRgb(int red, int green, int blue) { return global::System.Drawing.Color.FromArgb(red, green, blue); }

        /// <summary>
        /// Sets the background of a DataGridViewCellStyle, which has no effect on screen until the
        /// style is assigned to a grid, column, row or cell.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object target, global::System.Drawing.Color value) => ((global::System.Windows.Forms.DataGridViewCellStyle)target).BackColor = value  ;

        /// <summary>
        /// The alternating style applies to odd-indexed rows (the second, fourth and so on) on top
        /// of the default style, so rows 1 and 3 take its BackColor while rows 0 and 2 keep the
        /// default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridAlternatingRowsCellStyle(object target, object value) => ((global::System.Windows.Forms.DataGridView)target).AlternatingRowsDefaultCellStyle = (global::System.Windows.Forms.DataGridViewCellStyle)value  ;

        /// <summary>
        /// BackgroundColor fills only the grid area not covered by cells, such as the space below
        /// the last row.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object target, global::System.Drawing.Color value) => ((global::System.Windows.Forms.DataGridView)target).BackgroundColor = value  ;

        /// <summary>
        /// Sets the border drawn around the whole grid control, unlike the cell border style set by
        /// the next helper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object target, global::System.Windows.Forms.BorderStyle value) => ((global::System.Windows.Forms.DataGridView)target).BorderStyle = value  ;

        /// <summary>
        /// Controls the lines drawn between cells; it is separate from the outer border of the
        /// grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridCellBorderStyle(object target, global::System.Windows.Forms.DataGridViewCellBorderStyle value) => ((global::System.Windows.Forms.DataGridView)target).CellBorderStyle = value  ;

        /// <summary>
        /// With AutoSize the header height follows its content and the user cannot drag it; the
        /// other modes allow or disable manual resizing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object target, global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value) => ((global::System.Windows.Forms.DataGridView)target).ColumnHeadersHeightSizeMode = value  ;

        /// <summary>
        /// Hands the ElleTix grid the toolbar button it should associate with deleting, cast from
        /// object to ToolStripButton.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMiscGridDeleteButton(object target, object value) => ((global::ElleTix.Sys.MiscDataGridView)target).DeleteButton = (global::System.Windows.Forms.ToolStripButton)value  ;

        /// <summary>
        /// Hands the ElleTix grid the toolbar button it should associate with editing; a
        /// non-ToolStripButton value throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMiscGridEditButton(object target, object value) => ((global::ElleTix.Sys.MiscDataGridView)target).EditButton = (global::System.Windows.Forms.ToolStripButton)value  ;

        /// <summary>
        /// The target is cast to the BaseDataGridView type, so any subclass of it, such as the grid
        /// types above, is accepted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseGridGuid(object target, object value) => ((global::ElleTix.Sys.BaseDataGridView)target).GUID = (global::System.String)value  ;

        /// <summary>
        /// A read-only grid blocks editing by the user in every cell; code can still write cell
        /// values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).ReadOnly = value  ;

        /// <summary>
        /// Hiding row headers removes the leftmost selector column, so whole rows are then selected
        /// by clicking cells instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).RowHeadersVisible = value  ;

        /// <summary>
        /// Chooses whether the row header column width is fixed, user-resizable or sized
        /// automatically.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersWidthSizeMode(object target, global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode value) => ((global::System.Windows.Forms.DataGridView)target).RowHeadersWidthSizeMode = value  ;

        /// <summary>
        /// The value must be the ElleTix No1TextBox type; a plain TextBox fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMiscGridSearchTextBox(object target, object value) => ((global::ElleTix.Sys.MiscDataGridView)target).SearchTextBox = (global::ElleTix.Sys.No1TextBox)value  ;

        /// <summary>
        /// Setting FullColumnSelect or ColumnHeaderSelect while any column still has SortMode
        /// Automatic makes DataGridView throw InvalidOperationException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object target, global::System.Windows.Forms.DataGridViewSelectionMode value) => ((global::System.Windows.Forms.DataGridView)target).SelectionMode = value  ;

        /// <summary>
        /// When false, no tooltips appear for cells, including the ones DataGridView shows for
        /// truncated cell text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridShowCellToolTips(object target, bool value) => ((global::System.Windows.Forms.DataGridView)target).ShowCellToolTips = value  ;

        /// <summary>
        /// The target is the grid's Columns collection rather than the grid itself; columns are
        /// appended in array order, so an array of three columns lands at the next three indexes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridColumnsRange(object target, object value) => ((global::System.Windows.Forms.DataGridViewColumnCollection)target).AddRange((global::System.Windows.Forms.DataGridViewColumn[])value)  ;

        /// <summary>
        /// Uses +=, so calling this twice with the same delegate subscribes it twice and the
        /// handler then runs twice per change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridCellValueChangedHandler(object target, object value) => ((global::System.Windows.Forms.DataGridView)target).CellValueChanged += (global::System.Windows.Forms.DataGridViewCellEventHandler)value  ;

        /// <summary>
        /// Once a handler is attached, DataGridView no longer shows its own error dialog for data
        /// errors and leaves them to the handler.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridDataErrorHandler(object target, object value) => ((global::System.Windows.Forms.DataGridView)target).DataError += (global::System.Windows.Forms.DataGridViewDataErrorEventHandler)value  ;

        /// <summary>
        /// An empty DataPropertyName leaves the column unbound; a name must match a property or
        /// column of the grid's data source to bind.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnDataPropertyName(object target, object value) => ((global::System.Windows.Forms.DataGridViewColumn)target).DataPropertyName = (global::System.String)value  ;

        /// <summary>
        /// The column Name is the key used by the Columns string indexer, so it should differ from
        /// other columns' names.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnName(object target, object value) => ((global::System.Windows.Forms.DataGridViewColumn)target).Name = (global::System.String)value  ;

        /// <summary>
        /// Returns the shared Cursors.Default instance typed as object, so callers cast it back or
        /// pass it straight to SetControlCursor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor() { return global::System.Windows.Forms.Cursors.Default; }

        /// <summary>
        /// The value is cast to Cursor, which fits the object returned by GetDefaultCursor or
        /// GetIBeamCursor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object target, object value) => ((global::System.Windows.Forms.Control)target).Cursor = (global::System.Windows.Forms.Cursor)value  ;

        /// <summary>
        /// Sets the Name on a KryptonSplitContainer specifically; a plain SplitContainer target
        /// fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerName(object target, object value) => ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Name = (global::System.String)value  ;

        /// <summary>
        /// Orientation decides whether the two panels sit side by side or stacked, which also
        /// decides which dimension SplitterDistance measures.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerOrientation(object target, global::System.Windows.Forms.Orientation value) => ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).Orientation = value  ;

        /// <summary>
        /// Applies to KryptonSplitContainer only; the distance is in pixels from the left or top
        /// edge depending on orientation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKryptonSplitterDistance(object target, int value) => ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)target).SplitterDistance = value  ;

        /// <summary>
        /// NewRowNeeded is raised only when the grid is in virtual mode and the user moves onto the
        /// new-row placeholder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddGridNewRowNeededHandler(object target, object value) => ((global::System.Windows.Forms.DataGridView)target).NewRowNeeded += (global::System.Windows.Forms.DataGridViewRowEventHandler)value  ;

        /// <summary>
        /// The target is a combo box cell's Items collection; entries keep the order of the array,
        /// so the first array element becomes the first choice.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboBoxCellItems(object target, object value) => ((global::System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection)target).AddRange((global::System.Object[])value)  ;

        /// <summary>
        /// Turns the editor's macro recording feature on or off.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorAllowMacroRecording(object target, bool value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).AllowMacroRecording = value  ;

        /// <summary>
        /// Sets the minimum scrollable area of the editor; content larger than the visible area
        /// makes scrollbars appear.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorAutoScrollMinSize(object target, global::System.Drawing.Size value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).AutoScrollMinSize = value  ;

        /// <summary>
        /// The value is cast to Brush, so any Brush subclass, such as a solid or gradient brush, is
        /// accepted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorBackBrush(object target, object value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).BackBrush = (global::System.Drawing.Brush)value  ;

        /// <summary>
        /// Takes any UserControl, so it also applies to the text editor when that editor derives
        /// from UserControl.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUserControlBorderStyle(object target, global::System.Windows.Forms.BorderStyle value) => ((global::System.Windows.Forms.UserControl)target).BorderStyle = value  ;

        /// <summary>
        /// Writes the line height used to lay out text directly, in pixels.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorCharHeight(object target, int value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).CharHeight = value  ;

        /// <summary>
        /// Writes the character width used to lay out text directly, in pixels.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorCharWidth(object target, int value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).CharWidth = value  ;

        /// <summary>
        /// Returns the shared Cursors.IBeam instance typed as object, the usual text-entry cursor
        /// for an editor surface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIBeamCursor() { return global::System.Windows.Forms.Cursors.IBeam; }

        /// <summary>
        /// The value is cast to string and stored as the editor's description file path; null is
        /// passed through as is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorDescriptionFile(object target, object value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).DescriptionFile = (global::System.String)value  ;

        /// <summary>
        /// Unlike CreateColorFromRgb the alpha is given, so CreateColorFromArgb(128, 0, 0, 255) is
        /// blue at about half opacity; each argument must be 0 to 255.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color CreateColorFromArgb(int alpha, int red, int green, int blue) { return global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }

        /// <summary>
        /// Sets the color the editor uses when it is disabled; a translucent value built by
        /// CreateColorFromArgb lets the text beneath show through.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorDisabledColor(object target, global::System.Drawing.Color value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).DisabledColor = value  ;

        /// <summary>
        /// In replace mode typed characters overwrite the ones after the caret instead of being
        /// inserted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorReplaceMode(object target, bool value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).IsReplaceMode = value  ;

        /// <summary>
        /// Sets the opening character of the bracket pair the editor matches; it goes with the
        /// right bracket set below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorLeftBracket(object target, char value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).LeftBracket = value  ;

        /// <summary>
        /// Sets the extra interval the editor adds between lines, in pixels.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorLineInterval(object target, int value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).LineInterval = value  ;

        /// <summary>
        /// The Padding value sets spacing on each of the four sides independently, for example
        /// Padding(0) for none.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorPaddings(object target, global::System.Windows.Forms.Padding value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).Paddings = value  ;

        /// <summary>
        /// Sets the closing character paired with the left bracket set above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorRightBracket(object target, char value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).RightBracket = value  ;

        /// <summary>
        /// Color of the editor's selection highlight; an alpha below 255 keeps the selected text
        /// visible beneath it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorSelectionColor(object target, global::System.Drawing.Color value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).SelectionColor = value  ;

        /// <summary>
        /// Zoom is an integer percentage, so 100 is normal size and 150 draws text half again as
        /// large.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorZoom(object target, int value) => ((global::FastColoredTextBoxNS.FastColoredTextBox)target).Zoom = value  ;

        /// <summary>
        /// Applies to the standard WinForms SplitContainer, not the Krypton one; DockStyle.Fill
        /// makes it take all free space in its parent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object target, global::System.Windows.Forms.DockStyle value) => ((global::System.Windows.Forms.SplitContainer)target).Dock = value  ;

        /// <summary>
        /// For a WinForms SplitContainer a distance that breaks the panels' minimum sizes throws
        /// ArgumentOutOfRangeException, so the container should already have its final size.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerSplitterDistance(object target, int value) => ((global::System.Windows.Forms.SplitContainer)target).SplitterDistance = value  ;

        /// <summary>
        /// Labels are skipped in tab order unless TabStop is true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object target, bool value) => ((global::System.Windows.Forms.Label)target).TabStop = value  ;

        /// <summary>
        /// LinkClicked fires when the user clicks a link area of the label, not for clicks
        /// elsewhere on it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkLabelClickedHandler(object target, object value) => ((global::System.Windows.Forms.LinkLabel)target).LinkClicked += (global::System.Windows.Forms.LinkLabelLinkClickedEventHandler)value  ;

        /// <summary>
        /// Attached with +=, so repeated calls stack the same handler more than once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object target, object value) => ((global::System.Windows.Forms.Control)target).Click += (global::System.EventHandler)value  ;

        /// <summary>
        /// On a modal form, clicking a button whose DialogResult is not None sets the form's
        /// DialogResult to that value and closes the form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object target, global::System.Windows.Forms.DialogResult value) => ((global::System.Windows.Forms.Button)target).DialogResult = value  ;

        /// <summary>
        /// Assigns the ElleTix manager the Button it treats as its cancel button; a ToolStripButton
        /// fails this cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManagerCancelButton(object target, object value) => ((global::ElleTix.Sys.No1Manager)target).CancelButton = (global::System.Windows.Forms.Button)value  ;

        /// <summary>
        /// The toolbar counterpart of the cancel button, cast to ToolStripButton instead of Button.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManagerCancelStripButton(object target, object value) => ((global::ElleTix.Sys.No1Manager)target).CancelStripButton = (global::System.Windows.Forms.ToolStripButton)value  ;

        /// <summary>
        /// Assigns the ElleTix manager its save Button; a null value is passed through unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManagerSaveButton(object target, object value) => ((global::ElleTix.Sys.No1Manager)target).SaveButton = (global::System.Windows.Forms.Button)value  ;

        /// <summary>
        /// The toolbar counterpart of the save button, cast to ToolStripButton.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetManagerSaveStripButton(object target, object value) => ((global::ElleTix.Sys.No1Manager)target).SaveStripButton = (global::System.Windows.Forms.ToolStripButton)value  ;

        /// <summary>
        /// Gives the ElleTix update list the field mapper object it will use, cast to
        /// No1FieldMapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUpdateListFieldMapper(object target, object value) => ((global::ElleTix.Sys.No1UpdateList)target).FieldMapper = (global::ElleTix.Sys.No1FieldMapper)value  ;

        /// <summary>
        /// Looks up a resource by name and returns it as object; ResourceManager.GetObject returns
        /// null for an unknown name and throws ArgumentNullException for a null one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object target, object value) { return ((global::System.Resources.ResourceManager)target).GetObject((global::System.String)value); }

        /// <summary>
        /// Setting ImageStream replaces the list's images with those held by the streamer,
        /// typically one obtained through GetResourceObject and cast here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListStreamer(object target, object value) => ((global::System.Windows.Forms.ImageList)target).ImageStream = (global::System.Windows.Forms.ImageListStreamer)value  ;

        /// <summary>
        /// Pixels of this color in the list's images are drawn as transparent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object target, global::System.Drawing.Color value) => ((global::System.Windows.Forms.ImageList)target).TransparentColor = value  ;

        /// <summary>
        /// Returns the list's Images collection typed as object; SetImageCollectionKeyName expects
        /// exactly this collection as its target.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object target) { return ((global::System.Windows.Forms.ImageList)target).Images; }

        /// <summary>
        /// Gives the image at index a string key so it can be looked up by name; the index must
        /// already exist in the collection or the call throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageCollectionKeyName(object target, int index, object name) => ((global::System.Windows.Forms.ImageList.ImageCollection)target).SetKeyName(index, (global::System.String)name)
        ;

        /// <summary>
        /// AutoScaleDimensions records the font or DPI size the layout was made for, which the
        /// container compares against the current one to scale its children.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object target, global::System.Drawing.SizeF value) => ((global::System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value  ;

        /// <summary>
        /// Selects whether automatic scaling follows font size, DPI, its parent's mode or nothing
        /// at all.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object target, global::System.Windows.Forms.AutoScaleMode value) => ((global::System.Windows.Forms.ContainerControl)target).AutoScaleMode = value  ;

        /// <summary>
        /// Pressing Escape on the form clicks whichever IButtonControl is set here; any Button
        /// qualifies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormCancelButton(object target, object value) => ((global::System.Windows.Forms.Form)target).CancelButton = (global::System.Windows.Forms.IButtonControl)value  ;

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the outer size of the form comes out
        /// larger than this value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, global::System.Drawing.Size value) => ((global::System.Windows.Forms.Form)target).ClientSize = value  ;

        /// <summary>
        /// Returns the control's child collection as object; callers cast it to
        /// Control.ControlCollection before adding to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object target) { return ((global::System.Windows.Forms.Control)target).Controls; }

        /// <summary>
        /// Shows or hides the minimize button on the form's title bar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormMinimizeBox(object target, bool value) => ((global::System.Windows.Forms.Form)target).MinimizeBox = value  ;

        /// <summary>
        /// Sets Name on any Control, unlike SetSplitContainerName, which only accepts a
        /// KryptonSplitContainer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object target, object value) => ((global::System.Windows.Forms.Control)target).Name = (global::System.String)value  ;

        /// <summary>
        /// Shows or hides the form's icon in its title bar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowIcon(object target, bool value) => ((global::System.Windows.Forms.Form)target).ShowIcon = value  ;

        /// <summary>
        /// When false the form gets no taskbar button of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowInTaskbar(object target, bool value) => ((global::System.Windows.Forms.Form)target).ShowInTaskbar = value  ;

        /// <summary>
        /// Takes effect when the form is first shown; Manual uses the Location property, while
        /// CenterParent and CenterScreen position the form automatically.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object target, global::System.Windows.Forms.FormStartPosition value) => ((global::System.Windows.Forms.Form)target).StartPosition = value  ;

        /// <summary>
        /// A FormClosing handler can set e.Cancel to true to keep the form open; attaching twice
        /// runs the handler twice.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object target, object value) => ((global::System.Windows.Forms.Form)target).FormClosing += (global::System.Windows.Forms.FormClosingEventHandler)value  ;

        /// <summary>
        /// Calls EndInit through ISupportInitialize, so any component implementing it is accepted;
        /// by that contract it finishes an initialization started with BeginInit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object target) => ((global::System.ComponentModel.ISupportInitialize)target).EndInit()  ;

        /// <summary>
        /// With false, layout is only resumed and pending changes wait for a later PerformLayout or
        /// layout event; with true layout runs at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value) => ((global::System.Windows.Forms.Control)target).ResumeLayout(value)  ;

        /// <summary>
        /// Forces the control to lay out its children now, applying any changes made while layout
        /// was suspended.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target) => ((global::System.Windows.Forms.Control)target).PerformLayout()  ;

        /// <summary>
        /// Makes the same ResumeLayout(value) call as ResumeControlLayout on any Control target.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutOnce(object target, bool value) => ((global::System.Windows.Forms.Control)target).ResumeLayout(value)  ;
    }
}
