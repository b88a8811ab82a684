namespace ElleTix.Sys
{
    /// <summary>Cache loads that PrintService calls at start (it passes null: every table).</summary>
    public partial class Config
    {
        /// <summary>Reads the table descriptions (STABLEDESC) into the cache again.</summary>
        public static void CacheTable(string tableName)
        {
            LoadTables();
        }

        /// <summary>Reads the column descriptions (SCOLUMN) into the cache again.</summary>
        public static void CacheColumn(string tableName)
        {
            LoadColumns();
        }
    }
}
