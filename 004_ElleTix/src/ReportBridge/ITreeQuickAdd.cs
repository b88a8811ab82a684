/*
 * Declares quick-add input seeded with a parent ID, directory and sort order, returning a DataRow.
 */
using System.Data;

namespace ElleTix.Sys
{
    public interface ITreeQuickAdd
    {
        void SetData(string ParentID, string ParentDir, string SortOrder);
        DataRow GetDataRow();
    }
}
