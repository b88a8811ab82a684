/*
 * Turns tree-node actions and shortcut keys into designer pages for the form and table records
 * under the "Table" and "Form" root nodes. HandleNodeSelected and the Alt+U search both work out
 * the node's root group and open the matching designer. Copy and paste share pastedText and
 * pastedFromTable, so CopyNodeData must run before PasteDataFromClipboard. Pasting copies the
 * layout, design code and code of the source record onto the selected record. ProcessKeyPreview
 * sends key-down messages to the search shortcut and, when a key is suppressed, clears the
 * character messages still queued for the window.
 */
using App.Controls;
using App.Editing;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Sys.Framework.Designer;
using ObjectSearch;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DesignTree;
internal partial class DesignTreeForm : No1Form
{
    private void ShowFormDesign(SFORMRow r)
    {
        var form = new BuildToolPanel((string)GetRowId(r), DesignPageKind.DesignerLoader.SFORM, contextId);
        // When GetFormType returns 8, the title ends after the row name; otherwise the form kind
        // is added as a suffix.
        OpenPage(string.Concat("Thiết kế - ", GetRowName(r), GetFormType(r) == 8 ? "" : string.Concat(" - loại ", GetFormKind(r).ToString())), form, true);
        SaveRecord(form);
    }

    #region Thiết kế bảng
    private void ShowTableDesign(TreeNode item)
    {
        string id = (string)GetNodeName(item);
        var r = new STABLEDESCRow(id);
        var editor = new ColumnEditor(r, contextId);
        OpenPage((string)GetTableDescription(r), editor, true);
    }
    #endregion

    private void HandleNoOp(object sender, EventArgs e)
    {
    }

    #region Thêm form mới
    private void CreateNewItem(object sender, EventArgs e)
    {
        var f = new SFORMAe();
        ReloadForm(f, "");
        if (ShowDialogResult(f) != DialogResult.OK) return;
        AddFormNode((DataRow)GetFormDataRow(f));
    }
    #endregion

    /// <summary>
    /// Set on every copy, and read only when the paste target is not under "Table": a form node
    /// will not take data copied from a table node.
    /// </summary>
    private bool pastedFromTable;

    private void CopyNodeData(object sender, EventArgs e)
    {
        var src = (TreeNode)GetTreeSelectedNode(activeNode);
        pastedText = GetNodeName(src);
        // A null selection or a root node gives false, so a later paste onto a form node is not
        // blocked by it.
        pastedFromTable = src != null && src.Parent != null && AreStringsEqual(GetNodeName(src.Parent), "Table");
    }

    private void PasteDataFromClipboard(object sender, EventArgs e)
    {
        var node = (TreeNode)GetTreeSelectedNode(activeNode);
        // Root nodes have no record behind them, so they cannot be paste targets.
        if (node == null || node.Parent == null)
        {
            return;
        }
        string[] text;
        // The target's group decides which record type pastedText is loaded as; for a table target
        // the source id is used as a table id whatever was copied.
        if (AreStringsEqual(GetNodeName(node.Parent), "Table"))
        {
            var r2 = new STABLEDESCRow((string)pastedText);
            text = new string[5] { "Bạn có muốn dán dữ liệu từ '", (string)GetTableDescription(r2), "' sang '", node.Text, "' không?" };
            if (ConfirmYesNo(string.Concat(text)) != DialogResult.Yes)
            {
                return;
            }
            var target = new STABLEDESCRow((string)GetNodeName(node));
            // The three values are written onto the target record before a single
            // ApplyStableDescUpdate call.
            SetStableDescLayout(target, GetStableDescLayout(r2));
            SetStableDescDesignCode(target, GetStableDescDesignCode(r2));
            SetStableDescCode(target, GetStableDescCode(r2));
            ApplyStableDescUpdate(target);
            return;
        }

        if (pastedFromTable)
        {
            return;
        }
        var r = new SFORMRow((string)pastedText);
        text = new string[5] { "Bạn có muốn dán dữ liệu từ '", (string)GetRowName(r), "' sang '", node.Text, "' không?" };
        if (ConfirmYesNo(string.Concat(text)) != DialogResult.Yes)
        {
            return;
        }
        var r3 = new SFORMRow((string)GetNodeName(node));
        SetFormLayout(r3, GetFormLayout(r));
        SetFormDesignCode(r3, GetFormDesignCode(r));
        SetFormCode(r3, GetFormCode(r));
        ApplyFormUpdate(r3);
    }

    private void ShowDetailTable(object sender, EventArgs e)
    {
        LoadTableRows(TABLE_TYPE.DETAIL);
    }

