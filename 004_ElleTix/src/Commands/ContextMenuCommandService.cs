/*
 * Builds and shows a designer right-click menu whose items are bound to standard commands
 * registered with a wrapped MenuCommandService, and forwards every other IMenuCommandService call
 * to that same inner service. The constructor's provider serves as the inner service's provider.
 * Later it is cast to DesignSurface to supply the view the menu opens over. Items other than View
 * Code appear only when FindCommand finds their command, and each such item carries its
 * MenuCommand in Tag, which the shared click handler reads back and invokes. View Code and Select
 * Root instead raise this object's own events for the host to handle.
 */
namespace Commands
{
    using System.Runtime.CompilerServices;
    using ElleTix.Sys.Properties;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System;

    /// <summary>
    ///  This class implements IMenuCommandService
    /// </summary>
    internal class ContextMenuCommandService : IMenuCommandService
    {
        // The design surface
        private object designSurface = null;
        // Our menu command service
        private MenuCommandService menuCommandService = null;

        /// <summary>
        /// The provider must be a DesignSurface, because ShowContextMenu casts it to one and would
        /// throw InvalidCastException otherwise.
        /// </summary>
        public ContextMenuCommandService(IServiceProvider serviceProvider)
        {
            designSurface = serviceProvider;
            // Commands added later live in this inner service, so FindCommand and the menu built
            // from it only see what was registered here.
            menuCommandService = new MenuCommandService(serviceProvider);
        }

        /// <summary>
        /// x and y are screen coordinates, commandID is not read, and a fresh ContextMenuStrip is
        /// built on every call.
        /// </summary>
        public void ShowContextMenu(CommandID commandID, int x, int y) {
            System.Windows.Forms.ToolStripMenuItem menuItem = null;
            System.Windows.Forms.ContextMenuStrip contextMenu = new System.Windows.Forms.ContextMenuStrip();

            System.ComponentModel.Design.MenuCommand cmd;

            // View Code is always present and has no command tag; its click raises ViewCodeMenu.
            menuItem = new System.Windows.Forms.ToolStripMenuItem("View Code", Resources.ViewCode, new System.EventHandler(ViewCodeMenuClick));
            contextMenu.Items.Add(menuItem);
            contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            // FindCommand returns null when no command with this ID was added, in which case the
            // item is left out.
            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.BringToFront);
            if (cmd != null) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Bring To Front", Resources.BringToFront, new System.EventHandler(MenuCommandMenuClick));
                // Tag carries the command to MenuCommandMenuClick, which invokes it on click.
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }

            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.SendToBack);
            if (cmd != null) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Send To Back", Resources.SendToBack, new System.EventHandler(MenuCommandMenuClick));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }
            contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            // Select Root if applicable
            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.SendToBack);
            // Offered only when the SendToBack command is registered; its click raises
            // SelectRootMenu rather than invoking the tagged command.
            if (cmd != null) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Select Root", null, new System.EventHandler(RaiseSelectRoot));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }
            contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.Cut);
            if (cmd != null) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Cut", Resources.Cut, new System.EventHandler(MenuCommandMenuClick));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }

            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.Copy);
            if (cmd != null)
            {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Copy", Resources.Copy, new System.EventHandler(MenuCommandMenuClick));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }

            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.Paste);
            if (cmd != null) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Paste", Resources.Paste, new System.EventHandler(MenuCommandMenuClick));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }
            contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.Delete);
            if (cmd != null ) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Delete", Resources.Delete, new System.EventHandler(MenuCommandMenuClick));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }
            contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            cmd = FindCommand(System.ComponentModel.Design.StandardCommands.Properties);
            if (cmd != null) {
                menuItem = new System.Windows.Forms.ToolStripMenuItem("Properties", Resources.Properties, new System.EventHandler(MenuCommandMenuClick));
                menuItem.Tag = cmd;
                contextMenu.Items.Add(menuItem);
            }

            // Both casts throw if the provider or its View is of another type; a null View just
            // skips showing the menu.
            DesignSurface surface = (DesignSurface)designSurface;
            Control control = (Control)surface.View;
            // PointToClient turns the screen point into the control's client coordinates, which is
            // what Show expects; for example, screen (500, 300) over a control whose client origin
            // sits at screen (200, 100) gives (300, 200).
            if (control != null) {
                ((ToolStripDropDown)contextMenu).Show(control, control.PointToClient(new System.Drawing.Point(x, y)));
            }
        }

        /// <summary>
        ///  We implement this so that we can listen to the view code event.
        /// </summary>
        public event System.EventHandler ViewCodeMenu;

        /// <summary>
        ///  We implement this so that we can listen to the select root event.
        /// </summary>
        public event System.EventHandler SelectRootMenu;

        /// <summary>
        ///  Handles the View Code menu item
        /// </summary>
        private void ViewCodeMenuClick(object sender, System.EventArgs e) {
            // With no subscribers the click does nothing; subscribers receive this service as
            // sender, not the menu item.
            if (ViewCodeMenu != null) {
                ViewCodeMenu(this, e);
            }
        }

        /// <summary>
        ///  Handles the Select Root menu item
        /// </summary>
        public void RaiseSelectRoot(object sender, System.EventArgs e) {
            // Being public, it can also be called from outside the menu; with no subscribers
            // nothing happens.
            if (SelectRootMenu != null) {
                SelectRootMenu(this, e);
            }
        }

        /// <summary>
        ///  Called when the user clicks on a ToolStripMenuItem.  We get the relevant
        ///  MenuCommand out of the menu item and then fire through the 
        ///  menu service.
        /// </summary>
        private void MenuCommandMenuClick(object sender, System.EventArgs e) {

            // This will either be a menu or a menu item, depending on what they invoked.
            System.Windows.Forms.MenuItem mi = sender as System.Windows.Forms.MenuItem;
            MenuCommand mc = null;
            // A legacy MenuItem sender is checked first; the ToolStripMenuItems built here fall
            // through to the ToolStripItem branch.
            if (mi != null && mi.Tag is MenuCommand) {
                mc = mi.Tag as MenuCommand;
            } else {
                System.Windows.Forms.ToolStripItem tsi = sender as System.Windows.Forms.ToolStripItem;
                if (tsi != null && tsi.Tag is MenuCommand) {
                    mc = tsi.Tag as MenuCommand;
                }
            }

            // Senders without a MenuCommand tag are ignored.
            if (mc != null) mc.Invoke();
        }

        public void AddCommand(MenuCommand command) {
            // Every member from here on forwards to the inner MenuCommandService unchanged.
            menuCommandService.AddCommand(command);
        }


        public void AddVerb(DesignerVerb verb) {
            menuCommandService.AddVerb(verb);
        }


        public MenuCommand FindCommand(CommandID commandID) {
            return menuCommandService.FindCommand(commandID);
        }


        public bool GlobalInvoke(CommandID commandID) {
            // Returns false when the inner service finds no command to invoke for the ID.
            return menuCommandService.GlobalInvoke(commandID);
        }


        public void RemoveCommand(MenuCommand command) {
            menuCommandService.RemoveCommand(command);
        }


        public void RemoveVerb(DesignerVerb verb) {
            menuCommandService.RemoveVerb(verb);
        }

        public DesignerVerbCollection Verbs
        {
            // Keeps the JIT from inlining this getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return menuCommandService.Verbs;
            }
        }
    }
}
