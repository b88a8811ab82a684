/*
 * Forwards key-down messages from the application's message loop to KeyEventHandler delegates,
 * optionally only those aimed at one control or a window beneath it. Handlers are merged into one
 * multicast delegate under a lock on the instance. PreFilterMessage calls that delegate with the
 * control as sender. The handlers' Handled flag decides whether the message is swallowed, and the
 * filter removes itself once its control is disposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KeyboardFilters
{
    internal partial class KeyboardMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Multicast KeyEventHandler stored as object; null while no handlers are attached.
        /// </summary>
        private object keyHandler;

        /// <summary>
        /// Optional control whose window subtree limits which key messages are forwarded; null
        /// forwards every key-down.
        /// </summary>
        private object control;

        [DllImport("user32.dll", EntryPoint = "GetParent")]
        private static extern IntPtr GetParent(IntPtr p0);

        /// <summary>
        /// Synchronized locks on this instance, so concurrent add and remove calls cannot overwrite
        /// each other's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void AddKeyHandler(KeyEventHandler c)
        {
            keyHandler = (KeyEventHandler)CombineHandlers(keyHandler, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void RemoveKeyHandler(KeyEventHandler c)
        {
            keyHandler = (KeyEventHandler)RemoveHandler(keyHandler, c);
        }

        public KeyboardMessageFilter()
        {
            RegisterFilter(this);
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one limits forwarding to keys whose target
        /// window is c or lies beneath it.
        /// </summary>
        public KeyboardMessageFilter(Control c)
        {
            RegisterFilter(this);
            control = c;
        }

        public bool PreFilterMessage(ref Message c)
        {
            // 256 is WM_KEYDOWN; every other message passes through untouched.
            if (c.Msg != 256)
            {
                return false;
            }
            if (control != null)
            {
                IntPtr hwnd = c.HWnd;
                if (IsControlDisposed(control))
                {
                    // Once the control is disposed, the filter takes itself off the application's
                    // list so it is no longer called.
                    UnregisterFilter(this);
                    return false;
                }
                IntPtr handle = GetControlHandle(control);
                // Walks up the parent chain from the target window until it reaches the control's
                // handle or runs out of parents at zero.
                while (HandlesDiffer(hwnd, IntPtr.Zero) && HandlesDiffer(handle, hwnd))
                {
                    hwnd = GetParent(hwnd);
                }
                // Reaching zero means the target lies outside the control's subtree, so the key is
                // left alone.
                if (HandlesEqual(hwnd, IntPtr.Zero))
                {
                    return false;
                }
            }
            Keys keyData = (Keys)WParamToInt(c.WParam);
            if (keyHandler == null)
            {
                return false;
            }
            KeyEventArgs keyEventArgs = new KeyEventArgs(keyData);
            RaiseKeyEvent(keyHandler, control, keyEventArgs);
            // Returning true keeps the message from being dispatched, so a handler that sets
            // Handled suppresses the key.
            return IsKeyHandled(keyEventArgs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object c, object e)
        {
            // Delegate.Combine returns the other argument when one is null, so the first handler
            // added becomes the whole list.
            return Delegate.Combine((Delegate)c, (Delegate)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object c, object e)
        {
            return Delegate.Remove((Delegate)c, (Delegate)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object c)
        {
            return ((Control)c).IsDisposed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UnregisterFilter(object c)
        {
            Application.RemoveMessageFilter((IMessageFilter)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetControlHandle(object c)
        {
            return ((Control)c).Handle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HandlesDiffer(IntPtr c, IntPtr e)
        {
            return c != e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HandlesEqual(IntPtr c, IntPtr e)
        {
            return c == e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int WParamToInt(IntPtr c)
        {
            return (int)c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseKeyEvent(object c, object e, object g)
        {
            ((KeyEventHandler)c)(e, (KeyEventArgs)g);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsKeyHandled(object c)
        {
            return ((KeyEventArgs)c).Handled;
        }
    }
}
