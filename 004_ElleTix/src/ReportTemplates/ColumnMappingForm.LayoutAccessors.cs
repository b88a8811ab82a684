/*
 * Thin wrappers that take a control or component as object, cast it to a concrete Windows Forms or
 * ElleTix.Sys type, and then set one property, subscribe one handler or call one collection or
 * layout method. Each wrapper holds one step of building the form: creating and placing child
 * controls, styling grids and tab pages, binding field maps to edit and label controls, wiring the
 * manager's save and cancel buttons, and ending initialisation and layout. Every method carries
 * NoInlining, so the JIT keeps it as its own call. A value of the wrong runtime type throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException before any
 * change is made.
 */
namespace ReportTemplates
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ElleTix.Sys;

    internal partial class ColumnMappingForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        /// <summary>
        /// Subscribes the handler passed as e to the lookup edit's CustomLoadData event, and the
        /// lookup raises it when it loads data. The cast checks that e is a CustomLoadDataHandler,
        /// so a delegate of any other type fails here rather than when the event is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AttachLookupCustomLoad(object c, object e)
        {
            ((No1LookupEdit)c).CustomLoadData += (CustomLoadDataHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyle(object c, bool e)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = e;
        }

        /// <summary>
        /// Appends the handler rather than replacing it, so calling this twice with the same
        /// delegate makes it run twice for each change of the Checked state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxCheckedChanged(object c, object e)
        {
            ((CheckBox)c).CheckedChanged += (EventHandler)e;
        }

        /// <summary>
        /// Casts the identifier to string, so a string or null is accepted, and any other object
        /// throws before the mapper is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapperId(object c, object e)
        {
            ((No1FieldMapper)c).ID = (string)e;
        }

        /// <summary>
        /// Passes the value through uncast as object, so the field map gets whatever was supplied
        /// with no type check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapDataField(object c, object e)
        {
            ((No1FieldMap)c).DataField = e;
        }

        /// <summary>
        /// The edit control must implement INo1Control. A plain Control that does not implement it
        /// fails at this cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapEditControl(object c, object e)
        {
            ((No1FieldMap)c).EditControl = (INo1Control)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapLabelControl(object c, object e)
        {
            ((No1FieldMap)c).LabelControl = (Label)e;
        }

        /// <summary>
        /// AllowEmpty is a plain bool here, so unlike the object-typed setters nearby it cannot
        /// receive null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapAllowEmpty(object c, bool value)
        {
            ((No1FieldMap)c).AllowEmpty = value;
        }

        /// <summary>
        /// Like the data field and the mapper table, the reference table is passed as object with
        /// no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapRefTable(object c, object e)
        {
            ((No1FieldMap)c).RefTable = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFieldMapperTable(object c, object e)
        {
            ((No1FieldMapper)c).Table = e;
        }

        /// <summary>
        /// Returns the live ControlCollection typed as object, not a copy. Passing it to
        /// AddControlToCollection adds the child straight to this control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// Adding a control makes this collection its parent. A control can have only one parent,
        /// so adding it here takes it out of any collection it was in before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object c, object e)
        {
            ((Control.ControlCollection)c).Add((Control)e);
        }

        /// <summary>
        /// Dock and Anchor exclude each other in Windows Forms, and whichever is set last wins.
        /// Setting Dock to anything but None clears the anchoring, and setting Anchor afterwards
        /// resets Dock to None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object c, DockStyle e)
        {
            ((Control)c).Dock = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object c, AnchorStyles e)
        {
            ((Control)c).Anchor = e;
        }

        /// <summary>
        /// Picks which tab page is shown, by its zero-based position in the TabControl's page
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedIndex(object c, int e)
        {
            ((TabControl)c).SelectedIndex = e;
        }

        /// <summary>
        /// A page inside a TabControl has its bounds set by the tab control, so a location set here
        /// may not stay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, Point e)
        {
            ((TabPage)c).Location = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object c, Padding e)
        {
            ((Control)c).Padding = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object c, int e)
        {
            ((TabPage)c).TabIndex = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyle(object c, bool e)
        {
            ((TabPage)c).UseVisualStyleBackColor = e;
        }

        /// <summary>
        /// Setting AllowUserToAddRows to true shows the extra new-row line at the bottom of the
        /// grid. Setting it to false removes that line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToAddRows(object c, bool e)
        {
            ((DataGridView)c).AllowUserToAddRows = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToDeleteRows(object c, bool e)
        {
            ((DataGridView)c).AllowUserToDeleteRows = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToOrderColumns(object c, bool e)
        {
            ((DataGridView)c).AllowUserToOrderColumns = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object c, Color e)
        {
            ((DataGridView)c).BackgroundColor = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object c, BorderStyle e)
        {
            ((DataGridView)c).BorderStyle = e;
        }

        /// <summary>
        /// This height is used as given only when ColumnHeadersHeightSizeMode lets the user or code
        /// size the headers. Under auto-size the grid works out its own height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeight(object c, int e)
        {
            ((DataGridView)c).ColumnHeadersHeight = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object c, bool e)
        {
            ((DataGridView)c).ReadOnly = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object c, bool e)
        {
            ((DataGridView)c).RowHeadersVisible = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object c, bool e)
        {
            ((Label)c).TabStop = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToResizeRows(object c, bool e)
        {
            ((DataGridView)c).AllowUserToResizeRows = e;
        }

        /// <summary>
        /// Builds an opaque colour (alpha 255) from red c, green e and blue g. For example (240,
        /// 240, 240) gives a light grey. Color.FromArgb throws ArgumentException if any part is
        /// outside 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColorFromRgb(int c, int e, int g)
        {
            return Color.FromArgb(c, e, g);
        }

        /// <summary>
        /// The style is cast to DataGridViewCellStyle. Its settings apply to every second row, on
        /// top of the grid's default cell style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAlternatingRowsDefaultCellStyle(object c, object e)
        {
            ((DataGridView)c).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCellBorderStyle(object c, DataGridViewCellBorderStyle e)
        {
            ((DataGridView)c).CellBorderStyle = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode e)
        {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = e;
        }

        /// <summary>
        /// Adds the columns from the array in their array order, so that order sets their display
        /// order. Passing a null array fails inside AddRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumnsRange(object c, object e)
        {
            ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])e);
        }

        /// <summary>
        /// Ties a toolstrip button to the MiscDataGridView as its delete button. The edit button
        /// and search text box setters below do the same for their own roles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMiscGridDeleteButton(object c, object e)
        {
            ((MiscDataGridView)c).DeleteButton = (ToolStripButton)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMiscGridEditButton(object c, object e)
        {
            ((MiscDataGridView)c).EditButton = (ToolStripButton)e;
        }

        /// <summary>
        /// Sets the grid's GUID property from a string, and only a string or null gets past the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBaseGridGuid(object c, object e)
        {
            ((MiscDataGridView)c).GUID = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersWidthSizeMode(object c, DataGridViewRowHeadersWidthSizeMode e)
        {
            ((DataGridView)c).RowHeadersWidthSizeMode = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetMiscGridSearchTextBox(object c, object e)
        {
            ((MiscDataGridView)c).SearchTextBox = (No1TextBox)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object c, DataGridViewSelectionMode e)
        {
            ((DataGridView)c).SelectionMode = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridShowCellToolTips(object c, bool e)
        {
            ((DataGridView)c).ShowCellToolTips = e;
        }

        /// <summary>
        /// CellValueChanged fires after a cell's value has been committed, not on every keystroke
        /// while the cell is being edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellValueChanged(object c, object e)
        {
            ((DataGridView)c).CellValueChanged += (DataGridViewCellEventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseClick(object c, object e)
        {
            ((DataGridView)c).CellMouseClick += (DataGridViewCellMouseEventHandler)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellFormatting(object c, object e)
        {
            ((DataGridView)c).CellFormatting += (DataGridViewCellFormattingEventHandler)e;
        }

        /// <summary>
        /// DataPropertyName names the column of the data source that this grid column binds to.
        /// Name, set by the next method, is the key used to look the column up in the grid's column
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnDataPropertyName(object c, object e)
        {
            ((DataGridViewColumn)c).DataPropertyName = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnName(object c, object e)
        {
            ((DataGridViewColumn)c).Name = (string)e;
        }

        /// <summary>
        /// Takes a DataGridViewBand, the shared base of columns and rows, so the same wrapper can
        /// make either a whole column or a whole row read-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBandReadOnly(object c, bool e)
        {
            ((DataGridViewBand)c).ReadOnly = e;
        }

        /// <summary>
        /// Returns the column's live Items collection, whose type is
        /// DataGridViewComboBoxCell.ObjectCollection. That is the type AddComboBoxCellItems casts
        /// to, so the two calls chain together to fill the column's choices.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxColumnItems(object c)
        {
            return ((DataGridViewComboBoxColumn)c).Items;
        }

        /// <summary>
        /// Needs an object[] exactly, so a list or another kind of collection fails at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxCellItems(object c, object e)
        {
            ((DataGridViewComboBoxCell.ObjectCollection)c).AddRange((object[])e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object c, object e)
        {
            ((Control)c).Click += (EventHandler)e;
        }

        /// <summary>
        /// On a form shown modally, clicking a button whose DialogResult is not None sets the
        /// form's DialogResult to that value and closes the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object c, DialogResult e)
        {
            ((Button)c).DialogResult = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object e)
        {
            ((Control)c).Font = (Font)e;
        }

        /// <summary>
        /// Gives the No1Manager its dialog cancel button. The next three setters give it the
        /// toolstrip cancel button and the two save buttons, each by the same cast and assign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetManagerCancelButton(object c, object e)
        {
            ((No1Manager)c).CancelButton = (Button)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetManagerCancelStripButton(object c, object e)
        {
            ((No1Manager)c).CancelStripButton = (ToolStripButton)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetManagerSaveButton(object c, object e)
        {
            ((No1Manager)c).SaveButton = (Button)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetManagerSaveStripButton(object c, object e)
        {
            ((No1Manager)c).SaveStripButton = (ToolStripButton)e;
        }

        /// <summary>
        /// Links the update list to a field mapper. The cast requires a No1FieldMapper, such as the
        /// one set up by SetFieldMapperId and SetFieldMapperTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetUpdateListFieldMapper(object c, object e)
        {
            ((No1UpdateList)c).FieldMapper = (No1FieldMapper)e;
        }

        /// <summary>
        /// The accept button is clicked when the user presses Enter on the form. The cancel button
        /// set in SetFormCancelButton is clicked on Escape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormAcceptButton(object c, object e)
        {
            ((Form)c).AcceptButton = (IButtonControl)e;
        }

        /// <summary>
        /// Auto-scaling compares these design-time dimensions with the current ones. For example, a
        /// design value of 6 by 13 against a current font of 12 by 26 doubles the control sizes
        /// when the form scales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object c, SizeF e)
        {
            ((ContainerControl)c).AutoScaleDimensions = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object c, AutoScaleMode e)
        {
            ((ContainerControl)c).AutoScaleMode = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormCancelButton(object c, object e)
        {
            ((Form)c).CancelButton = (IButtonControl)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object c, Size e)
        {
            ((Form)c).ClientSize = e;
        }

        /// <summary>
        /// Does the same as GetChildControls: it returns the control's live child collection as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object c)
        {
            return ((Control)c).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object c, bool e)
        {
            ((Form)c).MaximizeBox = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMinimizeBox(object c, bool e)
        {
            ((Form)c).MinimizeBox = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object c, object e)
        {
            ((Control)c).Name = (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormShowIcon(object c, bool e)
        {
            ((Form)c).ShowIcon = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormShowInTaskbar(object c, bool e)
        {
            ((Form)c).ShowInTaskbar = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object c, FormStartPosition e)
        {
            ((Form)c).StartPosition = e;
        }

        /// <summary>
        /// FormClosing handlers can set Cancel on the event arguments to keep the form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object c, object e)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)e;
        }

        /// <summary>
        /// EndInit finishes a batched initialisation that BeginInit started on the same component.
        /// It comes before the layout is resumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }

        /// <summary>
        /// ResumeLayout(true) runs any layout that was held back while layout was suspended, and
        /// ResumeLayout(false) only lifts the suspension. PerformLayout below can then force a
        /// layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// Calls ResumeLayout with the same flag, just as ResumeControlLayout does, so the two can
        /// be swapped for one another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutDeferred(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }
    }
}
