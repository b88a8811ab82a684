/*
 * Builds column-metadata queries for the table designer, fills small lookup tables and
 * autocomplete lists, and maps keyboard shortcuts to the control's handlers. GetColumnsQuery
 * returns a query against the RDB$ system tables, unless the configured database is SQL Server, in
 * which case it returns a syscolumns query instead. RefreshSchema reloads the description
 * autocomplete entries and then refreshes a combo column. ProcessCmdKey sends some shortcuts to
 * the row-move and save handlers and passes every other key to the base class.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.TableDesigner
{
	partial class BindingAccessors : UserControl
	{
		internal static string GetColumnsQuery(object tableName)
		{
			// Single quotes are doubled so the name stays inside the quoted literal it is placed
			// into. For example, O'Brien becomes O''Brien.
			string name = Convert.ToString(tableName).Replace("'", "''");
			// The CASE turns numeric type codes into names, and any code it does not list gives
			// 'UNKNOWN'. The LEFT JOINs keep a column even when it has no matching field,
			// collation or character-set row. In that case those output columns come back null.
			string text = @"SELECT r.RDB$FIELD_NAME AS field_name,
			                    r.RDB$DESCRIPTION AS field_description,
			                    r.RDB$DEFAULT_VALUE AS field_default_value,
			                    r.RDB$NULL_FLAG AS field_not_null_constraint,
			                    f.RDB$FIELD_LENGTH AS field_length,
			                    f.RDB$FIELD_PRECISION AS field_precision,
			                    f.RDB$FIELD_SCALE AS field_scale,
			                    CASE f.RDB$FIELD_TYPE
				                    WHEN 261 THEN 'BLOB'
				                    WHEN 14 THEN 'CHAR'
				                    WHEN 40 THEN 'CSTRING'
				                    WHEN 11 THEN 'D_FLOAT'
				                    WHEN 27 THEN 'DOUBLE'
				                    WHEN 10 THEN 'FLOAT'
				                    WHEN 16 THEN 'BIGINT'
				                    WHEN 8 THEN 'INTEGER'
				                    WHEN 9 THEN 'QUAD'
				                    WHEN 7 THEN 'SMALLINT'
				                    WHEN 12 THEN 'DATE'
				                    WHEN 13 THEN 'TIME'
				                    WHEN 35 THEN 'TIMESTAMP'
				                    WHEN 37 THEN 'VARCHAR'
				                    ELSE 'UNKNOWN'
			                    END AS field_type,
			                    f.RDB$FIELD_SUB_TYPE AS field_subtype,
			                    coll.RDB$COLLATION_NAME AS field_collation,
			                    cset.RDB$CHARACTER_SET_NAME AS field_charset
		                    FROM RDB$RELATION_FIELDS r
		                    LEFT JOIN RDB$FIELDS f ON r.RDB$FIELD_SOURCE = f.RDB$FIELD_NAME
		                    LEFT JOIN RDB$COLLATIONS coll ON f.RDB$COLLATION_ID = coll.RDB$COLLATION_ID AND f.RDB$CHARACTER_SET_ID = coll.RDB$CHARACTER_SET_ID
		                    LEFT JOIN RDB$CHARACTER_SETS cset ON f.RDB$CHARACTER_SET_ID = cset.RDB$CHARACTER_SET_ID
		                    WHERE r.RDB$RELATION_NAME='[TableName]'  -- table name
		                    ORDER BY r.RDB$FIELD_POSITION;";
			// The placeholder is replaced only after escaping, so the escaped name is what ends up
			// in the WHERE clause.
			text = text.Replace("[TableName]", name);
			// For SQL Server the query built above is thrown away entirely. is_identity comes from
			// a correlated subquery matched on column name and object id, and rows are ordered by
			// colorder.
			if (IsDatabaseSqlServer(ElleTix.Sys.Config.Db)) text = "select Name AS Field_Name, xtype, prec, scale, (select is_identity from sys.columns C where C.name = S.name and C.object_id = S.id) as is_identity from syscolumns S where id = object_id('" + name + "') order by colorder";
			return text;
		}
		/// <summary>
		/// Any enum value without its own case, including members added later, falls to the default
		/// and yields "XML".
		/// </summary>
		static string GetSqlTypeName(ColumnDataType type)
		{
			string value;
			switch (type)
			{
				case ColumnDataType.Image:
					value = "IMAGE";
					break;
				case ColumnDataType.Text:
					value = "TEXT";
					break;
				case ColumnDataType.UniqueIdentifier:
					value = "Uniqueidentifier";
					break;
				case ColumnDataType.TinyInt:
					value = "TINYINT";
					break;
				case ColumnDataType.SmallInt:
					value = "SMALLINT";
					break;
				case ColumnDataType.Int:
					value = "INT";
					break;
				case ColumnDataType.SmallDateTime:
					value = "SMALLDATETIME";
					break;
				case ColumnDataType.Real:
					value = "REAL";
					break;
				case ColumnDataType.Money:
					value = "MONEY";
					break;
				case ColumnDataType.DateTime:
					value = "DATETIME";
					break;
				case ColumnDataType.Float:
					value = "FLOAT";
					break;
				case ColumnDataType.SqlVariant:
					value = "SQL_VARIANT";
					break;
				case ColumnDataType.NText:
					value = "NTEXT";
					break;
				case ColumnDataType.Bit:
					value = "BIT";
					break;
				case ColumnDataType.Decimal:
					value = "DECIMAL";
					break;
				case ColumnDataType.Numeric:
					value = "NUMERIC";
					break;
				case ColumnDataType.SmallMoney:
					value = "SMALLMONEY";
					break;
				case ColumnDataType.BigInt:
					value = "BIGINT";
					break;
				case ColumnDataType.VarBinary:
					value = "VARBINARY";
					break;
				case ColumnDataType.VarChar:
					value = "VARCHAR";
					break;
				case ColumnDataType.Binary:
					value = "BINARY";
					break;
				case ColumnDataType.Char:
					value = "CHAR";
					break;
				case ColumnDataType.Timestamp:
					value = "TIMESTAMP";
					break;
				case ColumnDataType.NVarChar:
					value = "NVARCHAR";
					break;
				case ColumnDataType.NChar:
					value = "NCHAR";
					break;
				default:
					value = "XML";
					break;
			}
			return value;
		}
		/// <summary>
		/// The entries are cleared first, so repeated calls do not pile up duplicates. The explicit
		/// IS NULL test is needed because ISSYSTEM &lt;&gt; 30 alone would leave out rows whose
		/// ISSYSTEM is null. The fetched table stays in PendingCallback after the loop.
		/// </summary>
		void ApplyColumnDescriptions()
		{
			ClearAutoCompleteEntries(this.AccessibilityHelper);
			this.PendingCallback = GetDatabaseTable(ElleTix.Sys.Config.Db, "SELECT ID, NAME, DESCRIPTION FROM STABLEDESC WHERE ISSYSTEM IS NULL OR ISSYSTEM <> 30 ORDER BY DESCRIPTION");
			foreach (DataRow dataRow in (IEnumerable)GetTableRows(this.PendingCallback))
			{
				AddAutoCompleteEntry(this.AccessibilityHelper, GetRowValue(dataRow, "DESCRIPTION").ToString());
			}
		}
		/// <summary>
		/// The descriptions are reloaded before the combo column is refreshed.
		/// </summary>
		internal void RefreshSchema()
		{
			this.ApplyColumnDescriptions();
			RefreshComboMenuColumn(this.HistoryList);
		}
		/// <summary>
		/// The row is inserted at index 0, so the new entry appears first, with STATUS set to 30.
		/// </summary>
		internal static void AddTableRow(object table, object id, object name)
		{
			object row = CreateTableRow(table);
			SetRowField(row, "ID", id);
			SetRowField(row, "NAME", name);
			SetRowField(row, "STATUS", 30);
			InsertRowAt(GetTableRows(table), row, 0);
		}
		/// <summary>
		/// The table is emptied and refilled in a fixed order, each call pairing a format string
		/// with its display label.
		/// </summary>
		void AddNumericAndDateFormats(DataTable table)
		{
			ClearTableRows(table);
			ForwardTripleToHelper(table, "DATETIME", "Date time");
			ForwardTripleToHelper(table, "TIME", "Time");
			ForwardTripleToHelper(table, "#", "#");
			ForwardTripleToHelper(table, "n4", "n4");
			ForwardTripleToHelper(table, "n3", "n3");
			ForwardTripleToHelper(table, "n2", "n2");
			ForwardTripleToHelper(table, "n1", "n1");
			ForwardTripleToHelper(table, "n0", "n0");
		}
		void AddBooleanLabels(DataTable table)
		{
			ClearTableRows(table);
			ForwardTripleToHelper(table, "NO", "Không");
		}
		/// <summary>
		/// The loop runs backward so that removing row i does not shift rows it has not yet
		/// visited. A row is removed only when "-" is found at a position above 0. For example,
		/// "A-B" is removed, while "-AB" and "AB" stay.
		/// </summary>
		internal static void RemoveUnwantedColumns(object table)
		{
			for (int i = GetCollectionCount(GetTableRows(table)) - 1; i >= 0; i--)
			{
				if (IndexOfInString(GetRowValue(GetRowAt(GetTableRows(table), i), "NAME").ToString(), "-") > 0)
				{
					RemoveRowAt(GetTableRows(table), i);
				}
			}
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Back (0x08) ORed with Space (0x20) gives 0x28, which is the value of Keys.Down, so
			// this branch matches Ctrl+Down.
			if (keyData == (Keys.Back | Keys.Space | Keys.Control))
			{
				this.OnMoveRowClicked(null, null);
			}
			else if (keyData == Keys.Down)
			{
				// A plain Down moves the row only when exactly one row is selected, the last grid
				// row's band is selected and no cell is being edited. Otherwise the key reaches
				// the base class for normal navigation.
				if (GetBaseCollectionCount(GetSelectedRows(this.BackingBuffer)) == 1
					&& IsBandSelected(GetGridRowAt(GetGridRows(this.BackingBuffer), GetGridRowCount(GetGridRows(this.BackingBuffer)) - 1))
					&& GetEditingControl(this.BackingBuffer) == null)
				{
					this.OnMoveRowClicked(null, null);
				}
			}
			else if (keyData == (Keys.C | Keys.Control))
			{
				// Copying is intercepted only during an edit. If the editing control is not a
				// TextBox, the as-cast passes null. When nothing is being edited, Ctrl+C falls
				// through to the base class.
				if (GetEditingControl(this.BackingBuffer) != null)
				{
					SetClipboardText(GetControlText(GetEditingControl(this.BackingBuffer) as System.Windows.Forms.TextBox));
					return true;
				}
			}
			else if (keyData == (Keys.S | Keys.Control))
			{
				// Ctrl+S always saves, and returning true keeps the key from being handled
				// further.
				this.SaveChanges_Click(null, null);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
