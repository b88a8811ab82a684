/*
 * Builds and applies schema updates from the backup panel. RunUpdate only previews: it lists the
 * statements from BuildSchemaSyncScript, each followed by a GO line, adds INSERTs for function IDs
 * that the SFUNCTION table lacks, and puts the text in the log box without running it.
 * ConfirmDataLoss runs the same statement list, after asking about any DROP statements, and can
 * skip those statements. CreateMissingIndexes adds indexes on large tables for columns whose names
 * point at other tables, and ApplyLogSettings toggles database logging.
 */
using System;
using ElleTix.Db;
using System.Text;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElleTix.Utils;
using System.Collections.Generic;

namespace App.Backup {
    internal partial class BackupPanel : UserControl {

        void RunUpdate(object sender, EventArgs e) {
            var script = new StringBuilder();
            List<string> statements = BuildSchemaSyncScript();
            foreach (var statement in statements) {
                AppendLineText(script, statement);
                AppendLineText(script, "GO;");
            }
            // Each public field of this type is read with a null target, so as a static value; its
            // text is the function ID and the field's name becomes NAME.
            Type functionsType = GetTypeByName("DbMapping.Functions,DbMapping");
            FieldInfo[] fields = functionsType.GetFields();
            for (int index = 0; index < fields.Length; index++) {
                FieldInfo field = fields[index];
                string id = GetFieldValue(field, null).ToString();
                // Quotes in the ID are doubled before it is embedded in the count query; a nonzero
                // count means the function is already registered.
                bool exists = GetDatabaseFirstInt(ElleTix.Sys.Config.Database, ConcatThree("SELECT COUNT(*) FROM SFUNCTION WHERE ID = '", id.Replace("'", "''"), "'")) != 0;
                if (!exists) {
                    // Only missing IDs get an INSERT, and only the @ID and @NAME placeholders
                    // change; every other column value stays fixed by the template.
                    AppendLineText(script, ReplaceText(ReplaceText("INSERT INTO SFUNCTION(\r\n\tID, \r\n\tNAME, \r\n\tNOTE, \r\n\tSTATUS, \r\n\tUSERMODIFIEDID, \r\n\tTIMEMODIFIED, \r\n\tTIMECREATED, \r\n\tSORTORDER, \r\n\tUSERCREATEDID, \r\n\tGROUPNAME, \r\n\tSMODULEID\r\n) VALUES (\r\n\t'@ID', --ID\r\n\t'@NAME', --NAME\r\n\tNULL, --NOTE\r\n\t'30', --STATUS\r\n\tNULL, --USERMODIFIEDID\r\n\tNULL, --TIMEMODIFIED\r\n\t'2010-09-03', --TIMECREATED\r\n\t'1', --SORTORDER\r\n\t'', --USERCREATEDID\r\n\t'Mới', --GROUPNAME\r\n\t'cdbdb791-9ff4-40ac-b5f2-9caa6cf78aa6'--SMODULEID\r\n)", "@ID", id), "@NAME", GetMemberName(field)));
                }
            }
            AppendLineText(script, "Hoàn thành kiểm tra");
            SetControlText(logBox, script.ToString());
        }

        void PromptAutoUpdate(object sender, EventArgs e) {
            // Anything other than Yes ends the handler with no change.
            if (ConfirmYesNo("Bạn có muốn chương trình tự động chạy cập nhật không?") != System.Windows.Forms.DialogResult.Yes) {
                return;
            }
            if (!LogicalAnd(true, false)) {
                return;
            }
            ShowInfoMessage("Cập nhật thành công");
        }

        /// <summary>
        /// Returns false with nothing executed when the user declines the DROP listing; otherwise
        /// every statement runs in list order against the configured database and true is returned.
        /// askConfirm controls the prompt, and skipDrops leaves out statements containing "DROP "
        /// when executing.
        /// </summary>
        internal static bool ConfirmDataLoss(bool askConfirm, bool skipDrops) {
            List<string> statements = BuildSchemaSyncScript();
            if (askConfirm) {
                var drops = new StringBuilder();
                foreach (var statement in statements) {
                    if (!StringContains(statement, "DROP ")) {
                        continue;
                    }
                    AppendLineText(drops, statement);
                }
                // The prompt appears only when at least one DROP statement exists, so a script
                // without drops runs without asking.
                if (GetTextLength(drops) > 0) {
                    string[] message = new string[5];
                    message[0] = "Cập nhật tự động sẽ thực hiện xóa một số cấu trúc dữ liệu và không thể khôi phục";
                    message[1] = (string)GetNewLine();
                    message[2] = drops.ToString();
                    message[3] = (string)GetNewLine();
                    message[4] = "Bạn có muốn thực hiện không?";
                    if (ConfirmYesNo(ConcatStringArray(message)) != System.Windows.Forms.DialogResult.Yes) {
                        return false;
                    }
                }
            }
            foreach (var statement in statements) {
                if (skipDrops && StringContains(statement, "DROP ")) {
                    continue;
                }
                // There is no catch here, so an exception from one statement leaves the method,
                // and the statements before it have already run.
                ExecuteSql(ElleTix.Sys.Config.Database, statement);
            }
            return true;
        }

