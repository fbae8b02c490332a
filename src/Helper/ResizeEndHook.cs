/*
 * Watches a window's messages: WM_SIZING sets a flag, and a later WM_EXITSIZEMOVE with the flag
 * set clears it and runs the callback once per resize drag. A move with no sizing never runs the
 * callback. The fields are static, so a later AddHook replaces the callback that every hooked
 * window invokes.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace MovieMaker.UICommon.Helper
{
    public class ResizeEndHook
    {
        private const int WM_SIZING = 0x0214;
        private const int WM_EXITSIZEMOVE = 0x0232;
        static bool _wasResized;

        public static bool WindowWasResized { get { return _wasResized; } }

        static HwndSource _source;
        static Action _onResizeEnd;

        public static void AddHook(Window window, Action onResizeEnd)
        {
            _onResizeEnd = onResizeEnd;
            // The window must already have a native handle for a source to be found.
            _source = HwndSource.FromHwnd(new WindowInteropHelper(window).Handle);
            _source.AddHook(WndProc);
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SIZING && !WindowWasResized)
                _wasResized = true;

            if (msg == WM_EXITSIZEMOVE && WindowWasResized)
            {
                Console.WriteLine("Window ResizeEnd");
                _wasResized = false;
                _onResizeEnd?.Invoke();
            }

            // Returning zero with handled left false lets every message continue to normal
            // processing.
            return IntPtr.Zero;
        }
    }
}
