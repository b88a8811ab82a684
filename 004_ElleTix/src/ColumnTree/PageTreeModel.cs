/*
 * Supplies tree children on demand. The first time a column node with a row is asked for children,
 * it is filled with one child per column of the table that the row references. Later requests, and
 * an empty path, return the nodes already stored in the model. The image list from the constructor
 * provides the icon at index 1 for every child added here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys;


using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

using ElleTix.Db;
using DbMapping;
using ColumnModel;
using ComponentFactory.Krypton.Toolkit;

namespace ColumnTree
{
    class PageTreeModel : Aga.Controls.Tree.TreeModel
    {
        object m_imageList;

        public PageTreeModel(ImageList il) { m_imageList = il; }

        public override IEnumerable GetChildren(TreePath treePath)
        {
            Node node = treePath.LastNode as Node;
            // Only a node with no children yet is filled, so later expansions reuse the nodes
            // added here instead of adding the same columns again.
            if (treePath.LastNode != null && node.Nodes.Count == 0)
            {
                ColumnNode parentNode = (ColumnNode)treePath.LastNode;
                if (parentNode.ColumnRow != null)
                {
                    // The row's REFTABLEID picks the referenced table, and that table's NAME is
                    // the key for the column lookup.
                    Dictionary<String, SCOLUMNRow> columns = Config.GetColumns(Config.GetTableByID(((SCOLUMNRow)parentNode.ColumnRow).REFTABLEID).NAME);
                    foreach (SCOLUMNRow column in columns.Values)
                    {
                        // Each child keeps its own SCOLUMNRow, so expanding the child repeats this
                        // lookup with that column's REFTABLEID.
                        parentNode.Nodes.Add(new ColumnNode(column.CAPTION, ((ImageList)m_imageList).Images[1]) { ColumnRow = column });
                    }
                }
                foreach (Aga.Controls.Tree.Node child in parentNode.Nodes)
                    yield return child;
            }
            else
            {
                // An empty path or an already-filled node is resolved through the model's stored
                // nodes.
                Node parent = (Node)this.FindNode(treePath);
                if (parent != null)
                {
                    foreach (Aga.Controls.Tree.Node child in parent.Nodes)
                        yield return child;
                }
            }
        }
    }
}
