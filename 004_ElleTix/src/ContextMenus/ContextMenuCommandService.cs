namespace ContextMenus {
    using System;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This class implements a menu command service class.
    /// </summary>
    internal class ContextMenuCommandService : IMenuCommandService {

        private object site;      // this is our parent's site.
        private object service; // the menu command service we using inside
        private EventHandler viewCodeHandler;
        private EventHandler selectRootHandler;

        /// <summary>
        /// The constructor for this class.
        /// </summary>
        public ContextMenuCommandService(IServiceProvider provider) {
            this.site = provider;
            // All commands and verbs are stored in a standard MenuCommandService built on the same
            // provider. This class only adds the context menu and the two host callbacks.
            service = new MenuCommandService(provider);
        }

        /// <summary>
        /// This method shows a context menu at the desired location on the
        /// design surface.
        /// </summary>
        public void ShowContextMenu(CommandID menuID, int x, int y) {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem btn;
            MenuCommand cmd;
            DesignSurface surface;
            Control surfaceControl;
            bool disabled;

            // View Code is always added, whichever commands are registered. Its click goes to the
            // host's view-code handlers.
            btn = new ToolStripMenuItem("View Code", ElleTix.Sys.Properties.Resources.ViewCode, new EventHandler(OnViewCodeClicked));
            (menu.Items).Add(btn);

            (menu.Items).Add(new ToolStripSeparator());

            // An entry is added only when its command is registered, because FindCommand returns
            // null otherwise. Separators are added regardless, so they may end up next to each
            // other.
            cmd = FindCommand(StandardCommands.BringToFront);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Bring To Front", ElleTix.Sys.Properties.Resources.BringToFront, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            cmd = FindCommand(StandardCommands.SendToBack);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Send To Back", ElleTix.Sys.Properties.Resources.SendToBack, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            (menu.Items).Add(new ToolStripSeparator());

            cmd = FindCommand(StandardCommands.SendToBack);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Select Root", null, new EventHandler(OnSelectRootClicked));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            (menu.Items).Add(new ToolStripSeparator());

            cmd = FindCommand(StandardCommands.Cut);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Cut", ElleTix.Sys.Properties.Resources.Cut, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            cmd = FindCommand(StandardCommands.Copy);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Copy", ElleTix.Sys.Properties.Resources.Copy, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            cmd = FindCommand(StandardCommands.Paste);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Paste", ElleTix.Sys.Properties.Resources.Paste, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            (menu.Items).Add(new ToolStripSeparator());

            cmd = FindCommand(StandardCommands.Delete);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Delete", ElleTix.Sys.Properties.Resources.Delete, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            (menu.Items).Add(new ToolStripSeparator());

            cmd = FindCommand(StandardCommands.Properties);
            disabled = cmd == null;
            if (!disabled) {
                btn = new ToolStripMenuItem("Properties", ElleTix.Sys.Properties.Resources.Properties, new EventHandler(MenuClick));
                btn.Tag = cmd;
                (menu.Items).Add(btn);
            }

            // The provider given to the constructor must be a DesignSurface. Otherwise this cast
            // throws InvalidCastException after the menu has been built.
            surface = (DesignSurface)site;
            surfaceControl = (Control)surface.View;
            // If the surface has no view yet, the menu is built but never shown.
            if (surfaceControl == null) {
                return;
            }
            // x and y are screen coordinates, but Show(Control, Point) expects client coordinates.
            // For example, if the view's client origin is at screen (100, 50), a click at (130,
            // 80) becomes (30, 30).
            Point surfaceRelativeMousePoint = surfaceControl.PointToClient(new Point(x, y));
            menu.Show(surfaceControl, surfaceRelativeMousePoint);
        }

        /// <summary>
        /// Adds a handler that is called when View Code is clicked.
        /// </summary>
        public void AddViewCodeHandler(EventHandler handler) {
            // Delegate.Combine returns the handler itself when the current value is null. Adding
            // the same handler twice means it is called twice.
            viewCodeHandler = (EventHandler)System.Delegate.Combine(viewCodeHandler, handler);
        }

        /// <summary>
        /// Removes a handler that is called when View Code is clicked.
        /// </summary>
        public void RemoveViewCodeHandler(EventHandler handler) {
            // Delegate.Remove drops the last matching occurrence. Removing every handler leaves
            // null, which the click method checks for.
            viewCodeHandler = (EventHandler)System.Delegate.Remove(viewCodeHandler, handler);
        }

        private void OnViewCodeClicked(object sender, EventArgs e) {
            // If no handler is registered, the click does nothing. Handlers receive this service
            // as sender, not the menu item.
            if (this.viewCodeHandler != null) this.viewCodeHandler(this, e);
        }

        /// <summary>
        /// Adds a handler that is called when Select Root is clicked.
        /// </summary>
        public void AddSelectRootHandler(EventHandler handler) {
            selectRootHandler = (EventHandler)System.Delegate.Combine(selectRootHandler, handler);
        }

        /// <summary>
        /// Removes a handler that is called when Select Root is clicked.
        /// </summary>
        public void RemoveSelectRootHandler(EventHandler handler) {
            selectRootHandler = (EventHandler)System.Delegate.Remove(selectRootHandler, handler);
        }

        public void OnSelectRootClicked(object sender, EventArgs e) {
            // Handlers receive this service as sender. With no handlers registered, the click is
            // ignored.
            if (this.selectRootHandler != null) this.selectRootHandler(this, e);
        }

        /// <summary>
        /// This method handles any menu command that was triggered by a click.
        /// </summary>
        private void MenuClick(object sender, EventArgs e) {
            MenuCommand cmd;
            ToolStripItem btn;
            MenuItem item;

            //MenuItem is inherited from Menu that has a member Tag.
            //Verbs we added for the designer are all MenuItem.
            item = sender as MenuItem;
            // This branch handles designer verbs raised by MenuItem senders. A sender is either a
            // MenuItem or a ToolStripItem, so only one of the two branches can invoke a command.
            if (item != null && item.Tag is MenuCommand) {
                cmd = item.Tag as MenuCommand;
                cmd.Invoke();
            }

            btn = sender as ToolStripItem;
            // Senders of any other type end the handling here.
            if (null == btn) {
                return;
            }

            // Items whose Tag is not a MenuCommand do nothing when clicked.
            if (btn.Tag is MenuCommand) {
                cmd = btn.Tag as MenuCommand;
                cmd.Invoke();
            }
        }

        /// <summary>
        /// This method adds the specified menu command to the standard menu command service.
        /// </summary>
        public void AddCommand(MenuCommand command) {
            ((MenuCommandService)service).AddCommand(command);
        }

        /// <summary>
        /// This method adds the specified verb to the standard menu command service.
        /// </summary>
        public void AddVerb(DesignerVerb verb) {
            ((MenuCommandService)service).AddVerb(verb);
        }

        /// <summary>
        /// This method returns the command associated with the given ID,
        /// or null if there is no such global menu command.
        /// </summary>
        public MenuCommand FindCommand(CommandID commandId) {
            // Returns null when the ID is not registered. ShowContextMenu relies on this to leave
            // entries out.
            return (MenuCommand)((MenuCommandService)service).FindCommand(commandId);
        }

        /// <summary>
        /// This method is called to invoke a global command, by asking the
        /// menu command service to invoke the command for us.
        /// </summary>
        public bool GlobalInvoke(CommandID commandid) {
            // Returns the standard service's result, which is false when no command with that ID
            // is registered.
            return (bool)((MenuCommandService)service).GlobalInvoke(commandid);
        }

        /// <summary>
        /// This method removes the given menu command from the existing set of global menu commands.
        /// </summary>
        public void RemoveCommand(MenuCommand command) {
            ((MenuCommandService)service).RemoveCommand(command);
        }

        /// <summary>
        /// This method removes the given verb from the standard menu command service.
        /// </summary>
        public void RemoveVerb(DesignerVerb verb) {
            ((MenuCommandService)service).RemoveVerb(verb);
        }

        /// <summary>
        /// This property returns the set of designer verbs.
        /// </summary>
        public DesignerVerbCollection Verbs {
            get {
                return (DesignerVerbCollection)((MenuCommandService)service).Verbs;
            }
        }
    }
}
