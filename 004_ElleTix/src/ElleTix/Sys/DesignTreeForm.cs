/*
 * Drives the right-click menu and the actions of a design tree whose nodes stand for tables (under
 * a root named "Table") and forms (under a root named "Form"). Right mouse presses select the node
 * under the pointer and may pop up the menu, and menu opening enables or shows items based on the
 * selected node's level and parent. Menu commands create table records through a dialog, delete a
 * table or form from the database and the tree, or open the editor for a form. A confirmed form
 * edit can go on to a designer page chosen by the form's FORM_TYPE.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Sys.Ts;
using Aspose.Cells;
using DbMapping;
using System.Data.SqlClient;
using System.Collections.Generic;
using ComponentFactory.Krypton.Navigator;
namespace ElleTix.Sys
{
    partial class DesignTreeForm : No1Form
    {
        /// <summary>
        /// Left-button presses are ignored entirely. For any other button, the node under the
        /// pointer becomes selected first, so the menu handlers below act on that node.
        /// </summary>
        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            TreeNode item = null;
            if (e.Button == MouseButtons.Left)
                return;

            if ((item = activeNode.GetNodeAt(e.Location)) == null)
                return;

            activeNode.SelectedNode = item;
            // The menu pops up for level-1 nodes and for the second and third root nodes. The tree
            // needs at least three roots, or indexing Nodes[2] throws.
            if ((item.Level == 1) || (item == activeNode.Nodes[1]) || (item == activeNode.Nodes[2]))
                keyboardState.Show(Cursor.Position);
        }

        private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Copy, edit and delete apply only to level-1 nodes, which are the children of a root.
            clipboardData.Enabled = (activeNode.SelectedNode != null) && (activeNode.SelectedNode.Level == 1);
            editItem.Enabled = (activeNode.SelectedNode != null) && (activeNode.SelectedNode.Level == 1);
            deleteItem.Enabled = (activeNode.SelectedNode != null) && (activeNode.SelectedNode.Level == 1);
            // Expand shows only on the second root or its direct children, and collapse does the
            // same for the third root.
            expandItem.Visible = (activeNode.SelectedNode != null) && ((activeNode.SelectedNode == activeNode.Nodes[1]) || (activeNode.SelectedNode.Parent == activeNode.Nodes[1]));
            collapseItem.Visible = (activeNode.SelectedNode != null) && ((activeNode.SelectedNode == activeNode.Nodes[2]) || (activeNode.SelectedNode.Parent == activeNode.Nodes[2]));
            designItem.Enabled = (activeNode.SelectedNode != null) && (activeNode.SelectedNode.Parent != null) && ((activeNode.SelectedNode.Parent.Name == "Table") || (activeNode.SelectedNode.Parent.Name == "Form"));
            // Export also needs pastedText to be non-empty, on top of the design rule.
            exportItem.Enabled = designItem.Enabled && (pastedText.Length > 0);
        }

        /// <summary>
        /// Shows the wrapper dialog for the given table type and adds nothing unless the user
        /// confirms with OK. When create-form or create-menu is ticked, a second node is added.
        /// Every open page whose first control is a ColumnEditor is then reloaded.
        /// </summary>
        private void LoadTableRows(TABLE_TYPE type)
        {
            TableModels.IRecordWrapper editTable = new TableModels.IRecordWrapper(type);
            if (DialogResult.OK != editTable.ShowDialog())
                return;

            AddTableNode((DataRow)GetWrappedRecord(editTable), null);
            if (editTable.chkCreateForm.Checked || editTable.chkCreateMenu.Checked)
                AddTableNode((DataRow)GetWrappedValue(editTable), null);

            foreach (KryptonPage page in cursorPosition.Pages)
            {
                if (page.Controls[0] is App.Controls.ColumnEditor)
                    ReloadRecord((App.Controls.ColumnEditor)page.Controls[0]);
            }
        }

        private void OnTreeMenuClick(object sender, EventArgs e)
        {
            LoadTableRows(TABLE_TYPE.TREE);
        }

        private void OnGridMenuClick(object sender, EventArgs e)
        {
            LoadTableRows(TABLE_TYPE.GRID);
        }

        private void OnMasterMenuClick(object sender, EventArgs e)
        {
            LoadTableRows(TABLE_TYPE.MASTER);
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            TreeNode item = activeNode.SelectedNode;
            // Root nodes and an empty selection are ignored, and only children of "Table" or
            // "Form" can be deleted.
            if ((item == null) || (item.Parent == null))
                return;

            if (item.Parent.Name != "Table")
            {
                if (item.Parent.Name != "Form")
                    return;

                if (DialogResult.Yes != MessageBoxEx.Show("Bạn có muốn xóa form '" + item.Text + "' không?", MessageBoxButtons.YesNo))
                    return;

                // The node name is the SFORM ID, and single quotes are doubled before it goes into
                // the literal.
                Config.DbAccess.ExecuteNoneQuery("DELETE FROM SFORM WHERE ID = '" + item.Name.Replace("'", "''") + "'");
                item.Parent.Nodes.Remove(item);
                return;
            }

            if (DialogResult.Yes != MessageBoxEx.Show("Bạn có muốn xóa bảng '" + item.Text + "' không?", MessageBoxButtons.YesNo))
                return;

            // For tables, the node name is the STABLEDESC ID, which is used to load the record and
            // to filter the menu and column rows.
            string STABLEDESCID = item.Name;
            try
            {
                DbMapping.STABLEDESCRow table = new DbMapping.STABLEDESCRow(STABLEDESCID);
                string idLiteral = STABLEDESCID.Replace("'", "''");

                // Any table name beginning with "S" is refused before anything is dropped or
                // deleted.
                if (table.TABLENAME.StartsWith("S"))
                {
                    MessageBox.Show("BẠN KHÔNG THỂ XÓA BẢNG HỆ THỐNG");
                    return;
                }

                // The steps run in order: drop the physical table, delete its description record,
                // optionally delete linked menus, and delete its column rows. If one step throws,
                // the steps before it stay done, and the node is kept in the tree.
                Config.DbAccess.ExecuteNoneQuery("DROP TABLE " + table.TABLENAME);
                DbMapping.STABLEDESCAc.Delete(table);

                DataTable dtMenu = (DataTable)Config.DbAccess.ExecuteScalar("SELECT * FROM SMENU WHERE STABLEDESCID = '" + idLiteral + "'");
                if (dtMenu.Rows.Count > 0)
                {
                    string msg = "";
                    // The NAME of each linked menu goes on its own line of the confirmation text.
                    // For example, two menus "A" and "B" give "A\r\nB\r\n".
                    foreach (DataRow r in dtMenu.Rows)
                        msg += r["NAME"].ToString() + "\r\n";

                    if (DialogResult.Yes == MessageBoxEx.Show("Bạn có muốn xóa các menu đang link tới bảng '" + item.Text + "' không?" + "\r\n" + msg, MessageBoxButtons.YesNo))
                        Config.DbAccess.ExecuteNoneQuery("DELETE FROM SMENU WHERE STABLEDESCID = '" + idLiteral + "'");
                }

                Config.DbAccess.ExecuteNoneQuery("DELETE FROM SCOLUMN WHERE STABLEDESCID = '" + idLiteral + "'");
                item.Parent.Nodes.Remove(item);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Routes the selected node by its parent's name: table children open the table design,
        /// form children open the form editor, and anything else does nothing.
        /// </summary>
        private void UpdateMenuState(object sender, EventArgs e)
        {
            TreeNode nodeForm = activeNode.SelectedNode;
            if ((nodeForm == null) || (nodeForm.Parent == null))
                return;

            if (nodeForm.Parent.Name == "Table")
            {
                ShowTableDesign(nodeForm);
                return;
            }

            if (nodeForm.Parent.Name == "Form")
                EditFormNode(nodeForm);
        }

        private void EditFormNode(TreeNode nodeForm)
        {
            string table = nodeForm.Name;
            SFORMAe editForm = new SFORMAe();
            ReloadForm(editForm, table);
            DialogResult dr = editForm.ShowDialog();
            // Yes counts as a confirmed edit like OK, and it also opens the designer afterwards.
            if ((dr != DialogResult.OK) && (dr != DialogResult.Yes))
                return;

            DataRow dForm = (DataRow)GetFormDataRow(editForm);
            SFORMRow rForm = new SFORMRow(dForm);
            // The node caption is refreshed from the edited row so the tree shows the new name.
            nodeForm.Text = (string)GetRowName(rForm);
            if (dr == DialogResult.Yes)
                OpenFormDesigner(rForm);
        }

        private void OpenFormDesigner(SFORMRow c)
        {
            // Each group of form types maps to one designer. Any type not listed here opens
            // nothing.
            switch ((FORM_TYPE)GetFormType(c))
            {
                case FORM_TYPE.THEM_SUA:
                case FORM_TYPE.CUSTOM_CONTROL:
                case FORM_TYPE.CUSTOM_FORM:
                case FORM_TYPE.THEM_SUA_KO_THEO_LOAI:
                    ShowFormDesign(c);
                    break;
                case FORM_TYPE.QUAN_TRI:
                    OpenAdminDesigner(c);
                    break;
                case FORM_TYPE.TON_QUY:
                case FORM_TYPE.TON_QUY_TAB:
                    OpenTonQuyDesigner(c);
                    break;
                case FORM_TYPE.TON_KHO:
                    OpenStockDesigner(c);
                    break;
                case FORM_TYPE.CONG_NO_TRU_DUOI:
                    OpenCongNoDeductionDesigner(c);
                    break;
                case FORM_TYPE.CONG_NO_THEO_DON:
                    OpenCongNoByTypeDesigner(c);
                    break;
            }

        }

        private void OpenStockDesigner(SFORMRow c)
        {
            TonKhoDesign design = new TonKhoDesign(c);
            // The page title is "Thiết kế - " followed by the form's name.
            OpenPage("Thiết kế - " + GetRowName(c), design, true);
        }

        private void OpenTonQuyDesigner(SFORMRow c)
        {
            Ledger.Summary.SummaryControl frmDesign = new Ledger.Summary.SummaryControl(c);
            OpenPage("Thiết kế - " + GetRowName(c), frmDesign, true);
        }

        private void OpenCongNoByTypeDesigner(SFORMRow c)
        {
            App.MasterDetail.SFormEditor frmDesign = new App.MasterDetail.SFormEditor(c);
            // Here the title also appends " - loại " and the form kind, so forms with the same
            // name but different kinds get distinct page titles.
            OpenPage("Thiết kế - " + GetRowName(c) + " - loại " + GetFormKind(c).ToString(), frmDesign, true);
        }

        private void OpenCongNoDeductionDesigner(SFORMRow c)
        {
            DataProviders.ReportConfigControl frmDesign = new DataProviders.ReportConfigControl(c);
            OpenPage("Thiết kế - " + GetRowName(c) + " - loại " + GetFormKind(c).ToString(), frmDesign, true);
        }

        private void OpenAdminDesigner(SFORMRow c)
        {
            // Builds the report design control from the form row and opens it as a page titled
            // with the form's name and kind.
            ReportDesigner.ReportDesignControl design = new ReportDesigner.ReportDesignControl(c);
            OpenPage("Thiết kế - " + GetRowName(c) + " - loại " + GetFormKind(c).ToString(), design, true);
        }
    }
}
