using System;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The parts of a SELECT that a CustomLoadData handler may change before the query runs
    /// ("SELECT Select FROM From WHERE Where ORDER BY OrderBy"); parameters go on Command.
    /// </summary>
    public class CustomLoadDataArgs : EventArgs
    {
        public FbCommand Command;
        public string Select;
        public string From;
        public string Where;
        public string OrderBy;
        public string GroupBy = "";

        public CustomLoadDataArgs(FbCommand command, string select, string from, string where, string orderBy)
        {
            Command = command;
            Select = select ?? "";
            From = from ?? "";
            Where = where ?? "";
            OrderBy = orderBy ?? "";
        }

        /// <summary>Adds a condition to Where, joined with AND when Where already has one.</summary>
        public void And(string condition)
        {
            if (string.IsNullOrEmpty(condition)) return;
            Where = Where.Trim().Length > 0 ? "(" + Where + ") AND (" + condition + ")" : condition;
        }

        /// <summary>The whole query: SELECT Select FROM From [WHERE Where] [GROUP BY GroupBy] [ORDER BY OrderBy].</summary>
        public string ToSqlString()
        {
            return "SELECT " + Select + " FROM " + From + (Where.Length > 0 ? " WHERE " + Where : "")
                + (GroupBy.Length > 0 ? " GROUP BY " + GroupBy : "") + (OrderBy.Length > 0 ? " ORDER BY " + OrderBy : "");
        }
    }
}
