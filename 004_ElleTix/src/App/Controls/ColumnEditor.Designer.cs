namespace App.Controls
{
    internal partial class ColumnEditor : System.Windows.Forms.UserControl
    {

        internal static System.Data.DataTable BuildColumnTable(object source, object columnConfigs)
        {
            System.Data.DataTable outputTable = new System.Data.DataTable();
            outputTable.Columns.Add("CAPTION", typeof(string));
            outputTable.Columns.Add("TENCOT", typeof(string));
            outputTable.Columns.Add("DULIEU", typeof(string));
            outputTable.Columns.Add("ALLOWEMPTY", typeof(string));
            outputTable.Columns.Add("ALLOWDUPLICATE", typeof(string));
            outputTable.Columns.Add("ISSYSTEM", typeof(int));
            outputTable.Columns.Add("MINVALUE", typeof(decimal));
            outputTable.Columns.Add("MAXVALUE", typeof(decimal));
            outputTable.Columns.Add("ENABLECONFIGID", typeof(string));
            outputTable.Columns.Add("TITLECONFIGID", typeof(string));
            outputTable.Columns.Add("DEFAULTCONFIGID", typeof(string));
            outputTable.Columns.Add("SFUNCTIONID", typeof(string));
            outputTable.Columns.Add("TOOLTIP", typeof(string));
            outputTable.Columns.Add("TAG", typeof(string));
            outputTable.Columns.Add("CONTROLTYPE", typeof(string));
            outputTable.Columns.Add("FORMAT", typeof(string));
            outputTable.Columns.Add("SHOWONLOOKUP", typeof(int));
            outputTable.Columns.Add("AUTOREPORT", typeof(string));
            outputTable.Columns.Add("REFTABLEID", typeof(string));
            outputTable.Columns.Add("KHAC", typeof(string));
            outputTable.Columns.Add("SCOLUMNID", typeof(string));

            string tableName = (string)ForwardToLegacyHelper(source);
            System.Data.DataTable fieldTable = (System.Data.DataTable)GetDatabaseTable(ElleTix.Sys.Config.DbAccess, tableName);
            string systemFields = "ID,STATUS,USERMODIFIEDID,TIMEMODIFIED,TIMECREATED,SORTORDER,USERCREATEDID,PARENTID,PARENTDIR,ITEMTYPE,AUTOID,SIMAGEID,";

            foreach (System.Data.DataRow fieldRow in fieldTable.Rows)
            {
                string fieldName = fieldRow["Field_Name"].ToString().Trim();
                if (fieldName == "CHID" || fieldName == "TICKCOUNT")
                {
                    continue;
                }

                string fieldKey = fieldName.ToUpper() + ",";
                if (("," + systemFields).Contains("," + fieldKey))
                {
                    continue;
                }

                System.Data.DataRow newRow = outputTable.NewRow();
                newRow["TENCOT"] = fieldName;

                string dataType;
                if (GetDatabaseIsSqlServer(ElleTix.Sys.Config.DbAccess))
                {
                    DbTypeCodes.ColumnType typeCode = (DbTypeCodes.ColumnType)ParseInt(fieldRow["xtype"].ToString());
                    dataType = (string)ConvertUsingHelper(typeCode);
                    switch (typeCode)
                    {
                        case DbTypeCodes.ColumnType.DECIMAL:
                            dataType = string.Concat(new string[] { dataType, "(", fieldRow["prec"].ToString(), ",", fieldRow["scale"].ToString(), ")" });
                            break;
                        case DbTypeCodes.ColumnType.VARBINARY:
                        case DbTypeCodes.ColumnType.VARCHAR:
                        case DbTypeCodes.ColumnType.CHAR:
                        case DbTypeCodes.ColumnType.NVARCHAR:
                        case DbTypeCodes.ColumnType.NCHAR:
                            if (fieldRow["prec"].ToString() == "-1")
                            {
                                dataType = dataType + "(MAX)";
                            }
                            else
                            {
                                dataType = string.Concat(dataType, "(", fieldRow["prec"].ToString(), ")");
                            }
                            break;
                    }

                    dataType = dataType.Trim().ToUpper();
                }
                else
                {
                    dataType = fieldRow["Field_Type"].ToString().Trim();
                    if (dataType == "VARCHAR" || dataType == "CHAR")
                    {
                        dataType = string.Concat(dataType, "(", (ParseInt(fieldRow["FIELD_LENGTH"].ToString()) / 4).ToString(), ")");
                    }
                    else if (dataType == "BIGINT" && !fieldRow.IsNull("FIELD_PRECISION")
                             && (fieldRow["FIELD_PRECISION"].ToString() != "0" || fieldRow["FIELD_SCALE"].ToString() != "0"))
                    {
                        dataType = string.Concat(new string[] { "DECIMAL(", fieldRow["FIELD_PRECISION"].ToString(), ", ", (-(short)fieldRow["FIELD_SCALE"]).ToString(), ")" });
                    }
                }

                newRow["DULIEU"] = dataType;
                newRow["KHAC"] = "Khác";

                if (columnConfigs != null)
                {
                    System.Data.DataRow[] by = ((System.Data.DataTable)columnConfigs).Select(string.Concat("NAME='", fieldName.Replace("'", "''"), "'"));
                    if (by.Length > 0)
                    {
                        System.Data.DataRow ce = by[0];
                        newRow["SCOLUMNID"] = ce["ID"];
                        newRow["CAPTION"] = ce["CAPTION"];
                        newRow["CONTROLTYPE"] = ce["CONTROLTYPE"];
                        newRow["FORMAT"] = ce["FORMAT"];
                        newRow["REFTABLEID"] = ce["REFTABLEID"];
                        newRow["ALLOWEMPTY"] = ce["ALLOWEMPTY"];
                        newRow["SHOWONLOOKUP"] = ce["SHOWONLOOKUP"];
                        newRow["AUTOREPORT"] = ce["AUTOREPORT"];
                        newRow["ALLOWDUPLICATE"] = ce["ALLOWDUPLICATE"];
                        newRow["ISSYSTEM"] = ce["ISSYSTEM"];
                        newRow["TITLECONFIGID"] = ce["TITLECONFIGID"];
                        newRow["MINVALUE"] = ce["MINVALUE"];
                        newRow["MAXVALUE"] = ce["MAXVALUE"];
                        newRow["ENABLECONFIGID"] = ce["ENABLECONFIGID"];
                        newRow["TITLECONFIGID"] = ce["TITLECONFIGID"];
                        newRow["DEFAULTCONFIGID"] = ce["DEFAULTCONFIGID"];
                        newRow["SFUNCTIONID"] = ce["SFUNCTIONID"];
                        newRow["TOOLTIP"] = ce["TOOLTIP"];
                        newRow["TAG"] = ce["TAG"];
                    }
                }

                outputTable.Rows.Add(newRow);
                outputTable.AcceptChanges();
            }

            return outputTable;
        }
    }
}
