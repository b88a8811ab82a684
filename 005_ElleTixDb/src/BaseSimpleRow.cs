using System.Data;
namespace ElleTix.Db
{
    /// <summary>
    /// Holds one DataRow, which may be null until a subclass loads it.
    /// </summary>
    public class BaseSimpleRow
    {
        /// <summary>
        /// Row in DataTable
        /// </summary>
        public DataRow Row;

        /// <summary>
        /// Instantiate a Record
        /// </summary>
        /// <param name="r">DataROw</param>
        public BaseSimpleRow(DataRow r)
        {
            Row = r;
        }
    }
     
}
