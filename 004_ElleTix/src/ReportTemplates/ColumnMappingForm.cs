/*
 * A form for editing one report template record, held in a field mapper, that stores the
 * template's column layout as a serialized table. ReLoad fills the record by id, where an empty id
 * starts a new record, and hooks width changes on three grids. SetData seeds name, parent and code
 * and disables a button, and any later width change re-enables it. On save, the form copies each
 * grid column's display position and width into the matching row of the column table, serializes
 * that table into the COLUMNS field and commits through the change manager. CreateColumnSchema
 * defines the shape those rows follow.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;

namespace ReportTemplates
{
	internal partial class ColumnMappingForm : ElleTix.Sys.No1Form, IAddEditForm, ITreeQuickAdd
	{
		private DataGridViewColumnHeaderCell cachedHeader;
		/// <summary>
		/// Disabled by SetData and re-enabled by OnColumnChanged whenever a hooked grid column
		/// changes width.
		/// </summary>
		private System.Windows.Forms.Button editPanel;
		private System.Windows.Forms.Button titleLabel;
		private System.Windows.Forms.Panel nameTextBox;
		private System.Windows.Forms.Label commandBar;
		private ElleTix.Sys.No1FieldMapper dataRecord;
		private ElleTix.Sys.No1Manager changeTracker;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel pageSizeBox;
		private ElleTix.Sys.No1TextBox sortOrderBox;
		private ElleTix.Sys.No1Label filterBox;
		private ElleTix.Sys.No1TextBox statusLabel;
		private Label infoLabel;
		private ElleTix.Sys.No1LookupEdit exportButton;
		private ElleTix.Sys.No1Label printButton;
		private ElleTix.Sys.No1LookupEdit addButton;
		private ElleTix.Sys.No1Label headerGrid;
		/// <summary>
		/// SaveColumnSettings reads this grid's DataSource as the column table it updates and
		/// serializes.
		/// </summary>
		private DataGridView dataGrid { get { return reportGrid; } }
		private ElleTix.Sys.No1Label footerLabel;
		private DataGridView columnGrid;
		private ElleTix.Sys.No1CheckBox dataContext;
		private Panel extraPanel;
		private System.Windows.Forms.DataGridViewTextBoxColumn toolbarPanel;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateRangePicker;
		private System.Windows.Forms.TabControl colorPicker;
		private System.Windows.Forms.TabPage fontDialog;
		private System.Windows.Forms.TabPage menuStrip;
		private System.Windows.Forms.TabPage groupGrid;
		private DataGridView columnsSource;
		private DataGridView mainGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn logWriter;
		private System.Windows.Forms.DataGridViewTextBoxColumn captionColumnIndex;
		private int firstToggleColumnIndex;
		private System.Windows.Forms.DataGridViewCheckBoxColumn secondToggleColumnIndex;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkColumnIndex;
		private System.Windows.Forms.DataGridViewCheckBoxColumn searchBox;
		private System.Windows.Forms.DataGridViewCheckBoxColumn actionColumnIndex;
		private System.Windows.Forms.DataGridViewCheckBoxColumn contextMenu;
		private System.Windows.Forms.DataGridViewComboBoxColumn undoStack;
		private System.Windows.Forms.DataGridViewTextBoxColumn helpLink;
		private Button closeButton;

		private void SaveColumnSettings(object sender, EventArgs e)
		{
			// When the checkbox is ticked, a base template must be chosen first: the lookup's
			// dropdown is opened and nothing is saved.
			if (dataContext.Checked && ((string)GetLookupStringValue(addButton)).Length == 0)
			{
				ShowWarningMessage("Mời bạn chọn mẫu cơ bản");
				ShowLookupDropDown(addButton);
				return;
			}
			// An empty mapper id means the record has never been saved, so it gets the next auto
			// id for the SREPORTTEMPLATE table and the Data item type.
			if (((string)GetMapperId(dataRecord)).Length == 0)
			{
				SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.AUTOID), GetMaxAutoId(Tables.SREPORTTEMPLATE.ToString()));
				SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.ITEMTYPE), TreeItemType.Data);
			}
			DataTable columnTable = GetGridDataSource(dataGrid) as DataTable;
			foreach (DataGridViewColumn column in columnGrid.Columns)
			{
				// Each grid column's Tag holds the ID of its row in the column table, and columns
				// with no matching row are skipped.
				DataRow[] findRows = columnTable.Select("ID='" + column.Tag.ToString() + "'");
				if (findRows.Length > 0)
				{
					findRows[0]["INDEX"] = column.DisplayIndex;
					findRows[0]["WIDTH"] = column.Width;
				}
			}
			// Unlike columnGrid, this grid and mainGrid skip hidden columns and write SUMINDEX
			// instead of INDEX. WIDTH is written by every loop, so for a shared ID the last grid
			// to match wins.
			foreach (DataGridViewColumn column in columnsSource.Columns)
			{
				if (!column.Visible)
				{
					continue;
				}
				DataRow[] findRows = columnTable.Select("ID='" + column.Tag.ToString() + "'");
				if (findRows.Length > 0)
				{
					findRows[0]["SUMINDEX"] = column.DisplayIndex;
					findRows[0]["WIDTH"] = column.Width;
				}
			}
			foreach (DataGridViewColumn column in mainGrid.Columns)
			{
				if (!column.Visible)
				{
					continue;
				}
				DataRow[] findRows = columnTable.Select("ID='" + column.Tag.ToString() + "'");
				if (findRows.Length > 0)
				{
					findRows[0]["SUMINDEX"] = column.DisplayIndex;
					findRows[0]["WIDTH"] = column.Width;
				}
			}
			SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.COLUMNS), DataTableToArray(columnTable));
			// If the commit fails, the dialog result stays unset and the form remains open.
			if (!UpdateManager(changeTracker))
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		public DataRow GetDataRow()
		{
			return (DataRow)GetMapperDataRow(dataRecord);
		}

		public void SetData(string parentId, string code, string name)
		{
			SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.NAME), name);
			SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.PARENTID), parentId);
			SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.CODE), code);
			// Clearing the changed flag keeps these prefilled values from counting as user edits.
			SetMapperIsChanged(dataRecord, false);
			this.editPanel.Enabled = false;
		}

		public string GetID()
		{
			return (string)GetMapperId(dataRecord);
		}

		public void ReLoad(string id)
		{
			FillMapper(dataRecord, id);
			// An empty id starts a new template, which ticks the base-template checkbox so that
			// saving requires a base template.
			if (id.Length == 0)
			{
				this.dataContext.Checked = true;
			}
			else if (!this.dataContext.Checked)
			{
				UpdateButtonStates(null, null);
			}
			// The same handler serves all three grids, so a width change in any of them re-enables
			// the button.
			AddColumnWidthChangedHandler(this.columnGrid, new DataGridViewColumnEventHandler(OnColumnChanged));
			AddColumnWidthChangedHandler(this.columnsSource, new DataGridViewColumnEventHandler(OnColumnChanged));
			AddColumnWidthChangedHandler(this.mainGrid, new DataGridViewColumnEventHandler(OnColumnChanged));
		}

		private void OnColumnChanged(object sender, DataGridViewColumnEventArgs e)
		{
			this.editPanel.Enabled = true;
		}

		public void SetValue(string key, object value)
		{
			// VALUE is written only while the record is still new, and the key argument plays no
			// part.
			if (((string)GetMapperId(dataRecord)).Length != 0)
			{
				return;
			}
			SetFieldValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.VALUE), value);
		}

		/// <summary>
		/// Builds the 15-column table shape for the rows that SaveColumnSettings looks up by ID,
		/// writing INDEX, SUMINDEX and WIDTH into them.
		/// </summary>
		internal static DataTable CreateColumnSchema()
		{
			DataTable table = new DataTable();
			table.TableName = "Data";
			table.Columns.Add("ID", typeof(string));
			table.Columns.Add("COT", typeof(string));
			table.Columns.Add("DATAFIELD", typeof(string));
			table.Columns.Add("CAPTION", typeof(string));
			table.Columns.Add("HIENTHI", typeof(int));
			table.Columns.Add("NHOM1", typeof(int));
			table.Columns.Add("TONGNHOM1", typeof(int));
			table.Columns.Add("NHOM2", typeof(int));
			table.Columns.Add("TONGNHOM2", typeof(int));
			table.Columns.Add("TONGCONG", typeof(int));
			table.Columns.Add("INDEX", typeof(int));
			table.Columns.Add("WIDTH", typeof(int));
			table.Columns.Add("ALIGN", typeof(string));
			table.Columns.Add("SUMINDEX", typeof(int));
			table.Columns.Add("FORMAT", typeof(string));
			return table;
		}
	}
}
