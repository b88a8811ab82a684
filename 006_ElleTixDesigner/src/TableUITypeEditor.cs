/*
 * A modal property-grid editor for table-valued properties. It opens the same FieldSelector dialog
 * that FieldUITypeEditor uses, but with the flag set to true and the current value passed as the
 * second argument. The dialog's EditValue is returned on OK; otherwise the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using ElleTix.Sys;


namespace ElleTix.Designer
{
    public class TableUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {

            FieldSelector d = new FieldSelector(true, value, null);
            if (d.ShowDialog() == DialogResult.OK)
            {
                return d.EditValue;
            }

            return base.EditValue(context, provider, value);
        }
    }
}
