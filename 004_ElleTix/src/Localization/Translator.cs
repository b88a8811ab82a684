/*
 * Applies translated captions to Windows Forms controls and builds per-form tables of their
 * current captions. A shared DataTable of FORM, KEY and CAPTION rows is read from an XML file
 * under the program's data folder on first use and can be written back. TranslateForm picks the
 * rows for a form's Name, reduces them to a key-to-caption dictionary and walks the control tree,
 * replacing the text of each control, column, page or menu item whose Name is a key.
 * CreateChangeTable walks the same tree the same way to list each key with its current caption and
 * an empty new value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;
using ElleTix.Sys;


namespace Localization
{
    class Translator
    {
        /// <summary>
        /// Path of the language file, fixed from the application's startup folder when the class is
        /// first used.
        /// </summary>
        static string fileLang = Application.StartupPath + "\\data\\lang.dat";

        /// <summary>
        /// Shared dictionary table; stays null until LoadLanguageTable runs, which TranslateForm
        /// triggers on demand.
        /// </summary>
        internal static DataTable tbDict;

        public Translator() {
            // Translation runs only when the instance itself is a Control; otherwise the
            // constructor does nothing.
            if ((object)this is Control) TranslateForm(this);
        }

        /// <summary>
        /// Rebuilds the table from scratch, so any unsaved rows in the previous table are
        /// discarded.
        /// </summary>
        internal static void LoadLanguageTable() {
            tbDict = new DataTable();
            tbDict.Columns.Add("FORM", typeof(string));
            tbDict.Columns.Add("KEY", typeof(string));
            tbDict.Columns.Add("CAPTION", typeof(string));
            // The table name has to match the row element name in the XML file for ReadXml to load
            // rows into these columns.
            tbDict.TableName = "DATA";
            try {
                // A missing or unreadable file is swallowed, leaving the table with the three
                // columns and whatever rows were read before the failure, possibly none.
                tbDict.ReadXml(fileLang);
            }
            catch { }
        }

        internal static void SaveLanguageTable() {
            // Nothing is written if the table was never loaded.
            if (tbDict == null) return;
            tbDict.WriteXml(fileLang, XmlWriteMode.IgnoreSchema);
        }

        public static void TranslateForm(object frm) {
            if (tbDict == null) LoadLanguageTable();
            // Rows are matched on the form's Name, not its type, so two forms with the same Name
            // share captions.
            DataRow[] drs = tbDict.Select("FORM='" + ((Control)frm).Name + "'");
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (DataRow dr in drs) {
                string key = dr["KEY"].ToString();
                string val = dr["CAPTION"].ToString();
                // When a key appears more than once for the form, the last row read wins.
                if (!dict.ContainsKey(key)) dict.Add(key, val);
                else dict[key] = val;
            }
            setText(frm, dict);
        }

        static string ifContainsGetVal(object con, object str) {
            // Returns the caption from the dictionary as a string; the first argument has no
            // effect on the result.
            return (string)(str);
        }

        /// <summary>
        /// Recurses through nested drop-down menus so items at any depth are translated, keyed by
        /// each item's Name.
        /// </summary>
        static void setToolMenu(object frm, Dictionary<string, string> dict) {
            if (frm is ToolStripMenuItem) {
                foreach (ToolStripItem ts in (frm as ToolStripMenuItem).DropDownItems) {
                    string name = ts.Name;
                    if (dict.ContainsKey(name)) ts.Text = ifContainsGetVal(ts.Text, dict[name]);
                    if ((ts is ToolStripMenuItem) && (ts as ToolStripMenuItem).DropDownItems.Count > 0) setToolMenu(ts, dict);
                }
            }
        }


        static void setText(object frm, Dictionary<string, string> dict) {
            string name;
            if (frm is Form) {
                // The form's own caption is stored under its Name with an "frm_" prefix, e.g. a
                // form named Main uses key "frm_Main", so it cannot collide with a child control
                // named Main.
                name = "frm_" + ((Control)frm).Name;
                if (dict.ContainsKey(name)) ((Control)frm).Text = ifContainsGetVal(((Control)frm).Text, dict[name]);
            }

            // Only direct children are visited here; containers are handled by recursing, and
            // control types not listed below are left untouched along with their children.
            foreach (Control ctr in ((Control)frm).Controls) {
                if (ctr is Label || (ctr is Button) || (ctr is KryptonButton) || (ctr is CheckBox) || (ctr is RadioButton) || (ctr is KryptonLabel)) {
                    name = ctr.Name;
                    if (dict.ContainsKey(name)) ctr.Text = ifContainsGetVal(ctr.Text, dict[name]);
                }
                else if (ctr is GroupBox || (ctr is KryptonGroupBox)) {
                    name = ctr.Name;
                    if (dict.ContainsKey(name)) ctr.Text = ifContainsGetVal(ctr.Text, dict[name]);
                    setText(ctr, dict);
                }
                else if (ctr is DataGridView) {
                    foreach (DataGridViewColumn dgCol in (ctr as DataGridView).Columns) {
                        name = dgCol.Name;
                        if (dict.ContainsKey(name)) dgCol.HeaderText = ifContainsGetVal(dgCol.HeaderText, dict[name]);
                    }
                }
                else if (ctr is ListView) {
                    ListView l = ctr as ListView;
                    foreach (ColumnHeader lvCol in l.Columns) {
                        // A column header without a Name falls back to its Tag text as the key, or
                        // an empty key if it has neither.
                        name = lvCol.Name.Length > 0 ? lvCol.Name : lvCol.Tag!=null?lvCol.Tag.ToString():"";
                        if (dict.ContainsKey(name)) lvCol.Text = ifContainsGetVal(lvCol.Text, dict[name]);
                    }
                }
                else if (ctr is Panel || (ctr is KryptonPanel) || (ctr.GetType() == typeof(UserControl))) {
                    setText(ctr, dict);
                }
                else if (ctr is KryptonSplitContainer) {
                    setText((ctr as KryptonSplitContainer).Panel1, dict);
                    setText((ctr as KryptonSplitContainer).Panel2, dict);
                }
                else if (ctr is KryptonNavigator) {
                    foreach (KryptonPage kp in (ctr as KryptonNavigator).Pages) {
                        name = kp.Name;
                        if (dict.ContainsKey(name)) kp.Text = ifContainsGetVal(kp.Text, dict[name]);
                        setText(kp, dict);
                    }
                }
                else if (ctr is TabControl) {
                    foreach (TabPage tb in (ctr as TabControl).TabPages) {
                        name = tb.Name;
                        if (dict.ContainsKey(name)) tb.Text = ifContainsGetVal(tb.Text, dict[name]);
                        setText(tb, dict);
                    }
                }
                else if (ctr is MenuStrip) {

                    foreach (ToolStripItem ts in (ctr as MenuStrip).Items) {
                        // Items with an empty Name or empty Text keep their text, but their
                        // drop-downs are still translated.
                        if (ts.Name.Length > 0 && ts.Text.Length > 0) {
                            name = ts.Name;
                            if (dict.ContainsKey(name)) ts.Text = ifContainsGetVal(ts.Text, dict[name]);
                        }
                        setToolMenu(ts, dict);
                    }
                }
                else if (ctr is ToolStrip) {
                    // Plain tool strips get only their top-level items translated; drop-downs are
                    // not followed.
                    foreach (ToolStripItem ts in (ctr as ToolStrip).Items) {
                        if (ts.Name.Length > 0 && ts.Text.Length > 0) {
                            name = ts.Name;
                            if (dict.ContainsKey(name)) ts.Text = ifContainsGetVal(ts.Text, dict[name]);
                        }
                    }
                }
                else if (ctr is KryptonLinkLabel) {
                    name = ctr.Name;
                    // The link label's displayed text is set through its Values.Text rather than
                    // Control.Text.
                    if (dict.ContainsKey(name)) (ctr as KryptonLinkLabel).Values.Text = ifContainsGetVal((ctr as KryptonLinkLabel).Values.Text, dict[name]);
                }
                else if (ctr is No1DataGrid || ctr is No1TreeGrid) {
                    No1DataGrid grid = ctr as No1DataGrid;
                    // A No1TreeGrid is handled through its grMain grid, so both kinds share one
                    // column loop over GridView.Columns.
                    if (grid == null) grid = (ctr as No1TreeGrid).grMain;
                    foreach (DataGridViewColumn dgCol in grid.GridView.Columns) {
                        name = dgCol.Name;
                        if (dict.ContainsKey(name)) dgCol.HeaderText = ifContainsGetVal(dgCol.HeaderText, dict[name]);
                    }
                }
            }

        }

        /// <summary>
        /// Produces one row per translatable element with its current text as OLDVAL and an empty
        /// NEWVAL; the form name is not stored in the rows.
        /// </summary>
        internal static DataTable CreateChangeTable(object frm) {
            DataTable dt = new DataTable();
            dt.Columns.Add("KEY", typeof(string));
            dt.Columns.Add("OLDVAL", typeof(string));
            dt.Columns.Add("NEWVAL", typeof(string));
            CollectRowsFor(frm, ((Control)frm).Name, dt);
            return dt;
        }

        static void AddRow(object key, object oldval, DataTable dt) {
            // Elements with an empty Name are skipped so every row has a usable key; key must be a
            // string or the cast throws.
            if (((string)key).Length == 0) return;
            DataRow dr = dt.NewRow();
            dr["KEY"] = key;
            dr["OLDVAL"] = oldval;
            dr["NEWVAL"] = "";
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Mirrors setToolMenu, listing nested menu items at any depth that have both a Name and
        /// Text.
        /// </summary>
        static void CollectMenuRowsFor(object con, object key, DataTable dt) {
            if (!(con is ToolStripMenuItem)) return;
            foreach (ToolStripItem ts in (con as ToolStripMenuItem).DropDownItems) {
                if (ts.Name.Length > 0 && ts.Text.Length > 0) {
                    AddRow(ts.Name, ts.Text, dt);
                }
                if ((ts is ToolStripMenuItem) && (ts as ToolStripMenuItem).DropDownItems.Count > 0) CollectMenuRowsFor(ts, key, dt);
            }
        }

        /// <summary>
        /// Follows the same branch order as setText so the rows listed match the elements that
        /// TranslateForm can change; key is passed down unchanged to each recursive call.
        /// </summary>
        static void CollectRowsFor(object frm, object key, DataTable dt) {


            if (frm is Form) {
                // Uses the same "frm_" prefix as setText so a caption entered for this row reaches
                // the form's title.
                AddRow("frm_" + ((Control)frm).Name, ((Control)frm).Text, dt);
            }

            foreach (Control ctr in ((Control)frm).Controls) {
                if (ctr is Label || (ctr is Button) || (ctr is KryptonButton) || (ctr is CheckBox) || (ctr is RadioButton) || (ctr is KryptonLabel)) {
                    AddRow(ctr.Name, ctr.Text, dt);
                } else if (ctr is GroupBox || (ctr is KryptonGroupBox)) {
                    AddRow(ctr.Name, ctr.Text, dt);
                    CollectRowsFor(ctr, key, dt);
                } else if (ctr is ListView) {
                    ListView l = ctr as ListView;
                    foreach (ColumnHeader lvCol in l.Columns) {
                        string name = lvCol.Name.Length > 0 ? lvCol.Name : lvCol.Tag != null ? lvCol.Tag.ToString() : "";
                        // Unlike the translation pass, headers with empty text are left out here.
                        if (name.Length > 0 && lvCol.Text.Length > 0) {
                            AddRow(name, lvCol.Text, dt);
                        }
                    }

                } else if (ctr is DataGridView) {
                    foreach (DataGridViewColumn dgCol in (ctr as DataGridView).Columns) {
                        // Grid columns are listed even when their header text is empty, as long as
                        // the column has a Name.
                        AddRow(dgCol.Name, dgCol.HeaderText, dt);
                    }
                } else if (ctr is Panel || (ctr is KryptonPanel) || (ctr.GetType() == typeof(UserControl))) {
                    CollectRowsFor(ctr, key, dt);
                } else if (ctr is KryptonSplitContainer) {
                    CollectRowsFor((ctr as KryptonSplitContainer).Panel1, key, dt);
                    CollectRowsFor((ctr as KryptonSplitContainer).Panel2, key, dt);
                } else if (ctr is KryptonNavigator) {
                    foreach (KryptonPage kp in (ctr as KryptonNavigator).Pages) {
                        AddRow(kp.Name, kp.Text, dt);
                        CollectRowsFor(kp, key, dt);
                    }
                } else if (ctr is TabControl) {
                    foreach (TabPage tb in (ctr as TabControl).TabPages) {

                        AddRow(tb.Name, tb.Text, dt);
                        CollectRowsFor(tb, key, dt);
                    }
                } else if (ctr is MenuStrip) {
                    foreach (ToolStripItem ts in (ctr as MenuStrip).Items) {
                        if (ts.Name.Length > 0 && ts.Text.Length > 0) {
                            AddRow(ts.Name, ts.Text, dt);
                        }
                        // Drop-down items are collected even when the top-level item itself was
                        // skipped for an empty Name or Text.
                        CollectMenuRowsFor(ts, key, dt);
                    }
                } else if (ctr is ToolStrip) {
                    foreach (ToolStripItem ts in (ctr as ToolStrip).Items) {
                        if (ts.Name.Length > 0 && ts.Text.Length > 0) {
                            AddRow(ts.Name, ts.Text, dt);
                        }
                    }
                } else if (ctr is KryptonLinkLabel) {
                    AddRow(ctr.Name, (ctr as KryptonLinkLabel).Values.Text, dt);
                } else if (ctr is No1DataGrid || ctr is No1TreeGrid) {
                    No1DataGrid grid = ctr as No1DataGrid;
                    if (grid == null) grid = (ctr as No1TreeGrid).grMain;
                    foreach (DataGridViewColumn dgCol in grid.GridView.Columns) {
                        AddRow(dgCol.Name, dgCol.HeaderText, dt);
                    }
                }

            }
        }


    }

}
