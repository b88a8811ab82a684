/*
 * Saves the column editor in three stages. First it copies the table-level settings from the form
 * into one STABLEDESCRow. It then walks a snapshot of the grid's rows, turning each added, deleted
 * or modified row into ALTER TABLE statements against the table named by cachedValue48, and keeps
 * the matching SCOLUMN metadata in step. Only after every row succeeds does it accept the grid
 * table, run deferred initialisation, reload configuration and offer to close the page. Any
 * exception becomes a warning, extended with dependent object names when a drop is blocked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using ElleTix.Sys;

namespace App.Controls
{
    internal partial class ColumnEditor : UserControl
    {
        private void SaveClick(object c, EventArgs e)
        {
            // Nothing is written when validation fails.
            if (!ValidateColumns())
                return;
            // Holds the name of the column being dropped so the catch block can look up its
            // dependencies; it stays empty when no drop has started.
            var droppedColumn = "";
            try
            {
                // The table description is committed before any column work, so a later failure
                // leaves it saved.
                var tableDesc = new STABLEDESCRow((string)GetStableDescId(cachedValue52));
                SetTableDescription(tableDesc, GetControlText(cachedValue10));
                // Each checkbox is stored as 30 when checked and 0 when not, and the flags below
                // use the same mapping.
                SetTableUseDefaultAeForm(tableDesc, IsCheckBoxChecked(cachedValue11) ? 30 : 0);
                SetTableGenNo(tableDesc, IsCheckBoxChecked(cachedValue15) ? 30 : 0);
                SetTableNoTemplate(tableDesc, GetControlText(cachedValue14));
                SetTableInvoicePrint(tableDesc, IsCheckBoxChecked(cachedValue23) ? 30 : 0);
                SetTableBarcodePrint(tableDesc, IsCheckBoxChecked(cachedValue22) ? 30 : 0);
                SetTableMustSelectCategory(tableDesc, IsCheckBoxChecked(cachedValue30) ? 30 : 0);
                SetTableAutoReport(tableDesc, IsCheckBoxChecked(cachedValue33) ? 30 : 0);
                SetTableCottang(tableDesc, GetLookupStringValue(cachedValue34));
                SetTableReadOnly(tableDesc, IsCheckBoxChecked(cachedValue36) ? 30 : 0);
                SetTableSFunctionId(tableDesc, GetLookupStringValue(cachedValue17));
                // The table type is written only while its selector is visible; otherwise the
                // stored value is left unchanged.
                if (IsControlVisible(cachedValue26))
                    SetTableType(tableDesc, GetSelectedIndex(cachedValue26));
                CommitTableDescRow(tableDesc);

                var tableRows = (DataRowCollection)GetTableRows(cachedValue49);
                // Rows are copied to an array first because AcceptChanges on a deleted row removes
                // it from the collection, which would break iteration over tableRows.
                var rowSnapshot = new DataRow[tableRows.Count];
                tableRows.CopyTo(rowSnapshot, 0);
                foreach (DataRow r in rowSnapshot)
                {
                    if (r.RowState == DataRowState.Added)
                    {
                        // SQL Server identifiers get bracket quoting, and other databases get
                        // double quotes.
                        var open = GetDatabaseIsSqlServer(Config.DbAccess) ? "[" : "\"";
                        var close = GetDatabaseIsSqlServer(Config.DbAccess) ? "]" : "\"";
                        var prefix = "ALTER TABLE " + QuoteIdentifier(cachedValue48, open, close) + " ADD ";
                        var sql = prefix + QuoteIdentifier(r["TENCOT"], open, close) + " " + r["DULIEU"].ToString();
                        var dataType = r["DULIEU"].ToString().ToLower();
                        // On non-SQL Server databases, character types get a case- and
                        // accent-insensitive collation unless they contain varchar(36); for
                        // example, varchar(100) gets it and varchar(36) does not.
                        if (!GetDatabaseIsSqlServer(Config.DbAccess) && dataType.Contains("char") && !dataType.Contains("varchar(36)"))
                            sql += " COLLATE UNICODE_CI_AI";
                        // The match is by substring, so bigint, smallint and similar types also
                        // get DEFAULT 0.
                        if (dataType.Contains("int") || dataType.Contains("decimal"))
                            sql += " DEFAULT 0";
                        RunSqlCommand(Config.DbAccess, sql);
                    }
                    else if (r.RowState == DataRowState.Deleted)
                    {
                        // A deleted row exposes its values only through the Original version.
                        droppedColumn = r["TENCOT", DataRowVersion.Original].ToString();
                        var deletedId = r["SCOLUMNID", DataRowVersion.Original].ToString();
                        var dropSql = "ALTER TABLE " + QuoteIdentifier(cachedValue48, "\"", "\"") + " DROP "
                                      + (GetDatabaseIsSqlServer(Config.DbAccess) ? "COLUMN" : "")
                                      + " " + QuoteIdentifier(droppedColumn, "\"", "\"") + " ";
                        if (GetDatabaseIsSqlServer(Config.DbAccess))
                        {
                            // The default constraint is found by the pattern DF__table__ plus the
                            // first six characters of the column; QUANTITY gives QUANTI, and a
                            // shorter name such as QTY is used whole.
                            var columnPrefix = droppedColumn.Length < 6 ? droppedColumn : droppedColumn.Substring(0, 6);
                            var constraintQuery = "SELECT name FROM sys.objects WHERE TYPE = 'D' AND name LIKE 'DF__"
                                                  + EscapeSqlLiteral(cachedValue48) + "__" + EscapeSqlLiteral(columnPrefix) + "%'";
                            var constraint = (string)ExecuteScalarText(Config.DbAccess, constraintQuery);
                            // The default constraint is dropped before the column, because SQL
                            // Server will not drop a column that still has one bound.
                            if (constraint.Length > 0)
                                RunSqlCommand(Config.DbAccess, "ALTER TABLE " + QuoteIdentifier(cachedValue48, "[", "]") + " DROP CONSTRAINT " + QuoteIdentifier(constraint, "[", "]"));
                        }
                        RunSqlCommand(Config.DbAccess, dropSql);
                        // The SCOLUMN metadata row is deleted only if the grid row carried an id,
                        // meaning it had been saved before.
                        if (deletedId.Length > 0)
                            RunSqlCommand(Config.DbAccess, "DELETE FROM SCOLUMN WHERE ID = '" + EscapeSqlLiteral(deletedId) + "'");
                    }
                    else if (r.RowState == DataRowState.Modified)
                    {
                        var oldName = r["TENCOT", DataRowVersion.Original].ToString();
                        var newName = r["TENCOT"].ToString();
                        var oldType = r["DULIEU", DataRowVersion.Original].ToString();
                        var newType = r["DULIEU"].ToString();
                        // The type change runs before the rename, while the column still has
                        // oldName, which both statements use.
                        if (oldType != newType)
                            RunSqlCommand(Config.DbAccess, "ALTER TABLE " + QuoteIdentifier(cachedValue48, "\"", "\"") + " ALTER COLUMN " + QuoteIdentifier(oldName, "\"", "\"") + " TYPE " + r["DULIEU"].ToString());
                        if (newName != oldName)
                            RunSqlCommand(Config.DbAccess, "ALTER TABLE " + QuoteIdentifier(cachedValue48, "\"", "\"") + " ALTER COLUMN " + QuoteIdentifier(oldName, "\"", "\"") + " TO " + QuoteIdentifier(r["TENCOT"].ToString().Trim(), "\"", "\""));
                    }

                    // A row is still Added or Modified here because AcceptChanges has not yet run,
                    // so this block covers both new and edited columns.
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    {
                        var columnId = r["SCOLUMNID"].ToString();
                        SCOLUMNRow column;
                        // An empty SCOLUMNID means there is no metadata row yet, so a new one is
                        // created and linked to the table description; otherwise the existing row
                        // is loaded by id.
                        if (columnId.Length <= 0)
                        {
                            column = new SCOLUMNRow();
                            SetColumnStableDescId(column, GetStableDescId(cachedValue52));
                        }
                        else
                        {
                            column = new SCOLUMNRow(columnId);
                        }
                        var source = new SCOLUMNRow(r);
                        SetColumnAllowDuplicate(column, GetColumnAllowDuplicate(source));
                        SetColumnAllowEmpty(column, GetColumnAllowEmpty(source));
                        SetColumnShowOnLookup(column, GetColumnShowOnLookup(source));
                        SetColumnAutoReport(column, GetColumnAutoReport(source));
                        SetColumnCaption(column, GetColumnCaption(source));
                        SetColumnControlType(column, GetColumnControlType(source));
                        SetColumnDefaultConfigId(column, GetColumnDefaultConfigId(source));
                        SetColumnEnableConfigId(column, GetColumnEnableConfigId(source));
                        SetColumnTitleConfigId(column, GetColumnTitleConfigId(source));
                        SetColumnFormat(column, GetColumnFormat(source));
                        SetColumnIsSystem(column, GetColumnIsSystem(source));
                        SetColumnMaxValue(column, GetColumnMaxValue(source));
                        SetColumnMinValue(column, GetColumnMinValue(source));
                        // The name comes straight from the grid's TENCOT value rather than from
                        // the wrapped source row.
                        SetColumnName2(column, r["TENCOT"].ToString());
                        SetColumnRefTableId(column, GetColumnRefTableId(source));
                        SetColumnSFunctionId(column, GetColumnSFunctionId(source));
                        SetColumnTag(column, GetColumnTag(source));
                        SetColumnTooltip(column, GetColumnTooltip(source));
                        CommitColumnRow(column);
                        // The id assigned on commit is written back, so the next save updates this
                        // metadata row instead of creating another.
                        if (columnId.Length == 0)
                            r["SCOLUMNID"] = GetColumnId(column);
                    }
                    // Accepting each row as soon as its statements succeed means a failure on a
                    // later row does not replay this one.
                    r.AcceptChanges();
                }

                // Reached only when every row succeeded. Each row's changes are accepted as soon
                // as its statements succeed, so a later save does not send them again.
                AcceptTableChanges(cachedValue49);
                ExecuteDeferredInit();
                ReloadConfiguration();
                if (ShowQuestionMessage("Dữ liệu ghi thành công, bạn có muốn thoát không?") == DialogResult.Yes)
                {
                    // Climbs three parents to reach the hosting navigator and removes its selected
                    // page when the user answers Yes.
                    var navigator = GetControlParent(GetControlParent(GetContainerParent(this))) as KryptonNavigator;
                    navigator.Pages.Remove(navigator.SelectedPage);
                }
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // When the error mentions dependencies, the dependency system table is queried for
                // objects that use the dropped column, and their names are appended one per line.
                if (ex.Message.Contains("dependencies"))
                {
                    var query = "SELECT DISTINCT RDB$DEPENDENT_NAME FROM RDB$DEPENDENCIES WHERE RDB$DEPENDED_ON_NAME = '"
                                + EscapeSqlLiteral(cachedValue48) + "' AND RDB$FIELD_NAME = '" + EscapeSqlLiteral(droppedColumn) + "'";
                    var dependencies = (DataTable)GetDatabaseTable(Config.DbAccess, query);
                    foreach (DataRow row in dependencies.Rows)
                        message = message + GetNewLine() + row[0].ToString();
                }
                ShowWarningMessage(message);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted literal; it's becomes it''s.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private static string QuoteIdentifier(object name, string open, string close)
        {
            // Doubles the closing delimiter inside the name; with [ and ], the name a]b becomes
            // [a]]b].
            return open + Convert.ToString(name).Replace(close, close + close) + close;
        }
    }
}
