/*
 * Gives a Windows Forms design surface fixed grid settings: the grid size passed to the
 * constructor, with the grid shown and snapping on, snap lines off and smart tags on. The settings
 * sit in a "General" collection under a "WindowsFormsDesigner" collection, which is built only for
 * the root collection.
 */
using System.ComponentModel.Design;
using System.Drawing;

namespace App.DesignerOptions
{
    internal class GridDesignerOptionService : DesignerOptionService
    {
        private Size gridSize;

        public GridDesignerOptionService(Size gridSize)
        {
            this.gridSize = gridSize;
        }

        protected override void PopulateOptionCollection(DesignerOptionCollection c)
        {
            // Only the root collection is filled, so child collections get no second copy of the
            // option tree.
            if (c.Parent != null)
            {
                return;
            }

            System.Windows.Forms.Design.DesignerOptions objDesignerOptions = new System.Windows.Forms.Design.DesignerOptions();
            objDesignerOptions.GridSize = gridSize;
            objDesignerOptions.SnapToGrid = true;
            objDesignerOptions.ShowGrid = true;
            // With snap lines off, the designer aligns controls by snapping them to the grid.
            objDesignerOptions.UseSnapLines = false;
            objDesignerOptions.UseSmartTags = true;

            DesignerOptionCollection designerCollection = CreateOptionCollection(c, "WindowsFormsDesigner", null);
            CreateOptionCollection(designerCollection, "General", objDesignerOptions);
        }
    }
}
