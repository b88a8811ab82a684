using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The screens' translation of their captions (the class was missing; the management screens
    /// call it): the captions stored for a control's Name in Data\lang.dat (rows FORM, KEY,
    /// CAPTION, as Localization's translator writes them) replace the texts of the controls,
    /// columns and menu items of those keys.
    /// </summary>
    public static partial class Language
    {
        private static DataTable captions;

        public static void LoadLanguage(Control control)
        {
            if (control == null) return;
            if (captions == null)
            {
                captions = new DataTable("DATA") { Columns = { "FORM", "KEY", "CAPTION" } };
                try { captions.ReadXml(Application.StartupPath + "\\data\\lang.dat"); }
                catch { }
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (DataRow r in captions.Select("FORM = '" + control.Name.Replace("'", "''") + "'"))
                dict[r["KEY"].ToString()] = r["CAPTION"].ToString();
            if (dict.Count > 0) Apply(control, dict);
        }

        private static void Apply(Control parent, Dictionary<string, string> dict)
        {
            string text;
            foreach (Control c in parent.Controls)
            {
                if (dict.TryGetValue(c.Name, out text)) c.Text = text;
                if (c is DataGridView)
                    foreach (DataGridViewColumn col in ((DataGridView)c).Columns)
                        if (dict.TryGetValue(col.Name, out text)) col.HeaderText = text;
                if (c is ToolStrip)
                    foreach (ToolStripItem i in ((ToolStrip)c).Items)
                        if (dict.TryGetValue(i.Name, out text)) i.Text = text;
                Apply(c, dict);
            }
        }
    }
}
