/*
 * Holds three public strings for a table, its columns and its values, all set by the constructor.
 */
namespace ElleTix.Sys
{
    public class CustomInsertDataArgs
    {
        public string Columns;
        public string Table;
        public string Values;

        /// <summary>
        /// Argument order is table, columns, values, not the field order; each is stored unchecked,
        /// so null passes through.
        /// </summary>
        public CustomInsertDataArgs(string table, string columns, string values)
        {
            Table = table;

            Columns = columns;

            Values = values;
        }
    }
}
