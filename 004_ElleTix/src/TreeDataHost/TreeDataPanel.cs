/*
 * Holds an ITreeDataMg object and returns it either as given or as a Form.
 */
using System.Windows.Forms;
using ElleTix.Sys;

namespace TreeDataHost
{
    internal class TreeDataPanel
    {
        ITreeDataMg Td;
        public TreeDataPanel(ITreeDataMg t)
        {
            Td = t;
        }

        public ITreeDataMg GetTreeData()
        {
            return Td;
        }

        /// <summary>
        /// Yields null, rather than throwing, when the held object is not a Form.
        /// </summary>
        public Form Form { get { return (Td as Form); } }
    }
}
