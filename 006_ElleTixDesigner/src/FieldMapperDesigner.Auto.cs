using System;
using System.Data;

namespace ElleTix.Designer
{
    public partial class FieldMapperDesigner
    {
        /// <summary>
        /// Set by the form designer for a controller with no maps yet: the dialog then opens with
        /// every field of the table listed (what "Sinh trường" adds when all fields are chosen).
        /// </summary>
        public bool autoAddField;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!autoAddField || mapper.Table == null || dt.Rows.Count > 0) return;
            foreach (DataColumn column in ElleTix.Sys.Config.Db.GetTable("SELECT * FROM " + mapper.Table + " WHERE 1 = 0").Columns)
            {
                string field = column.ColumnName;
                if (Array.IndexOf(ElleTix.Sys.Framework.Management.SyncConfig.StandardColumns, field.ToUpper()) >= 0) continue;
                DataRow r = dt.NewRow();
                r["Caption"] = "";
                r["Field"] = field;
                r["ControlName"] = "";
                // NAME must be filled and unique; the other fields may be empty or repeat.
                r["AllowEmpty"] = field.ToUpper() != "NAME";
                r["AllowDuplicate"] = field.ToUpper() != "NAME";
                if (field.ToUpper().EndsWith("ID") && GetTables().Contains(field.ToUpper().Substring(0, field.Length - 2)))
                    r["RefTable"] = field.ToUpper().Substring(0, field.Length - 2);
                hstLbl.Add(r, null);
                hstControl.Add(r, null);
                dt.Rows.Add(r);
            }
        }
    }
}
