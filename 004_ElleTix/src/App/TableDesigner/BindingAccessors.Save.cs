/*
 * Saves the table designer's edits. It first writes the table description row from the form's
 * controls. It then walks a snapshot of the column grid and turns each added, deleted or modified
 * row into ALTER TABLE statements, keeping the SCOLUMN metadata rows in step. Identifiers go
 * through QuoteIdentifier and literal values through EscapeSqlLiteral before being joined into SQL
 * text. Once every row is processed, the grid's changes are accepted, shared state is refreshed
 * and the user may close the page. A failure is shown as a warning, and when the database reports
 * dependencies the dependent object names are added to it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using FastReport;
using ComponentFactory.Krypton.Navigator;

namespace App.TableDesigner
{
    internal partial class BindingAccessors : UserControl
    {
        /// <summary>
        /// Nothing is saved unless ValidateColumns passes.
        /// </summary>
        private void SaveChanges_Click(object c, System.EventArgs e)
        {
            if (ValidateColumns())
            {
                // Declared outside the try so the catch can use the name of the last column
                // reached by a drop. It stays empty if no deletion was reached.
                string oldColumnName = "";

                try
                {
                    // The description row is loaded by the id read from DeviceContext.
                    DbMapping.STABLEDESCRow dr = new DbMapping.STABLEDESCRow((string)GetRowId(this.DeviceContext));

                    SetStableDescDescription(dr, GetControlText(this.LayoutState));
                    // Checked flags are stored as 30 and unchecked ones as 0, the same encoding
                    // the main form compares against.
                    SetStableDescUseDefaultAeForm(dr, IsCheckBoxChecked(this.DataSourceRef) ? 30 : 0);
                    SetStableDescGenNo(dr, IsCheckBoxChecked(this.DragSource) ? 30 : 0);
                    SetStableDescNoTemplate(dr, GetControlText(this.ScrollPosition));
                    SetStableDescInvoicePrint(dr, IsCheckBoxChecked(this.KeyBindings) ? 30 : 0);
                    SetStableDescBarcodePrint(dr, IsCheckBoxChecked(this.AnimationTimer) ? 30 : 0);
                    SetStableDescMustSelectCategory(dr, IsCheckBoxChecked(this.NetworkClient) ? 30 : 0);
                    SetStableDescAutoReport(dr, IsCheckBoxChecked(this.PrinterQueue) ? 30 : 0);
                    SetStableDescCottang(dr, GetLookupEditStringValue(this.CursorCache));
                    SetStableDescReadOnly(dr, IsCheckBoxChecked(this.chkReadOnly) ? 30 : 0);
                    SetStableDescFunctionId(dr, GetLookupEditStringValue(this.CommandHandler));
                    // The table type is written only while its list is visible, so a hidden list
                    // leaves the stored value unchanged.
                    if (IsControlVisible(this.ParentHost))
                    {
                        SetStableDescTableType(dr, GetListControlSelectedIndex(this.ParentHost));
                    }
                    UpdateStableDescRow(dr);

                    DataRowCollection rows = (DataRowCollection)GetTableRows(this.ScrollBarInfo);
                    // The rows are copied to an array first because AcceptChanges on a Deleted row
                    // removes it from the collection, which would break a loop over the live
                    // collection.
                    DataRow[] rowSnapshot = new DataRow[rows.Count];
                    rows.CopyTo(rowSnapshot, 0);
                    foreach (DataRow row in rowSnapshot)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            #region THEM MOI
                            // SQL Server gets bracket quoting and any other database gets double
                            // quotes.
                            string openQuote = IsDatabaseSqlServer(ElleTix.Sys.Config.appConfig) ? "[" : "\"";
                            string closeQuote = IsDatabaseSqlServer(ElleTix.Sys.Config.appConfig) ? "]" : "\"";

                            string strQuery = "ALTER TABLE " + QuoteIdentifier(this.SplitterRatio, openQuote, closeQuote) + " ADD ";
                            strQuery = strQuery + QuoteIdentifier(row["TENCOT"], openQuote, closeQuote) + " " + row["DULIEU"].ToString();

                            string dataType = row["DULIEU"].ToString().ToLower();
                            // Outside SQL Server, character columns get a case- and
                            // accent-insensitive Unicode collation except varchar(36). For
                            // example, "varchar(50)" gets COLLATE and "varchar(36)" does not.
                            if (!IsDatabaseSqlServer(ElleTix.Sys.Config.appConfig) && dataType.Contains("char") && !dataType.Contains("varchar(36)"))
                            {
                                strQuery = strQuery + " COLLATE UNICODE_CI_AI";
                            }
                            // Types containing "int" or "decimal", such as "bigint" or
                            // "decimal(18,2)", start with 0 in existing rows instead of NULL.
                            if (dataType.Contains("int") || dataType.Contains("decimal"))
                            {
                                strQuery = strQuery + " DEFAULT 0";
                            }

                            ExecuteDatabaseSql(ElleTix.Sys.Config.appConfig, strQuery);
                            #endregion
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            #region XOA
                            // A Deleted row exposes only its Original version, so reading the
                            // current value would throw.
                            oldColumnName = row["TENCOT", DataRowVersion.Original].ToString();
                            string deletedId = row["SCOLUMNID", DataRowVersion.Original].ToString();

                            // The drop always quotes with double quotes, and the COLUMN keyword is
                            // added only for SQL Server.
                            string strDrop = "ALTER TABLE " + QuoteIdentifier(this.SplitterRatio, "\"", "\"") + " DROP " + (IsDatabaseSqlServer(ElleTix.Sys.Config.appConfig) ? "COLUMN" : "") + " " + QuoteIdentifier(oldColumnName, "\"", "\"") + " ";

                            if (IsDatabaseSqlServer(ElleTix.Sys.Config.appConfig))
                            {
                                // The lookup matches default constraint names of the form
                                // DF__table__ plus the first six characters of the column name.
                                // For example, "PRICE_TOTAL" becomes "PRICE_". This lookup runs
                                // before the DROP because SQL Server refuses to drop a column that
                                // still has a default constraint.
                                string shortName = oldColumnName.Length < 6 ? oldColumnName : oldColumnName.Substring(0, 6);
                                string strQuery = "SELECT name FROM sys.objects WHERE TYPE = 'D' AND name LIKE 'DF__" + EscapeSqlLiteral(this.SplitterRatio) + "__" + EscapeSqlLiteral(shortName) + "%'";
                                string constraintName = (string)GetFirstFieldString2(ElleTix.Sys.Config.appConfig, strQuery);
                                // An empty result means no matching constraint was found, and the
                                // drop goes ahead directly.
                                if (constraintName.Length > 0)
                                {
                                    strQuery = "ALTER TABLE " + QuoteIdentifier(this.SplitterRatio, "[", "]") + " DROP CONSTRAINT " + QuoteIdentifier(constraintName, "[", "]");
                                    ExecuteDatabaseSql(ElleTix.Sys.Config.appConfig, strQuery);
                                }
                            }

                            ExecuteDatabaseSql(ElleTix.Sys.Config.appConfig, strDrop);

                            // A row added and deleted before any save has no SCOLUMNID, so only
                            // its metadata delete is skipped.
                            if (deletedId.Length > 0)
                            {
                                ExecuteDatabaseSql(ElleTix.Sys.Config.appConfig, "DELETE FROM SCOLUMN WHERE ID = '" + EscapeSqlLiteral(deletedId) + "'");
                            }
                            #endregion
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            #region CHINH SUA
                            // Both statements address the column by its original name. The type
                            // change runs before the rename, while that name is still valid.
                            string oldName = row["TENCOT", DataRowVersion.Original].ToString();
                            string newName = row["TENCOT"].ToString();
                            string oldType = row["DULIEU", DataRowVersion.Original].ToString();
                            string newType = row["DULIEU"].ToString();

                            if (oldType != newType)
                            {
                                string strQuery = "ALTER TABLE " + QuoteIdentifier(this.SplitterRatio, "\"", "\"") + " ALTER COLUMN " + QuoteIdentifier(oldName, "\"", "\"") + " TYPE " + row["DULIEU"].ToString();
                                ExecuteDatabaseSql(ElleTix.Sys.Config.appConfig, strQuery);
                            }

                            if (newName != oldName)
                            {
                                string strQuery = "ALTER TABLE " + QuoteIdentifier(this.SplitterRatio, "\"", "\"") + " ALTER COLUMN " + QuoteIdentifier(oldName, "\"", "\"") + " TO " + QuoteIdentifier(row["TENCOT"].ToString().Trim(), "\"", "\"");
                                ExecuteDatabaseSql(ElleTix.Sys.Config.appConfig, strQuery);
                            }
                            #endregion
                        }

                        // Deleted rows are skipped here. Added and Modified states still hold
                        // because AcceptChanges has not yet run for this row.
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            string scolumnId = row["SCOLUMNID"].ToString();

                            DbMapping.SCOLUMNRow column;
                            // An empty id means the column has no metadata yet, so a new SCOLUMN
                            // row is linked to this table's description.
                            if (scolumnId.Length <= 0)
                            {
                                column = new DbMapping.SCOLUMNRow();
                                SetScolumnStableDescId(column, GetRowId(this.DeviceContext));
                            }
                            else
                            {
                                column = new DbMapping.SCOLUMNRow(scolumnId);
                            }

                            // The grid row is wrapped as an SCOLUMNRow so its fields can be copied
                            // onto the stored row one by one.
                            DbMapping.SCOLUMNRow gridColumn = new DbMapping.SCOLUMNRow(row);

                            SetScolumnAllowDuplicate(column, GetScolumnAllowDuplicate(gridColumn));
                            SetScolumnAllowEmpty(column, GetScolumnAllowEmpty(gridColumn));
                            SetScolumnShowOnLookup(column, GetScolumnShowOnLookup(gridColumn));
                            SetScolumnAutoReport(column, GetScolumnAutoReport(gridColumn));
                            SetScolumnCaption(column, GetScolumnCaption(gridColumn));
                            SetScolumnControlType(column, GetScolumnControlType(gridColumn));
                            SetScolumnDefaultConfigId(column, GetScolumnDefaultConfigId(gridColumn));
                            SetScolumnEnableConfigId(column, GetScolumnEnableConfigId(gridColumn));
                            SetScolumnTitleConfigId(column, GetScolumnTitleConfigId(gridColumn));
                            SetScolumnFormat(column, GetScolumnFormat(gridColumn));
                            SetScolumnIsSystem(column, GetScolumnIsSystem(gridColumn));
                            SetScolumnMaxValue(column, GetScolumnMaxValue(gridColumn));
                            SetScolumnMinValue(column, GetScolumnMinValue(gridColumn));
                            SetScolumnName(column, row["TENCOT"].ToString());
                            SetScolumnRefTableId(column, GetScolumnRefTableId(gridColumn));
                            SetScolumnFunctionId(column, GetScolumnFunctionId(gridColumn));
                            SetScolumnTag(column, GetScolumnTag(gridColumn));
                            SetScolumnTooltip(column, GetScolumnTooltip(gridColumn));
                            UpdateScolumnRow(column);

                            // A new id is written back to the grid so the next save updates this
                            // metadata row instead of inserting another.
                            if (scolumnId.Length == 0)
                            {
                                row["SCOLUMNID"] = GetScolumnId(column);
                            }
                        }
                        // Marks the row unchanged so a later save does not replay its DDL. Deleted
                        // rows leave the table at this point.
                        row.AcceptChanges();
                    }

                    // Accepts whatever is still pending in the grid's table after the per-row
                    // loop.
                    AcceptTableChanges(this.ScrollBarInfo);
                    TriggerSharedRefresh();
                    InitializeConfig();

                    // On Yes, the page is closed by removing the selected page of the navigator
                    // found two containers above this control's parent.
                    if (ShowYesNoPrompt("Dữ liệu ghi thành công, bạn có muốn thoát không?") == DialogResult.Yes)
                    {
                        (GetControlContainer(GetControlContainer(GetControlParent(this))) as KryptonNavigator).Pages.Remove((GetControlContainer(GetControlContainer(GetControlParent(this))) as KryptonNavigator).SelectedPage);
                    }
                }
                catch (Exception exc)
                {
                    string strError = exc.Message;
                    // This queries the Firebird RDB$DEPENDENCIES system table for objects
                    // depending on the table and the column last named in oldColumnName. Each
                    // result is appended to the message on its own line.
                    if (strError.Contains("dependencies"))
                    {
                        string p = "SELECT DISTINCT RDB$DEPENDENT_NAME FROM RDB$DEPENDENCIES WHERE RDB$DEPENDED_ON_NAME = '" + EscapeSqlLiteral(this.SplitterRatio) + "' AND RDB$FIELD_NAME = '" + EscapeSqlLiteral(oldColumnName) + "'";
                        DataTable tblTemp = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.appConfig, p);
                        foreach (DataRow r in tblTemp.Rows)
                        {
                            strError = strError + Environment.NewLine + r[0].ToString();
                        }
                    }

                    ShowWarningMessage(strError);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside one SQL string literal, for example
        /// O'Brien becomes O''Brien. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Doubles the closing quote character inside the name. For example, a]b with brackets
        /// becomes [a]]b], and a"b with double quotes becomes "a""b".
        /// </summary>
        private static string QuoteIdentifier(object name, string openQuote, string closeQuote)
        {
            return openQuote + Convert.ToString(name).Replace(closeQuote, closeQuote + closeQuote) + closeQuote;
        }
    }
}
