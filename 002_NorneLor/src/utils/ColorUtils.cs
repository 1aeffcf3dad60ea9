/*
 * Scores a color's brightness as a weighted sum of its channels scaled to 0–100, then uses that
 * score to choose between a dark and a bright color for contrast.
 */
using System.Drawing;

namespace NorneLor.utils
{
    public class ColorUtils
    {
        /// <summary>摘要 : 
        /// RGB值(红光，绿光，蓝光)对亮度大小的影响，为常数K，一般情况下它们的值分别为(0.299,0.587，0.114)
        /// (R,G,B)三种颜色(R：Red 红色；G：Green 绿色；B：Blue 蓝色)。
        /// </summary>
        public static double ColorBrightness(Color c)
        {
            double Max = 255.0;

            // The weights sum to 1, so white scores 100 and black scores 0.
            double BrightCount = c.R * 0.3 + c.G * 0.59 + c.B * 0.11;
            double BrightPercent = BrightCount * 100.0 / Max;

            return BrightPercent;
        }

        public static Color GetContrastColor(Color color, Color BrightColor, Color DarkColor)
        {
            double Bright = ColorBrightness(color);

            // Any score above 25 counts as light. For example, pure red (255,0,0) scores
            // 76.5×100/255 = 30 and gets DarkColor.
            if (Bright > 25)
            {
                return DarkColor;
            }
            else
                return BrightColor;
        }
    }
}
