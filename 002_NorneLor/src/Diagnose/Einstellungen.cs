using System.Drawing;

namespace NorneLor.Diagnose
{
    /// <summary>
    /// Class to be serialized to get and store system parameters to/from the configuartion file
    /// </summary>
    public class Einstellungen
    {
        /// <summary>
        /// Standard Vordergrundfarbe
        /// </summary>
        public Color foreGround = Color.Black;
        /// <summary>
        /// Standard Hintergrundfarbe
        /// </summary>
        public Color backGround = Color.White;
        /// <summary>
        /// Hintergrundfarbe beachten
        /// </summary>
        public bool useBackGround = true;

        /// <summary>
        /// Needs a public parameterless constructor so it can be serialized; the field initializers
        /// give the defaults of black on white with background use on.
        /// </summary>
        public Einstellungen()
        {
            
        }
    }
}
