/*
 * Carries the table, column and value text for one custom insert as public, mutable strings.
 */
namespace ElleTix.Sys
{
public class CustomInsertDataArgs
    {
        public string Columns;
        public string Table;
        public string Values;
        /// <summary>
        /// Callers pass the table first, then the columns, then the values.
        /// </summary>
        public CustomInsertDataArgs(string table, string columns, string values)
        {
            Columns = columns;
            Table = table;
            Values = values;
        }
    }
}
