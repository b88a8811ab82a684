using System.Collections.Generic;
using System.Windows.Forms;
namespace DataImport
{
    partial class QuickAddForm : ElleTix.Sys.No1Form
    {
        /// <summary>
        /// These lists start empty rather than null, so code can add to them without checking
        /// first.
        /// </summary>
        private System.Collections.Generic.List<ElleTix.Sys.No1GridColumn> columns = new List<ElleTix.Sys.No1GridColumn>();
        private System.Collections.Generic.List<System.Windows.Forms.CheckBox> checkBoxes = new List<CheckBox>();
        private System.Collections.Generic.List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
        internal object ExportPath;
        internal object ImportPath;
        internal object ReportTitle;
        internal bool HasImportedRows = false;
        object editingColumn;
        bool isEditMode;
        private List<ElleTix.Sys.No1GridColumn> comboMenuColumns = new List<ElleTix.Sys.No1GridColumn>();
        private object cachedResource;
        private object loadedState;
        private object cancelButton;
        private object footerPanel;
        private object toolbarHost;
        private object searchBox;
        private object dataSource;
        private object bindingSource;
        private object exportButton;
        private object addMenuItem;
        private object hasRowsControl;
        private object editMenuItem;
        private object errorMessage;
        private object rowCountBox;
        private object closeConfirmation;
        private object removeMenuItem;
        private object columnWidths;
        private object dirtyMarker;
        private object activeFilter;
        private object contextMenu;
        private object browseButton;
        private object dataGrid;
        /// <summary>
        /// This stays false until something sets it, so a form closed early reads as not saved.
        /// </summary>
        public bool SaveCompleted = false;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            try
            {
            }
            finally
            {
                // Release cachedResource only when c is true, meaning disposal was requested
                // explicitly rather than from a finalizer. It is also skipped when the resource
                // was never set.
                if (c && cachedResource != null)
                    DisposeObject(cachedResource);
                // Keep the base call last and inside finally so the form's own teardown runs on
                // every path, and only after this form's resource is handled.
                base.Dispose(c);
            }
        }
    }
}
