/*
 * Configures the report template edit form's layout through small static accessors, each of which
 * casts an untyped `object` target to a concrete control or component type. Each one sets one
 * property, subscribes one handler, returns a child collection, or runs one initialization or
 * layout step. Because every parameter is `object`, type errors show up only at runtime as
 * `InvalidCastException`, and a null target fails on member access. Together the accessors cover
 * field mappers that bind data fields to edit controls and labels, data grid columns and styling,
 * tab pages, save and cancel buttons, form sizing, and the closing EndInit and layout calls.
 */
namespace ReportTemplates {
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using SourceGrid;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;
using ElleTix.PluginHelper;
using ElleTix.Designer;
using ElleTix.Db.DbMapInfo;
using ElleTix.Sys.SourceGridExt;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using Aspose.Cells;
using ElleTix.Sys.SearchDataForm;
internal partial class ReportTemplateEditForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd

{
    /// <summary>
    /// Each call adds another subscription to `CustomLoadData`, so calling it twice with the same
    /// delegate runs that handler twice. `value` must be a `CustomLoadDataHandler` or the cast
    /// throws.
    /// </summary>
    internal static void AddCustomLoadDataHandler(object target, object value)
        {((ElleTix.Sys.No1LookupEdit)target).CustomLoadData += (ElleTix.Sys.CustomLoadDataHandler)value;}
    /// <summary>
    /// When this is true, the button paints its background with the current visual style instead of
    /// its own `BackColor`.
    /// </summary>
    internal static void SetButtonVisualStyle(object target, bool value)
        {((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;}
    internal static void AddCheckedChangedHandler(object target, object value)
        {((System.Windows.Forms.CheckBox)target).CheckedChanged += (System.EventHandler)value;}
    /// <summary>
    /// A null `value` passes the string cast and sets ID to null. A non-string value throws.
    /// </summary>
    internal static void SetMapperId(object target, object value)
        {((ElleTix.Sys.No1FieldMapper)target).ID = (string)value;}
    /// <summary>
    /// `value` is assigned without a cast, so `DataField` takes any object as given. That differs
    /// from the neighbouring setters, which narrow their values first.
    /// </summary>
    internal static void SetFieldMapDataField(object target, object value)
        {((ElleTix.Sys.No1FieldMap)target).DataField = value;}
    /// <summary>
    /// The edit control must implement `INo1Control`. A plain WinForms control that lacks that
    /// interface fails the cast.
    /// </summary>
    internal static void SetFieldMapEditControl(object target, object value)
        {((ElleTix.Sys.No1FieldMap)target).EditControl = (ElleTix.Sys.INo1Control)value;}
    internal static void SetFieldMapLabel(object target, object value)
        {((ElleTix.Sys.No1FieldMap)target).LabelControl = (System.Windows.Forms.Label)value;}
    internal static void SetFieldMapAllowEmpty(object target, bool value)
        {((ElleTix.Sys.No1FieldMap)target).AllowEmpty = value;}
    internal static void SetFieldMapRefTable(object target, object value)
        {((ElleTix.Sys.No1FieldMap)target).RefTable = value;}
    internal static void SetMapperTable(object target, object value)
        {((ElleTix.Sys.No1FieldMapper)target).Table = value;}
    /// <summary>
    /// Returns the live `ControlCollection` typed as `object`. It is meant to be passed as the
    /// target of `AddControl`, which casts it back.
    /// </summary>
    internal static object GetControls(object target)
        {return ((System.Windows.Forms.Control)target).Controls;}
    /// <summary>
    /// The target here is the collection from `GetControls` or `GetFormControls`, not the parent
    /// control itself.
    /// </summary>
    internal static void AddControl(object target, object value)
        {((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)value);}
    /// <summary>
    /// `Dock` and `Anchor` override each other in WinForms: setting `Dock` clears the anchoring,
    /// and setting `Anchor` resets `Dock` to `None`. Only the last of the two setters applied takes
    /// effect.
    /// </summary>
    internal static void SetControlDock(object target, System.Windows.Forms.DockStyle value)
        {((System.Windows.Forms.Control)target).Dock = value;}
    internal static void SetControlAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {((System.Windows.Forms.Control)target).Anchor = value;}
    /// <summary>
    /// `TabControl` accepts -1 for no selection and throws `ArgumentOutOfRangeException` for
    /// anything lower.
    /// </summary>
    internal static void SetTabSelectedIndex(object target, int value)
        {((System.Windows.Forms.TabControl)target).SelectedIndex = value;}
    internal static void SetTabPageLocation(object target, System.Drawing.Point value)
        {((System.Windows.Forms.TabPage)target).Location = value;}
    internal static void SetControlPadding(object target, System.Windows.Forms.Padding value)
        {((System.Windows.Forms.Control)target).Padding = value;}
    internal static void SetTabPageIndex(object target, int value)
        {((System.Windows.Forms.TabPage)target).TabIndex = value;}
    internal static void SetTabPageVisualStyle(object target, bool value)
        {((System.Windows.Forms.TabPage)target).UseVisualStyleBackColor = value;}
    internal static void SetGridAllowAddRows(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).AllowUserToAddRows = value;}
    internal static void SetGridAllowDeleteRows(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).AllowUserToDeleteRows = value;}
    internal static void SetGridAllowColumnReorder(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).AllowUserToOrderColumns = value;}
    internal static void SetGridBackgroundColor(object target, System.Drawing.Color value)
        {((System.Windows.Forms.DataGridView)target).BackgroundColor = value;}
    internal static void SetGridBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {((System.Windows.Forms.DataGridView)target).BorderStyle = value;}
    /// <summary>
    /// `DataGridView` rejects header heights outside its allowed range with
    /// `ArgumentOutOfRangeException`. The setting only holds if the header size mode leaves the
    /// height user-controlled.
    /// </summary>
    internal static void SetGridColumnHeadersHeight(object target, int value)
        {((System.Windows.Forms.DataGridView)target).ColumnHeadersHeight = value;}
    internal static void SetGridReadOnly(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).ReadOnly = value;}
    internal static void SetGridRowHeadersVisible(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).RowHeadersVisible = value;}
    internal static void SetLabelTabStop(object target, bool value)
        {((System.Windows.Forms.Label)target).TabStop = value;}
    internal static void SetGridAllowRowResize(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).AllowUserToResizeRows = value;}
    /// <summary>
    /// `FromArgb` with three components always produces a fully opaque colour (alpha 255). For
    /// example, 255, 0, 0 gives opaque red, and any component outside 0 to 255 throws
    /// `ArgumentException`.
    /// </summary>
    internal static System.Drawing.Color CreateColor(int red, int green, int blue)
        {return System.Drawing.Color.FromArgb(red, green, blue);}
    /// <summary>
    /// `value` must be a `DataGridViewCellStyle`. The grid applies it to every other row on top of
    /// the default cell style.
    /// </summary>
    internal static void SetGridAlternatingRowStyle(object target, object value)
        {((System.Windows.Forms.DataGridView)target).AlternatingRowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;}
    internal static void SetGridCellBorderStyle(object target, System.Windows.Forms.DataGridViewCellBorderStyle value)
        {((System.Windows.Forms.DataGridView)target).CellBorderStyle = value;}
    internal static void SetGridColumnHeadersSizeMode(object target, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value)
        {((System.Windows.Forms.DataGridView)target).ColumnHeadersHeightSizeMode = value;}
    /// <summary>
    /// Array covariance lets an array of a column subclass, such as `DataGridViewTextBoxColumn[]`,
    /// pass the `DataGridViewColumn[]` cast. The columns are added in array order.
    /// </summary>
    internal static void AddGridColumns(object target, object value)
        {((System.Windows.Forms.DataGridViewColumnCollection)target).AddRange((System.Windows.Forms.DataGridViewColumn[])value);}
    internal static void SetGridDeleteButton(object target, object value)
        {((ElleTix.Sys.MiscDataGridView)target).DeleteButton = (System.Windows.Forms.ToolStripButton)value;}
    internal static void SetGridEditButton(object target, object value)
        {((ElleTix.Sys.MiscDataGridView)target).EditButton = (System.Windows.Forms.ToolStripButton)value;}
    /// <summary>
    /// Needs only a `BaseDataGridView`, while the delete, edit and search setters around it require
    /// the `MiscDataGridView` type.
    /// </summary>
    internal static void SetGridGuid(object target, object value)
        {((ElleTix.Sys.BaseDataGridView)target).GUID = (string)value;}
    internal static void SetGridRowHeadersSizeMode(object target, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode value)
        {((System.Windows.Forms.DataGridView)target).RowHeadersWidthSizeMode = value;}
    internal static void SetGridSearchBox(object target, object value)
        {((ElleTix.Sys.MiscDataGridView)target).SearchTextBox = (ElleTix.Sys.No1TextBox)value;}
    internal static void SetGridSelectionMode(object target, System.Windows.Forms.DataGridViewSelectionMode value)
        {((System.Windows.Forms.DataGridView)target).SelectionMode = value;}
    internal static void SetGridShowCellToolTips(object target, bool value)
        {((System.Windows.Forms.DataGridView)target).ShowCellToolTips = value;}
    /// <summary>
    /// Handlers accumulate across calls, so `CellValueChanged`, `CellMouseClick` and
    /// `CellFormatting` each fire once per subscription made here.
    /// </summary>
    internal static void AddGridCellValueChangedHandler(object target, object value)
        {((System.Windows.Forms.DataGridView)target).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)value;}
    internal static void AddGridCellMouseClickHandler(object target, object value)
        {((System.Windows.Forms.DataGridView)target).CellMouseClick += (System.Windows.Forms.DataGridViewCellMouseEventHandler)value;}
    internal static void AddGridCellFormattingHandler(object target, object value)
        {((System.Windows.Forms.DataGridView)target).CellFormatting += (System.Windows.Forms.DataGridViewCellFormattingEventHandler)value;}
    /// <summary>
    /// `DataPropertyName` links the column to a member of the grid's data source by name and only
    /// has an effect once a data source is bound.
    /// </summary>
    internal static void SetGridColumnDataProperty(object target, object value)
        {((System.Windows.Forms.DataGridViewColumn)target).DataPropertyName = (string)value;}
    internal static void SetGridColumnName(object target, object value)
        {((System.Windows.Forms.DataGridViewColumn)target).Name = (string)value;}
    /// <summary>
    /// Takes the `DataGridViewBand` base type, so it works for both columns and rows. A grid whose
    /// own `ReadOnly` is true stays read-only regardless of this flag.
    /// </summary>
    internal static void SetGridBandReadOnly(object target, bool value)
        {((System.Windows.Forms.DataGridViewBand)target).ReadOnly = value;}
    /// <summary>
    /// Returns the combo column's item collection as `object`, for use as the target of
    /// `AddComboItems`.
    /// </summary>
    internal static object GetComboColumnItems(object target)
        {return ((System.Windows.Forms.DataGridViewComboBoxColumn)target).Items;}
    /// <summary>
    /// The cast to `object[]` also accepts covariant arrays such as `string[]`. The items are
    /// appended after any already in the collection.
    /// </summary>
    internal static void AddComboItems(object target, object value)
        {((System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection)target).AddRange((object[])value);}
    internal static void AddClickHandler(object target, object value)
        {((System.Windows.Forms.Control)target).Click += (System.EventHandler)value;}
    /// <summary>
    /// In a modally shown form, clicking a button whose `DialogResult` is not `None` sets the
    /// form's result and closes it without a `Click` handler.
    /// </summary>
    internal static void SetButtonDialogResult(object target, System.Windows.Forms.DialogResult value)
        {((System.Windows.Forms.Button)target).DialogResult = value;}
    internal static void SetControlFont(object target, object value)
        {((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)value;}
    /// <summary>
    /// The manager gets both a `Button` and a `ToolStripButton` for cancel and for save, so each
    /// command has two controls assigned through separate setters.
    /// </summary>
    internal static void SetManagerCancelButton(object target, object value)
        {((ElleTix.Sys.No1Manager)target).CancelButton = (System.Windows.Forms.Button)value;}
    internal static void SetManagerCancelStripButton(object target, object value)
        {((ElleTix.Sys.No1Manager)target).CancelStripButton = (System.Windows.Forms.ToolStripButton)value;}
    internal static void SetManagerSaveButton(object target, object value)
        {((ElleTix.Sys.No1Manager)target).SaveButton = (System.Windows.Forms.Button)value;}
    internal static void SetManagerSaveStripButton(object target, object value)
        {((ElleTix.Sys.No1Manager)target).SaveStripButton = (System.Windows.Forms.ToolStripButton)value;}
    internal static void SetUpdateListFieldMapper(object target, object value)
        {((ElleTix.Sys.No1UpdateList)target).FieldMapper = (ElleTix.Sys.No1FieldMapper)value;}
    /// <summary>
    /// Any `IButtonControl` is accepted. The form clicks it when the user presses Enter, and the
    /// button set by `SetFormCancelButton` is clicked on Esc.
    /// </summary>
    internal static void SetFormAcceptButton(object target, object value)
        {((System.Windows.Forms.Form)target).AcceptButton = (System.Windows.Forms.IButtonControl)value;}
    /// <summary>
    /// This is the size the layout was designed at. With Font scaling, for example, dimensions of 6
    /// by 13 running where the font measures 7 by 15 scale controls by about 1.17 horizontally and
    /// 1.15 vertically.
    /// </summary>
    internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;}
    internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;}
    internal static void SetFormCancelButton(object target, object value)
        {((System.Windows.Forms.Form)target).CancelButton = (System.Windows.Forms.IButtonControl)value;}
    /// <summary>
    /// `ClientSize` excludes the title bar and borders, so the outer form ends up larger than this
    /// value.
    /// </summary>
    internal static void SetFormClientSize(object target, System.Drawing.Size value)
        {((System.Windows.Forms.Form)target).ClientSize = value;}
    internal static object GetFormControls(object target)
        {return ((System.Windows.Forms.Control)target).Controls;}
    internal static void SetFormMaximizeBox(object target, bool value)
        {((System.Windows.Forms.Form)target).MaximizeBox = value;}
    internal static void SetFormMinimizeBox(object target, bool value)
        {((System.Windows.Forms.Form)target).MinimizeBox = value;}
    internal static void SetControlName2(object target, object value)
        {((System.Windows.Forms.Control)target).Name = (string)value;}
    internal static void SetFormShowIcon(object target, bool value)
        {((System.Windows.Forms.Form)target).ShowIcon = value;}
    internal static void SetFormShowInTaskbar(object target, bool value)
        {((System.Windows.Forms.Form)target).ShowInTaskbar = value;}
    /// <summary>
    /// `StartPosition` only affects where the form first appears, so it must be set before the form
    /// is shown.
    /// </summary>
    internal static void SetFormStartPosition(object target, System.Windows.Forms.FormStartPosition value)
        {((System.Windows.Forms.Form)target).StartPosition = value;}
    internal static void AddFormClosingHandler(object target, object value)
        {((System.Windows.Forms.Form)target).FormClosing += (System.Windows.Forms.FormClosingEventHandler)value;}
    /// <summary>
    /// The target must implement `ISupportInitialize`. `EndInit` closes a batch of property changes
    /// begun with `BeginInit` and lets the component apply them together.
    /// </summary>
    internal static void EndInitialization(object target)
        {((System.ComponentModel.ISupportInitialize)target).EndInit();}
    /// <summary>
    /// With true, the pending layout runs at once. With false, layout is only re-enabled and runs
    /// on the next layout event.
    /// </summary>
    internal static void ResumeControlLayout(object target, bool value)
        {((System.Windows.Forms.Control)target).ResumeLayout(value);}
    /// <summary>
    /// Forces a layout pass now, regardless of any pending changes.
    /// </summary>
    internal static void ApplyControlLayout(object target)
        {((System.Windows.Forms.Control)target).PerformLayout();}
    /// <summary>
    /// Passes its flag straight to `ResumeLayout`, so true and false behave exactly as in
    /// `ResumeControlLayout`.
    /// </summary>
    internal static void ResumeControlLayoutDeferred(object target, bool value)
        {((System.Windows.Forms.Control)target).ResumeLayout(value);}
}

}
