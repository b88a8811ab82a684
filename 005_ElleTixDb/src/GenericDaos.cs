/*
 * Declares the shared status codes, comparison and logical operator codes, a row-change callback
 * type and two contracts, one for a query condition and one for a database, that the data-access
 * classes in this namespace use. Every enum member has an explicit number. ICondition pairs the
 * text of a WHERE clause with the parameters it places on a Firebird client command.
 */
namespace ElleTix.Db {
    using System;
    using FirebirdSql.Data.FirebirdClient;
    using ElleTix.Db;
    using System.Data;

    /// <summary>
    /// Values are symmetric around Inactive: Active is 30, Inactive is 0 and Deleted is -30.
    /// </summary>
    public enum RowStatus {
        Active = 30,
        Inactive = 0,
        Deleted = -30
    }

    public enum TranStatus {
        Hidden = -90,
        Voided = -60,
        Deleted = -30,
        Processing = 0,
        Closed = 30
    }

    public enum Logical {
        AND = 0,
        OR = 1
    }

    /// <summary>
    /// Each negated operator is the arithmetic negation of its opposite, so flipping the sign gives
    /// the logical complement: NOT_EQUAL is -1 (-EQUAL), LESS_OR_EQUAL is -3 (-GREATER) and
    /// GREATER_OR_EQUAL is -2 (-LESS).
    /// </summary>
    public enum Comparison {
        EQUAL = 1,
        NOT_EQUAL = -EQUAL,
        LESS = 2,
        GREATER = 3,
        LESS_OR_EQUAL = -GREATER,
        GREATER_OR_EQUAL = -LESS,
        LIKE = 4,
        NOT_LIKE = -LIKE,
        START_WITH = 5,
        END_WITH = -START_WITH,
        IS = 6,
        IS_NOT = -IS
    }

    public delegate void RowChangedHandler(object oldValue, object newValue);

    /// <summary>
    /// GetWhere supplies the clause text, PutToCommand adds the matching parameter values to the
    /// command, and GetNot yields the negated condition.
    /// </summary>
    public interface ICondition {
        string GetWhere();

        void PutToCommand(FbCommand cmd);

        ICondition GetNot();
    }

    /// <summary>
    /// Declares connection, execution and query members in terms of the System.Data.Common base
    /// types rather than a specific provider.
    /// </summary>
    internal interface IDatabase 
    {
        bool ReConnect();
        bool TryConnect();
        System.Data.Common.DbCommand GetCommand(String sql);
        void ExecSql(string sql);
        void ExecSql(System.Data.Common.DbCommand cmd);
        DataRow GetFirstRow(String sql);
        DataRow GetFirstRow(string tableName, ICondition where);
        DateTime DbDateTime();
        DateTime DbDate();
        ConnectionState State();
        System.Data.Common.DbDataReader DataReader();
        String ServerVersion();
        System.Data.Common.DbDataAdapter Adapter();
        DataTable GetTable(string tableName, ICondition where, string orderBy);
        DataTable GetTable(string tableName, ICondition where);
        DataTable GetTable(String sql);
        object GetFirstField(string sql);
        DataTable GetTable(System.Data.Common.DbCommand cmd);
        DataSet GetDataset(System.Data.Common.DbCommand cmd);
        DataSet GetDataset(String sql);
        void Disconnect();
        
    }
}
