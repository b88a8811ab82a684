/*
 * Publishes Windows Forms designer settings through DesignerOptionService: the constructor's grid
 * size goes into a DesignerOptions with snap-to-grid and grid display on, snap lines off and smart
 * tags on, exposed as WindowsFormsDesigner/General.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;

namespace DesignerOptionsPrimary
{
    internal class PrimaryGridDesignerOptionService : DesignerOptionService
    {
        private Size gridSize;

        public PrimaryGridDesignerOptionService(Size gridSize)
        {
            this.gridSize = gridSize;
        }

        protected override void PopulateOptionCollection(DesignerOptionCollection options)
        {
            // Only the root collection is filled, so nested collections do not add another
            // WindowsFormsDesigner branch.
            if (options.Parent != null)
            {
                return;
            }

            DesignerOptions designerOptions = new DesignerOptions();
            designerOptions.GridSize = gridSize;
            designerOptions.SnapToGrid = true;
            designerOptions.ShowGrid = true;
            designerOptions.UseSnapLines = false;
            designerOptions.UseSmartTags = true;

            // A null value makes this a grouping node; General below it exposes the option
            // properties.
            DesignerOptionCollection designerCollection = CreateOptionCollection(options, "WindowsFormsDesigner", null);
            CreateOptionCollection(designerCollection, "General", designerOptions);
        }
    }
}
