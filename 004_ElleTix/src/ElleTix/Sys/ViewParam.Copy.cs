/*
 * Holds one column row with an optional column name and a reference ID, all set by the
 * constructor.
 */
using DbMapping;
namespace ElleTix.Sys
{
    public class ViewParam
    {
        public string colName;
        public SCOLUMNRow colRow;
        public string RefCoumnID = null;
        public ViewParam(SCOLUMNRow colRow, string colName, string RefCoumnID)
        {
            this.RefCoumnID = RefCoumnID;
            // Skipping a null colName still leaves the field null.
            if (colName != null)
            {
                this.colName = colName;
            }
            this.colRow = colRow;

        }
    }
}
