/*
 * Edits a single report template record. ReLoad fills the record by id and starts listening for
 * column width changes in three grids. SetData and SetValue prefill fields of a new record. The
 * save handler copies each grid column's display order and width into the DataTable behind
 * bindingSource, stores that table as bytes in TEMPLATEXML and commits through closeGuard.
 * BuildColumnTable defines the schema of that column table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;

namespace ReportTemplates
{
	internal partial class ReportTemplateEditForm : No1Form, IAddEditForm, ITreeQuickAdd
	{
		private System.ComponentModel.IContainer components;
		private KryptonButton columnsChanged;
		private DataGridView summaryGrid;
		private Control templateNameField;
		private Control fieldListControl;
		private SREPORTTEMPLATE recordSource;
		private DataManager closeGuard;
		private KryptonButton saveButton;
		private KryptonButton cancelButton;
		private KryptonLabel titleLabel;
		private Control pageSizeField;
		private Control orientationField;
		private Control marginField;
		private Control headerField;
		private LookupEdit firstGroupControl;
		private Control footerField;
		private BindingSource bindingSource;
		private Control groupLevelField;
		private DataGridView columnsGrid;
		private KryptonCheckBox enabledCheckBox;
		private KryptonButton previewButton;
		private Control printerNameField;
		private Control copiesField;
		private Control paperSizeField;
		private Control fontNameField;
		private Control fontSizeField;
		private Control colorField;
		private DataGridView gridColumnTarget;
		private DataGridView detailGrid;
		private DataGridViewColumn sortOrderField;
		private DataGridViewColumn extraColumn;
		private DataGridViewColumn checkBoxTypeKey;
		private DataGridViewColumn totalColumnTypeKey;
		private DataGridViewColumn indexField;
		private DataGridViewColumn reportTypeKey;
		private DataGridViewColumn alignField;
		private DataGridViewColumn dropDownTypeKey;
		private DataGridViewColumn captionField;
		private DataGridViewColumn idField;
		private DataGridViewColumn nameField;

		/// <summary>
		/// Grid columns are matched to table rows by their Tag, which holds the row's ID.
		/// </summary>
		private void SaveGridColumns(object c, EventArgs e)
		{
			DataTable dt;
			// When enabledCheckBox is checked, a selection in firstGroupControl is required, so
			// the save stops there and opens its dropdown.
			if (enabledCheckBox.Checked && firstGroupControl.StringValue.Length == 0)
			{
				ShowMsg("Mời bạn chọn mẫu cơ bản");
				firstGroupControl.ShowDropDown();
				return;
			}
			// An empty ID marks an unsaved record, which gets the next auto id from DbHelper and
			// the Data type before anything is stored.
			if (recordSource.ID.Length == 0)
			{
				recordSource[DbMapping.SREPORTTEMPLATEInfo.SREPORTTEMPLATEID].Value = DbHelper.GetMaxAutoId(Tables.SREPORTTEMPLATE.ToString());
				recordSource[DbMapping.SREPORTTEMPLATEInfo.TYPE].Value = TreeItemType.Data;
			}
			dt = bindingSource.DataSource as DataTable;
			foreach (DataGridViewColumn column in columnsGrid.Columns)
			{
				// Single quotes are doubled to keep the Select filter a valid string literal: a
				// Tag of O'Neil becomes 'O''Neil'. Columns with no matching row are skipped, and
				// only the first match is updated.
				DataRow[] rs = dt.Select("ID='" + column.Tag.ToString().Replace("'", "''") + "'");
				if (rs.Length <= 0)
				{
					continue;
				}
				rs[0]["INDEX"] = column.DisplayIndex;
				rs[0]["WIDTH"] = column.Width;
			}
			// Hidden columns are skipped here and in detailGrid. Both loops write SUMINDEX and
			// WIDTH, so for a row shown in both grids the values from detailGrid win, since that
			// loop runs last.
			foreach (DataGridViewColumn column in gridColumnTarget.Columns)
			{
				if (!column.Visible)
				{
					continue;
				}
				DataRow[] rs = dt.Select("ID='" + column.Tag.ToString().Replace("'", "''") + "'");
				if (rs.Length <= 0)
				{
					continue;
				}
				rs[0]["SUMINDEX"] = column.DisplayIndex;
				rs[0]["WIDTH"] = column.Width;
			}
			foreach (DataGridViewColumn column in detailGrid.Columns)
			{
				if (!column.Visible)
				{
					continue;
				}
				DataRow[] rs = dt.Select("ID='" + column.Tag.ToString().Replace("'", "''") + "'");
				if (rs.Length <= 0)
				{
					continue;
				}
				rs[0]["SUMINDEX"] = column.DisplayIndex;
				rs[0]["WIDTH"] = column.Width;
			}
			// The whole table is serialized, including rows whose columns were not found in any
			// grid.
			recordSource[DbMapping.SREPORTTEMPLATEInfo.TEMPLATEXML].Value = DataTableHelper.ToByteArray(dt);
			// When the update fails, DialogResult is left unchanged, so the form stays open.
			if (!closeGuard.Update())
			{
				return;
			}
			DialogResult = DialogResult.OK;
		}

		public DataRow GetDataRow()
		{
			return recordSource.DataRow;
		}

		/// <summary>
		/// Changed is reset so these prefilled values do not count as user edits, and the column
		/// save button starts disabled.
		/// </summary>
		public void SetData(string parentid, string presmonname, string template)
		{
			recordSource[DbMapping.SREPORTTEMPLATEInfo.NAME].Value = template;
			recordSource[DbMapping.SREPORTTEMPLATEInfo.PARENTID].Value = parentid;
			recordSource[DbMapping.SREPORTTEMPLATEInfo.MODIFIEDNAME].Value = presmonname;
			recordSource.Changed = false;
			columnsChanged.Enabled = false;
		}

		public string GetID()
		{
			return recordSource.ID;
		}

		public void ReLoad(string tableId)
		{
			recordSource.Fill(tableId);
			// An empty id means a new record, so the checkbox is checked. For an existing record
			// with the box unchecked, control states are refreshed explicitly.
			if (tableId.Length == 0)
			{
				enabledCheckBox.Checked = true;
			}
			else if (!enabledCheckBox.Checked)
			{
				UpdateControlStates(null, null);
			}
			// The handlers are attached only after Fill, so loading does not enable the button;
			// each further call to ReLoad adds another subscription.
			columnsGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(OnColumnChanged);
			gridColumnTarget.ColumnWidthChanged += new DataGridViewColumnEventHandler(OnColumnChanged);
			detailGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(OnColumnChanged);
		}

		/// <summary>
		/// Any width change in the three grids enables columnsChanged.
		/// </summary>
		private void OnColumnChanged(object sender, DataGridViewColumnEventArgs e)
		{
			columnsChanged.Enabled = true;
		}

		/// <summary>
		/// Acts only on unsaved records. The field argument is ignored, and val always goes to
		/// DESCRIPTION.
		/// </summary>
		public void SetValue(string field, object val)
		{
			if (recordSource.ID.Length != 0)
			{
				return;
			}
			recordSource[DbMapping.SREPORTTEMPLATEInfo.DESCRIPTION].Value = val;
		}

		/// <summary>
		/// INDEX, WIDTH and SUMINDEX are the columns that SaveGridColumns fills from the grid
		/// layout.
		/// </summary>
		internal static DataTable BuildColumnTable()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("ID", typeof(string));
			dt.Columns.Add("COT", typeof(string));
			dt.Columns.Add("DATAFIELD", typeof(string));
			dt.Columns.Add("CAPTION", typeof(string));
			dt.Columns.Add("HIENTHI", typeof(int));
			dt.Columns.Add("NHOM1", typeof(int));
			dt.Columns.Add("TONGNHOM1", typeof(int));
			dt.Columns.Add("NHOM2", typeof(int));
			dt.Columns.Add("TONGNHOM2", typeof(int));
			dt.Columns.Add("TONGCONG", typeof(int));
			dt.Columns.Add("INDEX", typeof(int));
			dt.Columns.Add("WIDTH", typeof(int));
			dt.Columns.Add("ALIGN", typeof(string));
			dt.Columns.Add("SUMINDEX", typeof(int));
			dt.Columns.Add("FORMAT", typeof(string));
			dt.TableName="Data";
			return dt;
		}
	}
}