    /// <summary>
    /// Xử lý phím tắt
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message c)
    {
        // WM_CHAR, WM_SYSCHAR, WM_IME_CHAR
        if (c.Msg == 258 || c.Msg == 262 || c.Msg == 646)
        {
            return base.ProcessKeyPreview(ref c);
        }
        // The key code comes from WParam, and the current modifier flags are ORed in so that
        // KeyEventArgs reports Alt, Ctrl and Shift; Alt+U gives KeyCode U with Alt true.
        var e = new KeyEventArgs((Keys)((int)c.WParam.ToInt64() | (int)ModifierKeys));
        // WM_KEYDOWN, WM_SYSKEYDOWN
        if (c.Msg == 256 || c.Msg == 260)
        {
            LoadTreeData(e);
        }
        if (e.SuppressKeyPress)
        {
            // Each call empties one character message type from the queue so that a suppressed key
            // does not type a character into a control.
            PumpMessages(258, 258);
            PumpMessages(262, 262);
            PumpMessages(646, 646);
        }
        if (!e.Handled)
        {
            return base.ProcessKeyPreview(ref c);
        }
        // Only reached when handled, so it returns true and the base handler never sees the
        // message.
        return e.Handled;
    }

    private void LoadTreeData(KeyEventArgs e)
    {
        // Every key other than Alt+U does nothing and leaves the event unhandled.
        if (e.KeyCode != Keys.U || !e.Alt) return;

        var tb = new DataTable();
        tb.Columns.Add("CAPTION", typeof(string));
        tb.Columns.Add("LOAI", typeof(Image));
        tb.Columns.Add("SFORMID", typeof(string));
        tb.Columns.Add("STABLEDESCID", typeof(string));

        var dicTbl = new Dictionary<DataRow, TreeNode>();
        // Only the top-level "Table" and "Form" nodes are searched, and only their direct children
        // become rows.
        foreach (TreeNode d in (IEnumerable)GetTreeNodes(activeNode))
        {
            if (!AreStringsEqual(GetNodeName(d), "Table") && !AreStringsEqual(GetNodeName(d), "Form")) continue;
            foreach (TreeNode item in d.Nodes)
            {
                var r1 = tb.NewRow();
                r1["CAPTION"] = item.Text;
                r1["LOAI"] = GetImageAt(GetImages(GetTreeImageList(activeNode)), item.ImageIndex);
                tb.Rows.Add(r1);
                // Maps each grid row back to its tree node, so the row returned by the search form
                // can be resolved without matching on caption.
                dicTbl.Add(r1, item);
            }
        }

        var t = new ObjectSearchForm(tb);
        if (ShowDialogResult(t) == DialogResult.OK)
        {
            var node = dicTbl[(DataRow)GetConfigRow(GetWrappedItem(t))];
            if (AreStringsEqual(GetNodeName(node.Parent), "Table"))
            {
                ShowTableDesign(node);
            }
            else
            {
                OpenFormDesigner((SFORMRow)LoadConfigForm(GetNodeName(node)));
            }
            SetTreeSelectedNode(activeNode, node);
        }
        dicTbl.Clear();
    }

    private void PumpMessages(int c, int e)
    {
        // Loại bỏ các thông điệp đang chờ trong hàng đợi
        if (IsDisposed)
        {
            return;
        }
        var mSG = default(Interop.NativeMessage);
        IntPtr s = Handle;
        // The loop has no body; it repeats until fSTR1ECmai returns false for the range c to e.
        while (fSTR1ECmai(ref mSG, new HandleRef(this, s), c, e, 1))
        {
        }
    }

    private void HandleNodeSelected(object sender, EventArgs e)
    {
        var node = (TreeNode)GetTreeSelectedNode(activeNode);
        if (node == null || node.Parent == null) return;
        if (AreStringsEqual(GetNodeName(node.Parent), "Table"))
        {
            OpenDesignDocument(node);
            return;
        }
        if (AreStringsEqual(GetNodeName(node.Parent), "Form"))
        {
            LoadDesign(node);
        }
    }

    private void OpenDesignDocument(TreeNode c)
    {
        #region Thiết kế giao diện
        string id = (string)GetNodeName(c);
        var tb = new STABLEDESCRow(id);
        object XMLDesgin;
        // Touch mode opens the touch-screen layout bytes instead of the normal layout; either
        // value is cast to byte[].
        if (MiraRix.TouchMode)
        {
            XMLDesgin = GetStableDescTsLayout(tb);
        }
        else
        {
            XMLDesgin = GetStableDescLayout(tb);
        }
        var form = new XMLDesign((byte[])XMLDesgin, id, "", contextId);
        OpenPage((string)GetTableDescription(tb), form, true);
        #endregion
    }
}
