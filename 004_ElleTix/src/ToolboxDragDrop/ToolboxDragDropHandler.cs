/*
 * Sets up a design surface: it installs a toolbox, a type discovery service and a context-menu
 * command service in the surface's service container, and it makes the view accept drags of one
 * payload type. Every registration first removes the old entry and then adds the new one, because
 * ServiceContainer.AddService throws if that service type is already registered. The view-code
 * menu command raises ActiveDesignerChanged. The select-root command selects the designer host's
 * root component.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using Commands;
using DataGridColumnDiscovery;

namespace ToolboxDragDrop
{
    internal class ToolboxDragDropHandler : ActionHost, IServiceProvider, IDesignerHandler
    {
        private Toolbox.DesignerHost toolboxService;
        private ContextMenuCommandService menuCommandServiceCallback;
        private ColumnTypeDiscoveryService discoveryServiceCallback;
        private EventHandler designerFired;

        public Toolbox.DesignerHost GetIToolboxService()
        {
            // Looks up whatever is registered as IToolboxService. The explicit cast throws if some
            // other implementation was registered.
            return (Toolbox.DesignerHost)((DesignSurface)this).GetService(typeof(System.Drawing.Design.IToolboxService));
        }

        /*
         * 增加拖放事件
         * */
        public void EnableDragandDrop()
        {
            Control view = this.GetView();
            // If there is no view yet, nothing is subscribed, so this must be called again once
            // the view exists.
            if (null == view)
            {
                return;
            }
            view.AllowDrop = true;
            view.DragEnter += new DragEventHandler(this.OnDragDrop);
            view.DragOver += new DragEventHandler(this.OnDragDrop);
            view.DragDrop += new DragEventHandler(this.OnDragDrop);
        }

        /// <summary>
        /// All three drag events share this handler. It only sets the cursor effect: Copy when the
        /// data holds a DragPayloadType, otherwise None. Even on DragDrop it creates nothing.
        /// </summary>
        public void OnDragDrop(object sender, DragEventArgs e)
        {
            bool b = e.Data.GetDataPresent(typeof(DragPayloadType));
            if (b)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void EnsureMenuCommandService()
        {
            // Passing false to RemoveService limits the removal to this container and leaves any
            // parent container's service in place.
            this.discoveryServiceCallback = new ColumnTypeDiscoveryService();
            ((ServiceContainer)this.ServiceContainer).RemoveService(typeof(System.ComponentModel.Design.ITypeDiscoveryService), false);
            ((ServiceContainer)this.ServiceContainer).AddService(typeof(System.ComponentModel.Design.ITypeDiscoveryService), this.discoveryServiceCallback);
            this.menuCommandServiceCallback = new ContextMenuCommandService(this);
            // The view-code command is routed to OnDesignerFired, which forwards it to
            // ActiveDesignerChanged subscribers.
            this.menuCommandServiceCallback.AddViewCode(new EventHandler(this.OnDesignerFired));
            this.menuCommandServiceCallback.AddSelectRoot(new EventHandler(this.OnCreateForm));
            ((ServiceContainer)this.ServiceContainer).RemoveService(typeof(System.ComponentModel.Design.IMenuCommandService), false);
            ((ServiceContainer)this.ServiceContainer).AddService(typeof(System.ComponentModel.Design.IMenuCommandService), this.menuCommandServiceCallback);
        }

        private void OnCreateForm(object sender, EventArgs e)
        {
            ISelectionService svc = GetService(typeof(System.ComponentModel.Design.ISelectionService)) as ISelectionService;
            svc.SetSelectedComponents(new object[] {
						this.GetIDesignerHost().RootComponent});
        }

        public event EventHandler ActiveDesignerChanged
        {
            add
            {
                // Locking on this serialises concurrent subscribe and unsubscribe calls, so the
                // combined delegate is never lost.
                lock (this)
                {
                    this.designerFired = (EventHandler)Delegate.Combine(this.designerFired, value);
                }
            }
            remove
            {
                lock (this)
                {
                    this.designerFired = (EventHandler)Delegate.Remove(this.designerFired, value);
                }
            }
        }

        private void OnDesignerFired(object sender, EventArgs e)
        {
            if (this.designerFired == null)
            {
                return;
            }
            // Subscribers receive this handler as sender and null instead of EventArgs.
            this.designerFired(this, null);
        }

        public void SetToolBoxService(Toolbox.DesignerHost tbs)
        {
            this.toolboxService = tbs;
            // Passing null clears the field but leaves any toolbox registered earlier in the
            // container.
            if (this.toolboxService == null)
            {
                return;
            }
            // The toolbox is bound to the designer host before it becomes visible through the
            // container.
            this.toolboxService.SetDesignerHost(this.GetIDesignerHost());
            ((ServiceContainer)this.ServiceContainer).RemoveService(typeof(System.Drawing.Design.IToolboxService), false);
            ((ServiceContainer)this.ServiceContainer).AddService(typeof(System.Drawing.Design.IToolboxService), this.toolboxService);
        }
    }
}
