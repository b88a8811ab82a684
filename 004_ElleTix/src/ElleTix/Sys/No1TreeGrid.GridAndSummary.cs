/*
 * Keeps the control's tree and grid in step with their data: handlers track right-clicks on the
 * tree and summary updates, while helpers refresh the tree table and grid combo-menu columns, and
 * push per-ID item counts into the tree's rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using ElleTix.Utils;
using ElleTix.Db;
using System.Data;
using FastReport;
using DbMapping;
using ComponentFactory.Krypton.Navigator;
using System.Linq;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Toolkit;
using TextInput;

namespace ElleTix.Sys
{
    public partial class No1TreeGrid : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {

        private void RefreshSummaryBand(object sender, EventArgs e)
        {
            // Skips the work while the band is hidden.
            if (!band.Visible)
                return;
            UpdateSummaryBand(band);
        }

        private void PrepareGridColumns()
        {
            RefreshTreeTable(tvMain);
            foreach (var item in (IEnumerable)GetGridColumns(GetGridView(grMain)))
            {
                // Only combo-menu columns are reloaded and refreshed; other column types are
                // passed over.
                if (item is DataGridViewComboMenuColumn)
                {
                    ReloadComboMenuColumn((DataGridViewComboMenuColumn)item);
                    RefreshComboMenuColumn((DataGridViewComboMenuColumn)item);
                }
            }
        }

        private void OnTreeMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only right-button presses are recorded; other buttons leave mouseDownPoint at its
            // last value.
            if (e.Button != System.Windows.Forms.MouseButtons.Right) return;
            mouseDownPoint = e.Location;
        }

        /// <summary>
        /// Writes the item counts into the rows of the node and of all its descendants.
        /// </summary>
        private void UpdateItemsCount(System.Windows.Forms.TreeNode node, Dictionary<string, int> countData)
        {
            var dr = tvMain.GetDataRow(node);
            // A node without a data row stops here, and its children are not visited.
            if (dr == null) return;
            string id = dr["ID"].ToString();
            // IDs missing from countData keep their old ITEMSCOUNT; e.g. countData {"7": 3} sets
            // only the row with ID 7 to 3.
            if (countData.ContainsKey(id)) dr["ITEMSCOUNT"] = countData[id];

            if (node.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode tn in node.Nodes) UpdateItemsCount(tn, countData);
            }
        }
    }
}
