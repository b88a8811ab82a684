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
        /// The only field that Dispose releases; the other fields here are not touched by it, so
        /// anything needing release must be handled separately or added to Dispose.
        /// </summary>
        private object ManagedResource;
        private object BackingBuffer;
        private object ItemCache;
        private object ListenerRegistry;
        private object TimerHandle;
        private object StreamBuffer;
        private object EventSubscriber;
        private object ColorPalette;
        private object FontHandle;
        private object ImageSource;
        private object LayoutState;
        private object DataSourceRef;
        private object ToolTipProvider;
        private object MenuItemCollection;
        private object ScrollPosition;
        private object DragSource;
        private object BindingContext;
        private object CommandHandler;
        private object ValidationRules;
        private object ErrorProvider;
        private object PrintSettings;
        private object DisplayTheme;
        private object AnimationTimer;
        private object KeyBindings;
        private object ClipboardBuffer;
        private object ChildControls;
        private object ParentHost;
        private object SelectionModel;
        private object UndoStack;
        private object RedoStack;
        private object NetworkClient;
        private object FileWatcher;
        private object AuxiliaryState;
        private object PrinterQueue;
        private object CursorCache;
        private object IconSet;
        private object ReservedSlot;
        private object ZoomLevel;
        private object ViewportOffset;
        private object TextMeasurer;
        private object ProgressTracker;
        private object LocaleInfo;
        private object HistoryList;
        private object ThumbnailCache;
        private object GestureHandler;
        private object TooltipText;
        private object WindowState;
        private object ResizeGrip;
        private object SplitterRatio;
        private object ScrollBarInfo;
        private object ExtraData;
        private object AccessibilityHelper;
        private object DeviceContext;
        private int RetryCount;
        private object PendingCallback;

        /// <summary>
        /// NoInlining keeps Dispose as its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the explicit Dispose path (disposing true) may touch ManagedResource; on the
            // finalizer path other managed objects may already be finalized, so it is left alone
            // there.
            if (disposing && ManagedResource != null)
            {
                DisposeObject(ManagedResource);
            }
            // Runs on both paths and after ManagedResource is handled, so the control's own
            // teardown comes last; it is also reached when ManagedResource is null.
            DisposeContainer(this, disposing);
        }
    }
}
