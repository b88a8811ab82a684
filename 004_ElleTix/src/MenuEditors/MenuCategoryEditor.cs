/*
 * Property-grid editor that shows a TreeSelect dialog modally when a category value is edited, and
 * stores the chosen CategoryID.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace MenuEditors
{
    class MenuCategoryEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext c)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext c, IServiceProvider e, object g)
        {
            ElleTix.Sys.TreeSelect treeSelect = new ElleTix.Sys.TreeSelect(((DbMapping.Tables)8).ToString(), "Chọn menu");
            // Cancel or any non-OK result goes to the base editor, which hands back the original
            // value unchanged.
            if (treeSelect.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return base.EditValue(c, e, g);
            return treeSelect.CategoryID;
        }
    }
}
