using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;

namespace App.TableDesigner
{
    /// <summary>
    /// The table designer's constructor and the parts it was missing: the grid of the table's
    /// columns (one row per column of the database table, with its SCOLUMN description), the
    /// suggestions of the grid's text cells, and the SQL Server type names.
    /// </summary>
    internal partial class BindingAccessors
    {
        /// <summary>The SQL Server column types (the SQL types GetSqlTypeName names).</summary>
        internal enum ColumnDataType
        {
            Image, Text, UniqueIdentifier, TinyInt, SmallInt, Int, SmallDateTime, Real, Money, DateTime, Float,
            SqlVariant, NText, Bit, Decimal, Numeric, SmallMoney, BigInt, VarBinary, VarChar, Binary, Char,
            Timestamp, NVarChar, NChar, Xml
        }

        /// <summary>
        /// The designer of the table: its description and options, and its columns. designType is
        /// the developer level the tools were opened at (the form designer of its add/edit form
        /// opens at the same level); with Shift held the table type can be changed.
        /// </summary>
        public BindingAccessors(STABLEDESCRow table, int designType)
        {
            suggestedColumnNames = new AutoCompleteStringCollection();
            AccessibilityHelper = new AutoCompleteStringCollection();
            InitializeComponent();
            DeviceContext = table;
            RetryCount = designType;
            SplitterRatio = table.NAME;

            CursorCache.LoadData(DbMapping.Tables.SCOTTANG.ToString());
            if (table.COTTANG.Length > 0) CursorCache.EditValue = table.COTTANG;
            // Invoice tables (type 3) show the numbering and invoice options, category tables
            // (type 2) the category option; read-only applies to tree tables (type 0).
            if (table.TABLETYPE == 3)
            {
                DragSource.Visible = true;
                ScrollPosition.Visible = true;
                ChildControls.Visible = true;
                tsbMauSac.Visible = true;
            }
            else if (table.TABLETYPE == 2)
            {
                NetworkClient.Visible = true;
                tsbMauSac.Visible = true;
            }
            chkReadOnly.Visible = table.TABLETYPE == 0;

            HistoryList.TableName = DbMapping.Tables.SCOLUMN.ToString();
            ThumbnailCache.AfterGetData += new DataGridViewComboMenuColumn.AfterGetDataHandler(AddBooleanLabels);
            ThumbnailCache.TableName = DbMapping.Tables.STABLEDESC.ToString();
            GestureHandler.AfterGetData += new DataGridViewComboMenuColumn.AfterGetDataHandler(AddBooleanLabels);
            GestureHandler.TableName = DbMapping.Tables.STABLEDESC.ToString();
            LocaleInfo.AfterGetData += new DataGridViewComboMenuColumn.AfterGetDataHandler(AddNumericAndDateFormats);
            LocaleInfo.TableName = DbMapping.Tables.STABLEDESC.ToString();
            ApplyColumnDescriptions();

            // Each table of the database gives a suggested column name: CUSTOMER suggests CUSTOMERID.
            string sql = Config.Db.IsSqlServer
                ? "SELECT name AS Name FROM sys.objects WHERE is_ms_shipped = 0 AND type LIKE 'U%' ORDER BY name"
                : "SELECT DISTINCT TRIM(RDB$RELATION_NAME) AS Name FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG = 0 AND RDB$VIEW_CONTEXT IS NULL ORDER BY RDB$RELATION_NAME";
            foreach (DataRow row in Config.Db.GetTable(sql).Rows)
                ((AutoCompleteStringCollection)suggestedColumnNames).Add(row["Name"].ToString().Trim() + "ID");

            LayoutState.Text = table.DESCRIPTION;
            MenuItemCollection.Text = table.NAME;
            CommandHandler.LoadData(DbMapping.Tables.SFUNCTION.ToString());
            ScrollPosition.Text = table.NOTEMPLATE;
            DragSource.Checked = table.GENNO == 30;
            CommandHandler.EditValue = table.SFUNCTIONID;
            DataSourceRef.Checked = table.USEDEFAULTAEFORM == 30;
            ParentHost.SelectedIndex = Math.Min(table.TABLETYPE, ParentHost.Items.Count - 1);
            AnimationTimer.Checked = table.BARCODEPRINT == 30;
            KeyBindings.Checked = table.INVOICEPRINT == 30;
            NetworkClient.Checked = table.MUSTSELECTCATEGORY == 30;
            PrinterQueue.Checked = table.AUTOREPORT == 30;
            chkReadOnly.Checked = table.READONLY == 30;

            FbCommandColumns(table);
            BackingBuffer.AutoGenerateColumns = false;
            BackingBuffer.DataSource = ScrollBarInfo;
            if (GetModifierKeys() == Keys.Shift) ParentHost.Visible = true;
        }

