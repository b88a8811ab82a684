/*
 * Runs the main form's designer-tree commands: it opens form and table designers as pages, copies
 * layout and code from one tree item to another, and offers a keyboard shortcut that lists every
 * form and table for search. Copying takes two steps. StoreSelectedName records the selected
 * node's name in layoutHandle, and PasteTableData later reads that name as the source and writes
 * into the node selected at that moment. Key input flows from ProcessKeyPreview into
 * BuildFormTreeTable. Tree nodes are classed by their parent node's name, "Table" or "Form".
 */
using System;
using ElleTix.Sys;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.ComponentModel.Design;
using System.Management;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Designer;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.PluginHelper;
using Aspose.Cells;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;
using FastReport.Design.StandardDesigner;
using ElleTix.Sys.Framework.Designer;
using App.Designer;
using App.TableDesigner;
using DesignModes;
using Interop;
using Dialogs;

namespace App.Ui.Helpers
{
    partial class MainForm : No1Form
    {
        /// <summary>
        /// The page caption adds the form category unless GetFormType returns 8, so type 8 gives
        /// just the prefix and row name. ApplyInnerUpdate runs after OpenPage, once the designer is
        /// hosted.
        /// </summary>
        private void OpenDesign(SFORMRow c)
        {
            ManagementControl designer;
            designer = new ManagementControl((string)GetRowId(c), default(ControlKind), currentUserId);
            OpenPage("Thiết kế - " + GetRowName(c) + (GetFormType(c) == 8 ? "" : " - loại " + GetFormCategory(c).ToString()), designer, true);
            ApplyInnerUpdate(designer);
        }

        /// <summary>
        /// The node's name is used as the table key to load its description row, and the page title
        /// is the table description.
        /// </summary>
        private void OpenTableDesign(TreeNode c)
        {
            string tableName = (string)GetTreeNodeName(c);

            STABLEDESCRow descRow;
            descRow = new STABLEDESCRow(tableName);

            BindingAccessors tableDesigner;
            tableDesigner = new BindingAccessors(descRow, currentUserId);

            OpenPage((string)GetTableDescription(descRow), tableDesigner, true);
        }

        private void OnIdleHandler(object c, EventArgs e)
        {

        }

        /// <summary>
        /// Shows an SFORMAe dialog after ReloadForm with an empty argument. Only an OK result adds
        /// the dialog's data row as a tree node, so cancelling leaves the tree unchanged.
        /// </summary>
        private void ConfirmPasteDialog(object c, EventArgs e)
        {
            SFORMAe formDialog = new SFORMAe();
            ReloadForm(formDialog, "");
            if (ShowFormDialog(formDialog) != DialogResult.OK)
                return;

            AddFormNode((DataRow)GetFormDataRow(formDialog));
        }

        /// <summary>
        /// Only the name is stored, so PasteTableData rereads the source row at paste time and sees
        /// its current contents.
        /// </summary>
        private void StoreSelectedName(object c, EventArgs e)
        {
            layoutHandle = (string)GetTreeNodeName(GetSelectedTreeNode(treeView));
        }

