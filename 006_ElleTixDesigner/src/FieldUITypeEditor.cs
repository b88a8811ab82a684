/*
 * A modal property-grid editor that lets the user pick a field in a FieldSelector dialog. It takes
 * a table name from the current value's type name, but only when the type is named in the form
 * DbMapping.<name>Info. If the dialog is cancelled, the value passes through unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ElleTix.Designer
{
    public class FieldUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // This stays empty when the value is null or its type name does not fit the
            // DbMapping.*Info pattern.
            string table_name = "";

            if (value != null)
            {
                string value_type = value.GetType().FullName;
                string prefix = "DbMapping.";
                string sufffix = "Info";
                if (value_type.StartsWith(prefix) && value_type.EndsWith(sufffix))
                {
                    // The middle part is cut out, e.g. "DbMapping.CustomerInfo" (22 chars) gives
                    // Substring(10, 22 - 10 - 4) = "Customer".
                    table_name = value_type.Substring(prefix.Length, value_type.Length - prefix.Length - sufffix.Length);
                }
            }
            FieldSelector d = new FieldSelector(false, table_name, value);
            if (d.ShowDialog() == DialogResult.OK)
            {
                return d.EditValue;
            }

            // On cancel, the base UITypeEditor returns the incoming value, so the property keeps
            // its old value.
            return base.EditValue(context, provider, value);
        }
    }
}
