/*
 * A modal property-grid editor that picks the grid's "new category" column. It first finds the
 * No1DataGrid behind the edited object, which may be the grid itself, the tree smart-tag action
 * list or a No1TreeGrid. It then shows NewCategoryColumnSelector on that grid and returns the
 * column chosen there. If no grid is found or the dialog is cancelled, the value stays as it was.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using ElleTix.Sys;

namespace ElleTix.Designer
{
    public class NewCategoryColumnUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {

            No1DataGrid dg = null;
            // Each branch handles one kind of owner of the NewCategoryColumn property: a grid
            // edited directly, the smart-tag action list, or the tree grid.
            if (context.Instance is No1DataGrid)
                dg = (No1DataGrid)context.Instance;
            else if (context.Instance is TreeManagementActionList)
                dg = ((TreeManagementActionList)context.Instance).Tree.DataGrid;
            else if (context.Instance is No1TreeGrid)
                dg = (context.Instance as No1TreeGrid).DataGrid;
            // If context.Instance is none of the three types, no dialog is shown at all.
            if (dg != null)
            {
                NewCategoryColumnSelector d = new NewCategoryColumnSelector(dg);
                if (d.ShowDialog() == DialogResult.OK)
                {
                    return d.SelectedCol;
                }
            }
            return base.EditValue(context, provider, value);
        }
    }
}
