/*
 * Lets the user arrange a toolbar of menu entries by drag and drop and keeps that arrangement in
 * the SMENU table. LoadToolbar builds buttons or separators from rows whose TOOLBAR value is 30,
 * ordered by TOOLBARINDEX, and tags each item with its menu ID. Dropping a toolbar item or a tree
 * node onto the strip or onto an item changes the order or adds an entry. SaveToolbar then
 * rewrites every row's toolbar fields from the current item order. Any data change or deletion in
 * the tree reloads the strip from the database.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;

namespace MenuToolbar
{
    internal class ToolbarMenuEditor : UserControl
    {
        private IContainer components = null;
        private No1TreeTable tvMenu;
        private Label label1;
        private ToolStrip toolMain;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Set by a right-click on a toolbar item and read by the delete menu handler.
        /// </summary>
        private ToolStripItem selectedItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            toolMain = new ToolStrip();
            contextMenuStrip1 = new ContextMenuStrip(components);
            deleteToolStripMenuItem = new ToolStripMenuItem();
            tvMenu = new No1TreeTable();
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)tvMenu).BeginInit();
            SuspendLayout();

            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = Color.White;
            label1.ForeColor = Color.FromArgb(0, 0, 192);
            label1.Location = new Point(449, 433);
            label1.Name = "label1";
            label1.Size = new Size(245, 13);
            label1.TabIndex = 1;
            label1.Text = "KÉO - THẢ MENU LÊN TOOLBAR ĐỂ THAY ĐỔI";

            toolMain.AllowDrop = true;
            toolMain.Dock = DockStyle.Bottom;
            toolMain.Font = new Font("Segoe UI", 9f);
            toolMain.Location = new Point(0, 455);
            toolMain.Name = "toolMain";
            toolMain.Size = new Size(702, 25);
            toolMain.TabIndex = 2;
            toolMain.Text = "toolStrip1";
            toolMain.DragEnter += new DragEventHandler(Control_DragEnter);
            toolMain.DragDrop += new DragEventHandler(toolMain_DragDrop);

            contextMenuStrip1.Font = new Font("Segoe UI", 9f);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { deleteToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(162, 48);

            deleteToolStripMenuItem.Name = "xóaToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(161, 22);
            deleteToolStripMenuItem.Text = "Xóa khỏi toolbar";
            deleteToolStripMenuItem.Click += new System.EventHandler(deleteToolStripMenuItem_Click);

            tvMenu.AutoLoad = true;
            tvMenu.Dock = DockStyle.Fill;
            tvMenu.ImageColumn = true;
            tvMenu.Location = new Point(0, 0);
            tvMenu.MultiDataLevel = true;
            tvMenu.Name = "tvMenu";
            tvMenu.ReadOnly = false;
            tvMenu.Size = new Size(702, 455);
            tvMenu.TabIndex = 0;
            tvMenu.Table = Tables.SMENU;
            tvMenu.OnDataChanged += new System.EventHandler(tvMenu_OnDataChanged);
            tvMenu.OnDeleted += new No1TreeTable.OnDeletedHandler(tvMenu_OnDeleted);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(tvMenu);
            Controls.Add(toolMain);
            Name = "SMENUMg";
            Size = new Size(702, 480);
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)tvMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public ToolbarMenuEditor()
        {
            // Registers the edit form for the SMENU table, then builds the controls and fills the
            // strip from the database.
            Config.RegisterAddEditType(new TableAddEditConfig("SMENU", typeof(FormMenuEditor.MenuItemEditForm)));
            InitializeComponent();
            LoadToolbar();
        }

        private void LoadToolbar()
        {
            toolMain.Items.Clear();
            // Selects only rows with TOOLBAR equal to 30, the same value SaveToolbar writes, so
            // saved entries come back in their saved order.
            DataTable table = Config.Db.GetTable("SELECT * FROM SMENU WHERE TOOLBAR = 30 ORDER BY TOOLBARINDEX");
            foreach (DataRow row in table.Rows)
            {
                SMENURow menu = new SMENURow(row);
                AddToolbarItem(menu);
            }
        }

        /// <summary>
        /// Appends the item to the end of toolMain and hooks its mouse and drop handlers. Callers
        /// that need another position remove it and insert it again, which keeps those handlers.
        /// The Tag holds the menu ID, and the duplicate checks and SaveToolbar read it back.
        /// </summary>
        private ToolStripItem AddToolbarItem(SMENURow menu)
        {
            ToolStripItem item = null;
            // An ITEMTYPE of 2 gives a separator with no title or image. Any other value gives a
            // button showing both image and text.
            if (menu.ITEMTYPE != 2)
            {
                ToolStripButton button = new ToolStripButton(menu.TOOLBARTITLTE);
                button.Image = ConvertTo.Image(menu.IMAGE);
                button.Visible = true;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                item = button;
            }
            else
            {
                item = new ToolStripSeparator();
            }

            item.Tag = menu.ID;
            toolMain.Items.Add(item);
            item.MouseDown += new MouseEventHandler(Item_MouseDown);
            item.MouseUp += new MouseEventHandler(Item_MouseUp);
            item.AllowDrop = true;
            item.DragEnter += new DragEventHandler(Control_DragEnter);
            item.DragDrop += new DragEventHandler(Item_DragDrop);
            return item;
        }

        private void Item_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // Remembers the clicked item, because the shared context menu's click handler cannot
            // tell which item opened it.
            selectedItem = sender as ToolStripItem;
            contextMenuStrip1.Show(Cursor.Position);
        }

        private void Item_DragDrop(object sender, DragEventArgs e)
        {
            // Dragged toolbar items are carried under their concrete type, so both separator and
            // button are tried before falling back to a tree node.
            ToolStripItem item = e.Data.GetData(typeof(ToolStripSeparator)) as ToolStripSeparator;
            if (item == null)
            {
                item = e.Data.GetData(typeof(ToolStripButton)) as ToolStripButton;
            }

            if (item != null)
            {
                // Dropping an item on itself ends here without saving.
                if ((object)item == sender)
                {
                    return;
                }

                toolMain.Items.Remove(item);
                int index = 0;
                // The target's index is looked up after the removal, so the moved item lands just
                // before the target. For example, dragging the item at position 0 onto the one at
                // position 2 leaves the target at 1 after the removal, and the moved item is
                // inserted at 1.
                for (int i = 0; i < toolMain.Items.Count; i++)
                {
                    if (toolMain.Items[i] == sender as ToolStripItem)
                    {
                        index = i;
                        break;
                    }
                }

                toolMain.Items.Insert(index, item);
            }
            else
            {
                TreeNode node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
                if (node != null)
                {
                    string id = (string)tvMenu.GetID(node);
                    // A menu that is already on the strip is rejected with a warning, and nothing
                    // is saved.
                    foreach (ToolStripItem existing in toolMain.Items)
                    {
                        if (existing.Tag.ToString() == id)
                        {
                            Msg.ShowWarning("Menu này đã có trên toolbar");
                            return;
                        }
                    }

                    ToolStripItem newItem = AddToolbarItem(new SMENURow(id));
                    toolMain.Items.Remove(newItem);
                    int index = 0;
                    for (int i = 0; i < toolMain.Items.Count; i++)
                    {
                        if (toolMain.Items[i] == sender as ToolStripItem)
                        {
                            index = i;
                            break;
                        }
                    }

                    toolMain.Items.Insert(index, newItem);
                }
            }

            SaveToolbar();
        }

        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The ToolStripItem itself is the drag data that the drop handlers read back.
            DoDragDrop(sender as ToolStripItem, DragDropEffects.Move);
        }

        private void toolMain_DragDrop(object sender, DragEventArgs e)
        {
            ToolStripItem item = e.Data.GetData(typeof(ToolStripSeparator)) as ToolStripSeparator;
            if (item == null)
            {
                item = e.Data.GetData(typeof(ToolStripButton)) as ToolStripButton;
            }

            if (item != null)
            {
                // Dropping on the strip's empty area moves the item to the end.
                toolMain.Items.Remove(item);
                toolMain.Items.Add(item);
            }
            else
            {
                TreeNode node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
                if (node != null)
                {
                    string id = (string)tvMenu.GetID(node);
                    foreach (ToolStripItem existing in toolMain.Items)
                    {
                        if (existing.Tag.ToString() == id)
                        {
                            Msg.ShowWarning("Menu này đã có trên toolbar");
                            return;
                        }
                    }

                    AddToolbarItem(new SMENURow(id));
                }
            }

            SaveToolbar();
        }

        /// <summary>
        /// Clears the toolbar fields on every row first, so rows no longer on the strip drop out.
        /// Each remaining item then gets TOOLBAR 30 and a consecutive index, so three items get 0,
        /// 1 and 2.
        /// </summary>
        private void SaveToolbar()
        {
            Config.Db.ExecSql("UPDATE SMENU SET TOOLBAR = 0, TOOLBARINDEX = 0");
            int index = 0;
            foreach (ToolStripItem item in toolMain.Items)
            {
                string id = item.Tag.ToString();
                SMENURow menu = new SMENURow(id);
                menu.TOOLBAR = 30;
                menu.TOOLBARINDEX = index++;
                menu.Update();
            }
        }

        private void Control_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a move, whatever its data. The drop handlers decide what
            // the data is.
            e.Effect = DragDropEffects.Move;
        }

        private void tvMenu_OnDataChanged(object sender, System.EventArgs e)
        {
            LoadToolbar();
        }

        private void tvMenu_OnDeleted(string id)
        {
            LoadToolbar();
        }

        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only this item's row is reset. The other rows keep their saved indexes, which may
            // now have a gap.
            toolMain.Items.Remove(selectedItem);
            string id = selectedItem.Tag.ToString();
            SMENURow menu = new SMENURow(id);
            menu.TOOLBAR = 0;
            menu.Update();
        }
    }
}
