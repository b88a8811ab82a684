using System.Collections.Generic;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;

namespace ElleTix.Sys
{
    /// <summary>What the analysis windows and the form layout editor ask of Config.</summary>
    public partial class Config
    {
        /// <summary>The database (its date is the analysis's default day).</summary>
        public static Database INSTANCE { get { return Db; } set { Db = value; } }

        /// <summary>Opens a record of a table in the table's add/edit form; true when it was saved.</summary>
        public static bool GUXJkswMXpt(string table, string id, int loai)
        {
            Form form = CreateAeForm(table, loai, id) as Form;
            return form != null && form.ShowDialog() == DialogResult.OK;
        }
    }
}
