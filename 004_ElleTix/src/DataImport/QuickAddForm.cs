/*
 * Holds the state of a Windows Forms dialog derived from No1Form: lists of grid columns, check
 * boxes and controls, import/export and report values, edit and save flags, and references to its
 * toolbar, grid, panel and button controls. Disposal hands the cached resource to DisposeObject
 * before the base form cleans itself up.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElleTix.Sys;
namespace DataImport
{
    partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// These lists are created with the form, so they start empty rather than null.
        /// </summary>
        private System.Collections.Generic.List<ElleTix.Sys.No1GridColumn> columns = new List<ElleTix.Sys.No1GridColumn>();
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> checkBoxes = new List<CheckBox>();
        private System.Collections.Generic.List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
        /// <summary>
        /// Typed as object and internal, so other types in the assembly can set them; each starts
        /// as null.
        /// </summary>
        internal object ExportPath;
        internal object ImportPath;
        internal object ReportTitle;
        internal bool HasImportedRows = false;
        /// <summary>
        /// Starts as null, and isEditMode as false, until code assigns them.
        /// </summary>
        No1GridColumn editingColumn;
        bool isEditMode;
        private List<ElleTix.Sys.No1GridColumn> comboMenuColumns = new List<ElleTix.Sys.No1GridColumn>();
        /// <summary>
        /// Dispose releases this itself only when it is not null.
        /// </summary>
        private object cachedResource;
        private System.Windows.Forms.Button loadedState;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label footerPanel;
        private System.Windows.Forms.Label toolbarHost;
        private System.Windows.Forms.PictureBox searchBox;
        private System.Windows.Forms.DataGridView dataSource;
        private System.Windows.Forms.Panel bindingSource;
        private System.Windows.Forms.ToolStrip exportButton;
        private System.Windows.Forms.ToolStripButton addMenuItem;
        private System.Windows.Forms.ToolStripButton hasRowsControl;
        private System.Windows.Forms.ToolStripButton editMenuItem;
        private System.Windows.Forms.ToolStripLabel errorMessage;
        private System.Windows.Forms.ToolStripTextBox rowCountBox;
        private System.Windows.Forms.ProgressBar closeConfirmation;
        private System.Windows.Forms.ToolStripSeparator removeMenuItem;
        private System.Windows.Forms.ToolStripSeparator columnWidths;
        private System.Windows.Forms.Label dirtyMarker;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel activeFilter;
        private System.Windows.Forms.ToolStripButton contextMenu;
        private System.Windows.Forms.Button browseButton;
        private No1DataGrid dataGrid;
        public bool SaveCompleted = false;
        /// <summary>
        /// NoInlining stops the JIT from inlining this override.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            try
            {
            }
            finally
            {
                // The cached resource is released only when c is true, the explicit Dispose path,
                // not the finalizer path.
                if (c && cachedResource != null)
                    DisposeObject(cachedResource);
                // Runs after the cached resource is passed to DisposeObject, so the base form's
                // cleanup comes last.
                base.Dispose(c);
            }
        }
    }
}
