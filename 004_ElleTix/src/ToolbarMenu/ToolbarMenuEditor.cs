/*
 * Provides an editor control for building a toolbar: entries are dragged from a tree bound to the
 * SMENU table onto a ToolStrip, reordered by dragging, and removed through a right-click menu.
 * load rebuilds the strip from rows whose TOOLBAR is 30, ordered by TOOLBARINDEX, creating each
 * item through addMenu, which tags it with its row ID and wires its mouse and drag handlers.
 * Completed drops end in save, which rewrites the toolbar columns of every row from the strip's
 * current order. Data changes or deletions in the tree call load again, so the strip always
 * reflects what is stored.
 */
using System;

namespace ToolbarMenu {
	using System.Windows.Forms;
	
	
	internal 
	
	 class ToolbarMenuEditor : System.Windows.Forms.UserControl{
		private System.ComponentModel.IContainer components;
		private ElleTix.Sys.No1TreeTable no1TreeTable1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		/// <summary>
		/// Each item's Tag holds its SMENU row ID; the duplicate checks, save and removal all read
		/// it back with ToString.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolMain;
		/// <summary>
		/// Set on a right mouse-up over an item, so that the context menu's remove command knows
		/// which item was clicked.
		/// </summary>
		private System.Windows.Forms.ToolStripItem selectedItem;

		protected override  void Dispose (bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private  void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.toolMain = new System.Windows.Forms.ToolStrip();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.xóaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.no1TreeTable1 = new ElleTix.Sys.No1TreeTable();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.no1TreeTable1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.label1.Location = new System.Drawing.Point(449, 433);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(245, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "KÉO - THẢ MENU LÊN TOOLBAR ĐỂ THAY ĐỔI";
			// 
			// toolMain
			// 
			this.toolMain.AllowDrop = true;
			this.toolMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolMain.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.toolMain.Location = new System.Drawing.Point(0, 455);
			this.toolMain.Name = "toolMain";
			this.toolMain.Size = new System.Drawing.Size(702, 25);
			this.toolMain.TabIndex = 2;
			this.toolMain.Text = "toolStrip1";
			// These handlers fire for drops on empty strip space; each item gets its own DragDrop
			// in addMenu, which inserts before that item instead.
			this.toolMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.toolMain_DragEnter);
			this.toolMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.toolMain_DragDrop);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.xóaToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(162, 48);
			// 
			// xóaToolStripMenuItem
			// 
			this.xóaToolStripMenuItem.Name = "xóaToolStripMenuItem";
			this.xóaToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.xóaToolStripMenuItem.Text = "Xóa khỏi toolbar";
			this.xóaToolStripMenuItem.Click += new System.EventHandler(this.xóaToolStripMenuItem_Click);
			// 
			// no1TreeTable1
			// 
			this.no1TreeTable1.AutoLoad = true;
			this.no1TreeTable1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.no1TreeTable1.ImageColumn = true;
			this.no1TreeTable1.Location = new System.Drawing.Point(0, 0);
			this.no1TreeTable1.MultiDataLevel = true;
			this.no1TreeTable1.Name = "tvMenu";
			this.no1TreeTable1.ReadOnly = false;
			this.no1TreeTable1.Size = new System.Drawing.Size(702, 455);
			this.no1TreeTable1.TabIndex = 0;
			this.no1TreeTable1.Table = DbMapping.Tables.SMENU;
			this.no1TreeTable1.OnDataChanged += new System.EventHandler(this.No1TreeTable1_OnDataChanged);
			this.no1TreeTable1.OnDeleted += new ElleTix.Sys.No1TreeTable.OnDeletedHandler(this.no1TreeTable1_OnDeleted);
			// 
			// ToolbarMenuEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.no1TreeTable1);
			this.Controls.Add(this.toolMain);
			this.Name = "SMENUMg";
			this.Size = new System.Drawing.Size(702, 480);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.no1TreeTable1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStripMenuItem xóaToolStripMenuItem;

		public  ToolbarMenuEditor () {
			// Registers MenuAddEditForm as the add/edit form for the SMENU table.
			ElleTix.Sys.Config.RegisterAddEditType(new ElleTix.Sys.TableAddEditConfig("SMENU", typeof(MenuEditor.MenuAddEditForm)));
			InitializeComponent();
			load();
		}

