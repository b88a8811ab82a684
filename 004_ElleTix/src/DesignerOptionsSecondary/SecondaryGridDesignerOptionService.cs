/*
 * Publishes the same WindowsFormsDesigner/General settings as the primary service, except that
 * snapping to the grid is off; the grid is still shown, at the size given to the constructor.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;

namespace DesignerOptionsSecondary
{
    internal class SecondaryGridDesignerOptionService : DesignerOptionService
    {
        private Size gridSize;

        public SecondaryGridDesignerOptionService(Size gridSize)
        {
            this.gridSize = gridSize;
        }

        protected override void PopulateOptionCollection(DesignerOptionCollection options)
        {
            // Child collections return here so the option tree is built only once, under the root.
            if (options.Parent != null)
            {
                return;
            }

            DesignerOptions designerOptions = new DesignerOptions();
            designerOptions.GridSize = gridSize;
            // With snapping and snap lines both off, controls move freely over the visible grid.
            designerOptions.SnapToGrid = false;
            designerOptions.ShowGrid = true;
            designerOptions.UseSnapLines = false;
            designerOptions.UseSmartTags = true;

            DesignerOptionCollection designerCollection = CreateOptionCollection(options, "WindowsFormsDesigner", null);
            CreateOptionCollection(designerCollection, "General", designerOptions);
        }
    }
}
