using System.Runtime.InteropServices;

namespace NorneLor.Win32
{
    /// <summary>
    /// Win32 RECT as user32/gdi32 pass it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WinRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