		private  void load () {
			// Clearing first keeps a reload after a tree change from duplicating the items already
			// shown.
			toolMain.Items.Clear();
			// Only rows carrying the value 30 that save writes are shown, in the index order save
			// assigned.
			System.Data.DataTable table = ElleTix.Sys.Config.DbAccess.GetTable("SELECT * FROM SMENU WHERE TOOLBAR = 30 ORDER BY TOOLBARINDEX");
			foreach (System.Data.DataRow dataRow in table.Rows) {
				DbMapping.SMENURow row = new DbMapping.SMENURow(dataRow);
				addMenu(row);
			}
		}

		private System.Windows.Forms.ToolStripItem addMenu (DbMapping.SMENURow row) {
			System.Windows.Forms.ToolStripItem item = null;
			// An ITEMTYPE of 2 becomes a separator; any other value becomes a button showing the
			// row's toolbar title and image.
			if (row.ITEMTYPE == 2) {
				item = new System.Windows.Forms.ToolStripSeparator();
			} else {
				System.Windows.Forms.ToolStripButton button = new System.Windows.Forms.ToolStripButton((string)row.TOOLBARTITLTE);
				button.Image = (System.Drawing.Image)ElleTix.Utils.ConvertTo.Image(row.IMAGE);
				button.Visible = true;
				button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
				item = button;
			}
			item.Tag = row.ID;
			toolMain.Items.Add(item);
			// Every item starts a drag on a left press and opens the context menu on a right
			// release; reusing toolMain_DragEnter lets a Move drop land on an item as well as on
			// the strip.
			item.MouseDown += new System.Windows.Forms.MouseEventHandler(toolStripButton_MouseDown);
			item.MouseUp += new System.Windows.Forms.MouseEventHandler(toolStripButton_MouseUp);
			item.AllowDrop = true;
			item.DragEnter += new System.Windows.Forms.DragEventHandler(toolMain_DragEnter);
			item.DragDrop += new System.Windows.Forms.DragEventHandler(toolStripButton_DragDrop);
			return item;
		}

