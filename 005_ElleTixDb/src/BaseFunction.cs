/*
 * Runs a database function or selectable procedure and returns either one scalar value or the
 * first result table. Each key in parameters is used both as the parameter name and as the
 * placeholder in the argument list. For keys "@A" and "@B", the scalar form becomes "SELECT
 * F(@A,@B) FROM RDB$DATABASE". With no parameters it becomes "F()".
 */
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace ElleTix.Db
{
    public class BaseFunction
    {
        #region private methods
        public static object GetObject(string FunctionName, bool isScalar, params KeyValuePair<string, object>[] parameters)
        {
            FbCommand cmd = DbConfig.Db.GetCommand("");
            for (int i = 0; i < parameters.Length; i++)
            {
                FbParameter param = new FbParameter(parameters[i].Key,parameters[i].Value );
                
                cmd.Parameters.Add(param);
            }
            string param1 = "";
            foreach (KeyValuePair<string, object> dpr in parameters)
            {
                if (param1.Length > 0) param1 += ",";
                param1 += dpr.Key;
            }
            if (isScalar)
            {
                // RDB$DATABASE is Firebird's one-row system table, so the function is evaluated
                // exactly once.
                cmd.CommandText = "SELECT " + FunctionName + "(" + param1 + ") FROM RDB$DATABASE";
                return cmd.ExecuteScalar();
            }
            else
            {
                // Non-scalar calls select every column the procedure returns and hand back the
                // first table filled into the DataSet.
                cmd.CommandText = "SELECT * FROM " + FunctionName + "(" + param1 + ")";
                FbDataAdapter adapter = new FbDataAdapter(cmd);
                DataSet ds = new DataSet(FunctionName);
                adapter.Fill(ds);
                return ds.Tables[0];
            }
        }
        #endregion
    }
}
