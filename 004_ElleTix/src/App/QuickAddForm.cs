/*
 * Keeps a quick-add form's state in untyped object fields, a few flags and three lists, and
 * releases it on disposal. Dispose hands the components object to DisposeObject only on a
 * disposing call with a non-null value, and runs DisposeKryptonForm on every call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;



using ElleTix.Sys;
using ElleTix.Utils;
using ElleTix.Db;

namespace App
{
    namespace QuickAdd
    {
        internal partial class QuickAddForm : ElleTix.Sys.No1Form
        {
            /// <summary>
            /// Starts false and is public, so any holder of the form can set or read it.
            /// </summary>
            public bool IsSaved = false;
            private object components;
            private object sessionData;
            private object browseButton;
            private object objectLabel;
            private object filterValue;
            private object sortKey;
            private object dataSource;
            private object cachedTotals;
            private object previousState;
            private object errorInfo;
            private object hasRowSelection;
            private object auxiliaryControl;
            private object lookupTable;
            private object rowCountBox;
            /// <summary>
            /// These lists start empty rather than null, so adding to them needs no null check.
            /// </summary>
            private List<No1GridColumn> columns = new List<No1GridColumn>();
            private object closingState;
            private object pageState;
            private object dataSource2;
            private object headerCache;
            private object editBuffer;
            private object refreshToken;
            private object columnMap;
            private object dataGrid;
            private bool isAddMode;
            private List<CheckBox> checkBoxes = new List<CheckBox>();
            private List<No1GridColumn> columns2 = new List<No1GridColumn>();
            private object configTarget;
            internal object ownerForm;
            internal object parentView;
            internal object StatusLabel;
            internal bool hasChanges = false;
            private List<Control> controls = new List<Control>();
            /// <summary>
            /// NoInlining keeps the JIT from folding Dispose into its callers.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void Dispose(bool disposing)
            {
                // A false disposing (finalizer path) or null components skips DisposeObject.
                if (disposing && components != null)
                {
                    DisposeObject(components);
                }
                // Sits outside the if, so it runs even when components is null or disposing is
                // false.
                DisposeKryptonForm(this, disposing);
            }
        }
    }
}
