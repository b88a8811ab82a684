/*
 * Gives a No1TreeGrid a design-time smart-tag panel. The panel's action list exposes proxy
 * properties that write through to the tree, its TreeCategory and its DataGrid. Each setter then
 * calls RaiseChanged, so the designer host sees the edit and serializes it. Table, field and
 * new-category-column values are picked through the custom UITypeEditors. A method item opens
 * GridColumnDesigner so the columns can be designed in bulk.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ElleTix.Sys;
using DesignerActionList = System.ComponentModel.Design.DesignerActionList;

namespace ElleTix.Designer
{
    public class TreeManagementDesigner : ControlDesigner
    {
        DesignerActionListCollection al = null;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The collection is rebuilt on every get: the base lists come first, then one new
                // TreeManagementActionList bound to this designer.
                al = new DesignerActionListCollection();
                al.AddRange(base.ActionLists);
                al.Add(new TreeManagementActionList(this));
                return al;
            }
        }
        /// <summary>
        /// This public wrapper lets the action list call the protected RaiseComponentChanged.
        /// </summary>
        public void RaiseChanged(System.ComponentModel.MemberDescriptor member, object oldvalue, object newvalue)
        {
            this.RaiseComponentChanged(member, oldvalue, newvalue);
        }
    }
    public class TreeManagementActionList : DesignerActionList
    {
        private TreeManagementDesigner designer;

        /// <summary>
        /// Passing parent.Component sets the Component that the Tree property casts to No1TreeGrid.
        /// </summary>
        public TreeManagementActionList(TreeManagementDesigner parent)
            : base(parent.Component)
        {
            designer = parent;
        }
        /// <summary>
        /// The strings "Tree", "Key" and "Grid" group each header with its items. Each property or
        /// method name given here must match a member of this class by name, because the smart-tag
        /// panel finds members by those names.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection dai = new DesignerActionItemCollection();
            dai.Add(new DesignerActionHeaderItem("Tree Category", "Tree"));
            dai.Add(new DesignerActionPropertyItem("CategoryTable", "Tree Table", "Tree"));
            dai.Add(new DesignerActionPropertyItem("CategoryAutoLoad", "Autoload", "Tree"));
            dai.Add(new DesignerActionHeaderItem("Foreign key", "Key"));
            dai.Add(new DesignerActionPropertyItem("CategoryField", "Category Linked Field", "Key"));
            dai.Add(new DesignerActionPropertyItem("SplitterPos", "Splitter Position", "Key"));
            dai.Add(new DesignerActionHeaderItem("DataGrid Items", "Grid"));
            dai.Add(new DesignerActionPropertyItem("ItemTable", "Grid Table", "Grid"));
            dai.Add(new DesignerActionPropertyItem("ItemColumns", "Columns", "Grid"));
            dai.Add(new DesignerActionPropertyItem("ItemAutoLoad", "Autoload", "Grid"));
            dai.Add(new DesignerActionPropertyItem("NewCategoryColumn", "New category column", "Grid"));
            dai.Add(new DesignerActionMethodItem(this, "EditGridColumns", "Design columns"));
            return dai;
        }
        private void EditGridColumns()
        {
            // Column design needs a grid table first. Without one, a message is shown and nothing
            // opens.
            if (Tree.DataGrid.Table == null)
            {
                MessageBox.Show("Mời bạn chọn bảng dữ liệu cho lưới trước!");
                return;
            }
            GridColumnDesigner gc = new GridColumnDesigner(Tree.DataGrid);
            if (gc.ShowDialog() == DialogResult.OK)
            {
                // The list is replaced only when the dialog is confirmed with OK; the changes are
                // then reported.
                Tree.DataGrid.Columns = gc.Columns;
                RaiseChanged();
            }
        }
        
        /// <summary>
        /// FieldUITypeEditor takes the table name from the current value's type, so the dialog
        /// comes up tied to that table.
        /// </summary>
        [Editor(typeof(FieldUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object CategoryField
        {
            get { return Tree.CategoryField; }
            set
            {
                Tree.CategoryField = value;
                RaiseChanged();
            }
        }
        [Editor(typeof(TableUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object CategoryTable
        {
            get { return Tree.TreeCategory.Table; }
            set
            {
                Tree.TreeCategory.Table = value;
                RaiseChanged();
            }
        }
        public bool CategoryAutoLoad
        {
            get { return Tree.TreeCategory.AutoLoad; }
            set
            {
                Tree.TreeCategory.AutoLoad = value;
                RaiseChanged();
            }
        }
        public int SplitterPos
        {
            get { return Tree.SplitPosition; }
            set
            {
                Tree.SplitPosition = value;
                RaiseChanged();
            }
        }
        [Editor(typeof(TableUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object ItemTable
        {
            get { return Tree.DataGrid.Table; }
            set
            {
                Tree.DataGrid.Table = value;
                RaiseChanged();
            }
        }
        public bool ItemAutoLoad
        {
            get { return Tree.DataGrid.AutoLoad; }
            set
            {
                Tree.DataGrid.AutoLoad = value;
                RaiseChanged();
            }
        }
        /// <summary>
        /// This property has no custom editor. An assigned list replaces the grid's Columns
        /// reference as a whole.
        /// </summary>
        public System.Collections.Generic.List<No1GridColumn> ItemColumns
        {
            get { return Tree.DataGrid.Columns; }
            set
            {
                Tree.DataGrid.Columns = value;
                RaiseChanged();
            }
        }
        [Editor(typeof(NewCategoryColumnUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public No1GridColumn NewCategoryColumn
        {
            get { return Tree.DataGrid.NewCategoryColumn; }
            set
            {
                Tree.DataGrid.NewCategoryColumn = value;
                RaiseChanged();
            }
        }
        /// <summary>
        /// Every proxy property goes through this property. It is null when the component is not a
        /// No1TreeGrid.
        /// </summary>
        public No1TreeGrid Tree
        {
            get
            {
                return Component as No1TreeGrid;
            }
        }
        private void RaiseChanged()
        {
            // The change service comes from the action list's component site and is used below for
            // the per-object notifications.
            IComponentChangeService serv = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            // The TreeCategory property descriptor is looked up by name and passed with null old
            // and new values, which flags the whole tree as changed rather than a specific value
            // transition.
            System.ComponentModel.MemberDescriptor descr = TypeDescriptor.GetProperties(Tree)["TreeCategory"];
            designer.RaiseChanged(descr, null, null);
            // Changed notifications are sent for the tree and its category, and for the grid
            // and its column list. These notifications mark the
            // component dirty, so the edit gets serialized.
            serv.OnComponentChanged(Tree, null, null, null);
            serv.OnComponentChanged(Tree.TreeCategory, null, null, null);
            serv.OnComponentChanged(Tree.DataGrid, null, null, null);
            serv.OnComponentChanged(Tree.DataGrid.Columns, null, null, null);
        }
    }
}
