using System;
using System.Reflection;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// Binds one field of a record (DataField, a DbMapping Info value) to an edit control and its
    /// caption label. A field with no control keeps its value in Value. Property names the control
    /// property to use for a control that is not an INo1Control (Text when empty).
    /// </summary>
    public class No1FieldMap
    {
        private object value;
        public object DataField;
        public object EditControl;
        public Control LabelControl;
        public bool AllowEmpty = true;
        public bool AllowDuplicate = true;
        public bool AllowNull = true;
        public object RefTable;
        public string Property = "";

        public object Column { get { return DataField; } set { DataField = value; } }
        public object Control { get { return EditControl; } set { EditControl = value; } }
        public Control Label { get { return LabelControl; } set { LabelControl = value; } }
        /// <summary>The field's column name.</summary>
        public string FieldName { get { return DataField == null ? "" : DataField.ToString(); } }

        /// <summary>The value of the field: read from and written to the edit control when there is one.</summary>
        public object Value
        {
            get
            {
                if (EditControl is INo1Control) return ((INo1Control)EditControl).EditValue;
                PropertyInfo p = ControlProperty();
                return p != null ? p.GetValue(EditControl, null) : value;
            }
            set
            {
                this.value = value == DBNull.Value ? null : value;
                if (EditControl is INo1Control)
                {
                    INo1Control c = (INo1Control)EditControl;
                    bool locked = c.LockEvent;
                    c.LockEvent = true;
                    try { c.EditValue = this.value; }
                    finally { c.LockEvent = locked; }
                    return;
                }
                PropertyInfo p = ControlProperty();
                if (p == null) return;
                object v = this.value;
                if (p.PropertyType == typeof(string)) v = ConvertTo.String(v);
                else if (p.PropertyType == typeof(bool)) v = ConvertTo.Bool(v);
                else if (v != null && !p.PropertyType.IsInstanceOfType(v)) v = Convert.ChangeType(v, p.PropertyType);
                p.SetValue(EditControl, v, null);
            }
        }

        private PropertyInfo ControlProperty()
        {
            if (EditControl == null) return null;
            return EditControl.GetType().GetProperty(string.IsNullOrEmpty(Property) ? "Text" : Property);
        }

        /// <summary>Whether the field holds nothing (null or blank text).</summary>
        public bool IsEmpty
        {
            get
            {
                if (EditControl is INo1Control) return ((INo1Control)EditControl).IsEmpty;
                object v = Value;
                return v == null || v == DBNull.Value || v.ToString().Trim().Length == 0;
            }
        }

        public string ToStringValue() { return ConvertTo.String(Value); }
        public int ToInt() { return ConvertTo.Int(Value); }
        public decimal ToDecimal() { return ConvertTo.Decimal(Value); }
    }
}
