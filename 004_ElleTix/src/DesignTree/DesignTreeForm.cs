/*
 * Part of a form derived from ElleTix.Sys.No1Form; it holds untyped state fields and a Win32
 * message-peeking import, and on disposal releases its components before calling DisposeForm.
 */
namespace DesignTree;
partial class DesignTreeForm : ElleTix.Sys.No1Form
{
    /// <summary>
    /// Binds to Win32 PeekMessage; the message struct goes by reference so the native call can fill
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern bool PeekMessage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Interop.NativeMessage msg,
    System.Runtime.InteropServices.HandleRef hWnd, int filterMin, int filterMax, int remove);

    #region Define

    object components;
    object messageQueue;

    object activeNode;

    object cursorPosition;

    object keyboardState;
    object clipboardData;

    object deleteItem;

    object timerService;

    object brushCache;

    object expandItem;
    object imageList;
    object menuStrip;
    object statusLabel;

    object collapseItem;
    object designItem;
    object exportItem;
    object dataBinder;
    object eventRouter;
    object themeContext;
    object editItem;

    int contextId;

    object pastedText;
    #endregion

    protected override void Dispose(bool disposing)
    {
        // Components are released only on explicit disposal, and only when set.
        if (disposing && components != null)
        {
            DisposeObject(components);
        }

        // Runs whether or not components were released.
        DisposeForm(this, disposing);
    }
}