        private void FbCommandColumns(STABLEDESCRow table)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = Config.Db.GetCommand("SELECT * FROM SCOLUMN WHERE STABLEDESCID = @ID");
            command.Parameters.Add("@ID", table.ID);
            ScrollBarInfo = BuildFieldSchema(table.NAME, Config.Db.GetTable(command));
        }

        /// <summary>The suggested column names (each table's name and "ID").</summary>
        private object suggestedColumnNames;

        /// <summary>Reloads the tables the grid's lookups list (after a table was added).</summary>
        internal void RefreshTables()
        {
            RefreshSchema();
        }

        internal static void ClearTableRows(object table)
        {
            ((DataTable)table).Rows.Clear();
        }

        internal static object FormatColumnDataType(ColumnDataType type)
        {
            return GetSqlTypeName(type);
        }

        /// <summary>
        /// The grid's table: one row for each column of the database table that the program does not
        /// add itself (ID, STATUS and the like), with its name (TENCOT), its SQL type (DULIEU) and
        /// its SCOLUMN description (SCOLUMNID and the SCOLUMN fields), in the order of the database.
        /// </summary>
        internal static object BuildFieldSchema(object tableName, object columns)
        {
            DataTable scolumns = (DataTable)columns ?? new DataTable();
            DataTable schema = scolumns.Clone();
            foreach (DataColumn column in schema.Columns) column.ReadOnly = false;
            schema.Columns.Add("TENCOT", typeof(string));
            schema.Columns.Add("DULIEU", typeof(string));
            schema.Columns.Add("SCOLUMNID", typeof(string));
            schema.Columns.Add("KHAC", typeof(string));
            Dictionary<string, DataRow> described = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
            if (scolumns.Columns.Contains("NAME"))
                foreach (DataRow row in scolumns.Rows) described[ConvertTo.String(row["NAME"]).Trim()] = row;
            foreach (DataRow field in Config.Db.GetTable(GetColumnsQuery(tableName)).Rows)
            {
                string name = ConvertTo.String(field[0]).Trim();
                DataRow source;
                bool isDescribed = described.TryGetValue(name, out source);
                if (!isDescribed && Array.IndexOf(ElleTix.Sys.Framework.Management.SyncConfig.StandardColumns, name.ToUpper()) >= 0) continue;
                DataRow row = schema.NewRow();
                if (isDescribed) foreach (DataColumn column in scolumns.Columns) row[column.ColumnName] = source[column];
                row["TENCOT"] = name;
                row["DULIEU"] = SqlTypeOf(field);
                row["SCOLUMNID"] = isDescribed ? source["ID"] : "";
                row["KHAC"] = "...";
                schema.Rows.Add(row);
            }
            schema.AcceptChanges();
            return schema;
        }

        /// <summary>The column's type as a column definition writes it, e.g. VARCHAR(255) or DECIMAL(18,4).</summary>
        private static string SqlTypeOf(DataRow field)
        {
            if (Config.Db.IsSqlServer)
                return Enum.GetName(typeof(System.Data.SqlDbType), ConvertTo.Int(field["xtype"])) ?? field["xtype"].ToString();
            string type = ConvertTo.String(field["field_type"]).Trim();
            int scale = -ConvertTo.Int(field["field_scale"]);
            switch (type)
            {
                case "VARCHAR":
                case "CHAR":
                    int length = ConvertTo.Int(field["field_length"]);
                    string charset = ConvertTo.String(field["field_charset"]).Trim();
                    if (charset == "UTF8") length /= 4;
                    return type + "(" + length + ")";
                case "BIGINT":
                case "INTEGER":
                case "SMALLINT":
                    return scale > 0 ? "DECIMAL(" + ConvertTo.Int(field["field_precision"]) + "," + scale + ")" : type;
                case "BLOB":
                    return "BLOB SUB_TYPE " + ConvertTo.Int(field["field_subtype"]);
                case "DOUBLE":
                    return "DOUBLE PRECISION";
                default:
                    return type;
            }
        }
    }
}
