/*
 * Builds the drop-down shown when a filter grid cell asks for one, choosing its kind from the
 * column type named by the row's Tag. PrepareDropDown gives DateTime columns a shared fixed menu,
 * CheckBox columns a shared empty menu, and TextBox columns an editor form, and it hands ComboMenu
 * columns to PrepareComboDropDown. That method splits the cell value on '\b' into a set of
 * selected tags. It then checks the matching items in a context menu, cached per column, or the
 * matching nodes in a NavigationForm tree. The OK handlers write back to the current cell through
 * the textEditor and currentContext fields, so they act on whichever form was prepared last.
 */
using NavigationUi;
using System;
using ElleTix;
using ElleTix.Db;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Aspose.Cells;
using DbMapping;
using ElleTix.Utils;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace ElleTix.Sys
{ 
    public partial class FilterAe : Form ,ElleTix.Sys.IAddEditForm,ElleTix.Sys.ITreeQuickAdd
    {
        /// <summary>
        /// Creates the DateTime menu once and returns that same instance on every later call.
        /// </summary>
        private ContextMenuStrip BuildTreeMenu()
        {
            ToolStripMenuItem c;
            if (null!=treeMenu)
            {
                return treeMenu;
            }
            treeMenu=new ContextMenuStrip();
            c=new ToolStripMenuItem("添加...");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("清空");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("日期快捷");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("星期快捷");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("时间快捷");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("复制关系到粘贴");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("复制单元格内容");
            treeMenu.Items.Add(c);
            c=new ToolStripMenuItem("粘贴单元格内容");
            treeMenu.Items.Add(c);
            // The cast in this loop holds because only ToolStripMenuItems are added above; every
            // item shares one handler.
            foreach (ToolStripMenuItem item in treeMenu.Items)
            {
                item.Click+=new EventHandler(OnMenuItemClick);
            }
            return treeMenu;
        }
        /// <summary>
        /// Writes the clicked item's caption into the first selected cell, and needs at least one
        /// cell to be selected.
        /// </summary>
        private void OnMenuItemClick(object c,EventArgs e) {
            filterGrid.SelectedCells[0].Value=(c as ToolStripMenuItem).Text;
        }

        /// <summary>
        /// Returns a cached menu for CheckBox columns; nothing adds items to it here.
        /// </summary>
        private ContextMenuStrip BuildListMenu()
        {
            if (null!=listMenu)
            {
                return listMenu;
            }
            listMenu=new ContextMenuStrip();
            return listMenu;
        }

        /// <summary>
        /// c is the row index and e the column index; with a negative row or an empty Tag the
        /// method returns without touching i.
        /// </summary>
        private void PrepareDropDown(int c,int e,DropDownRequestArgs i,KeyPressEventArgs j)
        {
           DataRow m;
           string o;
           No1GridColumn r;
           string ap;
           TextColumnForm aq;
            if (c>=0)
            {
                // The grid must be bound to DataRowView items, because the bound DataRow supplies
                // the Tag.
                m=(filterGrid.Rows[c].DataBoundItem as DataRowView).Row;
            }
            else
            {
                m=null;
            }
            if (null!=m)
            {
                o=m["Tag"].ToString();
            }
            else
            {
                o="";
            }
            if (o.Length==0)
            {
                return;
            }
            r=columnsByName[o];
            // The same Tag string is both the key into columnsByName and the option text that is
            // searched for flags or given to TextColumnForm.
            ap=m["Tag"].ToString();
            if (ap.Length==0)
            {
                return;
            }
            switch (r.ColumnType)
            {
                case GridColumnType.DateTime:
                    i.Menu=BuildTreeMenu();
                    break;
                case GridColumnType.CheckBox:
                    i.Menu=BuildListMenu();
                    break;
                case GridColumnType.ComboMenu:
                    PrepareComboDropDown(c,e,r,i,ap);
                    break;
                case GridColumnType.TextBox:
                    // The editor starts from the current cell's text, so CurrentCell.Value must be
                    // non-null here.
                    aq=new TextColumnForm(ap,filterGrid.CurrentCell.Value.ToString());
                    aq.okButton.Click+=new EventHandler(OnTextEditorClosed);
                    textEditor=aq;
                    i.mode=DropDownMode.DropDownForm;
                    i.DropDownForm=aq;
                    break;
            }
        }
        private void OnTextEditorClosed(object c,EventArgs e) {
            textEditor.Hide();
            // Turns the typed "[separator]" marker into the '\b' that PrepareComboDropDown splits
            // on, so "A[separator]B" becomes "A\bB".
            filterGrid.CurrentCell.Value=textEditor.textBox.Text.Replace("[separator]",'\b'.ToString());
        }
        private void PrepareComboDropDown(int c,int e,No1GridColumn i,DropDownRequestArgs j,string m)
        {
           Hashtable o;
           DataGridViewCell r;
           string[] aq;
           string ap;
           DbMapping.STABLEDESCRow @as;
           NavigationForm at;
           Hashtable au;
           ContextMenuStrip av;
            o=new Hashtable();
            r=filterGrid.Rows[c].Cells[e];
            if (r.Value!=null)
            {
                ap=r.Value.ToString().Trim();
            }
            else
            {
                ap="";
            }
            // The value is trimmed before splitting, so a cell holding "X\b\bY\bX" yields X, Y and
            // X (empty parts are dropped), and the set below keeps X and Y once.
            aq=ap.Split(new char[]{'\b'},StringSplitOptions.RemoveEmptyEntries);
            foreach (string ar in aq)
            {
                if (!o.Contains(ar))
                {
                    o.Add(ar,null);
                }
            }
            // The tree form is editable only when the Tag contains both QUERYABLE and NOTTOP.
            allowEdit=m.Contains("QUERYABLE") && m.Contains("NOTTOP");
            @as= (DbMapping.STABLEDESCRow)db.GetTableDescRow(i.Name.ToString());
            // DisplayType 2 or 4 gets a tree form and any other value gets a menu; CheckMode 0 is
            // passed as the flag to FillMenu or FillTree.
            if (@as.DisplayType!=2 && @as.DisplayType!=4)
            {
                // Each menu is filled only once per column, but the checks are reapplied from the
                // cell value on every drop-down.
                if (columnMenus.ContainsKey(i))
                {
                    av=columnMenus[i];
                }
                else
                {
                    av=new ContextMenuStrip ();
                    av.Font=UiUtils.DefaultFont;
                    UiUtils.FillMenu(av,i.Name.ToString(),false,@as.CheckMode==0,new UiUtils.OnUpdateControlHandler(CreateRowMenuItem),null);
                    columnMenus.Add(i,av);
                }
                ApplyMenuChecks(av.Items,o);
                j.Menu=av;
                return;
            }
            j.mode=DropDownMode.DropDownForm;
            if (columnContexts.ContainsKey(i))
            {
                 at=columnContexts[i];
            }
            else
            {
                 at=new NavigationForm();
                 at.menuTree.Font=UiUtils.DefaultFont;
                 UiUtils.SetEditable(at,allowEdit);
                 // This table, stored in the form's Tag, maps tree nodes to DataRows; FillTree
                 // fills it and AddTreeNodes reads it.
                 au=new Hashtable ();
                 at.Tag=au;
                 at.linkLabel.Visible=false;
                 UiUtils.FillTree(at.menuTree,i.Name.ToString(),false,@as.CheckMode==0,au);
                 at.okButton.Click+=new EventHandler(OnCurrentContextChanged);
            }
            // currentContext is set on every drop-down; the OK handler reads
            // this field, not the form passed to the drop-down.
            currentContext=at;
            AddTreeNodes(at,null,o);
            j.DropDownForm=at;
        }
        /// <summary>
        /// Hides the form and writes back to the cell. A tree without checkboxes stores the
        /// selected node's Tag and leaves the cell unchanged if no node is selected; a checkbox
        /// tree stores BuildNodeFilter's result.
        /// </summary>
        private void OnCurrentContextChanged(object c,EventArgs e) {
            NavigationForm u=currentContext;
            u.Hide();
            bool ee=!(u.menuTree.CheckBoxes);
            if (ee)
            {
                if (null!=u.menuTree.SelectedNode)
                {
                    filterGrid.CurrentCell.Value=(u.menuTree.SelectedNode.Tag);
                }
            }
            else
            {
                filterGrid.CurrentCell.Value=BuildNodeFilter(u,null);
            }
        }
        /// <summary>
        /// A node mapped to a DataRow is checked exactly when its trimmed Tag is in the set i; for
        /// example, with {X}, a row Tag of " X " checks the node. Only nodes without a row are
        /// walked into, so the children of a row node keep their current state.
        /// </summary>
        private void AddTreeNodes(NavigationForm c,System.Windows.Forms.TreeNode e,Hashtable i)
        {
            System.Windows.Forms.TreeNodeCollection j;
            if (null!=e)
            {
                j=e.Nodes;
            }
            else
            {
                j=c.menuTree.Nodes;
            }
            Hashtable m=c.Tag as Hashtable;
            foreach (System.Windows.Forms.TreeNode o in j)
            { 
                var r = m[o] as DataRow;
                if (r !=null)
                {
                    string ap=r["Tag"].ToString().Trim();
                    o.Checked=i.Contains(ap);
                }
                else if (o.Nodes.Count>0)
                {
                    AddTreeNodes(c,o,i);
                }
            }
        }
    }
}
