/*
 * Helpers for a column editor control that build the column-metadata query for the configured
 * database, map column type codes to SQL type names, fill the table list and its autocomplete,
 * prepare lookup tables, and handle keyboard shortcuts. GetColumnQuery and GetSqlTypeName are
 * static and depend only on their input and Config.DbAccess. Reload runs LoadTableList and then
 * refreshes the combo column bound to bindingSource. ProcessCmdKey routes Ctrl+Down, Down, Ctrl+C
 * and Ctrl+S to LoadControlTypes, the clipboard or SaveClick before or instead of the base
 * handling.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElleTix.Sys;

namespace App.Controls
{
  internal partial class ColumnEditor : UserControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetColumnQuery(object table)
    {
      // Single quotes are doubled so the name stays inside the quoted literal in either query, for
      // example A'B becomes A''B.
      string tableName = Convert.ToString(table).Replace("'", "''");
      // Query on the RDB$ system tables: one row per column in field-position order, with numeric
      // field types turned into names by the CASE and LEFT JOINs so columns without a collation or
      // charset still appear.
      string str1 = "SELECT r.RDB$FIELD_NAME AS field_name,\r\n\t\t\t                    r.RDB$DESCRIPTION AS field_description,\r\n\t\t\t                    r.RDB$DEFAULT_VALUE AS field_default_value,\r\n\t\t\t                    r.RDB$NULL_FLAG AS field_not_null_constraint,\r\n\t\t\t                    f.RDB$FIELD_LENGTH AS field_length,\r\n\t\t\t                    f.RDB$FIELD_PRECISION AS field_precision,\r\n\t\t\t                    f.RDB$FIELD_SCALE AS field_scale,\r\n\t\t\t                    CASE f.RDB$FIELD_TYPE\r\n\t\t\t\t                    WHEN 261 THEN 'BLOB'\r\n\t\t\t\t                    WHEN 14 THEN 'CHAR'\r\n\t\t\t\t                    WHEN 40 THEN 'CSTRING'\r\n\t\t\t\t                    WHEN 11 THEN 'D_FLOAT'\r\n\t\t\t\t                    WHEN 27 THEN 'DOUBLE'\r\n\t\t\t\t                    WHEN 10 THEN 'FLOAT'\r\n\t\t\t\t                    WHEN 16 THEN 'BIGINT'\r\n\t\t\t\t                    WHEN 8 THEN 'INTEGER'\r\n\t\t\t\t                    WHEN 9 THEN 'QUAD'\r\n\t\t\t\t                    WHEN 7 THEN 'SMALLINT'\r\n\t\t\t\t                    WHEN 12 THEN 'DATE'\r\n\t\t\t\t                    WHEN 13 THEN 'TIME'\r\n\t\t\t\t                    WHEN 35 THEN 'TIMESTAMP'\r\n\t\t\t\t                    WHEN 37 THEN 'VARCHAR'\r\n\t\t\t\t                    ELSE 'UNKNOWN'\r\n\t\t\t                    END AS field_type,\r\n\t\t\t                    f.RDB$FIELD_SUB_TYPE AS field_subtype,\r\n\t\t\t                    coll.RDB$COLLATION_NAME AS field_collation,\r\n\t\t\t                    cset.RDB$CHARACTER_SET_NAME AS field_charset\r\n\t\t                    FROM RDB$RELATION_FIELDS r\r\n\t\t                    LEFT JOIN RDB$FIELDS f ON r.RDB$FIELD_SOURCE = f.RDB$FIELD_NAME\r\n\t\t                    LEFT JOIN RDB$COLLATIONS coll ON f.RDB$COLLATION_ID = coll.RDB$COLLATION_ID\r\n\t\t                    LEFT JOIN RDB$CHARACTER_SETS cset ON f.RDB$CHARACTER_SET_ID = cset.RDB$CHARACTER_SET_ID\r\n\t\t                    WHERE r.RDB$RELATION_NAME='[TableName]'  -- table name\r\n\t\t                    ORDER BY r.RDB$FIELD_POSITION;";
      str1 = str1.Replace("[TableName]", tableName);
      // Only when the configured access is not SQL Server is the RDB$ query returned; otherwise it
      // is discarded for the syscolumns query below.
      if (!GetDatabaseIsSqlServer(Config.DbAccess))
        return str1;
      // Columns come back in colorder, and is_identity is read per column from sys.columns by
      // matching name and object id.
      return $"select Name AS Field_Name, xtype, prec, scale, (select is_identity from sys.columns C where C.name = S.name and C.object_id = S.id) as is_identity from syscolumns S where id = object_id('{tableName}') order by colorder";
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string GetSqlTypeName(DbTypeCodes.ColumnType type)
    {
      // Any value not listed here, including future enum members, falls through to the default and
      // is named XML.
      switch (type)
      {
        case DbTypeCodes.ColumnType.Image:
          return "IMAGE";
        case DbTypeCodes.ColumnType.Text:
          return "TEXT";
        case DbTypeCodes.ColumnType.UniqueIdentifier:
          return "Uniqueidentifier";
        case DbTypeCodes.ColumnType.TinyInt:
          return "TINYINT";
        case DbTypeCodes.ColumnType.SmallInt:
          return "SMALLINT";
        case DbTypeCodes.ColumnType.Int:
          return "INT";
        case DbTypeCodes.ColumnType.SmallDateTime:
          return "SMALLDATETIME";
        case DbTypeCodes.ColumnType.Real:
          return "REAL";
        case DbTypeCodes.ColumnType.Money:
          return "MONEY";
        case DbTypeCodes.ColumnType.DateTime:
          return "DATETIME";
        case DbTypeCodes.ColumnType.Float:
          return "FLOAT";
        case DbTypeCodes.ColumnType.SqlVariant:
          return "SQL_VARIANT";
        case DbTypeCodes.ColumnType.NText:
          return "NTEXT";
        case DbTypeCodes.ColumnType.Bit:
          return "BIT";
        case DbTypeCodes.ColumnType.Decimal:
          return "DECIMAL";
        case DbTypeCodes.ColumnType.Numeric:
          return "NUMERIC";
        case DbTypeCodes.ColumnType.SmallMoney:
          return "SMALLMONEY";
        case DbTypeCodes.ColumnType.BigInt:
          return "BIGINT";
        case DbTypeCodes.ColumnType.VarBinary:
          return "VARBINARY";
        case DbTypeCodes.ColumnType.VarChar:
          return "VARCHAR";
        case DbTypeCodes.ColumnType.Binary:
          return "BINARY";
        case DbTypeCodes.ColumnType.Char:
          return "CHAR";
        case DbTypeCodes.ColumnType.Timestamp:
          return "TIMESTAMP";
        case DbTypeCodes.ColumnType.NVarChar:
          return "NVARCHAR";
        case DbTypeCodes.ColumnType.NChar:
          return "NCHAR";
        default:
          return "XML";
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadTableList()
    {
      // The autocomplete list in cachedValue51 is cleared first so repeated loads do not duplicate
      // entries.
      ClearAutoCompleteStrings(this.cachedValue51);
      // Rows with ISSYSTEM 30 are excluded while NULL ISSYSTEM is kept, and the ordering by
      // DESCRIPTION sets the order in which descriptions reach the autocomplete list.
      this.cachedValue53 = GetDatabaseTable(Config.DbAccess, "SELECT ID, NAME, DESCRIPTION FROM STABLEDESC WHERE ISSYSTEM IS NULL OR ISSYSTEM <> 30 ORDER BY DESCRIPTION");
      foreach (DataRow current in (this.cachedValue53 as DataTable).Rows)
        AddAutoCompleteString(this.cachedValue51, current["DESCRIPTION"].ToString());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void Reload()
    {
      this.LoadTableList();
      // Runs after LoadTableList so the combo column is refreshed once the table list has been
      // reloaded.
      RefreshComboMenuColumn(this.bindingSource);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddTableRow(object table, object id, object name)
    {
      // The table must already have ID, NAME and STATUS columns, and the row is inserted at index
      // 0 so it comes before all existing rows.
      DataRow dataRow = (table as DataTable).NewRow();
      dataRow["ID"] = id;
      dataRow["NAME"] = name;
      dataRow["STATUS"] = (object) 30;
      (table as DataTable).Rows.InsertAt(dataRow, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AddDisplayColumns(DataTable table)
    {
      // Calls ForwardToHelperTwo once and then ForwardToHelperThree with each value and label pair
      // in a fixed order, from DATETIME down to n0.
      ForwardToHelperTwo(table);
      ForwardToHelperThree(table, "DATETIME", "Date time");
      ForwardToHelperThree(table, "TIME", "Time");
      ForwardToHelperThree(table, "#", "#");
      ForwardToHelperThree(table, "n4", "n4");
      ForwardToHelperThree(table, "n3", "n3");
      ForwardToHelperThree(table, "n2", "n2");
      ForwardToHelperThree(table, "n1", "n1");
      ForwardToHelperThree(table, "n0", "n0");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AddNoRow(DataTable table)
    {
      // Same sequence as AddDisplayColumns, but with a single NO pair.
      ForwardToHelperTwo(table);
      ForwardToHelperThree(table, "NO", "Không");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PruneRows(object table)
    {
      DataTable dataTable = table as DataTable;
      // Walks from the last row to the first so that removing a row does not shift the rows still
      // to be checked.
      for (int index = dataTable.Rows.Count - 1; index >= 0; index--)
      {
        string str = dataTable.Rows[index]["NAME"].ToString();
        // Only a hyphen found after the first character removes the row: A-B gives 1 and is
        // removed, while -AB gives 0 and is kept, as is -A-B, because IndexOf reports only the
        // first hyphen.
        if (str.IndexOf("-") > 0)
          dataTable.Rows.RemoveAt(index);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Ctrl+Down always calls LoadControlTypes and then still lets the base class handle the key.
      if (keyData == (Keys.Control | Keys.Down))
      {
        this.LoadControlTypes((object) null, (EventArgs) null);
        return base.ProcessCmdKey(ref msg, keyData);
      }
      if (keyData == Keys.Down)
      {
        // Plain Down calls LoadControlTypes only when exactly one row is selected, the last grid
        // row is selected, and no cell is being edited.
        if (GetBaseCollectionCount(GetSelectedRows(this.bindingSource2)) == 1
            && IsBandSelected(GetGridRowAt(GetGridRows(this.bindingSource2), GetGridRowCount(GetGridRows(this.bindingSource2)) - 1))
            && GetEditingControl(this.bindingSource2) == null)
          this.LoadControlTypes((object) null, (EventArgs) null);
        return base.ProcessCmdKey(ref msg, keyData);
      }
      if (keyData == (Keys.Control | Keys.C))
      {
        // While a cell is being edited, its text box contents go to the clipboard and returning
        // true stops the base handling; otherwise the key passes through.
        if (GetEditingControl(this.bindingSource2) != null)
        {
          SetClipboardText(GetControlText(GetEditingControl(this.bindingSource2) as TextBox));
          return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
      }
      if (keyData == (Keys.Control | Keys.S))
      {
        // Ctrl+S saves through SaveClick with null arguments and is reported as handled, so the
        // base class never sees it.
        this.SaveClick((object) null, (EventArgs) null);
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }
  }
}
