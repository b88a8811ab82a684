/*
 * Declares the fields of a partial UserControl whose layout is built elsewhere. It holds a
 * row-numbered grid with text, combo, combo-menu and button columns, a tool strip of buttons and
 * separators, a timer, and a panel of labels, text boxes, check boxes, lookup edits and a combo
 * box, plus a context menu with menu items. The only logic here is teardown. Dispose releases the
 * component container when disposing is true, then passes the control and the flag to a shared
 * disposal call every time.
 */
namespace App.TableDesigner
{
    using System.ComponentModel.Design.Serialization;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Windows.Forms;

    internal partial class BindingAccessors : UserControl
    {
        /// <summary>
        /// Holds components owned by the control; it can be null, so Dispose checks it before
        /// releasing it.
        /// </summary>
        private System.ComponentModel.Container ManagedResource;
        private RowNumberGrid.RowNumberDataGridView BackingBuffer;
        private System.Windows.Forms.ToolStrip ItemCache;
        private System.Windows.Forms.ToolStripButton ListenerRegistry;
        private System.Windows.Forms.ToolStripButton TimerHandle;
        private System.Windows.Forms.ToolStripSeparator StreamBuffer;
        private System.Windows.Forms.ToolStripButton EventSubscriber;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can touch the
        /// grid and input controls without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer ColorPalette;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel FontHandle;
        private System.Windows.Forms.Label ImageSource;
        private ElleTix.Sys.No1TextBox LayoutState;
        private System.Windows.Forms.CheckBox DataSourceRef;
        private System.Windows.Forms.Label ToolTipProvider;
        private ElleTix.Sys.No1TextBox MenuItemCollection;
        private ElleTix.Sys.No1TextBox ScrollPosition;
        private System.Windows.Forms.CheckBox DragSource;
        private System.Windows.Forms.Label BindingContext;
        private ElleTix.Sys.No1LookupEdit CommandHandler;
        private System.Windows.Forms.ToolStripSeparator ValidationRules;
        private System.Windows.Forms.ToolStripButton ErrorProvider;
        private System.Windows.Forms.ToolStripSeparator PrintSettings;
        private System.Windows.Forms.ToolStripButton DisplayTheme;
        private System.Windows.Forms.CheckBox AnimationTimer;
        private System.Windows.Forms.CheckBox KeyBindings;
        private System.Windows.Forms.ToolStripButton ClipboardBuffer;
        private System.Windows.Forms.ToolStripButton ChildControls;
        private ElleTix.Sys.No1ComboBox ParentHost;
        private System.Windows.Forms.ContextMenuStrip SelectionModel;
        private System.Windows.Forms.ToolStripMenuItem UndoStack;
        private System.Windows.Forms.ToolStripMenuItem RedoStack;
        private System.Windows.Forms.CheckBox NetworkClient;
        private System.Windows.Forms.ToolStripSeparator FileWatcher;
        private object AuxiliaryState;
        private System.Windows.Forms.CheckBox PrinterQueue;
        private ElleTix.Sys.No1LookupEdit CursorCache;
        private System.Windows.Forms.Label IconSet;
        private object ReservedSlot;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZoomLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ViewportOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn TextMeasurer;
        private System.Windows.Forms.DataGridViewComboBoxColumn ProgressTracker;
        private ElleTix.Sys.DataGridViewComboMenuColumn LocaleInfo;
        private ElleTix.Sys.DataGridViewComboMenuColumn HistoryList;
        private ElleTix.Sys.DataGridViewComboMenuColumn ThumbnailCache;
        private ElleTix.Sys.DataGridViewComboMenuColumn GestureHandler;
        private System.Windows.Forms.DataGridViewButtonColumn TooltipText;
        private System.Windows.Forms.DataGridViewComboBoxColumn WindowState;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResizeGrip;
        private object SplitterRatio;
        private object ScrollBarInfo;
        private object ExtraData;
        private object AccessibilityHelper;
        private object DeviceContext;
        private int RetryCount;
        private object PendingCallback;

        /// <summary>
        /// NoInlining keeps this override as its own call frame, so the JIT never folds it into a
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on the explicit Dispose path; on a finalizer call it is false
            // and managed objects such as the container may already be finalized, so they are left
            // alone.
            if (disposing && ManagedResource != null)
            {
                DisposeObject(ManagedResource);
            }
            // Runs on every call whatever the flag, and after the container step, so the container
            // is handled before the control-level cleanup.
            DisposeContainer(this, disposing);
        }
    }
}
