using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// Binds the fields of one record of Table to the form's controls (Maps). Fill loads a record by
    /// ID into the controls; Update checks the input rules and writes the values back, inserting
    /// when ID is empty (new GUID, STATUS 30, creator and time) and updating otherwise (modifier
    /// and time). Edits in the mapped controls set IsChanged and raise OnChanged.
    /// </summary>
    public class No1FieldMapper : Component, ISupportInitialize
    {
        private readonly List<No1FieldMap> maps = new List<No1FieldMap>();
        private DataRow row;
        private bool changed;
        private object gridMapper;

        public event EventHandler OnChanged;
        public event OnSetValueHandler OnSetValue;
        public event OnSetValueHandler OnCalculation;

        /// <summary>The record's ID ("" for a new record).</summary>
        public string ID { get; set; } = "";
        /// <summary>The table (a DbMapping.Tables value or its name).</summary>
        public object Table { get; set; }
        public List<No1FieldMap> Maps { get { return maps; } }
        public string TableName { get { return Table == null ? "" : Table.ToString(); } }

        public bool IsChanged
        {
            get { return changed; }
            set { changed = value; }
        }

        /// <summary>The map of a field (a DbMapping Info value or its name), or null.</summary>
        public No1FieldMap this[object field]
        {
            get
            {
                string name = field == null ? "" : field.ToString();
                foreach (No1FieldMap m in maps)
                    if (string.Equals(m.FieldName, name, StringComparison.OrdinalIgnoreCase)) return m;
                return null;
            }
        }

        public void BeginInit() { }

        /// <summary>
        /// After the designer has added the maps: edits in mapped controls mark the record changed,
        /// and a lookup mapped to a referenced table (RefTable) lists that table.
        /// </summary>
        public void EndInit()
        {
            foreach (No1FieldMap m in maps)
            {
                // A lookup bound to a referenced table lists that table's rows.
                if (m.EditControl is No1LookupEdit && m.RefTable != null && ((No1LookupEdit)m.EditControl).Table.Length == 0
                    && !System.ComponentModel.LicenseManager.UsageMode.Equals(System.ComponentModel.LicenseUsageMode.Designtime))
                    ((No1LookupEdit)m.EditControl).Table = m.RefTable.ToString();
                if (m.EditControl is INo1Control)
                    ((INo1Control)m.EditControl).OnEditValueChanged += ControlChanged;
                else if (m.EditControl is Control)
                    ((Control)m.EditControl).TextChanged += (s, e) => ControlChanged(s, ((Control)s).Text);
            }
        }

        private void ControlChanged(object sender, object value)
        {
            RaiseChangedEvent(sender);
        }

        public void RaiseChangedEvent(object sender)
        {
            changed = true;
            if (OnChanged != null) OnChanged(sender, EventArgs.Empty);
        }

        public void RaiseOnSetValueEvent(string fieldName, object value)
        {
            if (OnSetValue != null) OnSetValue(fieldName, value);
        }

        public void RaiseOnCalculation(object fieldName)
        {
            if (OnCalculation != null) OnCalculation(ConvertTo.String(fieldName), null);
        }

        /// <summary>The GridMapper (detail grid) that belongs to this record.</summary>
        public void BindGridMapper(object mapper) { gridMapper = mapper; }

        /// <summary>Sets a field's value (through its control) and raises OnSetValue.</summary>
        public void SetValue(string fieldName, object value)
        {
            No1FieldMap m = this[fieldName];
            if (m != null) m.Value = value;
            RaiseOnSetValueEvent(fieldName, value);
        }
        public void SetFieldValue(string fieldName, object value) { SetValue(fieldName, value); }

        /// <summary>Clears every mapped control for a new record.</summary>
        public void EmptyControl()
        {
            ID = "";
            row = null;
            foreach (No1FieldMap m in maps) m.Value = null;
            if (gridMapper is GridMapper) ((GridMapper)gridMapper).Reload();
            changed = false;
        }

        /// <summary>Reads the table's row shape (no rows), so GetDataRow works before a record is loaded.</summary>
        public void LoadConfigSchema()
        {
            DataTable dt = Config.Db.GetTable("SELECT FIRST 0 * FROM \"" + TableName + "\"");
            row = dt.NewRow();
        }

        /// <summary>Loads the record with this ID into the controls; false when there is none.</summary>
        public bool Fill(string id)
        {
            FbCommand cmd = Config.Db.GetCommand("SELECT * FROM \"" + TableName + "\" WHERE ID = @ID");
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id ?? "";
            row = Config.Db.GetFirstRow(cmd);
            if (row == null)
            {
                EmptyControl();
                return false;
            }
            ID = ConvertTo.String(row["ID"]);
            foreach (No1FieldMap m in maps)
                if (row.Table.Columns.Contains(m.FieldName)) m.Value = row[m.FieldName];
            if (gridMapper is GridMapper) ((GridMapper)gridMapper).Reload();
            changed = false;
            return true;
        }

        /// <summary>The loaded record with the current values of the controls.</summary>
        public DataRow GetDataRow()
        {
            if (row == null) LoadConfigSchema();
            foreach (No1FieldMap m in maps)
            {
                if (!row.Table.Columns.Contains(m.FieldName) || m.FieldName == "ID") continue;
                object v = m.Value;
                if (v is Enum) v = Convert.ToInt32(v);
                try { row[m.FieldName] = v ?? DBNull.Value; }
                catch (ArgumentException) { }
            }
            return row;
        }

        private static string CaptionOf(No1FieldMap m)
        {
            return m.LabelControl != null ? m.LabelControl.Text.Trim().TrimEnd(':') : m.FieldName;
        }

        private static void Focus(No1FieldMap m)
        {
            if (m.EditControl is INo1Control) ((INo1Control)m.EditControl).ActiveInput();
            else if (m.EditControl is Control) ((Control)m.EditControl).Select();
        }

        /// <summary>Checks the required and unique fields; shows a warning and returns false on the first that fails.</summary>
        public bool Validate()
        {
            foreach (No1FieldMap m in maps)
            {
                if (m.FieldName == "ID") continue;
                if (!m.AllowEmpty && m.IsEmpty)
                {
                    Msg.ShowWarning(CaptionOf(m) + " không được để trống");
                    Focus(m);
                    return false;
                }
                if (!m.AllowDuplicate && !m.IsEmpty && DbUtils.IsDataExists(TableName, m.FieldName, m.ToStringValue(), ID))
                {
                    Msg.ShowWarning(CaptionOf(m) + " đã tồn tại");
                    Focus(m);
                    return false;
                }
            }
            return !(gridMapper is GridMapper) || ((GridMapper)gridMapper).Validate();
        }

        private static FbDbType TypeOf(No1FieldMap m)
        {
            return m.DataField is Enum ? (FbDbType)(Convert.ToInt32(m.DataField) / 100) : FbDbType.VarChar;
        }

        /// <summary>Writes the mapped values: an INSERT for a new record, else an UPDATE. False when a rule fails.</summary>
        public bool Update()
        {
            if (!Validate()) return false;
            FbCommand cmd = Config.Db.GetCommand("");
            List<string> cols = new List<string>();
            foreach (No1FieldMap m in maps)
            {
                string f = m.FieldName;
                if (f.Length == 0 || f == "ID" || cols.Contains(f)) continue;
                if (m.EditControl == null && m.Value == null && ID.Length > 0) continue;
                object v = m.Value;
                if (v == null || (!m.AllowNull && v is string && ((string)v).Length == 0 && TypeOf(m) != FbDbType.VarChar && TypeOf(m) != FbDbType.Char)) v = DBNull.Value;
                cmd.Parameters.Add("@" + f, TypeOf(m)).Value = v;
                cols.Add(f);
            }
            bool isNew = ID.Length == 0;
            if (isNew)
            {
                ID = Guid.NewGuid().ToString();
                cmd.CommandText = "INSERT INTO \"" + TableName + "\" (ID, STATUS, USERCREATEDID, TIMECREATED" + Join(cols, "\"{0}\"", ", ", true)
                    + ") VALUES (@ID, 30, @USERID, CURRENT_TIMESTAMP" + Join(cols, "@{0}", ", ", true) + ")";
            }
            else
            {
                cmd.CommandText = "UPDATE \"" + TableName + "\" SET USERMODIFIEDID = @USERID, TIMEMODIFIED = CURRENT_TIMESTAMP"
                    + Join(cols, "\"{0}\" = @{0}", ", ", true) + " WHERE ID = @ID";
            }
            cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = ID;
            cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = DbConfig.UserID;
            try
            {
                Config.Db.ExecSql(cmd);
            }
            catch
            {
                if (isNew) ID = "";
                throw;
            }
            if (gridMapper is GridMapper) ((GridMapper)gridMapper).Update(ID);
            Config.SetLastUpdate(TableName);
            changed = false;
            return true;
        }

        private static string Join(List<string> cols, string format, string sep, bool leading)
        {
            string s = "";
            foreach (string c in cols) s += (leading || s.Length > 0 ? sep : "") + string.Format(format, c);
            return s;
        }
    }
}
