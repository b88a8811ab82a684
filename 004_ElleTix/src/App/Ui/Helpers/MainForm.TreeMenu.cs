/*
 * Drives the context menu of the schema tree view. A right-click selects the node under the
 * pointer, and the menu's items are then enabled or shown according to that node's level and its
 * parent. The handlers add tables through an edit dialog, delete table or form definitions with
 * SQL commands, and open editors or designer pages. Tables and forms are told apart by whether the
 * selected node's parent is named "Table" or "Form". For both, the node's Name holds the database
 * ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using App.TableDesigner;
using ComponentFactory.Krypton.Navigator;
using MenuTableEditor;
using ElleTix.Sys;
using SformMaintenance;
using TonQuyDesigner;

namespace App.Ui.Helpers
{
    internal partial class MainForm : No1Form
    {
        #region Event

        /// <summary>
        /// Any button other than left hit-tests the tree and selects the node under the pointer, so
        /// the menu handlers act on it. The delete menu is shown at the cursor only for level-1
        /// nodes or the second or third root node; clicks on empty space do nothing.
        /// </summary>
        private void TreeMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                TreeNode node = treeView.GetNodeAt(e.Location);
                if (node == null)
                {
                    return;
                }

                treeView.SelectedNode = node;
                if (node.Level == 1 || node == treeView.Nodes[1] || node == treeView.Nodes[2])
                {
                    deleteMenuItem.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Sets each menu item from the current selection. Add, clipboard and edit need a level-1
        /// node. Two items are visible only under the second or third root node. Two more need a
        /// parent named "Table" or "Form", and the last of those also needs a non-empty
        /// layoutHandle.
        /// </summary>
        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            TreeNode node = treeView.SelectedNode as TreeNode;

            addButtonEnabled.Enabled = node != null && node.Level == 1;
            clipboardData.Enabled = node != null && node.Level == 1;
            editButtonEnabled.Enabled = node != null && node.Level == 1;
            dialogOwner.Visible = node != null && (node == treeView.Nodes[1] || node.Parent == treeView.Nodes[1]);
            childLevelEnabled.Visible = node != null && (node == treeView.Nodes[2] || node.Parent == treeView.Nodes[2]);
            selectedRow.Enabled = node != null && node.Parent != null && (node.Parent.Name == "Table" || node.Parent.Name == "Form");
            hasPagesEnabled.Enabled = selectedRow.Enabled && layoutHandle.Length > 0;
        }

        #endregion

        #region Method
        /// <summary>
        /// Shows the table dialog for the given kind and does nothing unless it returns OK. The
        /// dialog's row becomes a new tree node. If the group or detail box is checked, a second
        /// row is added as well. Every open page whose first control is a BindingAccessors is then
        /// refreshed.
        /// </summary>
        private void AddNodeOfType(TABLE_TYPE frm)
        {
            TableEditForm oFrm = new TableEditForm(frm);
            if (oFrm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            AddTableNode((DataRow)ReadInnerValue(oFrm), null);
            if (oFrm.GroupCheckBox.Checked || oFrm.DetailCheckBox.Checked)
            {
                AddTableNode((DataRow)ReadInnerName(oFrm), null);
            }

            foreach (KryptonPage pg in pageCollection.Pages)
            {
                if (pg.Controls[0] is BindingAccessors)
                {
                    InvokeRefresh((BindingAccessors)pg.Controls[0]);
                }
            }
        }

        private void AddTreeClick(object sender, EventArgs e)
        {
            AddNodeOfType(TABLE_TYPE.TREE);
        }

        private void AddGridClick(object sender, EventArgs e)
        {
            AddNodeOfType(TABLE_TYPE.GRID);
        }

        private void AddMasterClick(object sender, EventArgs e)
        {
            AddNodeOfType(TABLE_TYPE.MASTER);
        }

        /// <summary>
        /// Branches on the parent node's name. The Form branch deletes the SFORM row and removes
        /// the node at once. The Table branch stores the node name as the STABLEDESC ID and goes on
        /// to the try block. Nodes under any other parent are ignored.
        /// </summary>
        private void DeleteTableClick(object sender, EventArgs e)
        {
            string stableDescID = string.Empty;
            TreeNode node = treeView.SelectedNode as TreeNode;
            if (node == null || node.Parent == null)
            {
                return;
            }

            switch (node.Parent.Name)
            {
                case "Table":
                    if (AskYesNoMessage("Bạn có muốn xóa bảng '" + node.Text + "' không?") != DialogResult.Yes)
                    {
                        return;
                    }

                    stableDescID = node.Name;
                    break;

                case "Form":
                    if (AskYesNoMessage("Bạn có muốn xóa form '" + node.Text + "' không?") != DialogResult.Yes)
                    {
                        return;
                    }

                    ExecuteSqlCommand(Config.Database, "DELETE FROM SFORM WHERE ID = '" + EscapeSql(node.Name) + "'");
                    node.Parent.Nodes.Remove(node);
                    return;

                default:
                    return;
            }

            try
            {
                DbMapping.STABLEDESCRow row = new DbMapping.STABLEDESCRow(stableDescID);
                // Table names starting with "S" are refused before anything is dropped: "SMENU"
                // stops here, "ORDERS" goes on.
                if (((string)GetStableDescName(row)).StartsWith("S"))
                {
                    ShowErrorMessage("BẠN KHÔNG THỂ XÓA BẢNG HỆ THỐNG");
                    return;
                }

                // Steps run in order: drop the table, delete its description row, the optional
                // menu rows, then the column rows, then the node. If one step throws, the earlier
                // steps stay applied, the node stays in the tree, and only a warning is shown.
                ExecuteSqlCommand(Config.Database, "DROP TABLE " + GetStableDescName(row));
                DeleteStableDescRow(row);

                // Collects the names of the linked menus, one per line, so the user can see them
                // before deciding; answering no leaves those SMENU rows in place.
                DataTable dt = (DataTable)GetDatabaseTable(Config.Database, "SELECT * FROM SMENU WHERE STABLEDESCID = '" + EscapeSql(stableDescID) + "'");
                if (dt.Rows.Count > 0)
                {
                    string st = string.Empty;
                    foreach (DataRow row1 in dt.Rows)
                    {
                        st += row1["NAME"].ToString() + Environment.NewLine;
                    }

                    if (AskYesNoMessage("Bạn có muốn xóa các menu đang link tới bảng '" + node.Text + "' không?" + Environment.NewLine + st) == DialogResult.Yes)
                    {
                        ExecuteSqlCommand(Config.Database, "DELETE FROM SMENU WHERE STABLEDESCID = '" + EscapeSql(stableDescID) + "'");
                    }
                }

                // Column rows are deleted whatever the answer about menus was.
                ExecuteSqlCommand(Config.Database, "DELETE FROM SCOLUMN WHERE STABLEDESCID = '" + EscapeSql(stableDescID) + "'");

                node.Parent.Nodes.Remove(node);
            }
            catch (Exception ex)
            {
                ShowWarningMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the table designer or the form editor depending on the parent's name; nodes under
        /// any other parent are ignored.
        /// </summary>
        private void EditSelectedClick(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode as TreeNode;
            if (node == null || node.Parent == null)
            {
                return;
            }

            if (node.Parent.Name == "Table")
            {
                OpenTableDesign(node);
            }
            else if (node.Parent.Name == "Form")
            {
                EditFormDefinition(node);
            }
        }
        #endregion

        #region Utils

        /// <summary>
        /// Loads the form whose ID is the node's Name into the editor dialog. Both OK and Yes count
        /// as accepted. The node's text is refreshed from the edited row, and Yes also opens that
        /// form's designer.
        /// </summary>
        private void EditFormDefinition(TreeNode node)
        {
            string ID = node.Name;
            SFORMAe oFrm = new SFORMAe();
            ReloadForm(oFrm, ID);
            DialogResult result = oFrm.ShowDialog();
            if (result != DialogResult.OK && result != DialogResult.Yes)
            {
                return;
            }

            DbMapping.SFORMRow rowSource = new DbMapping.SFORMRow((DataRow)GetFormDataRow(oFrm));
            node.Text = (string)GetRowName(rowSource);

            if (result == DialogResult.Yes)
            {
                OpenDesignerForForm(rowSource);
            }
        }

        /// <summary>
        /// Picks a designer page by form type. TON_QUY and TON_QUY_TAB share the ledger designer,
        /// and four types share OpenDesign. A type not listed opens nothing.
        /// </summary>
        private void OpenDesignerForForm(DbMapping.SFORMRow rowSource)
        {
            switch ((FORM_TYPE)GetFormType(rowSource))
            {
                case FORM_TYPE.CONG_NO_TRU_DUOI: this.OpenDebtDeductDesign(rowSource); break;
                case FORM_TYPE.QUAN_TRI: this.OpenAdminDesign(rowSource); break;
                case FORM_TYPE.TON_QUY: this.OpenLedgerDesign(rowSource); break;
                case FORM_TYPE.TON_QUY_TAB: this.OpenLedgerDesign(rowSource); break;
                case FORM_TYPE.CONG_NO_THEO_DON: this.OpenDebtDesign(rowSource); break;
                case FORM_TYPE.THEM_SUA: this.OpenDesign(rowSource); break;
                case FORM_TYPE.CUSTOM_CONTROL: this.OpenDesign(rowSource); break;
                case FORM_TYPE.CUSTOM_FORM: this.OpenDesign(rowSource); break;
                case FORM_TYPE.THEM_SUA_KO_THEO_LOAI: this.OpenDesign(rowSource); break;
                case FORM_TYPE.TON_KHO: this.OpenInventoryDesign(rowSource); break;
            }
        }

        /// <summary>
        /// Each Open…Design helper builds a designer control for the row and opens it as a page
        /// titled "Thiết kế - " plus the form name. The debt, debt-deduct and admin variants also
        /// append the form category.
        /// </summary>
        private void OpenInventoryDesign(DbMapping.SFORMRow p)
        {
            TonKhoDesign oFrm = new TonKhoDesign(p);
            OpenPage("Thiết kế - " + GetRowName(p), oFrm, true);
        }

        private void OpenLedgerDesign(DbMapping.SFORMRow p)
        {
            TonQuyDesignControl oFrm = new TonQuyDesignControl(p);
            OpenPage("Thiết kế - " + GetRowName(p), oFrm, true);
        }

        private void OpenDebtDesign(DbMapping.SFORMRow p)
        {
            SformDetailControl oFrm = new SformDetailControl(p);
            OpenPage("Thiết kế - " + GetRowName(p) + " - loại " + GetFormCategory(p).ToString(), oFrm, true);
        }

        private void OpenDebtDeductDesign(DbMapping.SFORMRow p)
        {
            ResourceHost.DebtReportControl oFrm = new ResourceHost.DebtReportControl(p);
            OpenPage("Thiết kế - " + GetRowName(p) + " - loại " + GetFormCategory(p).ToString(), oFrm, true);
        }

        private void OpenAdminDesign(DbMapping.SFORMRow p)
        {
            ReportDesigner.ReportSettingsControl oFrm = new ReportDesigner.ReportSettingsControl(p);
            OpenPage("Thiết kế - " + GetRowName(p) + " - loại " + GetFormCategory(p).ToString(), oFrm, true);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Hara becomes O''Hara; null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
