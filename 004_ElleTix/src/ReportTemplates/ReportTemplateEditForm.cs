/*
 * Builds a report template's column settings table and shows it in three grids.
 * BuildColumnSettings makes one row per eligible loader column and per custom field. FillColumnRow
 * merges each row with the layout saved in the record's COLUMNS field, and BuildGridColumns turns
 * the rows into grid columns. A checkbox switches between preview and editing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DbMapping;

namespace ReportTemplates
{
	internal partial class ReportTemplateEditForm : ElleTix.Sys.TorvaRa, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
	{
		/// <summary>
		/// Adds every settings row as a column to all three grids, visible in at most one of them.
		/// If NHOM1 is 30, only gridColumnTarget shows it. Otherwise, if NHOM2 is 30, only
		/// detailGrid shows it. Otherwise, if HIENTHI is 30, only columnsGrid shows it. If none of
		/// these hold, the column is hidden everywhere.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void BuildGridColumns(DataTable table)
		{
			// The empty filter takes every row, and INDEX sets the column order in columnsGrid.
			DataRow[] rows = (DataRow[])SelectSortedRows(table, "", "INDEX");
			for (int index = 0; index < rows.Length; index++)
			{
				DataRow row = rows[index];
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
				string caption = GetRowValue(row, "CAPTION").ToString();
				// An empty CAPTION falls back to the COT text.
				SetColumnHeaderText(column, GetStringLength(caption) > 0 ? caption : GetRowValue(row, "COT").ToString());
				int width = ConvertToInt(GetRowValue(row, "WIDTH"));
				// A width of 0 becomes 100, while a width of 140 stays 140.
				SetColumnWidth(column, width == 0 ? 100 : width);
				SetBandVisible(column, IsOnlyFirstGroupVisible(row));
				SetBandTag(column, GetRowValue(row, "ID").ToString());
				AddGridColumn(GetGridColumns(columnsGrid), column);
			}

			// Both summary grids are filled in one pass ordered by SUMINDEX, so their columns line
			// up.
			rows = (DataRow[])SelectSortedRows(table, "", "SUMINDEX");
			for (int index = 0; index < rows.Length; index++)
			{
				DataRow row = rows[index];
				DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
				string caption = GetRowValue(row, "CAPTION").ToString();
				SetColumnHeaderText(column, GetStringLength(caption) > 0 ? caption : GetRowValue(row, "COT").ToString());
				int width = ConvertToInt(GetRowValue(row, "WIDTH"));
				SetColumnWidth(column, width == 0 ? 100 : width);
				SetBandVisible(column, ConvertToInt(GetRowValue(row, "NHOM1")) == 30);
				SetBandTag(column, GetRowValue(row, "ID").ToString());
				AddGridColumn(GetGridColumns(gridColumnTarget), column);

				// A separate column object is needed because a DataGridView column can belong to
				// only one grid.
				column = new DataGridViewTextBoxColumn();
				SetColumnHeaderText(column, GetStringLength(caption) > 0 ? caption : GetRowValue(row, "COT").ToString());
				SetColumnWidth(column, width == 0 ? 100 : width);
				SetBandVisible(column, ConvertToInt(GetRowValue(row, "NHOM1")) != 30 && ConvertToInt(GetRowValue(row, "NHOM2")) == 30);
				SetBandTag(column, GetRowValue(row, "ID").ToString());
				AddGridColumn(GetGridColumns(detailGrid), column);
			}

			// The table is bound only after all the columns exist.
			SetGridDataSource(bindingSource, table);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BuildColumnSettings(ElleTix.Sys.ViewLoader loader)
		{
			DataTable columns = (DataTable)GetInitialValue();
			// CONTROLTYPE is filled only for loader columns; custom field rows leave it unset.
			AddDataColumn(GetTableColumns(columns), "CONTROLTYPE", typeof(string));

			DataTable savedColumns = (DataTable)GetInitialValue();
			// The saved layout is read from the record's COLUMNS field into savedColumns, which
			// FillColumnRow searches by ID.
			object savedLayout = GetFieldMapValue(GetMappedField(recordSource, DbMapping.SREPORTTEMPLATEInfo.COLUMNS));
			LoadDataTable(savedLayout, savedColumns);

			foreach (DbMapping.SCOLUMNRow column in loader.dicCols.Values)
			{
				// Columns with an empty tag would get an empty DATAFIELD, so they are skipped.
				if (GetStringLength(GetColumnTag(column)) <= 0)
				{
					continue;
				}
				// Columns of the lookup control type are also left out.
				if (AreStringsEqual(GetColumnControlType(column), FieldTypes.FieldTypeRegistry.LookupTypeName))
				{
					continue;
				}
				DataRow row = (DataRow)CreateNewRow(columns);
				SetRowValue(row, "ID", GetColumnId(column));
				SetRowValue(row, "COT", GetColumnCaption(column));
				SetRowValue(row, "CONTROLTYPE", GetColumnControlType(column));
				SetRowValue(row, "DATAFIELD", GetColumnTag(column));
				FillColumnRow(row, columns, savedColumns);
			}

			foreach (DataRow field in loader.CustomFields)
			{
				DataRow row = (DataRow)CreateNewRow(columns);
				// Custom fields use ALIAS as both ID and DATAFIELD. Their own caption is kept
				// unless a saved row with the same ID replaces it.
				SetRowValue(row, "ID", GetRowValue(field, "ALIAS"));
				SetRowValue(row, "COT", GetRowValue(field, "CAPTION"));
				SetRowValue(row, "CAPTION", GetRowValue(field, "CAPTION"));
				SetRowValue(row, "DATAFIELD", GetRowValue(field, "ALIAS"));
				FillColumnRow(row, columns, savedColumns);
			}

			BuildGridColumns(columns);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void FillColumnRow(DataRow row, DataTable columns, DataTable savedColumns)
		{
			// Single quotes are doubled so the filter stays valid: the ID a'b becomes ID='a''b'.
			DataRow[] matches = (DataRow[])SelectTableRows(savedColumns, ConcatThreeStrings("ID='", GetRowValue(row, "ID").ToString().Replace("'", "''"), "'"));
			// With no saved match, INDEX, SUMINDEX, WIDTH, ALIGN and FORMAT stay as the caller
			// left them.
			if (matches.Length <= 0)
			{
				SetRowValue(row, "HIENTHI", 0);
				SetRowValue(row, "NHOM1", 0);
				SetRowValue(row, "TONGNHOM1", 0);
				SetRowValue(row, "NHOM2", 0);
				SetRowValue(row, "TONGNHOM2", 0);
				SetRowValue(row, "TONGCONG", 0);
			}
			else
			{
				// If saved IDs are duplicated, only the first match is used.
				DataRow saved = matches[0];
				SetRowValue(row, "CAPTION", GetRowValue(saved, "CAPTION"));
				SetRowValue(row, "HIENTHI", GetRowValue(saved, "HIENTHI"));
				SetRowValue(row, "NHOM1", ConvertToInt(GetRowValue(saved, "NHOM1")));
				SetRowValue(row, "TONGNHOM1", GetRowValue(saved, "TONGNHOM1"));
				SetRowValue(row, "NHOM2", ConvertToInt(GetRowValue(saved, "NHOM2")));
				SetRowValue(row, "TONGNHOM2", GetRowValue(saved, "TONGNHOM2"));
				SetRowValue(row, "TONGCONG", GetRowValue(saved, "TONGCONG"));
				SetRowValue(row, "INDEX", GetRowValue(saved, "INDEX"));
				SetRowValue(row, "SUMINDEX", GetRowValue(saved, "SUMINDEX"));
				SetRowValue(row, "WIDTH", GetRowValue(saved, "WIDTH"));
				SetRowValue(row, "ALIGN", GetRowValue(saved, "ALIGN"));
				SetRowValue(row, "FORMAT", GetRowValue(saved, "FORMAT"));
			}
			// The row is appended in both branches.
			AddTableRow(GetTableRows(columns), row);
		}

		/// <summary>
		/// True when the row is displayed but belongs to neither group; such columns appear in
		/// columnsGrid.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool IsOnlyFirstGroupVisible(DataRow row)
		{
			return ConvertToInt(GetRowValue(row, "HIENTHI")) == 30 && ConvertToInt(GetRowValue(row, "NHOM1")) != 30 && ConvertToInt(GetRowValue(row, "NHOM2")) != 30;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled whenever closeGuard does not allow it.
			SetCancelRequested(e, !IsCloseAllowed(closeGuard));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void UpdateControlStates(object sender, EventArgs e)
		{
			// When checked, the checkbox enables the editing controls; when unchecked, it enables
			// only the preview button.
			SetControlEnabled(previewButton, !IsCheckBoxChecked(enabledCheckBox));
			SetControlEnabled(firstGroupControl, IsCheckBoxChecked(enabledCheckBox));
			SetControlEnabled(bindingSource, IsCheckBoxChecked(enabledCheckBox));
			SetControlEnabled(columnsGrid, IsCheckBoxChecked(enabledCheckBox));
		}
	}
}
