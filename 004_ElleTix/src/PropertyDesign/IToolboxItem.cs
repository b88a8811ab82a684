/*
 * Shows the toolbox as a tree and serves as the design surface's IToolboxService. Setting
 * DesignerHost calls Refresh, which asks ToolboxConfig.ToolboxTypeRegistry for the categories and
 * adds one node per category, with a child node per ColumnItem kept in the node's Tag. Tree events
 * then drive the work: selection updates selectedItem and selectedCategory, a double-click calls
 * CreateTool, and a drag starts a copy drag of the ColumnItem. The IToolboxService members read
 * and edit the same tree, so its nodes are the only store of toolbox items, and the overloads that
 * take a host ignore it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using ColumnCollections;

namespace PropertyDesign
{
    /// <summary>
    /// The toolbox of the form designer: the control types of ToolboxTypeRegistry (or of the toolbox
    /// file FilePath) by category. Double-clicking an item puts a new component of its type on the
    /// design surface (into the selected container, or the root); an item can also be dragged.
    /// It is the surface's toolbox service.
    /// </summary>
    internal class IToolboxItem : UserControl, IToolboxService
    {
        /// <summary>
        /// The only store of toolbox content: top-level nodes are categories whose Text is the
        /// category name, and their children carry a ColumnItem in Tag; GetToolboxItems and
        /// RemoveToolboxItem cast every child Tag to ColumnItem.
        /// </summary>
        private readonly TreeView tree = new TreeView();
        private IDesignerHost designerHost;
        private ToolboxItem selectedItem;
        /// <summary>
        /// Not read anywhere in this class; Refresh hands the whole control to ToolboxTypeRegistry
        /// instead of passing this path.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Names the category to expand on Refresh and the default category for AddToolboxItem; it
        /// changes only when a category node is selected.
        /// </summary>
        private string selectedCategory;
        /// <summary>
        /// Counts the controls placed by CreateTool over the life of this toolbox and is never
        /// reset, so each new control lands 8 pixels further down and right: the third one sits at
        /// (24, 24).
        /// </summary>
        private int created;

        public IToolboxItem()
        {
            tree.Dock = DockStyle.Fill;
            // Keeps the chosen item highlighted while focus is on the design surface.
            tree.HideSelection = false;
            tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(OnItemDoubleClick);
            tree.ItemDrag += new ItemDragEventHandler(OnItemDrag);
            tree.AfterSelect += new TreeViewEventHandler(OnItemSelected);
            Controls.Add(tree);
        }

        /// <summary>The designer host the toolbox puts components into; setting it fills the toolbox.</summary>
        public IDesignerHost DesignerHost
        {
            get { return designerHost; }
            // Goes through SetDesignerHost, so a non-null host also refills the tree.
            set { SetDesignerHost(value); }
        }

        /// <summary>A toolbox file (categories and type names); none gives the built-in categories.</summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string GetPathToolbox()
        {
            return filePath;
        }

        public void SetDesignerHost(IDesignerHost host)
        {
            designerHost = host;
            // A null host clears the reference but leaves the tree as it is; CreateTool then
            // returns null.
            if (host != null) Refresh();
        }

        public string SelectedCategory
        {
            get { return selectedCategory; }
            set { selectedCategory = value; }
        }

        /// <summary>Fills the toolbox with the categories and their items.</summary>
        public override void Refresh()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            // A new registry is built on every refresh and given this control; a null result
            // leaves the tree empty.
            ToolboxCategoryCollection categories = new ToolboxConfig.ToolboxTypeRegistry(this).LoadToolboxCategories();
            if (categories != null)
            {
                foreach (ToolboxCategory category in categories)
                {
                    TreeNode categoryNode = tree.Nodes.Add(category.Name);
                    foreach (ColumnItem item in category.Items)
                        categoryNode.Nodes.Add(new TreeNode(item.Name ?? item.Type.Name) { Tag = item });
                    // Expands the category matching selectedCategory; with no category chosen yet,
                    // only the first category is expanded, because Nodes.Count is 1 only right
                    // after that first Add.
                    if (category.Name == selectedCategory || (selectedCategory == null && tree.Nodes.Count == 1)) categoryNode.Expand();
                }
            }
            tree.EndUpdate();
            base.Refresh();
        }

        private void OnItemSelected(object sender, TreeViewEventArgs e)
        {
            ColumnItem item = e.Node.Tag as ColumnItem;
            // A node without a ColumnItem is a category node, so its text becomes the selected
            // category; selecting an item node leaves selectedCategory unchanged.
            if (item == null) selectedCategory = e.Node.Text;
            // A new ToolboxItem is built on each selection, so GetSelectedToolboxItem returns a
            // different instance after every click.
            selectedItem = item == null ? null : new ToolboxItem(item.Type);
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            // Only item nodes start a drag, and the data is the ColumnItem itself, which
            // DeserializeToolboxItem unwraps from the IDataObject the drop receives.
            if (node != null && node.Tag is ColumnItem) DoDragDrop(node.Tag, DragDropEffects.Copy);
        }

        private void OnItemDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ColumnItem item = e.Node.Tag as ColumnItem;
            if (item != null) CreateTool(item.Type);
        }

        /// <summary>
        /// Puts a new component of the type on the surface: a control goes into the selected
        /// container (or the root) a little below the last one added; the new component is selected.
        /// </summary>
        public IComponent CreateTool(Type type)
        {
            if (designerHost == null) return null;
            IComponent component;
            // The transaction groups creation and placement into one designer action named after
            // the type; disposing it without Commit, as happens when a step throws, cancels it.
            using (DesignerTransaction transaction = designerHost.CreateTransaction("Create " + type.Name))
            {
                component = designerHost.CreateComponent(type);
                // A new control shows its name, as the designers' defaults give it.
                Control control = component as Control;
                if (control != null && string.IsNullOrEmpty(control.Text) && component.Site != null) control.Text = component.Site.Name;
                // Only a control that has no parent yet is positioned; components that are not
                // controls skip placement altogether.
                if (control != null && control.Parent == null)
                {
                    Control parent = ContainerForNewControl();
                    // Incremented before use, so the first control goes to (8, 8), not (0, 0).
                    created++;
                    control.Location = new Point(8 * created, 8 * created);
                    // When no container is found the control keeps its new location but is added
                    // to no control tree.
                    if (parent != null) parent.Controls.Add(control);
                }
                transaction.Commit();
            }
            // Runs after the commit; without a selection service the component is still returned,
            // just not selected.
            ISelectionService selection = (ISelectionService)designerHost.GetService(typeof(ISelectionService));
            if (selection != null) selection.SetSelectedComponents(new object[] { component });
            return component;
        }

        /// <summary>
        /// Uses the primary selection when its designer is a ParentControlDesigner, meaning it can
        /// hold child controls; otherwise falls back to the root component, or null when the root
        /// is not a Control.
        /// </summary>
        private Control ContainerForNewControl()
        {
            ISelectionService selection = (ISelectionService)designerHost.GetService(typeof(ISelectionService));
            Control selected = selection == null ? null : selection.PrimarySelection as Control;
            if (selected != null && designerHost.GetDesigner(selected) is System.Windows.Forms.Design.ParentControlDesigner)
                return selected;
            return designerHost.RootComponent as Control;
        }

        #region IToolboxService
        /// <summary>
        /// Built from the top-level node texts on each call, in tree order.
        /// </summary>
        public CategoryNameCollection CategoryNames
        {
            get
            {
                ArrayList names = new ArrayList();
                foreach (TreeNode node in tree.Nodes) names.Add(node.Text);
                return new CategoryNameCollection((string[])names.ToArray(typeof(string)));
            }
        }

        public ToolboxItem GetSelectedToolboxItem()
        {
            return selectedItem;
        }

        /// <summary>
        /// The host is ignored: this toolbox gives the same answer to every host.
        /// </summary>
        public ToolboxItem GetSelectedToolboxItem(IDesignerHost host)
        {
            return selectedItem;
        }

        public void SetSelectedToolboxItem(ToolboxItem toolboxItem)
        {
            selectedItem = toolboxItem;
            // Clearing the item also clears the tree selection; a non-null item leaves the tree
            // selection as it was.
            if (toolboxItem == null) tree.SelectedNode = null;
        }

        public void SelectedToolboxItemUsed()
        {
            // Resets to no pending tool, which also clears the tree selection through
            // SetSelectedToolboxItem.
            SetSelectedToolboxItem(null);
        }

        public ToolboxItemCollection GetToolboxItems()
        {
            return GetToolboxItems((string)null);
        }

        public ToolboxItemCollection GetToolboxItems(string category)
        {
            ArrayList items = new ArrayList();
            foreach (TreeNode categoryNode in tree.Nodes)
            {
                // A null category means every category; otherwise only an exact, case-sensitive
                // name match is read.
                if (category != null && categoryNode.Text != category) continue;
                foreach (TreeNode node in categoryNode.Nodes)
                    items.Add(new ToolboxItem(((ColumnItem)node.Tag).Type));
            }
            return new ToolboxItemCollection((ToolboxItem[])items.ToArray(typeof(ToolboxItem)));
        }

        public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host)
        {
            return GetToolboxItems(category);
        }

        public ToolboxItemCollection GetToolboxItems(IDesignerHost host)
        {
            return GetToolboxItems((string)null);
        }

        public bool IsToolboxItem(object serializedObject)
        {
            // Accepts a raw ColumnItem, as a drag carries, or a ToolboxItem; any other object
            // gives false.
            return serializedObject is ColumnItem || serializedObject is ToolboxItem;
        }

        public bool IsToolboxItem(object serializedObject, IDesignerHost host)
        {
            return IsToolboxItem(serializedObject);
        }

        public bool IsSupported(object serializedObject, IDesignerHost host)
        {
            return IsToolboxItem(serializedObject);
        }

        public bool IsSupported(object serializedObject, ICollection filterAttributes)
        {
            return IsToolboxItem(serializedObject);
        }

        public ToolboxItem DeserializeToolboxItem(object serializedObject)
        {
            IDataObject data = serializedObject as IDataObject;
            // Drag data arrives wrapped in an IDataObject, so the ColumnItem inside is taken out
            // first.
            if (data != null && data.GetDataPresent(typeof(ColumnItem))) serializedObject = data.GetData(typeof(ColumnItem));
            ColumnItem item = serializedObject as ColumnItem;
            // Returns null for anything that is neither a ColumnItem nor a ToolboxItem.
            return item != null ? new ToolboxItem(item.Type) : serializedObject as ToolboxItem;
        }

        public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host)
        {
            return DeserializeToolboxItem(serializedObject);
        }

        public object SerializeToolboxItem(ToolboxItem toolboxItem)
        {
            ColumnItem item = new ColumnItem();
            item.Name = toolboxItem.DisplayName;
            item.Type = toolboxItem.GetType(designerHost);
            // Wraps a ColumnItem in a DataObject, the same shape OnItemDrag produces, so
            // DeserializeToolboxItem reads it back.
            return new DataObject(item);
        }

        public bool SetCursor()
        {
            // With no pending tool it returns false and the cursor is left to the caller;
            // otherwise it shows a cross cursor.
            if (selectedItem == null) return false;
            Cursor.Current = Cursors.Cross;
            return true;
        }

        /// <summary>
        /// Creator callbacks are accepted and ignored, so custom data formats never become toolbox
        /// items here.
        /// </summary>
        public void AddCreator(ToolboxItemCreatorCallback creator, string format)
        {
        }

        public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host)
        {
        }

        public void RemoveCreator(string format)
        {
        }

        public void RemoveCreator(string format, IDesignerHost host)
        {
        }

        public void AddToolboxItem(ToolboxItem toolboxItem)
        {
            // Adds to the category last selected in the tree; with none selected, the item goes
            // into a category with an empty name.
            AddToolboxItem(toolboxItem, selectedCategory);
        }

        public void AddToolboxItem(ToolboxItem toolboxItem, string category)
        {
            TreeNode categoryNode = null;
            foreach (TreeNode node in tree.Nodes)
                if (node.Text == category) categoryNode = node;
            // A category that doesn't exist yet is added at the end of the tree.
            if (categoryNode == null) categoryNode = tree.Nodes.Add(category ?? "");
            ColumnItem item = new ColumnItem();
            item.Name = toolboxItem.DisplayName;
            item.Type = toolboxItem.GetType(designerHost);
            // There is no duplicate check: adding the same item twice shows it twice.
            categoryNode.Nodes.Add(new TreeNode(item.Name) { Tag = item });
        }

        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host)
        {
            AddToolboxItem(toolboxItem);
        }

        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host)
        {
            AddToolboxItem(toolboxItem, category);
        }

        public void RemoveToolboxItem(ToolboxItem toolboxItem)
        {
            RemoveToolboxItem(toolboxItem, null);
        }

        public void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
        {
            foreach (TreeNode categoryNode in tree.Nodes)
            {
                // A null category searches every category.
                if (category != null && categoryNode.Text != category) continue;
                foreach (TreeNode node in categoryNode.Nodes)
                {
                    // Matches on full type name, so only the first matching node found is removed
                    // even if several categories hold the type.
                    if (((ColumnItem)node.Tag).Type.FullName != toolboxItem.TypeName) continue;
                    categoryNode.Nodes.Remove(node);
                    // Returning right after the removal also keeps the foreach from continuing
                    // over a collection that has just changed.
                    return;
                }
            }
        }
        #endregion
    }

    /// <summary>A toolbox category: its name and its items (ColumnItem).</summary>
    internal class ToolboxCategory
    {
        /// <summary>
        /// Read-only, so Items always returns this same collection and AddItems changes it in
        /// place.
        /// </summary>
        private readonly ColumnCollection items = new ColumnCollection();

        public string Name;

        public ColumnCollection Items
        {
            get { return items; }
        }

        public void AddItems(ColumnCollection newItems)
        {
            items.AddCollection(newItems);
        }
    }

    /// <summary>The toolbox's categories in order.</summary>
    internal class ToolboxCategoryCollection : CollectionBase
    {
        /// <summary>
        /// Read-only indexer over the CollectionBase list; the cast relies on Add being the only
        /// way items get in.
        /// </summary>
        public ToolboxCategory this[int index]
        {
            get { return (ToolboxCategory)List[index]; }
        }

        public int Add(ToolboxCategory category)
        {
            return List.Add(category);
        }
    }
}
