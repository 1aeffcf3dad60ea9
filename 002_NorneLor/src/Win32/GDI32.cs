/*
 * Declares GDI imports and wraps some of them for flood fill, rectangles, lines, fonts and pens on
 * a device context handle that the caller supplies. The wrappers select a new GDI object into that
 * context and delete the object it hands back. Each call therefore replaces the context's current
 * pen, brush or font for all later drawing. Line with a color calls SetPen first, while the plain
 * Line draws with whatever pen is already selected.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;

namespace NorneLor.Win32
{
    public class GDI32
    {
        [DllImport("gdi32.dll")]
        internal static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
            int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        internal static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreateFont(
               int nHeight,                    // height of font
               int nWidth,                     // average character width
               int nEscapement,                // angle of escapement
               int nOrientation,               // base-line orientation angle
               int fnWeight,                   // font weight
               uint fdwItalic,                 // italic attribute option
               uint fdwUnderline,              // underline attribute option
               uint fdwStrikeOut,              // strikeout attribute option
               uint fdwCharSet,                // character set identifier
               uint fdwOutputPrecision,        // output precision
               uint fdwClipPrecision,          // clipping precision
               uint fdwQuality,                // output quality
               uint fdwPitchAndFamily,         // pitch and family
               string lpszFace                 // typeface name
        );


        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int rgbValue);

        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreateSolidBrush(
             int rgbValue   // must be RGB color
        );

        [DllImport("gdi32.dll")]
        internal static extern int DeleteObject(IntPtr obj);

        [DllImport("gdi32.dll")]
        internal static extern bool ExtFloodFill(IntPtr hdc, int nXStart, int nYStart, int crColor, ushort filltype);

        [DllImport("gdi32.dll")]
        internal static extern bool FloodFill(IntPtr hdc, int nXStart, int nYStart, int crColor);

        [DllImport("gdi32.dll")]
        internal static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);

        [DllImport("gdi32.dll")]
        internal static extern bool MoveToEx(IntPtr hdc, int X, int Y, ref Point p);

        [DllImport("gdi32.dll")]
        internal static extern bool Rectangle(IntPtr hdc, int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);

        [DllImport("gdi32.dll")]
        internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hGdiObj);

        [DllImport("gdi32.dll")]
        internal static extern int SetBkColor(IntPtr hdc, int crColor);

        [DllImport("gdi32.dll")]
        internal static extern int SetTextColor(IntPtr hdc, int crColor);

        [DllImport("gdi32.dll")]
        internal static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest,
        IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, uint dwRop);

        [DllImport("gdi32.dll")]
        internal static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string str, int cbString);


        /// <summary>
        /// Throws Win32Exception when ExtFloodFill returns false, for example when the start point
        /// is outside the clipping region.
        /// </summary>
        public static void DoFloodFill(IntPtr hdc, int x, int y, Color color)
        {
            IntPtr aDC = CreateCompatibleDC(hdc);
            // ColorTranslator.ToWin32 gives the 0x00BBGGRR value that GDI expects and drops alpha;
            // red becomes 0x0000FF.
            int aColor = ColorTranslator.ToWin32(color);
            int selColor = ColorTranslator.ToWin32(System.Drawing.Color.Black);

            IntPtr brush = CreateSolidBrush(aColor);
            // The brush goes into hdc, where the fill below runs; the previous brush of hdc
            // is deleted after being replaced.
            IntPtr brushOld = SelectObject(hdc, brush);
            DeleteObject(brushOld);

            // Fill type 1 is a surface fill. It spreads from (x, y) over connected pixels of
            // selColor, here black, and paints them with the brush selected above.
            bool b = ExtFloodFill(hdc, x, y, selColor, 1);
            DeleteDC(aDC);

            if (!b)
            {
                throw (new Win32Exception());
            }
        }

        /// <summary>
        /// Draw a rectangle with a given color
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="rect"></param>
        /// <param name="aColor"></param>
        public static void DrawRect(IntPtr hdc, WinRect rect, System.Drawing.Color aColor)
        {
            int aWinColor = ColorTranslator.ToWin32(aColor);
            // FillRect uses the brush without selecting it into the context. The brush is deleted
            // right after, so the context's selected objects stay unchanged.
            IntPtr brushColor = CreateSolidBrush(aWinColor);
            User32.FillRect(hdc, ref rect, brushColor);
            DeleteObject(brushColor);
        }

        /// <summary>
        /// Draws from p1 to p2 with the context's current pen. MoveToEx puts the previous current
        /// position into np, and LineTo leaves the current position at p2.
        /// </summary>
        public static void Line(IntPtr hdc, Point p1, Point p2)
        {
            Point np = new Point();
            MoveToEx(hdc, p1.X, p1.Y, ref np);
            LineTo(hdc, p2.X, p2.Y);
        }


        /// <summary>
        /// The new pen stays selected after drawing, so later plain Line calls use the same color
        /// and width.
        /// </summary>
        public static void Line(IntPtr hdc, Point p1, Point p2, Color color, int width)
        {
            SetPen(hdc, width, color);
            Line(hdc, p1, p2);
        }


        /// <summary>
        /// ToHfont creates a GDI font handle that is selected into the context and remains there,
        /// and the previously selected font is deleted. The text color applies to later TextOut or
        /// DrawText calls.
        /// </summary>
        public static void SetFont(IntPtr hdc, Font aFont, Color color)
        {
            IntPtr oldFont = SelectObject(hdc, aFont.ToHfont());
            DeleteObject(oldFont);
            SetTextColor(hdc, ColorTranslator.ToWin32(color));
        }

        /// <summary>
        /// Does the same as the three-argument overload and also sets the background color drawn
        /// behind text while the context's background mode is opaque.
        /// </summary>
        public static void SetFont(IntPtr hdc, Font aFont, Color color, Color bkColor)
        {
            IntPtr oldFont = SelectObject(hdc, aFont.ToHfont());
            DeleteObject(oldFont);
            SetTextColor(hdc, ColorTranslator.ToWin32(color));
            SetBkColor(hdc, ColorTranslator.ToWin32(bkColor));
        }

        public static void SetPen(IntPtr hdc, int width, Color color)
        {
            // Style 0 is a solid pen. For example, width 2 with red creates a solid pen of width 2
            // and color 0x0000FF.
            IntPtr penColor = CreatePen(0, width, ColorTranslator.ToWin32(color));
            // SelectObject returns the pen it replaced, and that pen is deleted while the new one
            // stays in the context.
            IntPtr pen = SelectObject(hdc, penColor);
            DeleteObject(pen);
        }
        //end of class
    }
}