        private void PasteTableData(object c, EventArgs e)
        {
            STABLEDESCRow sourceDesc;
            STABLEDESCRow targetDesc;
            SFORMRow sourceForm;
            SFORMRow targetForm;
            string[] message;
            bool cancelled;

            // With no selection, or with a root node selected, there is no parent whose name can
            // classify the target, so nothing happens.
            if (GetSelectedTreeNode(treeView) == null || GetParentNode(GetSelectedTreeNode(treeView)) == null)
                return;

            // The source is loaded with the same row type as the target, so layoutHandle must name
            // an item of the same kind as the selected node.
            if (AreStringsEqual(GetTreeNodeName(GetParentNode(GetSelectedTreeNode(treeView))), "Table"))
            {
                sourceDesc = new STABLEDESCRow((string)layoutHandle);
                message = new string[5];
                message[0] = "Bạn có muốn dán dữ liệu từ '";
                message[1] = (string)GetTableDescription(sourceDesc);
                message[2] = "' sang '";
                message[3] = (string)GetTreeNodeText(GetSelectedTreeNode(treeView));
                message[4] = "' không?";

                // The five parts join into one prompt naming the source description and the target
                // node text. Any answer other than Yes leaves the target unchanged.
                cancelled = AskYesNoMessage(JoinStrings(message)) != DialogResult.Yes;
                if (cancelled)
                    return;

                // Layout, design code and code are copied before a single UpdateStableDescRow call
                // writes the target row.
                targetDesc = new STABLEDESCRow((string)GetTreeNodeName(GetSelectedTreeNode(treeView)));
                SetStableDescLayout(targetDesc, GetStableDescLayout(sourceDesc));
                SetStableDescDesignCode(targetDesc, GetStableDescDesignCode(sourceDesc));
                SetStableDescCode(targetDesc, GetStableDescCode(sourceDesc));
                UpdateStableDescRow(targetDesc);
            }
            else
            {
                sourceForm = new SFORMRow((string)layoutHandle);
                message = new string[5];
                message[0] = "Bạn có muốn dán dữ liệu từ '";
                message[1] = (string)GetRowName(sourceForm);
                message[2] = "' sang '";
                message[3] = (string)GetTreeNodeText(GetSelectedTreeNode(treeView));
                message[4] = "' không?";

                cancelled = AskYesNoMessage(JoinStrings(message)) != DialogResult.Yes;
                if (cancelled)
                    return;

                // The form branch copies the same three values, then writes them with one
                // UpdateFormRow call.
                targetForm = new SFORMRow((string)GetTreeNodeName(GetSelectedTreeNode(treeView)));
                SetFormLayout(targetForm, GetFormLayout(sourceForm));
                SetFormDesignCode(targetForm, GetFormDesignCode(sourceForm));
                SetFormCode(targetForm, GetFormCode(sourceForm));
                UpdateFormRow(targetForm);
            }
        }

        private void ShowDetailTable(object c, EventArgs e)
        {
            AddNodeOfType(TABLE_TYPE.DETAIL);
        }

        protected override bool ProcessKeyPreview(ref Message c)
        {
            KeyEventArgs e;
            bool g;

            // These three codes are passed straight to the base and never reach the shortcut
            // check. They are the same codes drained further down.
            if (c.Msg == 0x102 || c.Msg == 0x106 || c.Msg == 0x286)
                return base.ProcessKeyPreview(ref c);

            // The key value merges WParam with the current modifier keys. For example, U pressed
            // with Alt held gives Keys.U | Keys.Alt, which BuildFormTreeTable tests for.
            e = new KeyEventArgs((Keys)((int)GetHandleValue(c.WParam) | (int)GetModifierKeys()));

            // Only these two message codes run the shortcut check. Other messages still build a
            // KeyEventArgs, but nothing changes its flags.
            if (c.Msg == 0x100 || c.Msg == 0x104)
                BuildFormTreeTable(e);

            // When the key press is suppressed, pending messages of the three passthrough codes
            // are removed so no follow-up message for the same press reaches a control.
            if (GetSuppressKeyPress(e))
            {
                DrainMessageQueue(0x102, 0x102);
                DrainMessageQueue(0x106, 0x106);
                DrainMessageQueue(0x286, 0x286);
            }

            // Unhandled keys fall back to base processing, and handled keys return true without
            // it.
            if (!GetKeyEventHandled(e))
                return base.ProcessKeyPreview(ref c);

            g = GetKeyEventHandled(e);
            return g;
        }

        private void DrainMessageQueue(int c, int e)
        {
            NativeMessage message;
            IntPtr handle;

            // Stops before a handle is requested from a disposed form.
            if (IsControlDisposed(this))
                return;

            message = default(NativeMessage);
            handle = GetControlHandle(this);
            // PeekMessage is called repeatedly over the range c to e on this form's handle until
            // it returns false.
            while (PeekMessage(ref message, new HandleRef(this, handle), c, e, 1))
            {
            }
        }

