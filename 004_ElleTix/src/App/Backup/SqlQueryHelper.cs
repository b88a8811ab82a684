/*
 * Reads the table and column names once, in the constructor, and groups the columns by table. From
 * the table names it builds a case-insensitive whole-text regex. It also hooks Ctrl+Space on the
 * editor to open a completion menu. The menu offers the table names, then the columns of any table
 * the query text mentions, filtered by the word before the caret; choosing an item replaces that
 * word. The schema is not read again, so later database changes do not show up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ElleTix.Db;
using FastColoredTextBoxNS;

namespace ElleTix.Sys.GUI
{
    /// <summary>
    /// The query editor's help: the database's table names (TableNames matches a bare table name,
    /// which the query panel turns into SELECT *), and Ctrl+Space, which lists the table and column
    /// names starting with the word before the caret and puts the one chosen in its place.
    /// </summary>
    internal class SqlQueryHelper
    {
        private readonly FastColoredTextBox editor;
        private readonly ImageList icons;
        private readonly List<string> tables = new List<string>();
        /// <summary>
        /// Columns are keyed case-insensitively, so "sorder" and "SORDER" share one list. The
        /// tables list keeps first-seen order and spelling.
        /// </summary>
        private readonly Dictionary<string, List<string>> columns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public SqlQueryHelper(FastColoredTextBox editor, Database database, ImageList icons)
        {
            this.editor = editor;
            this.icons = icons;
            string sql = database.IsSqlServer
                ? "SELECT TABLE_NAME AS T, COLUMN_NAME AS C FROM INFORMATION_SCHEMA.COLUMNS"
                : "SELECT TRIM(r.RDB$RELATION_NAME) AS T, TRIM(r.RDB$FIELD_NAME) AS C FROM RDB$RELATION_FIELDS r JOIN RDB$RELATIONS t ON t.RDB$RELATION_NAME = r.RDB$RELATION_NAME WHERE COALESCE(t.RDB$SYSTEM_FLAG, 0) = 0";
            foreach (DataRow row in database.GetTable(sql).Rows)
            {
                string table = row["T"].ToString().Trim();
                List<string> names;
                // The query returns one row per column, so a table's list is created and the table
                // recorded only the first time its name appears.
                if (!columns.TryGetValue(table, out names))
                {
                    columns[table] = names = new List<string>();
                    tables.Add(table);
                }
                names.Add(row["C"].ToString().Trim());
            }
            List<string> escaped = new List<string>();
            foreach (string table in tables) escaped.Add(Regex.Escape(table));
            // With no tables, "(?!)" never matches, so TableNames matches nothing, not even empty
            // text.
            TableNames = new Regex("^(?:" + (escaped.Count > 0 ? string.Join("|", escaped.ToArray()) : "(?!)") + ")$", RegexOptions.IgnoreCase);
            editor.KeyDown += new KeyEventHandler(OnEditorKeyDown);
        }

        /// <summary>Matches a table name of the database (whole text, any case).</summary>
        public Regex TableNames { get; private set; }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Space || !e.Control) return;
            // Suppressing the key press keeps the space out of the text.
            e.SuppressKeyPress = true;
            int end = editor.SelectionStart;
            int start = end;
            while (start > 0 && (char.IsLetterOrDigit(editor.Text[start - 1]) || editor.Text[start - 1] == '_')) start--;
            string word = editor.Text.Substring(start, end - start);
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.ImageList = icons;
            foreach (string name in Candidates())
            {
                // An empty word matches every candidate.
                if (!name.StartsWith(word, StringComparison.OrdinalIgnoreCase)) continue;
                ToolStripItem item = menu.Items.Add(name);
                // The handler reuses start and end from the key press, so a click replaces that
                // typed prefix.
                item.Click += delegate
                {
                    editor.Select(start, end - start);
                    editor.SelectedText = item.Text;
                };
            }
            // No menu appears when nothing matches.
            if (menu.Items.Count > 0) menu.Show(editor, editor.GetPositionFromCharIndex(Math.Max(0, end - 1)));
        }

        /// <summary>The table names, then the columns of the tables the query names.</summary>
        private IEnumerable<string> Candidates()
        {
            foreach (string table in tables) yield return table;
            // A table counts as named when it appears as a whole word anywhere in the text; a
            // column shared by two named tables is listed twice.
            foreach (string table in tables)
                if (Regex.IsMatch(editor.Text, "\\b" + Regex.Escape(table) + "\\b", RegexOptions.IgnoreCase))
                    foreach (string column in columns[table]) yield return column;
        }
    }
}
