using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ElleTix.Sys.GUI
{
    /// <summary>
    /// Mở nhanh (Ctrl+G): every item of the main menu that opens something, found by typing part
    /// of its name (accents and case do not matter); Enter or a double click opens the item as its
    /// menu click does. The list is read from the menu each time the window shows, since the
    /// login builds the menus.
    /// </summary>
    public class QuickAccess : No1Form
    {
        private readonly MenuStrip menu;
        private readonly List<KeyValuePair<string, ToolStripMenuItem>> items = new List<KeyValuePair<string, ToolStripMenuItem>>();
        private KryptonPanel pnlMain;
        internal TextBox txtFind;
        internal ListBox lstItems;

        public QuickAccess(MenuStrip menu)
        {
            this.menu = menu;
            InitializeComponent();
            ResizeByFactor();
        }

        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            txtFind = new TextBox();
            lstItems = new ListBox();
            pnlMain.SuspendLayout();
            SuspendLayout();
            txtFind.Dock = DockStyle.Top;
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            txtFind.KeyDown += new KeyEventHandler(txtFind_KeyDown);
            lstItems.Dock = DockStyle.Fill;
            lstItems.IntegralHeight = false;
            lstItems.DoubleClick += new EventHandler(lstItems_DoubleClick);
            lstItems.KeyDown += new KeyEventHandler(txtFind_KeyDown);
            pnlMain.Controls.Add(lstItems);
            pnlMain.Controls.Add(txtFind);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Padding = new Padding(5);
            ClientSize = new Size(380, 320);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            KeyPreview = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "MỞ NHANH (Ctrl + G)";
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The list is rebuilt on every show, so items that were hidden or disabled since the
            // last show drop out and newly built menus appear.
            items.Clear();
            if (menu != null)
                foreach (ToolStripItem item in menu.Items) Collect(item as ToolStripMenuItem, "");
            txtFind.Text = "";
            Filter();
            txtFind.Select();
        }

        /// <summary>The items without sub-items that the user may see, each with its menu path.</summary>
        private void Collect(ToolStripMenuItem item, string path)
        {
            // A menu that is not Available is skipped together with all of its sub-items.
            if (item == null || !item.Available) return;
            // Each item's path is its ancestors joined by " › ". Mnemonic '&' and trailing dots
            // are removed, so "&Open..." becomes "Open".
            string text = path + (path.Length > 0 ? " › " : "") + item.Text.Replace("&", "").TrimEnd('.');
            // Only leaves are listed, and a disabled leaf is left out. A menu that has sub-items
            // is never itself an entry.
            if (item.DropDownItems.Count == 0)
            {
                if (item.Enabled) items.Add(new KeyValuePair<string, ToolStripMenuItem>(text, item));
                return;
            }
            foreach (ToolStripItem child in item.DropDownItems) Collect(child as ToolStripMenuItem, text);
        }

        private void Filter()
        {
            // Both sides lose their accents and are lowercased. An empty search matches every
            // item, because Contains("") is true.
            string find = DbUtils.LoaiBoDauTiengViet(txtFind.Text.Trim()).ToLower();
            lstItems.BeginUpdate();
            lstItems.Items.Clear();
            foreach (KeyValuePair<string, ToolStripMenuItem> item in items)
                if (DbUtils.LoaiBoDauTiengViet(item.Key).ToLower().Contains(find)) lstItems.Items.Add(item.Key);
            // The first match is preselected, so Enter opens it without the user touching the
            // arrow keys.
            if (lstItems.Items.Count > 0) lstItems.SelectedIndex = 0;
            lstItems.EndUpdate();
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            Filter();
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            // The list shares this handler. Up and Down are moved by hand only when the key comes
            // from the text box, because the list moves its own selection. Keys not acted on
            // return before Handled is set, so typing is unaffected.
            if (e.KeyCode == Keys.Enter) OpenSelected();
            else if (e.KeyCode == Keys.Escape) Close();
            else if (sender == txtFind && e.KeyCode == Keys.Down && lstItems.SelectedIndex < lstItems.Items.Count - 1) lstItems.SelectedIndex++;
            else if (sender == txtFind && e.KeyCode == Keys.Up && lstItems.SelectedIndex > 0) lstItems.SelectedIndex--;
            else return;
            e.Handled = true;
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            OpenSelected();
        }

        /// <summary>Closes the window, then clicks the chosen menu item.</summary>
        internal void OpenSelected()
        {
            string text = lstItems.SelectedItem as string;
            if (text == null) return;
            // The item is found by its path text, so when two paths are the same the first one
            // wins. When nothing matches, Find returns a default pair whose Value is null.
            ToolStripMenuItem item = items.Find(delegate (KeyValuePair<string, ToolStripMenuItem> i) { return i.Key == text; }).Value;
            DialogResult = DialogResult.OK;
            // The window closes before PerformClick, so it is gone before the item's handler runs.
            Close();
            if (item != null) item.PerformClick();
        }
    }
}
