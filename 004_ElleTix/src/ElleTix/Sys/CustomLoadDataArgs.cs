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
    }
}
