using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// User-interface helpers of the framework: messages for missing rights and errors, loading a
    /// tree table (ID/PARENTID/SORTORDER/ITEMTYPE/SIMAGEID) into menus and tree views, and small
    /// control helpers.
    /// </summary>
    public static partial class UiUtils
    {
        /// <summary>Builds the item for one row under parent (null at the top) and returns it, so children go under it.</summary>
        public delegate object OnUpdateControlHandler(Control control, object parent, int level, DataRow row);

        /// <summary>Screen scale against 96 dpi (1 at 100 %).</summary>
        public static decimal DisplayScale
        {
            get
            {
                try
                {
                    using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                        return (decimal)g.DpiX / 96m;
                }
                catch
                {
                    return 1m;
                }
            }
        }

        /// <summary>The font of the framework's menus and trees.</summary>
        public static Font DefaultFont
        {
            get { return new Font(SystemFonts.MessageBoxFont.FontFamily, 9f * (float)MiraRix.FontSizeFactor); }
        }

        public static void ShowNoRightsToAccess()
        {
            Msg.ShowWarning("Bạn không có quyền truy cập chức năng này");
        }
        public static void ShowNoRightsToView()
        {
            Msg.ShowWarning("Bạn không có quyền xem chức năng này");
        }

        /// <summary>Shows an unexpected error to the user.</summary>
        public static void ProcessException(Exception ex)
        {
            if (ex == null) return;
            Exception inner = ex;
            while (inner.InnerException != null) inner = inner.InnerException;
            Msg.ShowError(inner.Message);
        }

        /// <summary>"hoa don" gives "Hoa don": the first character in upper case.</summary>
        public static string UpperFirstChar(string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            return char.ToUpper(text[0]) + text.Substring(1);
        }

        /// <summary>Whether the control (or one of its parents) sits on a designer surface.</summary>
        public static bool IsControlDesignerHosted(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (c.Site != null && c.Site.DesignMode) return true;
            return false;
        }

        /// <summary>Opens the user's mail program on a new message.</summary>
        public static void OpenDefaultEmailClient(string to, string subject, string cc, string body)
        {
            string url = "mailto:" + to + "?subject=" + Uri.EscapeDataString(subject ?? "")
                + (string.IsNullOrEmpty(cc) ? "" : "&cc=" + Uri.EscapeDataString(cc))
                + (string.IsNullOrEmpty(body) ? "" : "&body=" + Uri.EscapeDataString(body));
            try { Process.Start(url); }
            catch (Exception ex) { ProcessException(ex); }
        }

        /// <summary>Creates an object of type through the constructor that fits args.</summary>
        public static T CreateObjectFromClass<T>(Type type, params object[] args)
        {
            return (T)Activator.CreateInstance(type, args == null || args.Length == 0 ? null : args);
        }
        public static object CreateObjectFromClass(Type type, params object[] args)
        {
            return CreateObjectFromClass<object>(type, args);
        }

        /// <summary>Enables or disables every item of a menu.</summary>
        public static void SetEditable(ToolStrip menu, bool editable)
        {
            foreach (ToolStripItem i in menu.Items) i.Enabled = editable;
        }

        /// <summary>Moves the focus to the next control in tab order.</summary>
        public static void SelectNextControl(Control control)
        {
            Control parent = control.Parent;
            if (parent != null) parent.SelectNextControl(control, true, true, true, true);
        }

        public static void ForceResizeRows(DataGridView grid)
        {
            grid.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
        }

        /// <summary>
        /// The rows of a tree table, live ones only unless hiddenItem, ordered by NAME or SORTORDER;
        /// a CustomLoadData handler may change the query.
        /// </summary>
        private static DataTable LoadTree(object sender, string table, bool hiddenItem, bool sortByName, string filter, CustomLoadDataHandler customLoad)
        {
            CustomLoadDataArgs e = new CustomLoadDataArgs(Config.Db.GetCommand(""), "\"" + table + "\".*", "\"" + table + "\"",
                hiddenItem ? "STATUS >= 0" : "STATUS = 30", sortByName ? "NAME" : "SORTORDER, NAME");
            if (!string.IsNullOrEmpty(filter)) e.And(filter);
            if (customLoad != null) customLoad(sender, e);
            e.Command.CommandText = "SELECT " + e.Select + " FROM " + e.From + (e.Where.Length > 0 ? " WHERE " + e.Where : "") + (e.OrderBy.Length > 0 ? " ORDER BY " + e.OrderBy : "");
            return Config.Db.GetTable(e.Command);
        }

        private static string ParentOf(DataRow r)
        {
            return r.Table.Columns.Contains("PARENTID") ? ConvertTo.String(r["PARENTID"]) : "";
        }

        /// <summary>
        /// Builds the items of a tree table in a control through updateHandler, parents before
        /// children; level is the depth (0 at the top).
        /// </summary>
        public static void LoadToControl(Control control, string table, bool hiddenItem, bool sortByName, OnUpdateControlHandler updateHandler, CustomLoadDataHandler customLoad, bool imageCol)
        {
            DataTable dt = LoadTree(control, table, hiddenItem, sortByName, null, customLoad);
            Dictionary<string, List<DataRow>> children = new Dictionary<string, List<DataRow>>();
            HashSet<string> ids = new HashSet<string>();
            foreach (DataRow r in dt.Rows) ids.Add(ConvertTo.String(r["ID"]));
            foreach (DataRow r in dt.Rows)
            {
                string p = ParentOf(r);
                if (!ids.Contains(p)) p = "";
                List<DataRow> l;
                if (!children.TryGetValue(p, out l)) children[p] = l = new List<DataRow>();
                l.Add(r);
            }
            AddChildren(control, updateHandler, children, "", null, 0);
        }

        private static void AddChildren(Control control, OnUpdateControlHandler updateHandler, Dictionary<string, List<DataRow>> children, string parentId, object parent, int level)
        {
            List<DataRow> rows;
            if (!children.TryGetValue(parentId, out rows)) return;
            foreach (DataRow r in rows)
            {
                object item = updateHandler(control, parent, level, r);
                string id = ConvertTo.String(r["ID"]);
                if (id.Length > 0 && id != parentId) AddChildren(control, updateHandler, children, id, item, level + 1);
            }
        }

        /// <summary>A menu of the rows of a tree table (see LoadToControl).</summary>
        public static void FillMenu(Control menu, string table, bool hiddenItem, bool sortByName, OnUpdateControlHandler updateHandler, CustomLoadDataHandler customLoad)
        {
            LoadToControl(menu, table, hiddenItem, sortByName, updateHandler, customLoad, false);
        }

        /// <summary>
        /// Fills a tree view with the rows of a tree table: text NAME, Tag the row, image from
        /// SIMAGEID when imageCol; nodes (when given) maps each ID to its node.
        /// </summary>
        public static void LoadToTreeView(TreeView tree, string table, bool hiddenItem, bool sortByName, Hashtable nodes, string filter, CustomLoadDataHandler customLoad, bool imageCol)
        {
            DataTable dt = LoadTree(tree, table, hiddenItem, sortByName, filter, customLoad);
            Hashtable map = nodes ?? new Hashtable();
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    TreeNode n = new TreeNode(ConvertTo.String(r["NAME"]));
                    n.Tag = r;
                    n.Name = ConvertTo.String(r["ID"]);
                    if (imageCol && dt.Columns.Contains("SIMAGEID"))
                        n.ImageIndex = n.SelectedImageIndex = Config.ImageIDToIndex(ConvertTo.String(r["SIMAGEID"]));
                    map[n.Name] = n;
                }
                foreach (DataRow r in dt.Rows)
                {
                    TreeNode n = (TreeNode)map[ConvertTo.String(r["ID"])];
                    TreeNode p = map[ParentOf(r)] as TreeNode;
                    if (p != null && p != n) p.Nodes.Add(n); else tree.Nodes.Add(n);
                }
            }
            finally { tree.EndUpdate(); }
        }

        public static void FillTree(TreeView tree, string table, bool hiddenItem, bool sortByName, Hashtable nodes)
        {
            LoadToTreeView(tree, table, hiddenItem, sortByName, nodes, null, null, true);
        }
    }
}
