/*
 * Adds smart-tag actions to the No1DataGrid design surface. The designer rebuilds its action list
 * on every read, adding a No1DataGridActionList bound to the grid component after the base
 * actions. That list exposes the grid's Table and Columns for editing, opens a column-design
 * dialog and toggles docking. Edits go through property descriptors or through the designer's
 * RaiseChanged so the design host learns of them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using ElleTix.Sys;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace ElleTix.Designer
{
    public class No1DataGridDesigner : ControlDesigner
    {
        private DesignerActionListCollection al = null;
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // A new collection is built on every get, so the field only keeps the most recent
                // one.
                al = new DesignerActionListCollection();
                al.AddRange(base.ActionLists);
                al.Add(new No1DataGridActionList(this));
                return al;
            }
        }
        public void RaiseChanged(MemberDescriptor member, object oldvalue, object newvalue)
        {
            RaiseComponentChanged(member, oldvalue, newvalue);
        }
    }
    public class No1DataGridActionList : DesignerActionList
    {
        No1DataGridDesigner designer;
        DesignerActionMethodItem actionItem;

        public No1DataGridActionList(No1DataGridDesigner parent)
            : base(parent.Component)
        {
            designer = parent;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();
            // Property items are bound by name to the public Table and Columns properties of this
            // list.
            items.Add(new DesignerActionPropertyItem("Table",
                            "Table", "Table"));
            items.Add(new DesignerActionPropertyItem("Columns",
                            "Columns", "Table"));

            // The caption is computed each time the items are built, so it matches the current
            // dock state.
            actionItem = new DesignerActionMethodItem(this, "SetDock",
                   GetDockStyleText(), "Table");
            items.Add(new DesignerActionMethodItem(this,
                    "EditGridColumns", "Design columns"));
            items.Add(actionItem);
            return items;
        }
        private void EditGridColumns()
        {
            // Without a table the column dialog is not opened; a message is shown instead.
            if (Table == null)
            {
                MessageBox.Show("Mời bạn chọn bảng dữ liệu cho lưới trước!");
                return;
            }
            GridColumnDesigner d = new GridColumnDesigner(DataGrid);
            if (d.ShowDialog() == DialogResult.OK)
            {
                // Columns are assigned directly rather than through a descriptor, so the change is
                // reported explicitly afterwards.
                Columns = d.Columns;
                RaiseChanged();
            }
        }
        private string GetDockStyleText()
        {
            if (DataGrid.Dock == DockStyle.Fill)
                return "Undock in parent container";
            else
                return "Dock in parent container";
        }
        [EditorAttribute(typeof(TableUITypeEditor), typeof(UITypeEditor))]
        public object Table
        {
            get
            {
                return DataGrid.Table;
            }
            set
            {
                // Setting through the property descriptor lets the design host record the change.
                TypeDescriptor.GetProperties(DataGrid)["Table"].SetValue(DataGrid, value);
            }
        }
        public List<No1GridColumn> Columns
        {
            get
            {
                return DataGrid.Columns;
            }
            set
            {
                DataGrid.Columns = value;
            }
        }
        public void SetDock()
        {
            PropertyDescriptor dock = TypeDescriptor.GetProperties(DataGrid)["Dock"];
            // Fill becomes None, and any other value, such as Top, becomes Fill.
            if (DataGrid.Dock != DockStyle.Fill)
                dock.SetValue(DataGrid, DockStyle.Fill);
            else
                dock.SetValue(DataGrid, DockStyle.None);
            // Refreshing the panel rebuilds the items, updating the dock caption.
            DesignerActionUIService ui = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            if (ui != null)
                ui.Refresh(Component);
        }

        internal No1DataGrid DataGrid
        {
            get
            {
                // Returns null when the component is not a No1DataGrid.
                return Component as No1DataGrid;
            }
        }
        private void RaiseChanged()
        {
            MemberDescriptor member = TypeDescriptor.GetProperties(DataGrid)["Columns"];
            // Old and new values are passed as null; only the changed member is reported.
            designer.RaiseChanged(member, null, null);
        }
    }
}
