/*
 * Picks a readable text colour for a background by its weighted brightness.
 */
using System.Drawing;

namespace NorneLor.Utils
{
    public class ColorUtils
    {
        public static double ColorBrightness(Color c)
        {
            double max = 255.0;
            // The weights add up to 1, so brightness runs from 0 to 255. After scaling to 0 to
            // 100, pure red gives 30.
            double brightness = c.R * 0.3 + c.G * 0.59 + c.B * 0.11;
            return 100 * brightness / max;
        }

        public static Color GetContrastColor(Color color, Color BrightColor, Color DarkColor)
        {
           // Above 25 the dark colour is chosen. Pure blue scores 11, so it gets the bright
           // colour.
           if(ColorBrightness(color) > 25.0)
           {
               return DarkColor;
           }
           return BrightColor;
        }
    }
}
