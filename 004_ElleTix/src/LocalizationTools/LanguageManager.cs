/*
 * Loads a table of per-form captions from an XML file beside the executable, writes those captions
 * onto a WinForms control tree, and builds a table of each control's current caption.
 * BuildLanguageTable fills the shared static LanguageTable with FORM, KEY and CAPTION rows.
 * ApplyFormTranslations builds that table on first use, selects the rows whose FORM equals the
 * control's Name, folds them into a key-to-caption dictionary and hands it to
 * ApplyControlTranslations, which walks the tree. CreateChangeTable walks the same kinds of
 * controls through VisitControl and records each key with its present text. SaveLanguageTable
 * writes LanguageTable back, except when the last load threw while the file existed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace LocalizationTools
{
    internal class LanguageManager //Multi Language
    {
        /// <summary>
        /// The path is fixed once, when the type is initialised, under a data folder in the startup
        /// directory; the same file is both read and overwritten.
        /// </summary>
        static string languageFile = Application.StartupPath + @"\data\lang.dat";
        /// <summary>
        /// Null until BuildLanguageTable runs; ApplyFormTranslations builds it on first use, and
        /// every later call reuses it.
        /// </summary>
        internal static DataTable LanguageTable;
        /// <summary>
        /// True only when reading threw and the file exists, so SaveLanguageTable will not
        /// overwrite an unreadable file with an empty or partial table.
        /// </summary>
        static bool languageLoadFailed;

        internal static void BuildLanguageTable()
        {
            // Every call discards the previous table, so rows added since the last load are lost
            // unless saved first.
            LanguageTable = new DataTable();
            LanguageTable.Columns.Add("FORM", typeof(string));
            LanguageTable.Columns.Add("KEY", typeof(string));
            LanguageTable.Columns.Add("CAPTION", typeof(string));
            // WriteXml names each row element after TableName, and ReadXml relies on the same name
            // to map the file's rows back into this table.
            LanguageTable.TableName = "DATA";
            languageLoadFailed = false;
            try
            {
                // DTDs are refused and no resolver is set, so the reader fetches no external DTD
                // or entity.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                // If the file is missing, the table stays empty and the flag stays false, so a
                // later save creates the file; any other failure with the file present sets the
                // flag.
                using (XmlReader reader = XmlReader.Create(languageFile, settings)) LanguageTable.ReadXml(reader);
            }
            catch { languageLoadFailed = File.Exists(languageFile); }
        }
        internal static void SaveLanguageTable()
        {
            // Skips the write when nothing was ever loaded or the last load failed.
            if (LanguageTable == null || languageLoadFailed) return;
            // IgnoreSchema writes only the data rows, the same shape that BuildLanguageTable reads
            // back.
            LanguageTable.WriteXml(languageFile, XmlWriteMode.IgnoreSchema);
        }



        /// <summary>
        /// c must be a Control, or the cast below throws; only rows whose FORM equals the control's
        /// Name take part.
        /// </summary>
        public static void ApplyFormTranslations(object c)
        {
            DataRow[] dr;
            Dictionary<string, string> nData;
            string k, v;

            if (LanguageTable == null) BuildLanguageTable();

            // Single quotes are doubled to escape them in the Select filter; a name a'b gives the
            // filter FORM='a''b'.
            dr = (DataRow[])LanguageTable.Select("FORM='" + ((Control)c).Name.Replace("'", "''") + "'");
            nData = new Dictionary<string, string>();
            foreach (DataRow rDr in dr)
            {
                k = rDr["KEY"].ToString();
                v = rDr["CAPTION"].ToString();

                // On a duplicate KEY the later row wins; rows btnOk/"OK" then btnOk/"Accept" leave
                // "Accept".
                if (!nData.ContainsKey(k)) nData.Add(k, v);
                else nData[k] = v;
            }

            ApplyControlTranslations(c, nData);
        }


        /// <summary>
        /// Returns the stored caption; the current text in c is ignored, and a value that is not a
        /// string would yield null.
        /// </summary>
        static string GetTranslation(object c, object e)
        {
            return e as string;
        }

        /// <summary>
        /// Only ToolStripMenuItem drop-downs are walked; every child item's Name is looked up, and
        /// items that have their own children are descended into.
        /// </summary>
        static void ApplyMenuTranslations(object c, Dictionary<string, string> d)
        {
            if (c is ToolStripMenuItem)
            {
                string cName;
                foreach (ToolStripItem mI in (c as ToolStripMenuItem).DropDownItems)//ToolStripItem
                {
                    cName = mI.Name;
                    if (d.ContainsKey(cName)) mI.Text = GetTranslation(mI.Text, d[cName]);

                    if (mI is ToolStripMenuItem && (mI as ToolStripMenuItem).DropDownItems.Count > 0)
                    {
                        ApplyMenuTranslations(mI, d);
                    }
                }
            }
        }

        /// <summary>
        /// Handles only the direct children of c and recurses per container type. Branches are
        /// tested in order and only the first match runs, so a control that fits an earlier test
        /// never reaches a later one.
        /// </summary>
        static void ApplyControlTranslations(object c, Dictionary<string, string> d)
        {
            string cName;


            if (c is System.Windows.Forms.Form)
            {
                // A form's own caption uses the key frm_ plus its Name; a form named Main looks up
                // frm_Main among its own rows.
                cName = "frm_" + (c as Control).Name;
                if (d.ContainsKey(cName)) (c as Control).Text = GetTranslation((c as Control).Text, d[cName]);
            }



            foreach (System.Windows.Forms.Control cc in (c as Control).Controls)
            {
                if (cc is System.Windows.Forms.Label || cc is System.Windows.Forms.Button || cc is ComponentFactory.Krypton.Toolkit.KryptonButton || cc is CheckBox || cc is RadioButton || cc is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    cName = cc.Name;
                    if (d.ContainsKey(cName)) cc.Text = GetTranslation(cc.Text, d[cName]);
                }
                else if (cc is System.Windows.Forms.GroupBox || cc is ComponentFactory.Krypton.Toolkit.KryptonGroupBox)
                {
                    cName = cc.Name;
                    if (d.ContainsKey(cName)) cc.Text = GetTranslation(cc.Text, d[cName]);
                    // A group box gets its own caption, then its children are translated.
                    ApplyControlTranslations(cc, d);
                }
                else if (cc is System.Windows.Forms.DataGridView)
                {
                    foreach (System.Windows.Forms.DataGridViewColumn cn in (cc as System.Windows.Forms.DataGridView).Columns)
                    {
                        cName = cn.Name;
                        if (d.ContainsKey(cName)) cn.HeaderText = GetTranslation(cn.HeaderText, d[cName]);
                    }
                }
                else if (cc is ListView)
                {
                    ListView lv = cc as ListView;
                    foreach (ColumnHeader lvc in lv.Columns)
                    {
                        // A column without a Name falls back to its Tag text; with neither, the
                        // key is empty and matches only an empty KEY row.
                        cName = lvc.Name.Length > 0 ? lvc.Name : (lvc.Tag != null ? lvc.Tag.ToString() : "");
                        if (d.ContainsKey(cName)) lvc.Text = GetTranslation(lvc.Text, d[cName]);
                    }
                }
                else if (cc is System.Windows.Forms.Panel || cc is ComponentFactory.Krypton.Toolkit.KryptonPanel || cc.GetType() == typeof(System.Windows.Forms.UserControl))
                {
                    // The exact type test means a class derived from UserControl fails this branch
                    // and its children are not visited.
                    ApplyControlTranslations(cc, d);
                }
                else if (cc is ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)
                {
                    // Both halves are walked as separate containers.
                    ApplyControlTranslations((cc as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel1, d);
                    ApplyControlTranslations((cc as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel2, d);
                }
                else if (cc is ComponentFactory.Krypton.Navigator.KryptonNavigator)
                {
                    foreach (ComponentFactory.Krypton.Navigator.KryptonPage p in (cc as ComponentFactory.Krypton.Navigator.KryptonNavigator).Pages)
                    {
                        cName = p.Name;
                        if (d.ContainsKey(cName)) p.Text = GetTranslation(p.Text, d[cName]);
                        // Each navigator page gets its caption, then its contents are translated.
                        ApplyControlTranslations(p, d);
                    }
                }
                else if (cc is System.Windows.Forms.TabControl)
                {
                    foreach (System.Windows.Forms.TabPage p in (cc as System.Windows.Forms.TabControl).TabPages)
                    {
                        cName = p.Name;
                        if (d.ContainsKey(cName)) p.Text = GetTranslation(p.Text, d[cName]);
                        ApplyControlTranslations(p, d);
                    }
                }
                else if (cc is System.Windows.Forms.MenuStrip)
                {
                    // MenuStrip derives from ToolStrip, so this branch must stay ahead of the
                    // ToolStrip test or drop-down menus would not be walked. A top item is renamed
                    // only when it has both a Name and a Text, but its drop-downs are walked
                    // regardless.
                    foreach (System.Windows.Forms.ToolStripItem tsmi in (cc as System.Windows.Forms.MenuStrip).Items)
                    {
                        if (tsmi.Name.Length > 0 && tsmi.Text.Length > 0)
                        {
                            cName = tsmi.Name;
                            if (d.ContainsKey(cName)) tsmi.Text = GetTranslation(tsmi.Text, d[cName]);
                        }

                        ApplyMenuTranslations(tsmi, d);
                    }
                }
                else if (cc is System.Windows.Forms.ToolStrip)
                {
                    // Plain tool strips: only top-level items are translated, and their drop-downs
                    // are not walked.
                    foreach (System.Windows.Forms.ToolStripItem tsmi in (cc as System.Windows.Forms.ToolStrip).Items)
                    {
                        if (tsmi.Name.Length > 0 && tsmi.Text.Length > 0)
                        {
                            cName = tsmi.Name;
                            if (d.ContainsKey(cName)) tsmi.Text = GetTranslation(tsmi.Text, d[cName]);
                        }
                    }
                }
                else if (cc is ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)
                {
                    cName = cc.Name;
                    // Link labels show their text through Values.Text, so that is where the
                    // caption is written.
                    if (d.ContainsKey(cName)) (cc as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel).Values.Text = GetTranslation((cc as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel).Values.Text, d[cName]);
                }
                else if (cc is ElleTix.Sys.No1DataGrid || cc is ElleTix.Sys.No1TreeGrid)
                {
                    ElleTix.Sys.No1DataGrid _gr = cc as ElleTix.Sys.No1DataGrid;
                    // A tree grid is handled through the inner grid held in grMain; both kinds
                    // expose their columns through GridView.
                    if (_gr == null) _gr = (cc as ElleTix.Sys.No1TreeGrid).grMain;

                    foreach (System.Windows.Forms.DataGridViewColumn cn in _gr.GridView.Columns)
                    {
                        cName = cn.Name;
                        if (d.ContainsKey(cName)) cn.HeaderText = GetTranslation(cn.HeaderText, d[cName]);
                    }
                }
            }
        }






        /// <summary>
        /// f must be a Control. The result has one row per captioned element, with KEY, current
        /// text in OLDVAL and an empty NEWVAL to be filled in; the form's Name is passed down the
        /// walk as cCptn.
        /// </summary>
        internal static DataTable CreateChangeTable(object f)
        {
            DataTable n = new DataTable();

            n.Columns.Add("KEY", typeof(string));
            n.Columns.Add("OLDVAL", typeof(string));
            n.Columns.Add("NEWVAL", typeof(string));

            VisitControl(f, ((Control)f).Name, n);

            return n;
        }


        static void AddChange(object c, object m, object nD)
        {
            // Rows with an empty key are dropped; c is cast to string, so callers must pass a
            // string. Keys are not de-duplicated, so the same name met twice gives two rows.
            if (((string)c).Length == 0) return;
            DataTable nTbl = (DataTable)nD;
            DataRow nR = nTbl.NewRow();
            nR["KEY"] = c;
            nR["OLDVAL"] = m;
            // NEWVAL starts empty for the caller to fill.
            nR["NEWVAL"] = "";
            nTbl.Rows.Add(nR);
        }

        /// <summary>
        /// Follows the same drop-down walk as ApplyMenuTranslations, but records an item only when
        /// both its Name and its Text are non-empty.
        /// </summary>
        static void CollectMenuChanges(object c, object cCptn, object nD)
        {
            if (!(c is ToolStripMenuItem)) return;
            foreach (ToolStripItem mI in (c as ToolStripMenuItem).DropDownItems)
            {
                if (mI.Name.Length > 0 && mI.Text.Length > 0) AddChange(mI.Name, mI.Text, nD);

                if (mI is ToolStripMenuItem && (mI as ToolStripMenuItem).DropDownItems.Count > 0)
                {
                    CollectMenuChanges(mI, cCptn, nD);
                }
            }
        }



        /// <summary>
        /// Follows the same traversal as ApplyControlTranslations, adding a row where that method
        /// would look up a key. Labels, buttons, group boxes, pages and grid columns are recorded
        /// even with empty text, since AddChange drops only empty keys.
        /// </summary>
        static void VisitControl(object c, object cCptn, object nD)
        {
            string cName;
            if (c is System.Windows.Forms.Form)
            {
                // Uses the same frm_ prefix that ApplyControlTranslations looks up for the form
                // caption.
                AddChange("frm_" + (c as Control).Name, (c as Control).Text, nD);
            }
            foreach (System.Windows.Forms.Control cc in (c as Control).Controls)
            {
                if (cc is System.Windows.Forms.Label || cc is System.Windows.Forms.Button || cc is ComponentFactory.Krypton.Toolkit.KryptonButton || cc is CheckBox || cc is RadioButton || cc is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    AddChange(cc.Name, cc.Text, nD);
                }
                else if (cc is System.Windows.Forms.GroupBox || cc is ComponentFactory.Krypton.Toolkit.KryptonGroupBox)
                {
                    AddChange(cc.Name, cc.Text, nD);
                    VisitControl(cc, cCptn, nD);
                }
                else if (cc is System.Windows.Forms.ListView)
                {
                    ListView lv = cc as ListView;
                    foreach (ColumnHeader lvc in lv.Columns)
                    {
                        cName = lvc.Name.Length > 0 ? lvc.Name : (lvc.Tag != null ? lvc.Tag.ToString() : "");
                        // A ListView column is recorded only when both its resolved key and its
                        // header text are non-empty.
                        if (cName.Length > 0 && lvc.Text.Length > 0) AddChange(cName, lvc.Text, nD);
                    }
                }
                else if (cc is ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)
                {
                    AddChange(cc.Name, (cc as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel).Values.Text, nD);
                }
                else if (cc is System.Windows.Forms.DataGridView)
                {
                    foreach (System.Windows.Forms.DataGridViewColumn cn in (cc as System.Windows.Forms.DataGridView).Columns)
                    {
                        AddChange(cn.Name, cn.HeaderText, nD);
                    }
                }
                else if (cc is System.Windows.Forms.Panel || cc is ComponentFactory.Krypton.Toolkit.KryptonPanel || cc.GetType() == typeof(System.Windows.Forms.UserControl))
                {
                    VisitControl(cc, cCptn, nD);
                }
                else if (cc is ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)
                {
                    VisitControl((cc as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel1, cCptn, nD);
                    VisitControl((cc as ComponentFactory.Krypton.Toolkit.KryptonSplitContainer).Panel2, cCptn, nD);
                }
                else if (cc is ComponentFactory.Krypton.Navigator.KryptonNavigator)
                {
                    foreach (ComponentFactory.Krypton.Navigator.KryptonPage p in (cc as ComponentFactory.Krypton.Navigator.KryptonNavigator).Pages)
                    {
                        AddChange(p.Name, p.Text, nD);
                        VisitControl(p, cCptn, nD);
                    }
                }
                else if (cc is System.Windows.Forms.TabControl)
                {
                    foreach (System.Windows.Forms.TabPage p in (cc as System.Windows.Forms.TabControl).TabPages)
                    {
                        AddChange(p.Name, p.Text, nD);
                        VisitControl(p, cCptn, nD);
                    }
                }
                else if (cc is System.Windows.Forms.MenuStrip)
                {
                    foreach (System.Windows.Forms.ToolStripItem tsmi in (cc as System.Windows.Forms.MenuStrip).Items)
                    {
                        // As in ApplyControlTranslations, this test must come before the ToolStrip
                        // test, which MenuStrip would also pass.
                        if (tsmi.Name.Length > 0 && tsmi.Text.Length > 0) AddChange(tsmi.Name, tsmi.Text, nD);

                        CollectMenuChanges(tsmi, cCptn, nD);
                    }
                }
                else if (cc is System.Windows.Forms.ToolStrip)
                {
                    foreach (System.Windows.Forms.ToolStripItem tsmi in (cc as System.Windows.Forms.ToolStrip).Items)
                    {
                        if (tsmi.Name.Length > 0 && tsmi.Text.Length > 0) AddChange(tsmi.Name, tsmi.Text, nD);
                    }
                }
                else if (cc is ElleTix.Sys.No1DataGrid || cc is ElleTix.Sys.No1TreeGrid)
                {
                    ElleTix.Sys.No1DataGrid _gr = cc as ElleTix.Sys.No1DataGrid;
                    // A tree grid is read through its inner grid, as in ApplyControlTranslations.
                    if (_gr == null) _gr = (cc as ElleTix.Sys.No1TreeGrid).grMain;

                    foreach (System.Windows.Forms.DataGridViewColumn cn in _gr.GridView.Columns)
                    {
                        AddChange(cn.Name, cn.HeaderText, nD);
                    }
                }
            }
        }
    }
}
