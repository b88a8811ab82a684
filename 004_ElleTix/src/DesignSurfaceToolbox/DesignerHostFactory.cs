using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

/// <summary>
/// Makes the design surfaces of the form designer and keeps its property grid
/// (PropertyGridHost) on the surface being edited.
/// </summary>
internal class DesignerHostFactory
{
    private readonly ValueWrapper propertyGridHost = new ValueWrapper();

    public ValueWrapper PropertyGridHost
    {
        get { return propertyGridHost; }
    }

    /// <summary>A new surface, with the designer that writes its code for event handlers.</summary>
    public DesignSurfaceToolbox.DesignSurfaceToolboxBridge CreateSurface(App.Designer.ManagementControl codeGenerator)
    {
        DesignSurfaceToolbox.DesignSurfaceToolboxBridge surface = new DesignSurfaceToolbox.DesignSurfaceToolboxBridge();
        surface.AddEventBinding(new EventBindingServices.CustomEventBindingService(surface, codeGenerator));
        return surface;
    }

    /// <summary>
    /// Shows the surface's components in the property grid: the grid follows the surface's
    /// selection and lists its components (called again when components are added or removed).
    /// </summary>
    public void ShowComponents(DesignSurfaceToolbox.DesignSurfaceToolboxBridge surface)
    {
        propertyGridHost.Bind(surface);
    }
}

/// <summary>
/// The property grid of the form designer: a list of the surface's components above a grid of the
/// selected components' properties.
/// </summary>
internal class ValueWrapper : UserControl
{
    private readonly ComboBox componentList = new ComboBox();
    private readonly PropertyGrid grid = new PropertyGrid();
    private ActionEditor surface;
    private bool selecting;

    public ValueWrapper()
    {
        Name = "PropertyGridHost";
        Dock = DockStyle.Fill;
        componentList.Dock = DockStyle.Top;
        componentList.DropDownStyle = ComboBoxStyle.DropDownList;
        componentList.SelectedIndexChanged += new EventHandler(OnComponentChosen);
        grid.Dock = DockStyle.Fill;
        Controls.Add(grid);
        Controls.Add(componentList);
    }

    /// <summary>The selected components.</summary>
    public object[] GetSelectedObjects()
    {
        return grid.SelectedObjects;
    }

    /// <summary>The selected component (the first one).</summary>
    public object GetSelectedObject()
    {
        return grid.SelectedObject;
    }

    internal void Bind(ActionEditor editor)
    {
        ISelectionService selection;
        if (surface != editor)
        {
            if (surface != null)
            {
                selection = (ISelectionService)surface.GetService(typeof(ISelectionService));
                if (selection != null) selection.SelectionChanged -= new EventHandler(OnSelectionChanged);
            }
            surface = editor;
            selection = (ISelectionService)surface.GetService(typeof(ISelectionService));
            if (selection != null) selection.SelectionChanged += new EventHandler(OnSelectionChanged);
        }
        selecting = true;
        componentList.Items.Clear();
        IDesignerHost host = surface.GetIDesignerHost();
        if (host != null)
        {
            foreach (IComponent component in host.Container.Components)
                if (component.Site != null) componentList.Items.Add(component.Site.Name);
        }
        selecting = false;
        OnSelectionChanged(this, EventArgs.Empty);
    }

    private void OnSelectionChanged(object sender, EventArgs e)
    {
        ISelectionService selection = (ISelectionService)surface.GetService(typeof(ISelectionService));
        if (selection == null) return;
        ArrayList selected = new ArrayList(selection.GetSelectedComponents());
        grid.SelectedObjects = selected.ToArray();
        IComponent primary = selection.PrimarySelection as IComponent;
        selecting = true;
        componentList.SelectedItem = primary == null || primary.Site == null ? null : primary.Site.Name;
        selecting = false;
    }

    private void OnComponentChosen(object sender, EventArgs e)
    {
        if (selecting || surface == null || componentList.SelectedItem == null) return;
        IComponent component = surface.GetIDesignerHost().Container.Components[(string)componentList.SelectedItem];
        ISelectionService selection = (ISelectionService)surface.GetService(typeof(ISelectionService));
        if (component != null && selection != null) selection.SetSelectedComponents(new object[] { component });
    }
}
