/*
 * Raises OnKeyDown for messages with id 256 before they are dispatched, optionally only when the
 * target window is the capture control or a descendant; the handler's Handled flag decides whether
 * the message is swallowed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KeyMessageFilter {
    internal partial class KeyEventFilter : IMessageFilter {
        public event KeyEventHandler OnKeyDown;
        Control capture;

        [DllImport("user32.dll")]
        private static extern IntPtr GetParent(IntPtr hWnd);

        public KeyEventFilter() {
            RegisterFilter(this);
        }
        public KeyEventFilter (Control capture) {
            RegisterFilter(this);
            this.capture = capture;
        }
        public bool PreFilterMessage(ref Message m) {
            if (m.Msg != 256) return false;
            if (capture != null) {
                // A disposed capture control unregisters this filter and lets the message pass.
                if (capture.IsDisposed) {
                    Application.RemoveMessageFilter(this);
                    return false;
                }
                IntPtr captureWnd = capture.Handle;
                IntPtr hWnd = m.HWnd;
                // Walks the parent chain; reaching zero means the target lies outside the capture
                // control.
                while (hWnd != IntPtr.Zero && hWnd != captureWnd)
                    hWnd = GetParent(hWnd);
                if (hWnd == IntPtr.Zero) return false;
            }
            KeyEventHandler handler = OnKeyDown;
            if (handler == null) return false;
            Keys keyCode = (Keys)(int)m.WParam;
            KeyEventArgs e = new KeyEventArgs(keyCode);
            // Sender is null when built without a capture control.
            handler(capture, e);
            return e.Handled;
        }
	}
}
