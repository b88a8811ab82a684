/*
 * Builds a quick-add (or, when an edit column is given, quick-update) form over a grid's table.
 * The constructor gathers the columns, then BuildColumns clones each one into the dataSource grid,
 * BuildEditors lays out a checkbox-plus-editor row per column, and LoadSchema binds an empty table
 * with that table's schema. BuildColumns must run before BuildEditors, because it swaps each entry
 * of the shared columns list for its clone. The checkBoxes, controls and comboMenuColumns lists
 * are filled in step, so one index addresses the same row in all three, which UpdateRowState
 * relies on when a checkbox is toggled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElleTix.Sys;
using System.Drawing;

namespace DataImport
{
    internal partial class QuickAddForm : No1Form
    {
        public QuickAddForm(No1DataGrid dataGrid, SortedList<int, DataGridViewColumn> clonedColumns, QuickAddCustomGridColumnHandler customGridColumnHandler, No1GridColumn editCol)
        {
            InitializeComponent();
            // Edit mode is chosen only by a non-null editCol; in that mode the add, edit and
            // remove menu items are hidden.
            isEditMode = editCol != null;
            editingColumn = editCol;
            this.dataGrid = dataGrid;
            columns = new List<No1GridColumn>();
            if (isEditMode)
            {
                addMenuItem.Visible = false;
                editMenuItem.Visible = false;
                removeMenuItem.Visible = false;
                this.Text = "Cập nhật nhanh";
            }

            // Cloned columns come first, in the SortedList's key order, and their Tag is expected
            // to hold the No1GridColumn they came from.
            for (var i = 0; i < clonedColumns.Count; i++)
            {
                var column = clonedColumns.Values[i];
                var no = column.Tag as No1GridColumn;
                columns.Add(no);
            }

            foreach (No1GridColumn col in dataGrid.Columns)
            {
                if (col.IsViewColumn) continue;
                if (!col.ShowOnQuickAdd) continue;

                // Grid columns are added only when hidden or given a negative DisplayIndex, after
                // skipping view columns and those not marked for quick add.
                if (!col.GridViewColumn.Visible || col.GridViewColumn.DisplayIndex < 0) columns.Add(col);
            }

            BuildColumns();
            BuildEditors();
            LoadSchema();

            if (customGridColumnHandler != null)
            {
                Dictionary<string, int> displayIndices = new Dictionary<string, int>();
                // The handler fills a map from DataPropertyName to display index; grid columns
                // whose property is not in the map keep their position.
                customGridColumnHandler(ref displayIndices);

                foreach (DataGridViewColumn column in dataSource.Columns)
                {
                    if (displayIndices.ContainsKey(column.DataPropertyName))
                    {
                        var di = displayIndices[column.DataPropertyName];
                        column.DisplayIndex = di;
                    }
                }
            }

            ResizeByFactor();
        }

        private void LoadSchema()
        {
            footerPanel.Text = footerPanel.Text.Replace("<đối tượng>", dataGrid.TableDescription);
            dataSource.AutoGenerateColumns = false;

            // WHERE 0 = 1 returns no rows, so the table carries only the schema; embedded quotes
            // in the name are doubled, e.g. a"b becomes "a""b".
            var sql = "SELECT * FROM \"" + dataGrid.TableName.ToString().Replace("\"", "\"\"") + "\" WHERE 0 = 1";
            var quyeryTable = Config.DB.GetTable(sql);

            // SYSTEM_ERROR is always added, and PRIMARY_ID only in edit mode, on top of the
            // database columns.
            quyeryTable.Columns.Add("SYSTEM_ERROR", typeof(bool));
            if (isEditMode)
            {
                quyeryTable.Columns.Add("PRIMARY_ID", typeof(string));
            }

            // With AutoGenerateColumns off, only the columns built in BuildColumns are shown for
            // this table.
            dataSource.DataSource = quyeryTable;
        }

        private void BuildColumns()
        {
            var passwordHandled = false;

            for (var i = 0; i < columns.Count; i++)
            {
                var column = columns[i];
                // The flag attaches MaskPasswordCells once, even if several PASSWORD columns
                // appear.
                if (column.DataField.ToString() == "PASSWORD" && !passwordHandled)
                {
                    dataSource.CellFormatting += MaskPasswordCells;
                    passwordHandled = true;
                }

                var clone = (No1GridColumn)CallGridColumnMethod(column);

                bool isLocked;
                // In edit mode only the column being edited is locked; when adding, multi-value
                // columns and columns that disallow duplicates are locked.
                if (isEditMode)
                {
                    isLocked = column.DataField == editingColumn.DataField;
                }
                else
                {
                    isLocked = column.ShowOnQuickAddAsMultiValue || !column.AllowDuplicate;
                }

                var gridColumn = (DataGridViewColumn)CallGridStaticHelper(clone, column.GridViewColumn.Width, i, isLocked, true);

                if (isEditMode && !column.AllowDuplicate)
                {
                    gridColumn.ReadOnly = true;
                }

                dataSource.Columns.Add(gridColumn);
                // The clone replaces the original entry, so BuildEditors and UpdateRowState work
                // on clones.
                columns[i] = clone;
            }
        }

        private void MaskPasswordCells(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var grid = sender as DataGridView;

            if (e.ColumnIndex < 0) return;
            if (grid.Columns[e.ColumnIndex].DataPropertyName != "PASSWORD") return;
            if (e.Value == null) return;

            // Display text becomes one asterisk per character, e.g. "abc" shows as "***"; the
            // bound value is unchanged.
            e.Value = new string('*', e.Value.ToString().Length);
        }

        private void BuildEditors()
        {
            Control control;
            const int spaceByY = 6;
            const int spaceByX = 6;
            const int x = 20;
            const int H = 21;
            var y = spaceByY;
            var labelWidth = 0;

            checkBoxes = new List<CheckBox>();
            controls = new List<Control>();
            comboMenuColumns = new List<No1GridColumn>();

            for (var i = 0; i < columns.Count; i++)
            {
                var column = columns[i];
                if (column.IsViewColumn) continue;
                // A column is skipped here only when it is both off quick add and allowed to be
                // empty, so required columns still get an editor.
                if (!column.ShowOnQuickAdd && column.AllowEmpty) continue;
                if (column.ColumnType == GridColumnType.Hidden) continue;

                var cbenabled = new CheckBox();

                cbenabled.Text = column.Caption + ":";
                if (!isEditMode)
                {
                    // When adding, a row starts checked only if the column allows duplicates and
                    // is not multi-value; in edit mode only AllowDuplicate counts.
                    cbenabled.Checked = !column.ShowOnQuickAddAsMultiValue && column.AllowDuplicate;
                }
                else
                {
                    cbenabled.Checked = column.AllowDuplicate;
                }
                cbenabled.AutoSize = true;
                // Columns that disallow duplicates get a checkbox the user cannot toggle.
                cbenabled.Enabled = column.AllowDuplicate;
                cbenabled.Location = new Point(x, y);
                bindingSource.Controls.Add(cbenabled);
                cbenabled.CheckedChanged += OnCheckBoxChanged;

                labelWidth = Math.Max(labelWidth, cbenabled.Width);

                control = null;
                switch (column.ColumnType)
                {
                    case GridColumnType.TextBox:
                        if (column.RefTable == null || column.RefTable.ToString().Length <= 0)
                        {
                            control = new No1TextBox();
                            if (column.DataField.ToString() == "PASSWORD")
                            {
                                No1TextBox txt = (No1TextBox)control;
                                txt.PasswordChar = '*';
                            }
                        }
                        else
                        {
                            var lookup = new No1GridLookup();

                            LoadGridLookupData(lookup, Convert.ToString(column.RefTable));
                            control = lookup;
                        }
                        break;
                    case GridColumnType.ComboMenu:
                        var lookupEdit = new No1LookupEdit();

                        LoadLookupEditData(lookupEdit, column.RefTable.ToString());
                        control = lookupEdit;
                        break;
                    case GridColumnType.ComboBox:
                        break;
                    case GridColumnType.NumericUpDown:
                        control = new No1NumericUpDown();
                        break;
                    case GridColumnType.CheckBox:
                        control = new No1CheckBox();
                        break;
                    case GridColumnType.DateTime:
                        var datePicker = new No1DatePicker();

                        if (column.Format.Length > 0)
                        {
                            if (column.Format == "DATETIME")
                            {
                                datePicker.ShowTime = true;
                            }
                            else if (column.Format == "TIME")
                            {
                                datePicker.ShowTimeOnly = true;
                                datePicker.ShowTime = true;
                            }
                        }
                        control = datePicker;
                        break;
                    case GridColumnType.Progress:
                        break;
                }

                // ComboBox and Progress columns get a checkbox but no editor and no list entries,
                // so toggling that checkbox finds no match in OnCheckBoxChanged.
                if (control != null)
                {
                    comboMenuColumns.Add(column);
                    checkBoxes.Add(cbenabled);
                    control.Top = cbenabled.Top;

                    if (!column.AllowEmpty || !column.AllowDuplicate)
                    {
                        // Required or duplicate-free columns get a highlight colour from
                        // configuration.
                        control.BackColor = (Color)GetConfigBackColor(column.AllowEmpty, column.AllowDuplicate);
                    }

                    controls.Add(control);
                    // Centres the checkbox in the row height, e.g. a 17-pixel checkbox moves down
                    // (21 - 17) / 2 = 2 pixels.
                    cbenabled.Top = cbenabled.Top + (H - cbenabled.Height) / 2;
                    bindingSource.Controls.Add(control);
                    control.Enabled = !column.ShowOnQuickAddAsMultiValue && column.AllowDuplicate;
                }

                // Rows advance 27 pixels whether or not an editor was made, giving tops 6, 33, 60
                // and so on.
                y += H + spaceByY;
            }

            // Editors are aligned after the widest checkbox is known, e.g. labelWidth 100 gives
            // Left 126 and, in a 400-pixel panel, Width 400 - 126 - 18 = 256.
            foreach (Control ctrl in controls)
            {
                ctrl.Left = x + labelWidth + spaceByX;
                ctrl.Width = bindingSource.Width - ctrl.Left - 3 * spaceByX;
            }
        }

        private void OnCheckBoxChanged(object sender, EventArgs e)
        {
            for (var j = 0; j < checkBoxes.Count; j++)
            {
                // Matches by reference to find the row index shared by the three parallel lists.
                if (checkBoxes[j] == sender)
                {
                    UpdateRowState(j);
                    break;
                }
            }
        }

        private void UpdateRowState(int index)
        {
            var cbox = checkBoxes[index];
            var ctrl = controls[index];
            var col = comboMenuColumns[index];

            ctrl.Enabled = cbox.Checked;
            // A checked row enables its editor and hides the matching grid column; unchecking does
            // the reverse.
            col.GridViewColumn.Visible = !cbox.Checked;
        }
    }
}
