using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// DataGridView that keeps its column layout (visible, width, order) in Data\grid.dat, section
    /// Grid, under its GUID with the dashes removed, as "field|visible|width|displayIndex|...".
    /// With UseEnterForTab, Enter moves to the next cell and raises OnEnterKeyPressed.
    /// </summary>
    public class BaseDataGridView : DataGridView
    {
        private bool restoring;
        public string GUID { get; set; } = "";
        public bool UseEnterForTab { get; set; }
        public event KeyEnterKeyPressedHandler OnEnterKeyPressed;

        internal static string LayoutFile { get { return Application.StartupPath + "\\Data\\grid.dat"; } }
        /// <summary>
        /// An empty GUID gives an empty key, and then nothing is saved or restored.
        /// </summary>
        private string LayoutKey { get { return (GUID ?? "").Replace("-", ""); } }

        public void RestoreLayout()
        {
            if (LayoutKey.Length == 0) return;
            string s = IniFile.GetString(LayoutFile, "Grid", LayoutKey);
            if (s.Length == 0) return;
            string[] parts = s.Split('|');
            List<Pair> pairs = new List<Pair>();
            // Entries come in groups of four. An incomplete trailing group is ignored.
            for (int i = 0; i + 3 < parts.Length; i += 4)
            {
                // A group whose values fail to parse is skipped, and the rest still apply.
                try { pairs.Add(new Pair(parts, i)); } catch (FormatException) { }
            }
            // The pairs are applied in PairComparer's order, because setting one DisplayIndex
            // shifts the display indices of the other columns.
            pairs.Sort(new PairComparer());
            // While restoring, the width and order events below must not save a half-applied
            // layout over the stored one.
            restoring = true;
            try
            {
                foreach (Pair p in pairs)
                {
                    DataGridViewColumn col = FindColumn(p.fieldName);
                    // Stored fields with no column are skipped. Columns missing from the stored
                    // text keep their current layout.
                    if (col == null) continue;
                    col.Visible = p.visible;
                    // A width of 0 or less keeps the current width, and an out-of-range display
                    // index is ignored.
                    if (p.colWidth > 0) col.Width = p.colWidth;
                    if (p.displayIndex >= 0 && p.displayIndex < Columns.Count) col.DisplayIndex = p.displayIndex;
                }
            }
            finally { restoring = false; }
        }

        public void SaveLayout()
        {
            if (restoring || LayoutKey.Length == 0) return;
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn col in Columns)
            {
                if (sb.Length > 0) sb.Append('|');
                // Every column is written, hidden ones included, as field|1 or
                // 0|width|displayIndex.
                sb.Append(FieldOf(col)).Append('|').Append(col.Visible ? 1 : 0).Append('|').Append(col.Width).Append('|').Append(col.DisplayIndex);
            }
            IniFile.WriteString(LayoutFile, "Grid", LayoutKey, sb.ToString());
        }

        private static string FieldOf(DataGridViewColumn col)
        {
            // Unbound columns are keyed by their Name. Matching in FindColumn ignores case.
            return string.IsNullOrEmpty(col.DataPropertyName) ? col.Name : col.DataPropertyName;
        }
        private DataGridViewColumn FindColumn(string field)
        {
            foreach (DataGridViewColumn col in Columns)
                if (string.Equals(FieldOf(col), field, StringComparison.OrdinalIgnoreCase)) return col;
            return null;
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            // Every width or order change rewrites the file. A visibility change alone does not
            // trigger a save here.
            SaveLayout();
        }
        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            SaveLayout();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (UseEnterForTab && (keyData & Keys.KeyCode) == Keys.Enter && CurrentCell != null)
            {
                // Last means the last visible column of the last row, and it is worked out before
                // the edit ends.
                bool last = CurrentCell.ColumnIndex == LastVisibleColumnIndex() && CurrentCell.RowIndex == Rows.Count - 1;
                // The edit is ended first, so the typed value is committed before the current cell
                // moves.
                if (IsCurrentCellInEditMode) EndEdit();
                // On the last cell the focus stays put, and the handler receives true.
                if (!last) ProcessTabKey(Keys.Tab);
                if (OnEnterKeyPressed != null) OnEnterKeyPressed(last);
                // Returning true consumes Enter, so the grid's own Enter handling (moving down a
                // row) does not run.
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
        private int LastVisibleColumnIndex()
        {
            DataGridViewColumn c = Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            return c == null ? -1 : c.Index;
        }
    }
}
