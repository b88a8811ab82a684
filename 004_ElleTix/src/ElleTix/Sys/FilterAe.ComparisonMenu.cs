/*
 * Builds the popup menus and filter strings for the filter editor form. PopulateDropDown and
 * CreateFilterMenu answer a grid drop-down request by placing a menu in the request's Menu slot.
 * PopulateDropDown picks operator entries from the column type of the row's field and builds a new
 * menu on every call. CreateFilterMenu hands out one procedure menu, built on first use and kept
 * in the contextMenu field. BuildNodeFilter walks a navigation tree to join the idx values of
 * checked data nodes, ApplyMenuChecks syncs check marks with a tag set, and CreateRowMenuItem
 * turns a data row into a menu entry under a parent.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using ElleTix.Utils;
using System.Collections.Generic;
using ElleTix.Db;
using NavigationUi;

namespace ElleTix.Sys
{
    public partial class FilterAe : Form,IAddEditForm ,ITreeQuickAdd
    {
        private void PopulateDropDown(int c, int e, DropDownRequestArgs i, KeyPressEventArgs j)
        {
            // A row index of -1 yields no row, which gives an empty field name, so the method
            // returns without setting a menu.
            DataRow row = (c == -1)
                ? null : (filterGrid.Rows[c].DataBoundItem as DataRowView).Row;

            string s = (row == null) ? "" : row["fieldname"].ToString();
            if (s.Length == 0)
                return;

            No1GridColumn column = columnsByName[s];
            List<string> g = new List<string>();
            GridColumnType type = No1GridColumn.GetColumnType(column);

            // ComboBox and any unlisted type leave the list empty, so an empty menu is still
            // assigned below.
            switch (type)
            {
                case GridColumnType.NumericUpDown:
                case GridColumnType.Progress:
                    g.Add(@"BEGIN");
                    g.Add(@"SetValue(@input)");
                    g.Add(@"INTEGER");
                    g.Add(@"STRING");
                    break;
                case GridColumnType.CheckBox:
                    g.Add(@"SetValue(@input)");
                    break;
                case GridColumnType.ComboMenu:
                    g.Add(@"SetValue(@input)");
                    g.Add(@"INTEGER");
                    g.Add(@"OPTION_1");
                    g.Add(@"OPTION_2");
                    g.Add(@"OPTION_3");
                    g.Add(@"OPTION_4");
                    break;
                case GridColumnType.DateTime:
                    g.Add(@"DateTime");
                    g.Add(@"BEGIN");
                    g.Add(@"SetValue(@input)");
                    g.Add(@"INTEGER");
                    g.Add(@"STRING");
                    g.Add(@"SetValue(@input.ToInt())");
                    g.Add(@"OPTION_1");
                    g.Add(@"OPTION_2");
                    g.Add(@"OPTION_3");
                    g.Add(@"OPTION_4");
                    break;
                case GridColumnType.TextBox:
                    g.Add(@"BEGIN");
                    g.Add(@"SetValue(@input)");
                    g.Add(@"INTEGER");
                    g.Add(@"STRING");
                    g.Add(@"OPTION_5");
                    g.Add(@"OPTION_6");
                    g.Add(@"OPTION_7");
                    g.Add(@"OPTION_8");
                    g.Add(@"OPTION_3");
                    g.Add(@"OPTION_4");
                    break;
                case GridColumnType.ComboBox:
                default:
                    break;
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            // Every entry routes its click to OperatorItem_Click, which receives the chosen item
            // as sender.
            foreach (string m in g)
            {
                ToolStripMenuItem n = new ToolStripMenuItem(m);
                n.Click += new EventHandler(OperatorItem_Click);
                menu.Items.Add(n);
            }
            i.Menu = menu;
        }

        private void CreateFilterMenu(int c, int e, DropDownRequestArgs i, KeyPressEventArgs j)
        {
            // Unlike PopulateDropDown, row 0 is also rejected here, not only -1.
            if (c <= 0)
                return;

            // The menu is built once and reused on later requests; both entries share
            // ProcedureItem_Click.
            if (contextMenu == null)
            {
                contextMenu = new ContextMenuStrip();

                ToolStripMenuItem m;

                m = new ToolStripMenuItem(@"raise_value(@input,@procname) using @op_code");
                m.Click += new EventHandler(ProcedureItem_Click);
                contextMenu.Items.Add(m);

                m = new ToolStripMenuItem(@"test_thi_ke(@input,@procn,@param)");
                m.Click += new EventHandler(ProcedureItem_Click);
                contextMenu.Items.Add(m);
            }

            i.Menu = contextMenu;
        }

        private string BuildNodeFilter(NavigationForm c, TreeNode e)
        {
            TreeNodeCollection i;
            string j;

            // A null node starts the walk at the tree's root nodes.
            if (e != null)
                i = e.Nodes;
            else
                i = c.menuTree.Nodes;

            j = "";

            // The form's Tag maps tree nodes to DataRows; a node with no row is treated as a group
            // and searched recursively.
            Hashtable m = c.Tag as Hashtable;

            foreach (TreeNode o in i)
            {
                DataRow r = m[o] as DataRow;

                if (r != null)
                {
                    // An unchecked data node is skipped outright, and its children are not
                    // visited.
                    if (!o.Checked)
                        continue;

                    // Entries are joined with the U+0008 character, e.g. checked rows with idx 3
                    // and 7 give "3", U+0008, "7".
                    if (j.Length > 0)
                        j += '\u0008';
                    j += r["idx"].ToString();
                }
                else if (o.Nodes.Count > 0)
                {
                    string p = BuildNodeFilter(c, o);
                    // An empty result from a subgroup adds nothing, so no stray separator appears.
                    if (p.Length > 0)
                    {
                        if (j.Length > 0)
                            j += '\u0008';
                        j += p;
                    }
                }
            }

            return j;
        }

        private void ApplyMenuChecks(ToolStripItemCollection c, Hashtable e)
        {
            foreach (ToolStripItem i in c)
            {
                if (i is ToolStripMenuItem)
                {
                    ToolStripMenuItem j = (ToolStripMenuItem)i;

                    // Items without a Tag are treated as submenus and searched recursively with
                    // the same tag set.
                    if (j.Tag == null)
                    {
                        ApplyMenuChecks(j.DropDown.Items, e);
                        continue;
                    }

                    // An item is checked only when its Tag is a key in the table, and its enabled
                    // state follows allowEdit.
                    if (e.ContainsKey(j.Tag))
                        j.Checked = true;
                    else
                        j.Checked = false;

                    j.Enabled = allowEdit;
                }
            }
        }

        private object CreateRowMenuItem(Control c, object e, int i, DataRow j)
        {
            int m = No1Sys.ImageList.Images.Count;
            // An itemtype of 0 makes a clickable item, 1 makes a folder item, and any other value
            // makes a separator.
            int o = Convert.ToInt32(j["itemtype"]);
            ToolStripItem r;

            if (o == 0)
            {
                r = new ToolStripMenuItem(j["caption"].ToString());
                r.Tag = j;
                r.ImageIndex = Convert.ToInt32(j["imageindex"].ToString());
                // An index equal to the image count points one past the last image and becomes -1,
                // so no image shows; e.g. with 20 images, 20 becomes -1.
                if (r.ImageIndex == m)
                    r.ImageIndex = -1;
                r.Click += new EventHandler(RowMenuItem_Click);
            }
            else if (o == 1)
            {
                r = new ToolStripMenuItem(j["caption"].ToString());
                r.ImageIndex = No1Sys.FolderImageIndex;
            }
            else
            {
                r = new ToolStripSeparator();
            }

            // With a parent item, the entry goes into its drop-down, whose ImageList is set so
            // image indexes resolve; otherwise c is used as the context menu.
            if (e != null)
            {
                ToolStripMenuItem parent = e as ToolStripMenuItem;
                parent.DropDown.Items.Add(r);
                parent.DropDown.ImageList = No1Sys.ImageList;
            }
            else
            {
                (c as ContextMenuStrip).Items.Add(r);
            }

            // The new item is returned so the caller can pass it back as the parent for child
            // rows.
            return r;
        }
    }
}
