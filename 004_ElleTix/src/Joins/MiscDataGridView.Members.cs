using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Members that the framework's callers use on MiscDataGridView (007_ElleTixMiscControl/src/
    /// MiscDataGridView.cs, built in this assembly) and that its file lacks: the search box that
    /// filters it, the selected row's ID, the loaded table and small column helpers.
    /// </summary>
    public partial class MiscDataGridView
    {
        private No1TextBox searchTextBox;

        /// <summary>Raised after the search text has been applied as the grid's filter.</summary>
        public event EventHandler AfterFilter;

        /// <summary>A text box whose text filters the grid as it is typed.</summary>
        public No1TextBox SearchTextBox
        {
            get { return searchTextBox; }
            set
            {
                if (searchTextBox != null) searchTextBox.TextChanged -= SearchTextChanged;
                searchTextBox = value;
                if (searchTextBox != null) searchTextBox.TextChanged += SearchTextChanged;
            }
        }

        private void SearchTextChanged(object sender, EventArgs e)
        {
            Filter = searchTextBox.Text;
            if (AfterFilter != null) AfterFilter(this, EventArgs.Empty);
        }

        /// <summary>The ID of the selected row ("" when none).</summary>
        public string SelectedID
        {
            get
            {
                DataRow r = SelectedRow;
                return r == null || !r.Table.Columns.Contains("ID") ? "" : ConvertTo.String(r["ID"]);
            }
        }

        /// <summary>The table loaded by LoadDataSearchable, or the table bound directly.</summary>
        public DataTable DataTable
        {
            get { return dtSource ?? DataSource as DataTable; }
        }

        /// <summary>Hides a column by name; false when there is no such column.</summary>
        public bool HideColumn(string name)
        {
            if (!Columns.Contains(name)) return false;
            Columns[name].Visible = false;
            return true;
        }

        /// <summary>Forgets the search text and the saved selection, showing every row again.</summary>
        public void ResetState()
        {
            if (searchTextBox != null) searchTextBox.Text = "";
            Filter = "";
            ClearSelection();
        }

        /// <summary>Sizes a grid's columns to their displayed contents.</summary>
        public static void AutoSizeColumns(DataGridView grid)
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }
    }

    /// <summary>
    /// Lets the user tick which columns of a grid are shown; lst is the list of the columns left
    /// unticked (hidden) after OK.
    /// </summary>
    public class ColumnChooser : Form
    {
        private readonly CheckedListBox list = new CheckedListBox();
        private readonly DataGridView grid;
        public List<DataGridViewColumn> lst;

        public ColumnChooser(DataGridView grid, List<DataGridViewColumn> invisible)
        {
            this.grid = grid;
            lst = invisible ?? new List<DataGridViewColumn>();
            Text = "Cột hiển thị";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Size = new System.Drawing.Size(260, 360);
            list.Dock = DockStyle.Fill;
            list.CheckOnClick = true;
            foreach (DataGridViewColumn c in grid.Columns)
                list.Items.Add(new ColumnItemView(c), !lst.Contains(c));
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                lst = new List<DataGridViewColumn>();
                for (int i = 0; i < list.Items.Count; i++)
                {
                    DataGridViewColumn c = ((ColumnItemView)list.Items[i]).Column;
                    bool shown = list.GetItemChecked(i);
                    c.Visible = shown;
                    if (!shown) lst.Add(c);
                }
            };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        private class ColumnItemView
        {
            public readonly DataGridViewColumn Column;
            public ColumnItemView(DataGridViewColumn c) { Column = c; }
            public override string ToString() { return Column.HeaderText.Length > 0 ? Column.HeaderText : Column.Name; }
        }
    }
}
