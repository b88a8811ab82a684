using System.Data;
using System.Text;
using ElleTix.Db;

namespace ColumnTypeChanger
{
    /// <summary>The database's tables and stored procedures, read from its catalog (Firebird).</summary>
    internal static class SchemaUtils
    {
        /// <summary>The user tables (column Name).</summary>
        public static DataTable GetTableList(Database database)
        {
            return database.GetTable("SELECT TRIM(RDB$RELATION_NAME) AS Name FROM RDB$RELATIONS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 AND RDB$VIEW_BLR IS NULL ORDER BY RDB$RELATION_NAME");
        }

        /// <summary>The stored procedures (column NAME).</summary>
        public static DataTable GetStoreList(Database database)
        {
            return database.GetTable("SELECT TRIM(RDB$PROCEDURE_NAME) AS NAME FROM RDB$PROCEDURES WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0 ORDER BY RDB$PROCEDURE_NAME");
        }

        /// <summary>
        /// The statement that creates the procedure again (its parameters, outputs and body);
        /// with alter, CREATE OR ALTER.
        /// </summary>
        public static string GetStoredDefinition(Database database, string name, bool alter)
        {
            FirebirdSql.Data.FirebirdClient.FbCommand command = database.GetCommand(
                "SELECT TRIM(p.RDB$PARAMETER_NAME) AS PNAME, p.RDB$PARAMETER_TYPE AS PTYPE, f.RDB$FIELD_TYPE AS FTYPE, f.RDB$FIELD_LENGTH AS FLEN, f.RDB$CHARACTER_LENGTH AS CLEN, f.RDB$FIELD_PRECISION AS FPREC, f.RDB$FIELD_SCALE AS FSCALE, f.RDB$FIELD_SUB_TYPE AS FSUB " +
                "FROM RDB$PROCEDURE_PARAMETERS p JOIN RDB$FIELDS f ON f.RDB$FIELD_NAME = p.RDB$FIELD_SOURCE WHERE p.RDB$PROCEDURE_NAME = @NAME ORDER BY p.RDB$PARAMETER_TYPE, p.RDB$PARAMETER_NUMBER");
            command.Parameters.Add("@NAME", name);
            StringBuilder inputs = new StringBuilder();
            StringBuilder outputs = new StringBuilder();
            foreach (DataRow row in database.GetTable(command).Rows)
            {
                StringBuilder target = ElleTix.Utils.ConvertTo.Int(row["PTYPE"]) == 0 ? inputs : outputs;
                if (target.Length > 0) target.Append(", ");
                target.Append(row["PNAME"] + " " + TypeName(row));
            }
            FirebirdSql.Data.FirebirdClient.FbCommand source = database.GetCommand("SELECT RDB$PROCEDURE_SOURCE FROM RDB$PROCEDURES WHERE RDB$PROCEDURE_NAME = @NAME");
            source.Parameters.Add("@NAME", name);
            return (alter ? "CREATE OR ALTER PROCEDURE " : "CREATE PROCEDURE ") + name
                + (inputs.Length > 0 ? " (" + inputs + ")" : "")
                + (outputs.Length > 0 ? " RETURNS (" + outputs + ")" : "")
                + " AS " + ElleTix.Utils.ConvertTo.String(database.GetFirstField(source));
        }

        private static string TypeName(DataRow field)
        {
            int scale = -ElleTix.Utils.ConvertTo.Int(field["FSCALE"]);
            switch (ElleTix.Utils.ConvertTo.Int(field["FTYPE"]))
            {
                case 7: return scale > 0 ? "NUMERIC(4," + scale + ")" : "SMALLINT";
                case 8: return scale > 0 ? "NUMERIC(9," + scale + ")" : "INTEGER";
                case 16: return scale > 0 ? "NUMERIC(" + ElleTix.Utils.ConvertTo.Int(field["FPREC"]) + "," + scale + ")" : "BIGINT";
                case 10: return "FLOAT";
                case 27: return "DOUBLE PRECISION";
                case 12: return "DATE";
                case 13: return "TIME";
                case 35: return "TIMESTAMP";
                case 14: return "CHAR(" + ElleTix.Utils.ConvertTo.Int(field["CLEN"]) + ")";
                case 37: return "VARCHAR(" + ElleTix.Utils.ConvertTo.Int(field["CLEN"]) + ")";
                case 261: return "BLOB SUB_TYPE " + ElleTix.Utils.ConvertTo.Int(field["FSUB"]);
                default: return "VARCHAR(255)";
            }
        }
    }
}
