/*
 * Builds a quick-entry dialog for a data grid. It collects the grid's quick-add columns, recreates
 * them as columns of an empty row grid bound to the table's schema, and lays out one checkbox and
 * one editor per required field in a side panel. Ticking a checkbox enables its editor and hides
 * the matching grid column. A non-null target column switches the dialog into add mode, which
 * changes the title, the status items, which columns are fixed or read-only, and adds a PRIMARY_ID
 * column. The constructor builds the columns, then creates the editors, then loads the schema,
 * because each step works on the column list or grid the step before it set up.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;

namespace App.QuickAdd
{
    internal partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        public QuickAddForm(ElleTix.Sys.No1DataGrid grid, SortedList<int, DataGridViewColumn> displayedColumns, ElleTix.Sys.QuickAddCustomGridColumnHandler customHandler, ElleTix.Sys.No1GridColumn targetColumn)
        {
            components = null;
            hasChanges = false;
            IsSaved = false;
            InitializeComponent();

            // Any non-null target column means add mode, and in that mode the target's data field
            // marks the one fixed column in BuildColumns.
            isAddMode = !(targetColumn == null);
            configTarget = targetColumn;

            dataGrid = grid;
            columns = new List<ElleTix.Sys.No1GridColumn>();

            if (isAddMode)
            {
                ((ToolStripItem)errorInfo).Visible = false;
                ((ToolStripItem)obowaiWmQl).Visible = false;
                ((ToolStripItem)pageState).Visible = false;
                this.Text = "Cập nhật nhanh";
            }

            // Displayed columns come first, in the key order of the sorted list, so the entry grid
            // follows the order the caller passes in.
            for (int j = 0; j < displayedColumns.Count; j++)
            {
                DataGridViewColumn gridViewColumn = displayedColumns.Values[j];
                ElleTix.Sys.No1GridColumn column = gridViewColumn.Tag as ElleTix.Sys.No1GridColumn;
                columns.Add(column);
            }
            // Quick-add columns that are hidden in the main grid or have no display position are
            // appended next, so they still get an entry; view columns are skipped.
            foreach (ElleTix.Sys.No1GridColumn gridColumn in grid.Columns)
            {
                if (gridColumn.IsViewColumn) continue;
                if (!gridColumn.ShowOnQuickAdd) continue;
                if (!gridColumn.GridViewColumn.Visible || gridColumn.GridViewColumn.DisplayIndex < 0) columns.Add(gridColumn);
            }
            // BuildColumns swaps each list entry for a copy, so CreateEditors and any later
            // checkbox changes act on the copies rather than on the caller's column objects.
            BuildColumns();
            CreateEditors();
            LoadSchema();

            // The optional handler fills a map from data property name to display index, and only
            // the named columns move; for example, {"NAME": 0} puts just the NAME column first.
            if (customHandler != null)
            {
                Dictionary<string, int> displayIndexes = new Dictionary<string, int>();
                customHandler(ref displayIndexes);
                foreach (DataGridViewColumn viewColumn in ((DataGridView)dataSource).Columns)
                {
                    if (!displayIndexes.ContainsKey(viewColumn.DataPropertyName)) continue;
                    int displayIndex = displayIndexes[viewColumn.DataPropertyName];
                    viewColumn.DisplayIndex = displayIndex;
                }
            }
            ResizeByFactor();
        }

        private void LoadSchema()
        {
            StringBuilder sql;
            DataTable table;

            // Fills the label's placeholder with the description of the grid's table.
            SetText(objectLabel, ReplaceText(GetControlText(objectLabel), "<đối tượng>", GetGridTableDescription(dataGrid)));
            ((DataGridView)dataSource).AutoGenerateColumns = false;

            // WHERE 0 = 1 returns no rows, so the query yields only the column schema for a blank
            // entry grid. Inner double quotes are doubled so the name stays one quoted identifier,
            // e.g. a"b becomes "a""b".
            sql = new StringBuilder("SELECT * FROM \"");
            sql.Append(GetGridTable(dataGrid).ToString().Replace("\"", "\"\""));
            sql.Append("\" WHERE 0 = 1");
            table = (DataTable)GetTableFromDatabase(ElleTix.Sys.Config.DbAccess, sql.ToString());

            // SYSTEM_ERROR is added as a boolean column in both modes; PRIMARY_ID is added only in
            // add mode.
            table.Columns.Add("SYSTEM_ERROR", typeof(bool));
            if (isAddMode) table.Columns.Add("PRIMARY_ID", typeof(string));
            ((DataGridView)dataSource).DataSource = table;
        }

        private void BuildColumns()
        {
            // The masking handler is attached at most once, even when several columns use the
            // PASSWORD field.
            bool handlerAdded = false;

            for (int index = 0; index < columns.Count; index++)
            {
                ElleTix.Sys.No1GridColumn column = columns[index];

                if (GetGridColumnDataField(column).ToString() == "PASSWORD" && !handlerAdded)
                {
                    ((DataGridView)dataSource).CellFormatting += new DataGridViewCellFormattingEventHandler(MaskPasswordCell);
                    handlerAdded = true;
                }

                ElleTix.Sys.No1GridColumn copy = (ElleTix.Sys.No1GridColumn)ReadColumnValue(column);
                bool isFixed;
                // In add mode only the column that shares the target's data field is fixed;
                // otherwise multi-value columns and columns that disallow duplicates are fixed.
                if (isAddMode)
                    isFixed = GetGridColumnDataField(column) == GetGridColumnDataField(configTarget);
                else
                    isFixed = GetShowOnQuickAddAsMultiValue(column) || !GetAllowDuplicate(column);

                // The grid column is built from the copy, keeping the source column's width and
                // passing the list index.
                DataGridViewColumn viewColumn = (DataGridViewColumn)InvokeDataGridHelper(copy, column.GridViewColumn.Width, index, isFixed, true);
                // In add mode, columns that disallow duplicates cannot be edited in the row grid.
                if (isAddMode && !GetAllowDuplicate(column))
                    viewColumn.ReadOnly = true;

                ((DataGridView)dataSource).Columns.Add(viewColumn);
                columns[index] = copy;
            }
        }

        private void MaskPasswordCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // Header cells report a negative column index and are ignored.
            if (e.ColumnIndex < 0) return;
            if (grid.Columns[e.ColumnIndex].DataPropertyName != "PASSWORD") return;
            if (e.Value == null) return;
            // Only the displayed text changes: a value "abc" shows as "***", while the bound cell
            // value stays as it was.
            e.Value = new string('*', e.Value.ToString().Length);
        }

        private void CreateEditors()
        {
            ElleTix.Sys.No1GridColumn column;
            CheckBox checkBox;
            Control editor;
            bool show;

            checkBoxes = new List<CheckBox>();
            controls = new List<Control>();
            columns2 = new List<ElleTix.Sys.No1GridColumn>();

            // Each row takes rowHeight plus rowGap, 27 pixels, so row i starts at 6 + 27·i; for
            // example, the third row starts at 60.
            int rowGap = 6;
            int margin = 6;
            int top = rowGap;
            int labelLeft = 20;
            int rowHeight = 21;
            int labelWidth = 0;

            for (int index = 0; index < columns.Count; index++)
            {
                column = columns[index];
                // Only required fields get a row; columns that allow empty values, view columns,
                // hidden types and columns not flagged for quick add are skipped.
                show = !column.IsViewColumn
                    && column.ShowOnQuickAdd
                    && !GetAllowEmpty(column)
                    && GetColumnType(column) != ElleTix.Sys.GridColumnType.Hidden;
                if (!show) continue;

                checkBox = new CheckBox();
                checkBox.Text = GetColumnCaption(column) + ":";
                // Edit mode pre-ticks fields that allow duplicates and are not multi-value, while
                // add mode pre-ticks every field that allows duplicates. Fields that disallow
                // duplicates stay unticked and disabled.
                if (!isAddMode)
                    checkBox.Checked = !GetShowOnQuickAddAsMultiValue(column) && GetAllowDuplicate(column);
                else
                    checkBox.Checked = GetAllowDuplicate(column);
                checkBox.AutoSize = true;
                checkBox.Enabled = GetAllowDuplicate(column);
                checkBox.Location = new Point(labelLeft, top);
                ((Control)cachedTotals).Controls.Add(checkBox);
                checkBox.CheckedChanged += new EventHandler(OnCheckBoxCheckedChanged);
                // The widest checkbox sets the shared left edge of all editors.
                labelWidth = Math.Max(labelWidth, checkBox.Width);

                editor = null;
                switch (GetColumnType(column))
                {
                    case ElleTix.Sys.GridColumnType.TextBox:
                        // A text column with a non-empty reference table gets a lookup filled from
                        // that table instead of a free text box.
                        if (GetColumnRefTable(column) == null || GetColumnRefTable(column).ToString().Length <= 0)
                        {
                            ElleTix.Sys.No1TextBox textBox = new ElleTix.Sys.No1TextBox();
                            editor = textBox;
                            if (GetGridColumnDataField(column).ToString() == "PASSWORD")
                                SetPasswordChar(textBox, '*');
                        }
                        else
                        {
                            ElleTix.Sys.No1GridLookup gridLookup = new ElleTix.Sys.No1GridLookup();
                            LoadGridLookupData(gridLookup, ConvertToString(GetColumnRefTable(column)));
                            editor = gridLookup;
                        }
                        break;

                    case ElleTix.Sys.GridColumnType.ComboMenu:
                        ElleTix.Sys.No1LookupEdit lookupEdit = new ElleTix.Sys.No1LookupEdit();
                        LoadLookupEditData(lookupEdit, GetColumnRefTable(column).ToString());
                        editor = lookupEdit;
                        break;

                    case ElleTix.Sys.GridColumnType.NumericUpDown:
                        editor = new ElleTix.Sys.No1NumericUpDown();
                        break;

                    case ElleTix.Sys.GridColumnType.CheckBox:
                        editor = new ElleTix.Sys.No1CheckBox();
                        break;

                    case ElleTix.Sys.GridColumnType.DateTime:
                        ElleTix.Sys.No1DatePicker datePicker = new ElleTix.Sys.No1DatePicker();
                        editor = datePicker;
                        // Format DATETIME adds a time part and TIME shows the time only; any other
                        // non-empty format leaves a date-only picker.
                        if (GetStringLength(GetColumnFormat(column)) > 0)
                        {
                            if (AreStringsEqual(GetColumnFormat(column), "DATETIME"))
                            {
                                SetDatePickerShowTime(datePicker, true);
                            }
                            else if (AreStringsEqual(GetColumnFormat(column), "TIME"))
                            {
                                SetDatePickerShowTimeOnly(datePicker, true);
                                SetDatePickerShowTime(datePicker, true);
                            }
                        }
                        break;
                }

                // A column type with no editor keeps its checkbox on the panel but is not added to
                // the lists, so toggling that checkbox finds no index and does nothing; its row
                // space is still used.
                if (editor != null)
                {
                    columns2.Add(column);
                    checkBoxes.Add(checkBox);
                    editor.Top = checkBox.Top;
                    if (!(GetAllowEmpty(column) && GetAllowDuplicate(column)))
                        editor.BackColor = GetConfigBackColor(GetAllowEmpty(column), GetAllowDuplicate(column));
                    controls.Add(editor);

                    // The editor keeps the row's top edge while the checkbox is centred in the
                    // 21-pixel row; a 17-pixel checkbox, for example, moves down 2 pixels.
                    checkBox.Top = checkBox.Top + (rowHeight - checkBox.Height) / 2;
                    ((Control)cachedTotals).Controls.Add(editor);
                    // This enabled state uses the edit-mode tick rule in both modes and holds
                    // until the checkbox is toggled.
                    editor.Enabled = !GetShowOnQuickAddAsMultiValue(column) && GetAllowDuplicate(column);
                }

                top += rowHeight + rowGap;
            }

            // Editors start after the widest label plus one margin and stretch to the panel width
            // minus three margins; for example, labelWidth 100 and a 400-pixel panel give left 126
            // and width 256.
            foreach (Control control in controls)
            {
                control.Left = labelLeft + labelWidth + margin;
                control.Width = ((Control)cachedTotals).Width - control.Left - 3 * margin;
            }
        }

        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // The sender is found by reference in checkBoxes, and its index selects the matching
            // editor and column.
            for (int index = 0; index < checkBoxes.Count; index++)
            {
                if (checkBoxes[index] == sender)
                {
                    ApplyCheckState(index);
                    return;
                }
            }
        }

        private void ApplyCheckState(int index)
        {
            CheckBox checkBox;
            Control editor;
            ElleTix.Sys.No1GridColumn column;

            checkBox = checkBoxes[index];
            editor = controls[index];
            column = columns2[index];
            // A ticked field is entered once in its editor, so its row-grid column is hidden;
            // unticking disables the editor and shows the column again for per-row entry.
            editor.Enabled = checkBox.Checked;
            column.GridViewColumn.Visible = !checkBox.Checked;
        }
    }
}
