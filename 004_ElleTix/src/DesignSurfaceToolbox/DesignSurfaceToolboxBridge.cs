/*
 * Sets up a designer's services in the inherited ServiceContainer and wires drag-and-drop onto its
 * design view. The constructor registers type discovery and context-menu command services. The
 * event binding and toolbox services are supplied later through AddEventBinding and
 * SetToolboxItem. Each registration removes the existing service of that type first, so the new
 * instance replaces it. The context-menu commands call back into this class: view-code raises
 * ContextChanged, and select-root selects the designer host's root component.
 */
namespace DesignSurfaceToolbox {
    using System;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using ToolboxSupport;
    
    
    internal class DesignSurfaceToolboxBridge : ActionEditor, IDesignTimeBridge, IServiceProviderLink {
        
        private PropertyDesign.IToolboxItem toolboxService;
        
        private ContextMenus.ContextMenuCommandService menuCommandService;
        
        private TypeDiscovery.GridTypeDiscoveryService typeDiscoveryService;
        
        public event EventHandler ContextChanged;
        
        public DesignSurfaceToolboxBridge() {
            this.InitializeServices();
        }
        
        /// <summary>Registers the event binding (handler names and their code) of this surface.</summary>
        public void AddEventBinding(IEventBindingService eventBinding) {
            // Removing first lets a repeat call replace the earlier binding service rather than
            // add a second one. Passing false limits the removal to this container and leaves
            // parent containers untouched.
            this.ServiceContainer.RemoveService(typeof(IEventBindingService), false);
            this.ServiceContainer.AddService(typeof(IEventBindingService), eventBinding);
        }
        
        public PropertyDesign.IToolboxItem GetIToolboxService() {
            // Returns null when no toolbox service is registered. If the registered service does
            // not implement PropertyDesign.IToolboxItem, the explicit cast throws.
            return ((PropertyDesign.IToolboxItem)(this.GetService(typeof(System.Drawing.Design.IToolboxService))));
        }
        
        public void EnableDragandDrop() {
            Control view = this.GetView();
            // Without a view there is nothing to attach to, so drag-and-drop stays off.
            if (view == null) {
                return;
            }
            view.AllowDrop = true;
            view.DragEnter += this.OnDragEnter;
            this.GetIToolboxService();
        }
        
        private void OnViewMouse(object sender, MouseEventArgs e) {
            this.GetIToolboxService();
        }
        
        public void OnDragEnter(object sender, DragEventArgs e) {
            // Only ColumnItem data is accepted, as a copy. Any other data gets
            // DragDropEffects.None, so the view refuses the drop.
            if (e.Data.GetDataPresent(typeof(ColumnItem))) {
                e.Data.GetData(typeof(ColumnItem));
                e.Effect = DragDropEffects.Copy;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }
        
        private void InitializeServices() {
            this.typeDiscoveryService = new TypeDiscovery.GridTypeDiscoveryService();
            this.ServiceContainer.RemoveService(typeof(ITypeDiscoveryService), false);
            this.ServiceContainer.AddService(typeof(ITypeDiscoveryService), this.typeDiscoveryService);
            this.menuCommandService = new ContextMenus.ContextMenuCommandService(this);
            this.menuCommandService.AddViewCodeHandler(new EventHandler(this.OnViewCode));
            this.menuCommandService.AddSelectRootHandler(new EventHandler(this.OnSelectRoot));
            if (this.menuCommandService == null) {
                return;
            }
            this.ServiceContainer.RemoveService(typeof(IMenuCommandService), false);
            this.ServiceContainer.AddService(typeof(IMenuCommandService), this.menuCommandService);
        }
        
        private void OnSelectRoot(object sender, EventArgs e) {
            ISelectionService selection = (this.GetService(typeof(ISelectionService)) as ISelectionService);
            // This relies on the selection service and designer host being registered. It replaces
            // the current selection with just the root component.
            selection.SetSelectedComponents(new object[] {
                        ((IDesignerHost)(this.GetIDesignerHost())).RootComponent});
        }
        
        private void OnViewCode(object sender, EventArgs e) {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = this.ContextChanged;
            if (handler == null) {
                return;
            }
            handler(this, null);
        }
        
        public void SetToolboxItem(PropertyDesign.IToolboxItem toolbox) {
            this.toolboxService = toolbox;
            // A null toolbox is stored, but any previously registered toolbox service stays in the
            // container.
            if (this.toolboxService == null) {
                return;
            }
            // The host is handed to the toolbox before it is registered, so callers never get a
            // toolbox without a host.
            this.toolboxService.SetDesignerHost((IDesignerHost)(this.GetIDesignerHost()));
            this.ServiceContainer.RemoveService(typeof(System.Drawing.Design.IToolboxService), false);
            this.ServiceContainer.AddService(typeof(System.Drawing.Design.IToolboxService), this.toolboxService);
        }
    }
}