        void CreateMissingIndexes(object sender, System.EventArgs e) {
            string sql;
            if (!IsSqlServerDatabase(database)) {
                // The RDB$ catalog pads names with spaces, so TRIM is needed for these names to
                // match plain strings and dictionary keys later.
                sql = "SELECT DISTINCT TRIM(RDB$RELATION_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG=0;";
            } else {
                sql = "SELECT NAME FROM sys.tables";
            }
            DataTable tables = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.Database, sql);
            Dictionary<string, int> rowCounts = new Dictionary<string, int>();
            foreach (DataRow row in tables.Rows) {
                string tableName = GetDataRowAt(row, 0).ToString();
                sql = (string)ConcatThree("SELECT COUNT(*) FROM \"", tableName.Replace("\"", "\"\""), "\"");
                int count = GetDatabaseFirstInt(ElleTix.Sys.Config.Database, sql);
                // Add throws on a repeated name, which is why the catalog query uses DISTINCT.
                rowCounts.Add(tableName, count);
            }

            List<string> indexNames = new List<string>();
            if (!IsSqlServerDatabase(database)) {
                sql = "SELECT TRIM(RDB$INDEX_NAME) FROM RDB$INDICES WHERE RDB$INDEX_NAME NOT LIKE 'RDB$%'";
            } else {
                sql = "SELECT name FROM sys.indexes";
            }
            DataTable indexes = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.Database, sql);
            foreach (DataRow row in indexes.Rows) {
                indexNames.Add(GetDataRowAt(row, 0).ToString());
            }

            StringBuilder errors = new StringBuilder();
            foreach (String tableName in rowCounts.Keys) {
                // Only tables with more than 100 rows get new indexes.
                if (rowCounts[tableName] <= 100) {
                    continue;
                }
                sql = (string)ConcatThree("SELECT TRIM(RDB$FIELD_NAME) FROM RDB$RELATION_FIELDS  WHERE RDB$SYSTEM_FLAG=0 AND RDB$RELATION_NAME = '", tableName.Replace("'", "''"), "'");
                if (IsSqlServerDatabase(database)) sql = (string)ConcatThree("SELECT name FROM syscolumns WHERE object_name(id) = '", tableName.Replace("'", "''"), "'");
                DataTable columns = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.Database, sql);
                foreach (DataRow column in columns.Rows) {
                    string columnName = GetDataRowAt(column, 0).ToString();
                    if (GetStringLength(columnName) <= 2 || !StringEndsWith(columnName, "ID")) {
                        continue;
                    }
                    // For example, column CUSTOMERID in a table ORDERS with 500 rows gives
                    // CUSTOMER; if CUSTOMER has 50 rows and no index ORDERS_CUSTOMERID exists,
                    // that index is created.
                    string referencedTable = (string)StringSubstring(columnName, 0, GetStringLength(columnName) - 2);
                    // A false result from AreStringsDifferent means the name equals SIMAGE, so
                    // SIMAGE is excluded. The name must also match a counted table exactly,
                    // because the dictionary uses its default case-sensitive comparison.
                    if (!AreStringsDifferent(referencedTable, "SIMAGE") || !rowCounts.ContainsKey(referencedTable)) {
                        continue;
                    }
                    // Referenced tables with 30 rows or fewer are skipped.
                    if (rowCounts[referencedTable] <= 30) {
                        continue;
                    }
                    string indexName = (string)ConcatThree(tableName, "_", columnName);
                    if (indexNames.Contains(indexName)) {
                        continue;
                    }
                    // The RDB$ database is given the COMPUTED BY form, while SQL Server is given a
                    // plain column list.
                    sql = (string)ConcatStringArray(new string[]{"CREATE INDEX ", indexName, " ON ", tableName, !IsSqlServerDatabase(database) ? " COMPUTED BY" : "", "(", columnName, ")"});
                    try {
                        ExecuteSql(ElleTix.Sys.Config.Database, sql);
                    }
                    catch (Exception ex) {
                        // Errors are collected rather than rethrown, so one failing index does not
                        // stop the others; all failures appear in a single warning.
                        AppendLineText(errors, ConcatFour(sql, GetNewLine(), "==>", GetExceptionMessage(ex)));
                    }
                }
            }
            if (GetTextLength(errors) <= 0) {
                return;
            }
            ShowWarningMessage(errors.ToString());
        }

        void ApplyLogSettings(object sender, EventArgs e) {
            // WriteLogFile is set through the type name, so the checkbox state applies to every
            // use of Database in the process and not only to this panel.
            ElleTix.Db.Database.WriteLogFile = IsButtonChecked(logDatabase);
        }
    }
}
