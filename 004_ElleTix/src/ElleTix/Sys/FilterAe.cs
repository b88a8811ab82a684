/*
 * Sets up the grid columns of a filter add/edit form and answers their requests for drop-down
 * menus and cell images. Combo columns are added to fieldsGrid and filterGrid through one helper,
 * and each gets handlers that supply a menu or an image when the grid asks. Menus are built on the
 * first request and kept in fields, so later calls hand back the same ContextMenuStrip. Image
 * lookups for the sort column read a table from Config once per grid column, cache it in
 * columnLookups, and then load the image file on each request.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class FilterAe : Form, IAddEditForm, ITreeQuickAdd
    {
        public FilterAe()
        {
            // InitializeComponent runs first because the later steps use fieldsGrid, filterGrid
            // and imageList; InitializeGridColumns runs after InitializeComboColumns so that its
            // NotSortable pass also reaches the fieldsGrid columns.
            InitializeComponent();
            InitializeComboColumns();
            InitializeGridColumns();
        }

        private void InitializeComboColumns()
        {
            // Two columns are added to fieldsGrid, at display indexes 0 and 1.
            O65QicsQ7Z = CreateComboColumn(200, (string)j2NiijZzxKnYKAM4LLh(38500), (string)j2NiijZzxKnYKAM4LLh(38516), 0, fieldsGrid);
            O65QicsQ7Z.OnRequestDropDown += BuildColumnMenu;
            subCategoryColumn = CreateComboColumn(140, (string)j2NiijZzxKnYKAM4LLh(38548), (string)j2NiijZzxKnYKAM4LLh(8500), 1, fieldsGrid);
            subCategoryColumn.OnRequestDropDown += BuildCellMenu;
            subCategoryColumn.OnRequestImage += GetItemImage;
        }

        /// <summary>
        /// The column is returned after it is added so the caller can attach its OnRequestDropDown
        /// and OnRequestImage handlers.
        /// </summary>
        private DataGridViewComboMenuOnDemandColumn CreateComboColumn(int width, string name, string header, int index, DataGridView grid)
        {
            DataGridViewComboMenuOnDemandColumn col = new DataGridViewComboMenuOnDemandColumn();
            col.Width = width;
            col.DataPropertyName = name;
            col.HeaderText = header;
            col.DisplayIndex = index;
            grid.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// The image matches the cell text: empty text gives null, text equal to allItemText gives
        /// imageList image 3, and any other text gives image 0. These are the same images that
        /// BuildCellMenu puts on its two items. n must not be null, because n.Length is read first.
        /// </summary>
        private Image GetItemImage(string n, int i, int j)
        {
            Image im;
            bool b;

            b = !(n.Length == 0);

            if (b)
            {
                b = (n == allItemText);

                if (b)
                {
                    im = imageList.Images[3];
                }
                else
                {
                    im = imageList.Images[0];
                }
            }
            else
            {
                im = null;
            }

            return im;
        }

        private void InitializeGridColumns()
        {
            // Three of the six filterGrid columns (operator, description, caption) are hidden.
            // Display indexes run from 0 to 5 in the order the columns are added.
            operatorColumn = CreateComboColumn(60, (string)j2NiijZzxKnYKAM4LLh(38560), (string)j2NiijZzxKnYKAM4LLh(38560), 0, filterGrid);
            operatorColumn.OnRequestDropDown += CreateFilterMenu;
            operatorColumn.Visible = false;

            descriptionColumn = new DataGridViewTextBoxColumn();
            descriptionColumn.Width = 40;
            descriptionColumn.HeaderText = (string)j2NiijZzxKnYKAM4LLh(16514);
            descriptionColumn.Visible = false;
            descriptionColumn.DataPropertyName = (string)j2NiijZzxKnYKAM4LLh(38574);
            descriptionColumn.DisplayIndex = 1;
            filterGrid.Columns.Add(descriptionColumn);

            // ownerColumn uses the same data property, header and menu handler as O65QicsQ7Z in
            // fieldsGrid, so both grids share one column-name menu.
            ownerColumn = CreateComboColumn(200, (string)j2NiijZzxKnYKAM4LLh(38500), (string)j2NiijZzxKnYKAM4LLh(38516), 2, filterGrid);
            ownerColumn.OnRequestDropDown += BuildColumnMenu;
            fieldColumn = CreateComboColumn(150, (string)j2NiijZzxKnYKAM4LLh(38586), (string)j2NiijZzxKnYKAM4LLh(38604), 3, filterGrid);
            fieldColumn.OnRequestDropDown += PopulateDropDown;
            sortColumn = CreateComboColumn(200, (string)j2NiijZzxKnYKAM4LLh(38622), (string)j2NiijZzxKnYKAM4LLh(21850), 4, filterGrid);
            sortColumn.OnRequestDropDown += PrepareDropDown;
            sortColumn.OnRequestImage += LoadColumnImage;

            captionColumn = new DataGridViewTextBoxColumn();
            captionColumn.Width = 40;
            captionColumn.HeaderText = (string)j2NiijZzxKnYKAM4LLh(10184);
            captionColumn.DataPropertyName = (string)j2NiijZzxKnYKAM4LLh(38636);
            captionColumn.DisplayIndex = 5;
            captionColumn.Visible = false;
            filterGrid.Columns.Add(captionColumn);

            // Sorting is turned off on every column of both grids.
            foreach (DataGridViewColumn c in filterGrid.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            foreach (DataGridViewColumn c in fieldsGrid.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void BuildCellMenu(int i, int j, DropDownRequestArgs args, KeyPressEventArgs e)
        {
            ToolStripMenuItem itm;
            bool b;

            // The menu is built only once. It has an empty item followed by an all item, and
            // clicks on both go to Wp60HDmbR7. Every later request gets the same instance.
            b = (cellMenu == null);

            if (b)
            {
                cellMenu = new ContextMenuStrip();
                itm = new ToolStripMenuItem(emptyItemText, imageList.Images[0]);
                itm.Click += Wp60HDmbR7;
                cellMenu.Items.Add(itm);
                itm = new ToolStripMenuItem(allItemText, imageList.Images[3]);
                itm.Click += Wp60HDmbR7;
                cellMenu.Items.Add(itm);
            }

            args.Menu = cellMenu;
        }

        private void BuildColumnMenu(int i, int j, DropDownRequestArgs args, KeyPressEventArgs e)
        {
            ToolStripMenuItem m;

            // The menu is cached on the first call and holds one item per entry in
            // columnsByName.Values, in that collection's order. Entries added to columnsByName
            // later will not appear in it.
            args.mode = DropDownMode.Menu;

            if (itemMenu == null)
            {
                itemMenu = new ContextMenuStrip();

                foreach (No1GridColumn col in columnsByName.Values)
                {
                    m = new ToolStripMenuItem(col.Name);
                    m.Click += P5P0A4swG9;
                    itemMenu.Items.Add(m);
                }
            }

            args.Menu = itemMenu;
        }

        private Image LoadColumnImage(string n, int i, int j)
        {
            Image im;
            bool b;

            // A negative row index returns null without reading a row.
            b = i >= 0;

            if (b)
            {
                DataRow row;
                string colName;
                No1GridColumn h;
                Hashtable hshTbl;
                string name;
                string key;
                DataTable values;

                // The row is taken from the bound DataRowView, so filterGrid must be bound to a
                // DataTable or DataView. The key read here is the same one set as ownerColumn's
                // DataPropertyName, which gives the selected column's name.
                row = (filterGrid.Rows[i].DataBoundItem as DataRowView).Row;
                colName = row[(string)j2NiijZzxKnYKAM4LLh(38500)].ToString();

                b = !(colName.Length == 0);

                if (b)
                {
                    h = columnsByName[colName];

                    b = !(h.LookupName == null);

                    if (b)
                    {
                        // Each No1GridColumn gets one lookup table. The table is added to
                        // columnLookups before it is filled, and later requests reuse it.
                        b = !columnLookups.ContainsKey(h);

                        if (b)
                        {
                            hshTbl = new Hashtable();
                            columnLookups.Add(h, hshTbl);

                            name = (string)j2NiijZzxKnYKAM4LLh(38650) + h.LookupName + (string)j2NiijZzxKnYKAM4LLh(12864);

                            values = (DataTable)Config.d4yuEXmsfs[name];

                            foreach (DataRow r in values.Rows)
                            {
                                // The trimmed value of one field is mapped to the text of another.
                                // When two rows trim to the same key, the later row overwrites the
                                // earlier one.
                                hshTbl[r[(string)j2NiijZzxKnYKAM4LLh(10256)].ToString().Trim()] = r[(string)j2NiijZzxKnYKAM4LLh(10268)].ToString();
                            }
                        }
                        else
                        {
                            hshTbl = columnLookups[h];
                        }

                        // The cell text is trimmed before the lookup, so " 5 " matches a row whose
                        // key field was "5 " before trimming.
                        key = n.Trim();

                        b = !hshTbl.ContainsKey(key);

                        if (b)
                        {
                            im = null;
                        }
                        else
                        {
                            // The stored text is used as a file path, and the image is loaded from
                            // disk on every request. Only the path table is cached.
                            im = Image.FromFile(hshTbl[key].ToString());
                        }
                    }
                    else
                    {
                        im = null;
                    }
                }
                else
                {
                    im = null;
                }
            }
            else
            {
                im = null;
            }

            return im;
        }
    }
}
