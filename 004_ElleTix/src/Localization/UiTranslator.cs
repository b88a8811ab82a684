/*
 * Translates the captions of a WinForms form and its child controls from an XML lookup table, and
 * lists a form's current captions so they can be edited. LangTable is loaded on first use from
 * data\lang.dat under the startup folder. TranslateForm picks the rows whose FORM equals the
 * form's Name, turns them into a KEY-to-CAPTION dictionary, and walks the control tree with
 * dragDropCtrl, using dragDropMenu for nested menus. CreateChangeLog walks the same kinds of
 * controls with fillOne and fillDD and builds KEY/OLDVAL/NEWVAL rows. Both walks build keys the
 * same way, so keys taken from a change log match those used when translating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;

namespace Localization
{
    internal class UiTranslator
    {
        /// <summary>
        /// Load and save both use this path, so the table is always read from and written to the
        /// same file.
        /// </summary>
        static string langFilename = Application.StartupPath + "\\data\\lang.dat";
        /// <summary>
        /// Its columns are FORM, KEY and CAPTION. It stays null until LoadLanguageTable runs, and
        /// TranslateForm calls that on first use.
        /// </summary>
        internal static System.Data.DataTable LangTable;
        static internal void LoadLanguageTable()
        {
            // Each load builds a new table, so any rows that were changed but not saved are lost.
            LangTable = new DataTable();
            LangTable.Columns.Add("FORM", typeof(string));
            LangTable.Columns.Add("KEY", typeof(string));
            LangTable.Columns.Add("CAPTION", typeof(string));
            // ReadXml maps XML elements to a table by its name, so rows in the file are read as
            // DATA elements, and WriteXml writes them under that name.
            LangTable.TableName = "DATA";
            // A missing or unreadable file throws nothing here. The table stays in place with its
            // columns, and translation just finds no matches.
            try { LangTable.ReadXml(langFilename); }
            catch { }
        }
        static internal void SaveLanguageTable()
        {
            // If the table was never loaded, the file is left as it is.
            if (LangTable != null)
            {
                // With IgnoreSchema the file holds only rows, which is why LoadLanguageTable
                // builds the columns in code before reading.
                LangTable.WriteXml(langFilename, System.Data.XmlWriteMode.IgnoreSchema);
            }
        }
        /// <summary>
        /// c must be a Control, because the as-cast is dereferenced without a check. Single quotes
        /// in the name are doubled for the Select filter, so a form named O'Neil gives
        /// FORM='O''Neil'.
        /// </summary>
        public static void TranslateForm(object c)
        {
            if (LangTable == null) LoadLanguageTable();
            Dictionary<string, string> trn = new Dictionary<string, string>();
            foreach (DataRow r in LangTable.Select("FORM='" + (c as Control).Name.Replace("'", "''") + "'"))
            {
                string key = r["KEY"].ToString();
                string val = r["CAPTION"].ToString();
                // When the same KEY appears more than once for a form, the row read last wins.
                if (trn.ContainsKey(key)) trn[key] = val;
                else
                    trn.Add(key, val);
            }
            dragDropCtrl(c, trn);
        }
        /// <summary>
        /// Returns the stored translation as it is. The current text in the first argument is not
        /// used, and every caption assignment goes through this method.
        /// </summary>
        static string T(object c, object s)
        {
            return (string)s;
        }
        /// <summary>
        /// Goes down through nested drop-downs of ToolStripMenuItem entries. Unlike the top level,
        /// it has no check on name or text, so an unnamed item is only changed if a key "" exists.
        /// </summary>
        static void dragDropMenu(object c, Dictionary<string, string> trn)
        {
            if (c is ToolStripMenuItem)
            {
                foreach (ToolStripItem t in (c as ToolStripMenuItem).DropDownItems)
                {
                    string nm = t.Name;
                    if (trn.ContainsKey(nm)) t.Text = T(t.Text, trn[nm]);
                    if (t is ToolStripMenuItem && (t as ToolStripMenuItem).DropDownItems.Count > 0)
                    {
                        dragDropMenu(t, trn);
                    }
                }
            }
        }
        static void dragDropCtrl(object c, Dictionary<string, string> trn)
        {
            string nm;
            if (c is Form)
            {
                // The form's own caption is keyed "frm_" plus its name, so a form MainForm uses
                // frm_MainForm and does not clash with a control named MainForm.
                nm = "frm_" + (c as Control).Name;
                if (trn.ContainsKey(nm)) (c as Control).Text = T((c as Control).Text, trn[nm]);
            }
            // Only direct children are looked at here. Children of containers that are not listed
            // below are never reached.
            foreach (Control a in (c as Control).Controls)
            {
                // These are plain captioned controls: the key is the control Name and nothing
                // inside them is visited.
                if (a is Label || a is System.Windows.Forms.Button ||
                    a is ComponentFactory.Krypton.Toolkit.KryptonButton || a is CheckBox ||
                    a is RadioButton || a is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    nm = a.Name;
                    if (trn.ContainsKey(nm))
                        a.Text = T(a.Text, trn[nm]);
                }
                else if (a is GroupBox || a is ComponentFactory.Krypton.Toolkit.KryptonGroupBox)
                {
                    nm = a.Name;
                    if (trn.ContainsKey(nm))
                        a.Text = T(a.Text, trn[nm]);
                    dragDropCtrl(a, trn);
                }
                else if (a is DataGridView)
                {
                    // Column Names share the same dictionary as control names, so a column and a
                    // control with the same name on one form get the same caption.
                    foreach (DataGridViewColumn d in (a as DataGridView).Columns)
                    {
                        nm = d.Name;
                        if (trn.ContainsKey(nm))
                            d.HeaderText = T(d.HeaderText, trn[nm]);
                    }
                }
                else if (a is ListView)
                {
                    ListView lv = (a as ListView);
                    foreach (ColumnHeader c2 in lv.Columns)
                    {
                        // The key is the header's Name. If that is empty, the Tag's text is used,
                        // and if there is no Tag either, the key is "".
                        nm = (c2.Name.Length > 0) ? c2.Name : c2.Tag != null ? c2.Tag.ToString() : "";
                        if (trn.ContainsKey(nm))
                            c2.Text = T(c2.Text, trn[nm]);
                    }
                }
                else if ((a is Panel || a is ComponentFactory.Krypton.Toolkit.KryptonPanel || a.GetType() == typeof(UserControl)))
                {
                    // The check on UserControl is an exact type match, so classes derived from
                    // UserControl are not entered.
                    dragDropCtrl(a, trn);
                }
                else if (a is ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)
                {
                    // The split container's children sit inside its two panels, so each panel is
                    // walked on its own.
                    dragDropCtrl((a as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel1, trn);
                    dragDropCtrl((a as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel2, trn);
                }
                else if (a is ComponentFactory.Krypton.Navigator.KryptonNavigator)
                {
                    // Each page has its own caption changed and is then walked for its children.
                    foreach (ComponentFactory.Krypton.Navigator.KryptonPage r in (a as ComponentFactory.Krypton.Navigator.KryptonNavigator).Pages)
                    {
                        nm = r.Name;
                        if (trn.ContainsKey(nm))
                            r.Text = T(r.Text, trn[nm]);
                        dragDropCtrl(r, trn);
                    }
                }
                else if (a is TabControl)
                {
                    // Tab pages are handled like navigator pages: the tab caption is changed, then
                    // the page contents are walked.
                    foreach (TabPage t in (a as TabControl).TabPages)
                    {
                        nm = t.Name;
                        if (trn.ContainsKey(nm))
                            t.Text = T(t.Text, trn[nm]);
                        dragDropCtrl(t, trn);
                    }
                }
                else if (a is System.Windows.Forms.MenuStrip)
                {
                    // MenuStrip derives from ToolStrip, so this branch has to come before the
                    // ToolStrip branch, or menus would lose their drop-down handling.
                    foreach (ToolStripItem t in (a as System.Windows.Forms.MenuStrip).Items)
                    {
                        // Items with no name or no text keep their caption, but their drop-downs
                        // are still walked.
                        if (t.Name.Length > 0 && t.Text.Length > 0)
                        {
                            nm = t.Name;
                            if (trn.ContainsKey(nm))
                                t.Text = T(t.Text, trn[nm]);
                        }
                        dragDropMenu(t, trn);
                    }
                }
                else if (a is System.Windows.Forms.ToolStrip)
                {
                    // Only the top-level items of a plain ToolStrip are translated. Their
                    // drop-downs are not walked.
                    foreach (ToolStripItem t in (a as System.Windows.Forms.ToolStrip).Items)
                    {
                        if (t.Name.Length > 0 && t.Text.Length > 0)
                        {
                            nm = t.Name;
                            if (trn.ContainsKey(nm))
                                t.Text = T(t.Text, trn[nm]);
                        }
                    }
                }
                else if (a is ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)
                {
                    // The link label's visible text is in Values.Text, so that is what is read and
                    // replaced.
                    nm = a.Name;
                    if (trn.ContainsKey(nm))
                        (a as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel).Values.Text =
                            T((a as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel).Values.Text, trn[nm]);
                }
                else if (a is ElleTix.Sys.No1DataGrid || a is ElleTix.Sys.No1TreeGrid)
                {
                    ElleTix.Sys.No1DataGrid g = a as ElleTix.Sys.No1DataGrid;
                    // A No1TreeGrid is handled through its grMain grid, so both kinds reach their
                    // columns through GridView.
                    if (g == null) g = (a as ElleTix.Sys.No1TreeGrid).grMain;
                    foreach (DataGridViewColumn d in g.GridView.Columns)
                    {
                        nm = d.Name;
                        if (trn.ContainsKey(nm))
                            d.HeaderText = T(d.HeaderText, trn[nm]);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one row with KEY taken from c and OLDVAL taken from s, and sets NEWVAL to "" for an
        /// editor to fill in. No check is made for a key that was already added.
        /// </summary>
        static private void fillLangDataTable(object c, object s, object dt)
        {
            // c must be a string. Entries with an empty key are dropped, because TranslateForm
            // could only match them as "".
            if (((string)c).Length == 0) return;
            DataRow r;
            r = ((DataTable)dt).NewRow();
            r["KEY"] = c;
            r["OLDVAL"] = s;
            r["NEWVAL"] = "";
            ((DataTable)dt).Rows.Add(r);
        }
        static private void fillDD(object c, object s, object dt)
        {
            // Works like dragDropMenu, but only logs items that have both a name and text, and
            // still goes into the submenus of items that are skipped.
            if (!(c is ToolStripMenuItem)) return;
            foreach (ToolStripItem itm in (c as ToolStripMenuItem).DropDownItems)
            {
                if (itm.Name.Length > 0 && itm.Text.Length > 0)
                {
                    fillLangDataTable(itm.Name, itm.Text, dt);
                }
                if (itm is ToolStripMenuItem && (itm as ToolStripMenuItem).DropDownItems.Count > 0)
                {
                    fillDD(itm, s, dt);
                }
            }
        }
        /// <summary>
        /// Walks the same containers as dragDropCtrl, logging each caption it would translate, so
        /// the change log lists the keys TranslateForm can use.
        /// </summary>
        static private void fillOne(object c, object s, object dt)
        {
            string s2;
            if (c is Form)
            {
                fillLangDataTable("frm_" + (c as Control).Name, (c as Control).Text, dt);
            }
            foreach (Control a in (c as Control).Controls)
            {
                if (a is Label || a is System.Windows.Forms.Button ||
                  a is ComponentFactory.Krypton.Toolkit.KryptonButton || a is CheckBox ||
                  a is RadioButton || a is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    // Leaf controls are logged whenever they have a name, even if their text is
                    // empty.
                    fillLangDataTable(a.Name, a.Text, dt);
                }
                else if (a is GroupBox || a is ComponentFactory.Krypton.Toolkit.KryptonGroupBox)
                {
                    fillLangDataTable(a.Name, a.Text, dt);
                    fillOne(a, s, dt);
                }
                else if (a is ListView)
                {
                    ListView lv = (a as ListView);
                    foreach (ColumnHeader c2 in lv.Columns)
                    {
                        s2 = (c2.Name.Length > 0) ? c2.Name : c2.Tag != null ? c2.Tag.ToString() : "";
                        // A ListView column is only logged when both its key and its header text
                        // are non-empty.
                        if (s2.Length > 0 && c2.Text.Length > 0)
                        {
                            fillLangDataTable(s2, c2.Text, dt);
                        }
                    }
                }
                else if (a is ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)
                {
                    ComponentFactory.Krypton.Toolkit.KryptonLinkLabel l = (a as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel);
                    fillLangDataTable(
                        a.Name,
                        l.Values.Text,
                        dt);
                }
                else if (a is System.Windows.Forms.DataGridView)
                {
                    foreach (DataGridViewColumn d in (a as DataGridView).Columns)
                    {
                        // Grid columns are logged even when their header text is empty.
                        // fillLangDataTable still drops columns with no Name.
                        fillLangDataTable(d.Name, d.HeaderText, dt);
                    }
                }
                else
                if ((a is Panel || a is ComponentFactory.Krypton.Toolkit.KryptonPanel || a.GetType() == typeof(UserControl)))
                {
                    fillOne(a, s, dt);
                }
                else if (a is ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)
                {
                    // Both panels are walked, matching the traversal in dragDropCtrl.
                    fillOne((a as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel1, s, dt);
                    fillOne((a as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel2, s, dt);
                }
                else if (a is ComponentFactory.Krypton.Navigator.KryptonNavigator)
                {
                    foreach (ComponentFactory.Krypton.Navigator.KryptonPage r in (a as ComponentFactory.Krypton.Navigator.KryptonNavigator).Pages)
                    {
                        // Each navigator page's caption is logged before its contents, so rows
                        // follow the tree order.
                        fillLangDataTable(r.Name, r.Text, dt);
                        fillOne(r, s, dt);
                    }
                }
                else if (a is TabControl)
                {
                    foreach (TabPage t in (a as TabControl).TabPages)
                    {
                        fillLangDataTable(t.Name, t.Text, dt);
                        fillOne(t, s, dt);
                    }
                }
                else if (a is System.Windows.Forms.MenuStrip)
                {
                    foreach (ToolStripItem t in (a as System.Windows.Forms.MenuStrip).Items)
                    {
                        if (t.Name.Length > 0 && t.Text.Length > 0)
                        {
                            fillLangDataTable(t.Name, t.Text, dt);
                        }
                        // Top-level menu items are checked for name and text, and their drop-downs
                        // are then walked by fillDD.
                        fillDD(t, s, dt);
                    }
                }
                else if (a is System.Windows.Forms.ToolStrip)
                {
                    foreach (ToolStripItem t in (a as System.Windows.Forms.ToolStrip).Items)
                    {
                        if (t.Name.Length > 0 && t.Text.Length > 0)
                        {
                            // Plain ToolStrip items are logged only at the top level, as in
                            // dragDropCtrl.
                            fillLangDataTable(t.Name, t.Text, dt);
                        }
                    }
                }
                else if (a is ElleTix.Sys.No1DataGrid || a is ElleTix.Sys.No1TreeGrid)
                {
                    ElleTix.Sys.No1DataGrid g = a as ElleTix.Sys.No1DataGrid;
                    // Uses grMain when the control is a No1TreeGrid, the same way dragDropCtrl
                    // does.
                    if (g == null) g = (a as ElleTix.Sys.No1TreeGrid).grMain;
                    foreach (DataGridViewColumn d in g.GridView.Columns)
                    {
                        fillLangDataTable(d.Name, d.HeaderText, dt);
                    }
                }
            }
        }
        /// <summary>
        /// xx must be a Control. The returned table has one row per captioned element, in walk
        /// order, with NEWVAL empty. No FORM column is included.
        /// </summary>
        static internal System.Data.DataTable CreateChangeLog(object xx)
        {
            System.Data.DataTable ret = new DataTable();
            ret.Columns.Add("KEY", typeof(string));
            ret.Columns.Add("OLDVAL", typeof(string));
            ret.Columns.Add("NEWVAL", typeof(string));
            // The form's Name is passed as s, but the rows are built only from each element's own
            // name and text.
            fillOne(xx, (xx as Control).Name, ret);
            DataTable dt = ret;
            return dt;
        }
    }
}
