using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The design surface of the form designer (App.Designer.ManagementControl): the surface with the
/// designer services it uses (component names, grid options, serialization for undo), its root
/// component read by a designer loader (DynamicCalls.ControlDescriptor), its undo engine and the
/// editing actions of the designer's keys and buttons.
/// </summary>
internal class ActionEditor : DesignSurface
{
    private UndoServices.UndoStackEngine undoEngine;
    private DynamicCalls.ControlDescriptor descriptor;

    public ActionEditor()
    {
        ServiceContainer.AddService(typeof(INameCreationService), new NameCreation.NameCreationService());
        ServiceContainer.AddService(typeof(DesignerOptionService), new DesignerOptionsPrimary.PrimaryGridDesignerOptionService(new Size(8, 8)));
        ServiceContainer.AddService(typeof(ComponentSerializationService), new CodeDomComponentSerializationService(ServiceContainer));
    }

    public IDesignerHost GetIDesignerHost()
    {
        return (IDesignerHost)GetService(typeof(IDesignerHost));
    }

    /// <summary>The surface's view, or null before the root component is loaded.</summary>
    public Control GetView()
    {
        return IsLoaded ? View as Control : null;
    }

    public UndoServices.UndoStackEngine GetUndoEngineExt()
    {
        return undoEngine;
    }

    /// <summary>The designer loader that read the root component and writes it back.</summary>
    public DynamicCalls.ControlDescriptor GetDesignerLoader()
    {
        return descriptor;
    }

    /// <summary>
    /// Loads the root component through the loader (a new root gets the given size) and starts
    /// the undo engine, so that only the user's changes are undone.
    /// </summary>
    public IComponent CreateRootComponent(DynamicCalls.ControlDescriptor loader, Size size)
    {
        descriptor = loader;
        loader.DefaultSize = size;
        BeginLoad(loader);
        if (LoadErrors != null && LoadErrors.Count > 0)
        {
            foreach (object error in LoadErrors)
                throw error as Exception ?? new InvalidOperationException(error.ToString());
        }
        undoEngine = new UndoServices.UndoStackEngine(ServiceContainer);
        ServiceContainer.AddService(typeof(UndoEngine), undoEngine);
        return GetIDesignerHost().RootComponent;
    }

    /// <summary>
    /// Runs an editing command on the selection: DELETE, SELECTALL, COPY, PASTE or CUT. The
    /// designers' own command runs when one is registered; otherwise DELETE removes the selected
    /// components (never the root) and SELECTALL selects every component.
    /// </summary>
    public void DoAction(string command)
    {
        CommandID id = null;
        switch (command)
        {
            case "DELETE": id = StandardCommands.Delete; break;
            case "SELECTALL": id = StandardCommands.SelectAll; break;
            case "COPY": id = StandardCommands.Copy; break;
            case "PASTE": id = StandardCommands.Paste; break;
            case "CUT": id = StandardCommands.Cut; break;
        }
        IMenuCommandService menu = GetService(typeof(IMenuCommandService)) as IMenuCommandService;
        if (id == null || (menu != null && menu.GlobalInvoke(id)))
            return;
        IDesignerHost host = GetIDesignerHost();
        ISelectionService selection = (ISelectionService)GetService(typeof(ISelectionService));
        if (command == "SELECTALL")
        {
            ArrayList all = new ArrayList(host.Container.Components);
            all.Remove(host.RootComponent);
            selection.SetSelectedComponents(all);
        }
        else if (command == "DELETE")
        {
            ArrayList selected = new ArrayList(selection.GetSelectedComponents());
            selected.Remove(host.RootComponent);
            if (selected.Count == 0) return;
            using (DesignerTransaction transaction = host.CreateTransaction("Delete"))
            {
                foreach (IComponent component in selected)
                    host.DestroyComponent(component);
                transaction.Commit();
            }
            selection.SetSelectedComponents(new object[] { host.RootComponent });
        }
    }

    /// <summary>Turns the tab order view of the designers on or off.</summary>
    public void SwitchTabOrder()
    {
        IMenuCommandService menu = GetService(typeof(IMenuCommandService)) as IMenuCommandService;
        if (menu != null) menu.GlobalInvoke(StandardCommands.TabOrder);
    }
}
