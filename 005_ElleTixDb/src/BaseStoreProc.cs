/*
 * Calls a stored procedure or function named at construction. Derived classes fill ParamIn and
 * ParamOut, and Exec runs CallStore, keeps the resulting DataSet and returns its first table. On
 * Firebird, output parameters are added and their values copied back into the ParamOut entries.
 * When DbConfig.Db.IsSqlServer is true, the call is built as an EXECUTE statement and run through
 * a SqlDataAdapter.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace ElleTix.Db
{
    /// <summary>
    /// Pairs a value with its provider type. For entries in ParamOut, Value is overwritten after
    /// the call.
    /// </summary>
    public class BaseStoreParam
    {
        public FbDbType Type;
        public object Value;
        public BaseStoreParam(object val,FbDbType type)
        {
            this.Type = type;
            this.Value = val;
        }
    }
    public class BaseStoreProc
    {
        public const string DATASET_NAME = "Dataset";
        string procName;
        DataSet ds;
        /// <summary>
        /// Keys are passed as parameter names. On the SQL Server path, each key gets an "@" prefix
        /// in the EXECUTE text.
        /// </summary>
        protected Dictionary<string, BaseStoreParam> ParamIn;
        protected Dictionary<string, BaseStoreParam> ParamOut;
        /// <summary>
        /// When true, the command type stays text, so procName itself is run as the command text.
        /// </summary>
        bool isFunction;
        #region private methods
        private void CallStore()
        {
            FbCommand cmd = DbConfig.Db.GetCommand(procName);
            if (!isFunction)
                cmd.CommandType = CommandType.StoredProcedure;
            foreach (KeyValuePair<string, BaseStoreParam> dpr in ParamIn)
            {
                cmd.Parameters.Add(dpr.Key, dpr.Value.Type).Value = dpr.Value.Value;
            }
            if (!DbConfig.Db.IsSqlServer)
            {
                foreach (KeyValuePair<string, BaseStoreParam> dpr in ParamOut)
                {
                    FbParameter  param = new FbParameter(dpr.Key, dpr.Value.Type);
                    param.Direction = ParameterDirection.Output;
                    // Decimal outputs get scale 4 and VarChar outputs size 255. Other types get no
                    // size.
                    if (dpr.Value.Type == FbDbType.Decimal) param.Scale = 4;
                    else if (dpr.Value.Type == FbDbType.VarChar) param.Size = 255;
                    cmd.Parameters.Add(param);
                }
            }
            if (DbConfig.Db.IsSqlServer)
            {
                string param = "";
                foreach (KeyValuePair<string, BaseStoreParam> dpr in ParamIn)
                {
                    if (param.Length > 0) param += ",";
                    param += "@" + dpr.Key;
                }
                // For ParamIn keys A and B this gives "EXECUTE [Proc] @A,@B". No output parameters
                // are added on this path, so ParamOut keeps its values.
                cmd.CommandText = "EXECUTE [" + procName + "] " + param + "";
            }
            ds = new DataSet(DATASET_NAME);
            if (DbConfig.Db.IsSqlServer)
            {
                System.Data.SqlClient.SqlDataAdapter sqlAdapter = new System.Data.SqlClient.SqlDataAdapter(DbConfig.Db.CreateCommand(cmd));
                
                sqlAdapter.Fill(ds);
            }
            else
            {
                // The adapter is kept in da and exposed through Adapter.
                da = new FbDataAdapter(cmd);
                da.Fill(ds);
                if (ParamOut != null && ParamOut.Count > 0)
                {
                    foreach (FbParameter param in cmd.Parameters)
                    {
                        if (param.Direction == ParameterDirection.Output)
                        {
                            // Results are matched back by name, so each output ParameterName must
                            // equal its ParamOut key.
                            ParamOut[param.ParameterName].Value = param.Value;
                        }
                    }
                }
            }
        }
        #endregion

        public DataTable FirstDataTable
        {
            get
            {
                // Null before Exec runs or when no table was filled.
                return (ds != null && ds.Tables.Count != 0 ? ds.Tables[0] : null);
            }
        }

        public BaseStoreProc(string StoreProcedureName, bool IsFunction)
        {
            ParamIn = new Dictionary<string, BaseStoreParam>();
            ParamOut = new Dictionary<string, BaseStoreParam>();
            this.procName = StoreProcedureName;
            this.isFunction = IsFunction;
        }

        public DataSet Dataset
        {
            get
            {
                return ds;
            }
        }

        public FbDataAdapter Adapter
        {
            get
            {
                return da;
            }
        }

        public DataTable Exec()
        {
            CallStore();
            return FirstDataTable;
        }

        public FbDataAdapter da;
        
       
    }
}
