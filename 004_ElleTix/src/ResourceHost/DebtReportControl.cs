/*
 * A user control that edits one SFORMRow record: its lookup table ID, numeric type (LOAI), class
 * name, a packed layout blob and optional handler source code. The constructor unpacks the row's
 * AELAYOUT bytes into a one-row master table: the MASTER column feeds the column tree view and the
 * DETAIL column fills the link grid. Save reverses this, packing tree and grid into a new master
 * table and writing it with the other fields through Update. The code tab builds its syntax editor
 * only on first selection, and whether codeEditor is still null decides if Save writes CODE. The
 * rest are static one-line wrappers that cast an object field to its control type and read or set
 * one member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElleTix.Sys;
using System.Data;
using ElleTix.Db;
using DbMapping;
using FastReport.Editor;
using ColumnTreeEditor;
using ColumnDesigner;
using App.Designer;

namespace ResourceHost
{
	internal partial class DebtReportControl : UserControl
	{
		/// <summary>
		/// Holds designer-created components; Dispose releases them only when it is not null.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Cast to ColumnTreeView throughout: its EditValue is saved as the MASTER bytes and its
		/// PageTitle prefixes new LINKCOL values.
		/// </summary>
		private object columnTreeView;
		private object tabControl;
		private object control1;
		private object control2;
		/// <summary>
		/// Bound to the link table (TABLE, FIELD, LINKCOL, CONFIG) and cast both to DataGridView
		/// and to MiscDataGridView.
		/// </summary>
		private object linkGrid;
		private object control3;
		private object control4;
		/// <summary>
		/// The three row action buttons are enabled only while the link grid has at least one
		/// selected row.
		/// </summary>
		private object rowActionButton1;
		private object rowActionButton2;
		private object control5;
		private object control6;
		private object control7;
		private object control8;
		private object rowActionButton3;
		private object control9;
		private object control10;
		/// <summary>
		/// Lookup filled from the STABLEDESC table; its StringValue is saved as STABLEDESCID.
		/// </summary>
		private object tableLookup;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		/// <summary>
		/// Holds LOAI with zero decimal places; its value also becomes part of the generated class
		/// name and the code template.
		/// </summary>
		private object typeNumeric;
		private object control15;
		private object control16;
		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object codeTabPage;
		private object classNameTextBox;
		private object control21;
		/// <summary>
		/// ID of the edited row, kept so Save and the code tab can build new SFORMRow objects with
		/// the same ID.
		/// </summary>
		private object formId;
		/// <summary>
		/// Stays null until the code tab is first selected; Save checks it to decide whether to
		/// write CODE.
		/// </summary>
		private object codeEditor = null;

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; base.Dispose still runs whether
			// disposing is true or not.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		public DebtReportControl(SFORMRow row)
		{
			// Must run first, because every call below casts control fields that this call
			// creates.
			InitializeComponent();
			// The lookup list is loaded before its value is set, so the stored STABLEDESCID can
			// match a loaded entry.
			LoadLookupData(tableLookup, Tables.STABLEDESC.ToString());
			formId = GetRowId(row);
			SetLookupValue(tableLookup, GetStableDescId(row));
			DataTable linkTable = (DataTable)GetLinkTable();
			// Zero decimal places are set before the value, so LOAI shows as a whole number.
			SetDecimalPlaces(typeNumeric, 0);
			SetNumericValue(typeNumeric, ToDecimal(GetRowType(row)));
			SetText(classNameTextBox, GetClassName(row));
			DataTable masterTable = (DataTable)GetMasterTable();
			// Unpacks the stored layout bytes into the two-column master table.
			FillTable(GetLayoutData(row), masterTable);
			// Only the first master row is used; with no layout stored, the tree is not loaded and
			// the grid gets the empty four-column link table.
			if (GetCount(GetRows(masterTable)) > 0)
			{
				DataRow masterRow = (DataRow)GetRowAt(GetRows(masterTable), 0);
				// MASTER restores the tree layout and DETAIL fills the link table, mirroring what
				// SaveButton_Click packs.
				LoadLayout(columnTreeView, (byte[])GetFieldValue(masterRow, "MASTER"));
				FillTable(GetFieldValue(masterRow, "DETAIL"), linkTable);
			}
			// The grid is bound even when empty, so later handlers can always read its DataSource
			// back as a DataTable.
			SetGridDataSource(linkGrid, linkTable);
		}

		/// <summary>
		/// Schema shared by the constructor (reading) and Save (writing): a single row carrying two
		/// byte-array columns.
		/// </summary>
		internal static DataTable CreateMasterTable()
		{
			DataTable table = new DataTable();
			SetTableName(table, "Data");
			AddColumn(GetTableColumns(table), "MASTER", typeof(byte[]));
			AddColumn(GetTableColumns(table), "DETAIL", typeof(byte[]));
			return table;
		}

		/// <summary>
		/// Schema for the link grid; Add and Edit set TABLE, CONFIG and LINKCOL but leave FIELD as
		/// it is.
		/// </summary>
		internal static DataTable CreateLinkTable()
		{
			DataTable table = new DataTable();
			SetTableName(table, "Data");
			AddColumn(GetTableColumns(table), "TABLE", typeof(string));
			AddColumn(GetTableColumns(table), "FIELD", typeof(string));
			AddColumn(GetTableColumns(table), "LINKCOL", typeof(string));
			AddColumn(GetTableColumns(table), "CONFIG", typeof(byte[]));
			return table;
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			// A null argument opens the column dialog with no existing configuration; anything
			// other than OK leaves the grid unchanged.
			ColumnOrderForm form = new ColumnOrderForm(null);
			if (ShowDialog3(form) != DialogResult.OK)
			{
				return;
			}
			DataTable table = GetGridDataSource(linkGrid) as DataTable;
			DataRow row = (DataRow)NewRow6(table);
			// CONFIG gets the dialog's edit value and TABLE its query text.
			SetRowField(row, "CONFIG", GetEditorConfig(form));
			SetRowField(row, "TABLE", GetEditorTable(form));
			// LINKCOL is filled only when the tree has a non-empty PageTitle; for example a title
			// of "Customer" gives "CustomerID".
			if (GetLength(GetMasterValue(columnTreeView)) > 0)
			{
				SetRowField(row, "LINKCOL", ConcatIds(GetMasterValue(columnTreeView), "ID"));
			}
			// The new row goes straight into the bound table, so the grid shows it with no
			// rebinding.
			AddRow(GetRows(table), row);
		}

		private void LinkGrid_SelectionChanged(object sender, EventArgs e)
		{
			// All three buttons share one rule, so Edit and Delete can assume that at least one
			// row is selected when clicked.
			SetToolItemEnabled(rowActionButton1, (GetSelectedCount(GetSelectedRows(linkGrid)) > 0));
			SetToolItemEnabled(rowActionButton2, (GetSelectedCount(GetSelectedRows(linkGrid)) > 0));
			SetToolItemEnabled(rowActionButton3, (GetSelectedCount(GetSelectedRows(linkGrid)) > 0));
		}

		private void EditButton_Click(object sender, EventArgs e)
		{
			// Takes the first selected grid row and goes through its DataRowView to the underlying
			// DataRow, so edits write into the bound link table.
			DataRow row = (DataRow)GetDataRow(GetBoundItem(GetSelectedRow(GetSelectedRows(linkGrid), 0)) as DataRowView);
			// The row's current CONFIG bytes seed the dialog; cancelling leaves the row untouched.
			ColumnOrderForm form = new ColumnOrderForm((byte[])GetFieldValue(row, "CONFIG"));
			if (ShowDialog3(form) != DialogResult.OK)
			{
				return;
			}
			// Only CONFIG and TABLE are refreshed; LINKCOL keeps the value set when the row was
			// added.
			SetRowField(row, "CONFIG", GetEditorConfig(form));
			SetRowField(row, "TABLE", GetEditorTable(form));
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			// Any answer except Yes cancels; removing the rows is left to the grid's own
			// DeleteSelectedRows.
			if (ShowYesNo("Bạn có muốn xóa dòng đang chọn không?") != DialogResult.Yes)
			{
				return;
			}
			DeleteSelectedRows5(linkGrid);
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			// A new master table is built on each save, so the stored layout always holds exactly
			// one row.
			DataTable masterTable = (DataTable)GetMasterTable();
			DataRow masterRow = (DataRow)NewRow6(masterTable);
			// MASTER takes the tree's current edit value and DETAIL the whole link table converted
			// to an array.
			SetRowField(masterRow, "MASTER", GetMasterEditValue(columnTreeView));
			SetRowField(masterRow, "DETAIL", GetTableArray(GetGridDataSource(linkGrid) as DataTable));
			AddRow(GetRows(masterTable), masterRow);
			// The fields are set on a new SFORMRow built from the kept ID, not on the row passed
			// to the constructor.
			SFORMRow form = new SFORMRow((string)formId);
			SetLayoutData(form, GetTableArray(masterTable));
			SetStableDescId(form, GetLookupString(tableLookup));
			// The decimal is truncated to an int; with zero decimal places it is already whole.
			SetRowType(form, ToInt(GetNumericValue(typeNumeric)));
			SetClassName(form, GetText(classNameTextBox));
			// CODE is only assigned once the editor exists; empty editor text stores null rather
			// than an empty byte array.
			if (codeEditor != null)
			{
				if (GetLength(GetText(codeEditor)) != 0)
				{
					SetCode(form, ToByteArray(GetText(codeEditor)));
				}
				else
				{
					SetCode(form, null);
				}
			}
			UpdateRow(form);
			// Without a code editor a success message is shown; otherwise
			// ManagementControl.ApplyDesignState(false) runs instead.
			if (codeEditor == null)
			{
				ShowInfo("Cập nhật thành công");
				return;
			}
			SetEditingFlag(false);
		}

		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs only on the first switch to the code tab; later switches return here, so the
			// editor and its text are created once per control.
			if (GetSelectedTab(tabControl) != codeTabPage || codeEditor != null)
			{
				return;
			}
			FastReport.Editor.TextSource.TextSource source = new FastReport.Editor.TextSource.TextSource();
			NetSyntaxParser parser;
			// The editor is created bound to the text source, so setting the source's Text later
			// fills the editor.
			codeEditor = ManagementControl.CreateSyntaxEditor(source, out parser);
			SetDock(codeEditor, DockStyle.Fill);
			AddControl(GetControls(codeTabPage), codeEditor);
			// CLASSNAME and CODE are read from an SFORMRow built from the kept ID rather than from
			// the constructor's row.
			SFORMRow form = new SFORMRow((string)formId);
			// A missing class name is generated and saved at once: with a type of 3 it becomes
			// "CongNo3Handler", written to the record and shown in the text box.
			if (GetLength(GetClassName(form)) == 0)
			{
				SFORMRow update = new SFORMRow((string)formId);
				string className = (string)ConcatLabel("CongNo", GetNumericValue(typeNumeric).ToString(), "Handler");
				SetClassName(update, className);
				SetText(classNameTextBox, className);
				UpdateRow(update);
			}
			// Stored CODE bytes are turned back into text with ConvertTo.StringEx.
			string code = (string)GetCodeText(GetCode(form));
			// With no stored code, a template is used whose class CongNo[LOAI]Handler implements
			// ICongNoSupport.
			if (GetLength(code) == 0)
			{
				code = "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing ElleTix.Utils;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing System.ComponentModel;\r\nusing System.Collections.Generic;\r\n\r\nnamespace No1Run\r\n{\r\n    public class CongNo[LOAI]Handler : ICongNoSupport\r\n    {\r\n    }\r\n}\r\n";
			}
			// Every "[LOAI]" in stored or template text becomes the current type, so a type of 3
			// yields class CongNo3Handler, matching the generated class name.
			SetEditorText(source, ReplaceText(code, "[LOAI]", GetNumericValue(typeNumeric).ToString()));
		}

		/// <summary>
		/// The static wrappers below each cast an object argument to its real type and read or set
		/// one member; a wrong type throws InvalidCastException.
		/// </summary>
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// Same body as SuspendContainerLayout; both pause layout on a Control.
		/// </summary>
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		internal static void BeginInitialize(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}

		internal static void SuspendContainerLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static void SetDock(object target, DockStyle value)
		{
			((Control)target).Dock = value;
		}

		internal static void SetLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		internal static void SetSelectedTabIndex(object target, int value)
		{
			((TabControl)target).SelectedIndex = value;
		}

		internal static void SetSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void AddSelectedIndexChanged(object target, object handler)
		{
			((TabControl)target).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void SetTabPageLocation(object target, Point value)
		{
			((TabPage)target).Location = value;
		}

		internal static void SetPadding(object target, Padding value)
		{
			((Control)target).Padding = value;
		}

		internal static void SetTabPageTabIndex(object target, int value)
		{
			((TabPage)target).TabIndex = value;
		}

		internal static void SetText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}

		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((TabPage)target).UseVisualStyleBackColor = value;
		}

		internal static void SetAllowUserToAddRows(object target, bool value)
		{
			((DataGridView)target).AllowUserToAddRows = value;
		}

		internal static void SetAllowUserToDeleteRows(object target, bool value)
		{
			((DataGridView)target).AllowUserToDeleteRows = value;
		}

		internal static void SetAllowUserToOrderColumns(object target, bool value)
		{
			((DataGridView)target).AllowUserToOrderColumns = value;
		}

		internal static void SetAllowUserToResizeRows(object target, bool value)
		{
			((DataGridView)target).AllowUserToResizeRows = value;
		}

		/// <summary>
		/// The three-argument FromArgb gives a fully opaque color.
		/// </summary>
		internal static Color MakeColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		internal static void SetCellBackColor(object target, Color value)
		{
			((DataGridViewCellStyle)target).BackColor = value;
		}

		internal static void SetAlternatingRowsDefaultCellStyle(object target, object value)
		{
			((DataGridView)target).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)value;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetBackgroundColor(object target, Color value)
		{
			((DataGridView)target).BackgroundColor = value;
		}

		internal static void SetBorderStyle(object target, BorderStyle value)
		{
			((DataGridView)target).BorderStyle = value;
		}

		internal static void SetCellBorderStyle(object target, DataGridViewCellBorderStyle value)
		{
			((DataGridView)target).CellBorderStyle = value;
		}

		internal static void SetColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
		{
			((DataGridView)target).ColumnHeadersHeightSizeMode = value;
		}

		internal static object GetColumns(object target)
		{
			return ((DataGridView)target).Columns;
		}

		internal static void AddColumnRange(object collection, object columns)
		{
			((DataGridViewColumnCollection)collection).AddRange((DataGridViewColumn[])columns);
		}

		/// <summary>
		/// Hands the toolstrip button to the MiscDataGridView, which keeps it as its delete button.
		/// </summary>
		internal static void SetDeleteButton(object target, object value)
		{
			((MiscDataGridView)target).DeleteButton = (ToolStripButton)value;
		}

		internal static void SetEditButton(object target, object value)
		{
			((MiscDataGridView)target).EditButton = (ToolStripButton)value;
		}

		internal static void SetGuid(object target, object value)
		{
			((BaseDataGridView)target).GUID = (string)value;
		}

		internal static void SetRowHeadersWidthSizeMode(object target, DataGridViewRowHeadersWidthSizeMode value)
		{
			((DataGridView)target).RowHeadersWidthSizeMode = value;
		}

		/// <summary>
		/// Links a No1TextBox to the grid as its search box.
		/// </summary>
		internal static void SetSearchTextBox(object target, object value)
		{
			((MiscDataGridView)target).SearchTextBox = (No1TextBox)value;
		}

		internal static void SetSelectionMode(object target, DataGridViewSelectionMode value)
		{
			((DataGridView)target).SelectionMode = value;
		}

		internal static void SetShowCellToolTips(object target, bool value)
		{
			((DataGridView)target).ShowCellToolTips = value;
		}

		internal static void AddSelectionChanged(object target, object handler)
		{
			((DataGridView)target).SelectionChanged += (EventHandler)handler;
		}

		internal static void SetDataPropertyName(object target, object value)
		{
			((DataGridViewColumn)target).DataPropertyName = (string)value;
		}

		internal static void SetHeaderText(object target, object value)
		{
			((DataGridViewColumn)target).HeaderText = (string)value;
		}

		internal static void SetColumnName(object target, object value)
		{
			((DataGridViewColumn)target).Name = (string)value;
		}

		internal static void SetReadOnly(object target, bool value)
		{
			((DataGridViewBand)target).ReadOnly = value;
		}

		internal static void SetColumnWidth(object target, int value)
		{
			((DataGridViewColumn)target).Width = value;
		}

		internal static void SetFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		internal static object GetToolStripItems(object target)
		{
			return ((ToolStrip)target).Items;
		}

		internal static void AddToolStripItems(object collection, object items)
		{
			((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
		}

		/// <summary>
		/// Icon getters read the shared resources class; some go through resource methods rather
		/// than properties.
		/// </summary>
		internal static object GetResourceIconA()
		{
			return ElleTix.Sys.Properties.Resources.Add;
		}

		internal static void SetImage(object target, object value)
		{
			((ToolStripItem)target).Image = (Image)value;
		}

		internal static Color GetMagentaColor()
		{
			return Color.Magenta;
		}

		internal static void SetImageTransparentColor(object target, Color value)
		{
			((ToolStripItem)target).ImageTransparentColor = value;
		}

		internal static void SetToolItemName(object target, object value)
		{
			((ToolStripItem)target).Name = (string)value;
		}

		internal static void SetToolItemSize(object target, Size value)
		{
			((ToolStripItem)target).Size = value;
		}

		internal static void SetToolItemText(object target, object value)
		{
			((ToolStripItem)target).Text = (string)value;
		}

		internal static void AddToolItemClick(object target, object handler)
		{
			((ToolStripItem)target).Click += (EventHandler)handler;
		}

		internal static void SetToolItemEnabled(object target, bool value)
		{
			((ToolStripItem)target).Enabled = value;
		}

		internal static object GetResourceIconB()
		{
			return ElleTix.Sys.Properties.Resources.E9Q9TZno5q();
		}

		internal static object GetResourceIconC()
		{
			return ElleTix.Sys.Properties.Resources.Delete;
		}

		internal static object GetResourceIconD()
		{
			return ElleTix.Sys.Properties.Resources.F329Hu7ut5();
		}

		internal static object GetResourceIconE()
		{
			return ElleTix.Sys.Properties.Resources.byG97OhldT();
		}

		internal static object GetResourceIconF()
		{
			return ElleTix.Sys.Properties.Resources.save;
		}

		internal static void SetAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		internal static void SetDecimalPlaces(object target, int value)
		{
			((NumericUpDown)target).DecimalPlaces = value;
		}

		/// <summary>
		/// Sets EditValue on the project's No1NumericUpDown, not the standard Value property.
		/// </summary>
		internal static void SetEditValue(object target, object value)
		{
			((No1NumericUpDown)target).EditValue = value;
		}

		internal static void SetMaximum(object target, decimal value)
		{
			((NumericUpDown)target).Maximum = value;
		}

		internal static void SetMinimum(object target, decimal value)
		{
			((NumericUpDown)target).Minimum = value;
		}

		internal static void SetThousandsSeparator(object target, bool value)
		{
			((NumericUpDown)target).ThousandsSeparator = value;
		}

		internal static void SetAutoScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}

		internal static object GetChildControls(object target)
		{
			return ((Control)target).Controls;
		}

		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		internal static void SetControlSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		internal static void EndInitialize(object target)
		{
			((ISupportInitialize)target).EndInit();
		}

		internal static void ResumeContainerLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		internal static void PerformContainerLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		internal static void LoadLookupData(object target, object tableName)
		{
			((No1LookupEdit)target).LoadData((string)tableName);
		}

		internal static object GetRowId(object row)
		{
			return ((SFORMRow)row).ID;
		}

		internal static object GetStableDescId(object row)
		{
			return ((SFORMRow)row).STABLEDESCID;
		}

		internal static void SetLookupValue(object target, object value)
		{
			((No1LookupEdit)target).EditValue = value;
		}

		/// <summary>
		/// Returns a new, empty link table on every call.
		/// </summary>
		internal static object GetLinkTable()
		{
			return CreateLinkTable();
		}

		internal static int GetRowType(object row)
		{
			return ((SFORMRow)row).LOAI;
		}

		internal static decimal ToDecimal(int value)
		{
			return (decimal)value;
		}

		internal static void SetNumericValue(object target, decimal value)
		{
			((NumericUpDown)target).Value = value;
		}

		internal static object GetClassName(object row)
		{
			return ((SFORMRow)row).CLASSNAME;
		}

		/// <summary>
		/// Returns a new master table on every call, so the constructor and each save work on
		/// separate tables.
		/// </summary>
		internal static object GetMasterTable()
		{
			return CreateMasterTable();
		}

		internal static object GetLayoutData(object row)
		{
			return ((SFORMRow)row).AELAYOUT;
		}

		/// <summary>
		/// Fills the given table from the packed data with ConvertTo.DataTable; the inverse of
		/// GetTableArray.
		/// </summary>
		internal static void FillTable(object data, object table)
		{
			ElleTix.Utils.ConvertTo.DataTable(data, (DataTable)table);
		}

		internal static object GetRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		/// <summary>
		/// Works on DataRowCollection because it derives from InternalDataCollectionBase.
		/// </summary>
		internal static int GetCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		internal static object GetRowAt(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		internal static object GetFieldValue(object row, object field)
		{
			return ((DataRow)row)[(string)field];
		}

		internal static void SetMasterBytes(object target, object data)
		{
			((ColumnTreeView)target).LoadLayout((byte[])data);
		}

		/// <summary>
		/// Passes through to SetMasterBytes, which calls the tree's LoadLayout with the byte array.
		/// </summary>
		internal static void LoadLayout(object target, object data)
		{
			SetMasterBytes(target, data);
		}

		internal static void SetGridDataSource(object target, object value)
		{
			((DataGridView)target).DataSource = value;
		}

		internal static void SetTableName(object table, object name)
		{
			((DataTable)table).TableName = (string)name;
		}

		internal static object GetTableColumns(object table)
		{
			return ((DataTable)table).Columns;
		}

		internal static object AddColumn(object columns, object name, Type type)
		{
			// Returns the new DataColumn; the table builders above do not use it.
			return ((DataColumnCollection)columns).Add((string)name, type);
		}

		internal static DialogResult ShowDialog3(object form)
		{
			return ((Form)form).ShowDialog();
		}

		internal static object GetGridDataSource(object target)
		{
			return ((DataGridView)target).DataSource;
		}

		internal static object NewRow6(object table)
		{
			return ((DataTable)table).NewRow();
		}

		internal static object GetEditorConfig(object form)
		{
			return ((ColumnOrderForm)form).GetEditValue();
		}

		internal static void SetRowField(object row, object field, object value)
		{
			((DataRow)row)[(string)field] = value;
		}

		internal static object GetEditorTable(object form)
		{
			return ((ColumnOrderForm)form).GetQueryText();
		}

		/// <summary>
		/// Returns the tree's PageTitle, used as the LINKCOL prefix.
		/// </summary>
		internal static object GetMasterValue(object target)
		{
			return ((ColumnTreeView)target).PageTitle;
		}

		/// <summary>
		/// Casts to string and returns its Length; used for the class name, the code text and the
		/// PageTitle.
		/// </summary>
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Joins two strings, e.g. "Customer" and "ID" give "CustomerID".
		/// </summary>
		internal static object ConcatIds(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static void AddRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		internal static object GetSelectedRows(object target)
		{
			return ((DataGridView)target).SelectedRows;
		}

		internal static int GetSelectedCount(object collection)
		{
			// DataGridViewSelectedRowCollection derives from BaseCollection, so this cast gives
			// the selected-row count.
			return ((BaseCollection)collection).Count;
		}

		internal static object GetSelectedRow(object rows, int index)
		{
			return ((DataGridViewSelectedRowCollection)rows)[index];
		}

		internal static object GetBoundItem(object row)
		{
			return ((DataGridViewRow)row).DataBoundItem;
		}

		internal static object GetDataRow(object view)
		{
			// Unwraps the view to the DataRow it wraps in the bound table.
			return ((DataRowView)view).Row;
		}

		internal static DialogResult ShowYesNo(object message)
		{
			return Msg.ShowYesNo((string)message);
		}

		internal static void DeleteSelectedRows5(object target)
		{
			((MiscDataGridView)target).DeleteSelectedRows();
		}

		internal static object GetMasterEditValue(object target)
		{
			return ((ColumnTreeView)target).EditValue;
		}

		internal static object GetTableArray(object table)
		{
			// Packs a DataTable into the byte form stored in MASTER/DETAIL and AELAYOUT.
			return ElleTix.Utils.ConvertTo.DataTableToArray((DataTable)table);
		}

		internal static void SetLayoutData(object row, object value)
		{
			((SFORMRow)row).AELAYOUT = (byte[])value;
		}

		internal static object GetLookupString(object target)
		{
			return ((No1LookupEdit)target).StringValue;
		}

		internal static void SetStableDescId(object row, object value)
		{
			((SFORMRow)row).STABLEDESCID = (string)value;
		}

		internal static decimal GetNumericValue(object target)
		{
			return ((NumericUpDown)target).Value;
		}

		internal static int ToInt(decimal value)
		{
			// The cast truncates toward zero, e.g. 2.9 becomes 2.
			return (int)value;
		}

		internal static void SetRowType(object row, int value)
		{
			((SFORMRow)row).LOAI = value;
		}

		internal static object GetText(object target)
		{
			return ((Control)target).Text;
		}

		internal static void SetClassName(object row, object value)
		{
			((SFORMRow)row).CLASSNAME = (string)value;
		}

		internal static void SetCode(object row, object value)
		{
			((SFORMRow)row).CODE = (byte[])value;
		}

		internal static object ToByteArray(object value)
		{
			// Converts the editor text to bytes for the CODE field with ConvertTo.ByteArr.
			return ElleTix.Utils.ConvertTo.ByteArr(value);
		}

		internal static void UpdateRow(object row)
		{
			((BaseRow<SFORMInfo>)row).Update();
		}

		internal static void SetEditingFlag(bool value)
		{
			// Forwards the flag to ManagementControl.ApplyDesignState.
			ManagementControl.ApplyDesignState(value);
		}

		internal static void ShowInfo(object message)
		{
			Msg.ShowInfo((string)message);
		}

		internal static object GetSelectedTab(object target)
		{
			return ((TabControl)target).SelectedTab;
		}

		internal static object ConcatLabel(object first, object second, object third)
		{
			// Joins three strings, e.g. "CongNo", "3" and "Handler" give "CongNo3Handler".
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static object GetCode(object row)
		{
			return ((SFORMRow)row).CODE;
		}

		internal static object GetCodeText(object data)
		{
			return ElleTix.Utils.ConvertTo.StringEx((byte[])data);
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// string.Replace is ordinal and case-sensitive and replaces every occurrence.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static void SetEditorText(object source, object text)
		{
			((FastReport.Editor.TextSource.TextSource)source).Text = (string)text;
		}
	}
}
