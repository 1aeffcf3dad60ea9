/*
 * Declares user32 and kernel32 imports for keyboard input, painting and window focus, plus two
 * helpers that check or force the foreground window. ForceForegroundWindow temporarily attaches
 * the calling thread's input to the thread owning the current foreground window so that
 * SetForegroundWindow can take effect, then detaches it again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

namespace NorneLor.Win32
{
    public class User32
    {
        [DllImport("user32.dll", SetLastError = false)]
        public static extern IntPtr keybd_event(int key, int dummy, int flags, IntPtr info);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ScrollDC(IntPtr hDC, int dx, int dy,
                                        ref WinRect lprcScroll, ref WinRect lprcClip,
                                        IntPtr hrgnUpdate, ref WinRect lprcUpdate);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool FillRect(IntPtr hDC, ref WinRect lpRect,
                                            IntPtr hBrush);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool InvalidateRect(IntPtr hDC, ref WinRect lpRect, bool bErase);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern int DrawText(IntPtr hDC, string txt, int txtLen, ref WinRect lpRect, uint format);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(System.IntPtr hwnd, System.IntPtr lpdwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern uint GetCurrentThreadId();

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool AttachThreadInput (  uint idAttach,  uint idAttachTo,  bool fAttach );

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetForegroundWindow(System.IntPtr hwnd);

        /// <summary>
        /// Compares handles only, returning true when hWnd is the window that currently has the
        /// foreground.
        /// </summary>
        public static bool IsForeGroundWindow(IntPtr hWnd)
        {
            IntPtr ptr = GetForegroundWindow();

            if (hWnd == ptr) return true;
            else return false;
        }
 

        public static bool ForceForegroundWindow(IntPtr hWnd)
        {
            bool retu = false;
            IntPtr ptr = GetForegroundWindow();

            if (hWnd == ptr) return true;

            // The Win32 thread id of the calling thread, as AttachThreadInput expects.
            uint id2 = GetCurrentThreadId();

            // Gets the thread that created the current foreground window. Passing IntPtr.Zero
            // skips the process id output.
            uint id1 = GetWindowThreadProcessId(ptr, IntPtr.Zero);

            AttachThreadInput(id1, id2, true);

            Application.DoEvents();

            SetForegroundWindow(hWnd);

            AttachThreadInput(id1, id2, false);

            // Success is judged by reading the foreground window again rather than by the
            // SetForegroundWindow result. If hWnd already had the foreground, the method returned
            // true earlier without attaching.
            retu = GetForegroundWindow() == hWnd;

            return retu;
        }
    }
    //end of class
}
