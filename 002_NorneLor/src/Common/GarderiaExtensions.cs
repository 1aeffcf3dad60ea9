/*
 * Two extension helpers: one copies a Point, and the other packs a BitArray into bytes with the
 * least significant bit first in each byte.
 */
using System.Collections;
using System.Drawing;
using NorneLor.Common;
using System.Windows.Forms;
using NorneLor.Diagnose;

namespace NorneLor.Common
{
    static public class GarderiaExtensions
    {
        public static Point Clone(this Point p)
        {
            return (new Point(p.X, p.Y));
        }

        public static byte[] ToByteArr(this BitArray ba)
        {
            // The length is rounded up to whole bytes. With 10 bits, 10 / 8 gives 1, and the
            // remainder adds one more, so 2 bytes; unused trailing bits stay zero.
            int len = ba.Length / 8;
            byte[] data;

            if (ba.Length % 8 != 0)
            {
                len++; //for the extra bits
            }

            data = new byte[len];

            byte b;
            int dataIndex = 0;
            int bitIndex = 0;
            for (int x = 0; x < ba.Length; x++)
            {
                // Bit x goes to position x mod 8 of byte x / 8, so bit 9 sets mask 2 in data[1].
                b = (byte)((1 << bitIndex));

                if (ba[x]) //if the bit is set in the BitArray, we add it to our byte
                {
                    data[dataIndex] |= b;
                }

                bitIndex++;

                if (bitIndex == 8)
                {
                    bitIndex = 0;
                    dataIndex++;
                }
            }

            return data;
        }
    }
   
}
