using System.Data;

namespace ElleTix.Sys
{
    /// <summary>
    /// The member the table editor (MenuTableEditor.TableEditForm) needs while No1TreeTable's own
    /// bodies are not in the build (devtools, issue 14; the tree's owner may take it over).
    /// </summary>
    public partial class No1TreeTable
    {
        /// <summary>
        /// The SORTORDER of a new row put last under parentId ("" for the top level) in a tree
        /// table (ID/PARENTID/SORTORDER): one more than the largest numeric order among its
        /// siblings, five digits wide so that the text column sorts as the numbers do.
        /// </summary>
        public static string GetSortOrder(string parentId, string table)
        {
            string where = string.IsNullOrEmpty(parentId)
                ? "PARENTID IS NULL OR PARENTID = ''"
                : "PARENTID = '" + parentId.Replace("'", "''") + "'";
            int last = 0;
            foreach (DataRow row in Config.Db.GetTable("SELECT SORTORDER FROM \"" + table + "\" WHERE " + where).Rows)
            {
                int order;
                if (int.TryParse(row[0].ToString().Trim(), out order) && order > last)
                    last = order;
            }
            return (last + 1).ToString("D5");
        }
    }
}