		private  void toolStripButton_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button != System.Windows.Forms.MouseButtons.Right) {
				return;
			}
			selectedItem = sender as System.Windows.Forms.ToolStripItem;
			contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
		}

		private  void toolStripButton_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button != System.Windows.Forms.MouseButtons.Left) {
				return;
			}
			// The dragged data is the ToolStripItem itself, which the drop handlers retrieve by
			// its concrete type.
			this.DoDragDrop(sender as System.Windows.Forms.ToolStripItem, System.Windows.Forms.DragDropEffects.Move);
		}

		private  void toolStripButton_DragDrop (object sender, System.Windows.Forms.DragEventArgs e) {
			// Looks for a separator first and then a button, meaning the drag started on this
			// strip; if neither is found, the data is treated as a tree node.
			System.Windows.Forms.ToolStripItem item = e.Data.GetData(typeof(System.Windows.Forms.ToolStripSeparator)) as System.Windows.Forms.ToolStripSeparator;
			if (item == null) {
				item = e.Data.GetData(typeof(System.Windows.Forms.ToolStripButton)) as System.Windows.Forms.ToolStripButton;
			}
			if (item != null) {
				// Dropping an item onto itself changes nothing and skips save.
				if ((object)item == sender) {
					return;
				}
				// The item is removed before the target is searched for, so the index is valid in
				// the shortened list. Example: with A, B, C, dropping A onto C leaves B, C, finds
				// C at 1, and inserting gives B, A, C, so the dropped item lands just before the
				// target.
				toolMain.Items.Remove(item);
				int index = 0;
				for (int i = 0; i < toolMain.Items.Count; i++) {
					if (toolMain.Items[i] == sender as System.Windows.Forms.ToolStripItem) {
						index = i;
						break;
					}
				}
				toolMain.Items.Insert(index, item);
			} else {
				System.Windows.Forms.TreeNode node = e.Data.GetData(typeof(System.Windows.Forms.TreeNode)) as System.Windows.Forms.TreeNode;
				if (node != null) {
					// If any strip item already has this ID, a warning is shown and the method
					// returns without saving.
					string id = (string)no1TreeTable1.GetID(node);
					foreach (System.Windows.Forms.ToolStripItem existing in toolMain.Items) {
						if (existing.Tag.ToString() == id) {
							ElleTix.Sys.Msg.ShowWarning("Menu này đã có trên toolbar");
							return;
						}
					}
					// addMenu always appends, so the new item is taken off the end and reinserted
					// before the target; if the target is not found, index stays 0 and the item
					// goes first.
					System.Windows.Forms.ToolStripItem newItem = addMenu(new DbMapping.SMENURow(id));
					toolMain.Items.Remove(newItem);
					int index = 0;
					for (int i = 0; i < toolMain.Items.Count; i++) {
						if (toolMain.Items[i] == sender as System.Windows.Forms.ToolStripItem) {
							index = i;
							break;
						}
					}
					toolMain.Items.Insert(index, newItem);
				}
			}
			// Runs after either branch, including when the data held neither a strip item nor a
			// tree node.
			save();
		}

		private  void toolMain_DragDrop (object sender, System.Windows.Forms.DragEventArgs e) {
			System.Windows.Forms.ToolStripItem item = e.Data.GetData(typeof(System.Windows.Forms.ToolStripSeparator)) as System.Windows.Forms.ToolStripSeparator;
			if (item == null) {
				item = e.Data.GetData(typeof(System.Windows.Forms.ToolStripButton)) as System.Windows.Forms.ToolStripButton;
			}
			if (item != null) {
				// A drop on empty strip space moves an existing item to the end.
				toolMain.Items.Remove(item);
				toolMain.Items.Add(item);
			} else {
				System.Windows.Forms.TreeNode node = e.Data.GetData(typeof(System.Windows.Forms.TreeNode)) as System.Windows.Forms.TreeNode;
				if (node != null) {
					string id = (string)no1TreeTable1.GetID(node);
					foreach (System.Windows.Forms.ToolStripItem existing in toolMain.Items) {
						if (existing.Tag.ToString() == id) {
							ElleTix.Sys.Msg.ShowWarning("Menu này đã có trên toolbar");
							return;
						}
					}
					// A new entry dropped on empty space is appended at the end.
					addMenu(new DbMapping.SMENURow(id));
				}
			}
			save();
		}

		private  void save () {
			// All rows are cleared first, so anything no longer on the strip drops off; each strip
			// item is then marked 30 with consecutive indexes from 0. Example: a strip of B, A, C
			// stores B=0, A=1, C=2.
			ElleTix.Sys.Config.DbAccess.ExecSql("UPDATE SMENU SET TOOLBAR = 0, TOOLBARINDEX = 0");
			int index = 0;
			foreach (System.Windows.Forms.ToolStripItem item in toolMain.Items) {
				string id = item.Tag.ToString();
				// The row is read again by ID, and only the two toolbar columns are changed before
				// Update.
				DbMapping.SMENURow row = new DbMapping.SMENURow(id);
				row.TOOLBAR = 30;
				row.TOOLBARINDEX = index++;
				row.Update();
			}
		}

		private  void toolMain_DragEnter (object sender, System.Windows.Forms.DragEventArgs e) {
			// Move is allowed for any data; the drop handlers decide what the data is.
			e.Effect = System.Windows.Forms.DragDropEffects.Move;
		}

		private  void No1TreeTable1_OnDataChanged (object sender, System.EventArgs e) {
			// Reloading after tree edits picks up changed titles and images, while the order is
			// taken from the stored indexes.
			load();
		}

		private  void no1TreeTable1_OnDeleted (string id) {
			load();
		}

		private  void xóaToolStripMenuItem_Click (object sender, System.EventArgs e) {
			// Only this row's flag is cleared; the other rows keep their indexes, and any gap left
			// is harmless because load only sorts by them.
			toolMain.Items.Remove(selectedItem);
			string id = selectedItem.Tag.ToString();
			DbMapping.SMENURow row = new DbMapping.SMENURow(id);
			row.TOOLBAR = 0;
			row.Update();
		}
	}
}
