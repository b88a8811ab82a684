/*
 * Declares tree data loading from an image and a table name, plus a DataChanged flag.
 */
using System.Drawing;

namespace ElleTix.Sys
{
    public interface ITreeDataMg
    {
        bool DataChanged { get; }
        void LoadData(Image img, string Table);
    }
}