        private void BuildFormTreeTable(KeyEventArgs c)
        {
            DataTable table;
            Dictionary<DataRow, TreeNode> nodeMap;
            TreeNode node;
            DataRow row;

            // Acts only on U combined with Alt. Any other key returns at once and leaves the event
            // unhandled.
            if (GetKeyCode(c) != Keys.U)
                return;

            bool notAlt = !IsAltKeyDown(c);
            if (notAlt)
                return;

            // The search table gets one row per child of the "Table" and "Form" roots. nodeMap
            // ties each row to its node so the row picked in the dialog leads back to the tree.
            table = new DataTable();
            AddDataColumn(GetDataTableColumns(table), "CAPTION", typeof(string));
            AddDataColumn(GetDataTableColumns(table), "LOAI", typeof(Image));
            AddDataColumn(GetDataTableColumns(table), "SFORMID", typeof(string));
            AddDataColumn(GetDataTableColumns(table), "STABLEDESCID", typeof(string));

            nodeMap = new Dictionary<DataRow, TreeNode>();

            foreach (TreeNode rootNode in (IEnumerable)GetTreeViewNodes(treeView))
            {
                bool skip = !AreStringsEqual(GetTreeNodeName(rootNode), "Table") && !AreStringsEqual(GetTreeNodeName(rootNode), "Form");
                if (skip)
                    continue;

                foreach (TreeNode childNode in (IEnumerable)GetChildNodes(rootNode))
                {
                    row = (DataRow)CreateDataRow(table);
                    SetDataRowValue(row, "CAPTION", GetTreeNodeText(childNode));
                    // The icon is taken from the tree's image list at the node's image index, so
                    // each entry shows the same icon as in the tree.
                    SetDataRowValue(row, "LOAI", GetImageAt(GetImageListImages(GetTreeViewImageList(treeView)), GetTreeNodeImageIndex(childNode)));
                    AddDataRowToCollection(GetTableRows(table), row);

                    nodeMap.Add(row, childNode);
                }
            }

            ObjectSearchForm searchForm = new ObjectSearchForm(table);

            if (ShowFormDialog(searchForm) == DialogResult.OK)
            {
                // The chosen row maps back to its node. If the node's parent is not "Table", it is
                // treated as a form and its row is loaded by name for the designer. In both cases
                // the node is then selected in the tree.
                node = nodeMap[(DataRow)GetConfigRow(GetInnerDataSource(searchForm))];
                if (!AreStringsEqual(GetTreeNodeName(GetParentNode(node)), "Table"))
                {
                    OpenDesignerForForm((SFORMRow)LoadConfigForm(GetTreeNodeName(node)));
                }
                else OpenTableDesign(node);

                SetTreeSelectedNode(treeView, node);
            }

            ClearNodeMap(nodeMap);
        }

        /// <summary>
        /// Dispatches on the selected node's parent name: "Table" children open the XML layout
        /// designer and "Form" children load their design. Roots and any other nodes do nothing.
        /// </summary>
        private void OnTreeNodeAction(object c, EventArgs e)
        {
            TreeNode selectedNode = (TreeNode)GetSelectedTreeNode(treeView);

            if (selectedNode == null || GetParentNode(selectedNode) == null)
                return;

            if (AreStringsEqual(GetTreeNodeName(GetParentNode(selectedNode)), "Table"))
            {
                OpenXmlDesignerNode(selectedNode);
                return;
            }

            if (!AreStringsEqual(GetTreeNodeName(GetParentNode(selectedNode)), "Form"))
                return;

            LoadTreeNodeDesign(selectedNode);
        }

        private void OpenXmlDesignerNode(TreeNode c)
        {
            string tableName;
            STABLEDESCRow descRow;

            tableName = (string)GetTreeNodeName(c);
            descRow = new STABLEDESCRow(tableName);

            object layout;
            // In touch mode the table's touch layout is edited instead of the standard layout.
            // Either layout is passed to XMLDesign as a byte array.
            if (ElleTix.Sys.MiraRix.TouchMode)
                layout = GetStableDescTsLayout(descRow);
            else
                layout = GetStableDescLayout(descRow);

            XMLDesign xmlDesigner = new XMLDesign((byte[])layout, tableName, "", currentUserId);

            OpenPage((string)GetTableDescription(descRow), xmlDesigner, true);
        }
    }
}
