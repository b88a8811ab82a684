/*
 * Supplies child nodes for a tree of report columns. When a column node is expanded for the first
 * time, it fills that node from the table the column references. On later requests it returns the
 * children the node already holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Aga.Controls.Tree;
using ElleTix.Sys;
using System.Collections.Generic;
using ReportColumns;
namespace ColumnTreeModels
{
    class ColumnTreeModel : TreeModel
    {
        /// <summary>
        /// Stored as object and cast back to ImageList when a child node's icon is read from it.
        /// </summary>
        object imageList;
        public ColumnTreeModel(ImageList images)
        {
            imageList = images;
        }

        public override System.Collections.IEnumerable GetChildren(TreePath treePath)
        {

            IEnumerable<object> children = null;

            children = EnumerateChildren(treePath);



            return children;
        }

        /// <summary>
        /// This is an iterator, so no lookup or node creation runs until the caller enumerates the
        /// result.
        /// </summary>
        private IEnumerable<object> EnumerateChildren(TreePath treePath)
        {
            // Taken only when the path's last node exists and has no children yet; every other
            // path falls through to FindNode below.
            if (!((null == ((object)(treePath).LastNode)) || ((((treePath).LastNode as Node).Nodes).Count) != (0)))
            {
                ColumnNode columnNode = (ColumnNode)((treePath).LastNode);
                if (columnNode.ReferencedColumn == null)
                { yield break; }

                // Follows the column's REFTABLEID to its table, then loads that table's columns by
                // the table's NAME.
                Dictionary<string, DbMapping.SCOLUMNRow> columns = Config.GetColumns(((DbMapping.STABLEDESCRow)Config.GetTableByID((string)(((DbMapping.SCOLUMNRow)columnNode.ReferencedColumn).REFTABLEID))).NAME);
                foreach (var column in columns.Values)
                {

                    ColumnNode childNode = new ColumnNode(column.CAPTION, ((ImageList)imageList).Images[1]);
                    {

                        childNode.ReferencedColumn = column;

                    }
                    ;
                    columnNode.Nodes.Add(childNode);

                }

                // The new children are only added to columnNode.Nodes; this enumeration itself
                // yields none of them.
                yield break;
            }


            Node node = (Node)this.FindNode(treePath);
            if (node != null)
                foreach (var child in node.Nodes)
                    yield return child;
        }
    }
}
