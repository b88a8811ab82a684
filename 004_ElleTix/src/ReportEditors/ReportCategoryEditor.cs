/*
 * Same modal TreeSelect editor as the menu editor, but the tree is built from a different table
 * and the dialog has a different title.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using ElleTix.Sys;
using MenuEditors;

namespace ReportEditors
{
    class ReportCategoryEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext c)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext c, IServiceProvider e, object g)
        {
            // Passes the name of the DbMapping.Tables member with value 11, where the menu editor
            // uses value 8.
            TreeSelect treeSelect = new TreeSelect(((DbMapping.Tables)11).ToString(), "Chọn báo cáo");
            if (treeSelect.ShowDialog() != DialogResult.OK)
                return base.EditValue(c, e, g);
            // Returns the selected category's ID as the new property value.
            return treeSelect.CategoryID;
        }
    }
}
