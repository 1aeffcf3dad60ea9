using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace NorneLor.Utils
{
    public class ConverterRq
    {
        /// <summary>
        /// ToDual converts an integer value into its associated dual number
        /// </summary>
        /// <param name="b">value to convert</param>
        /// <param name="bitCnt">number of bits to output</param>
        /// <returns>bit string, grouped by four bits</returns>
        public static String ToDual(long b, int bitCnt)
        {
            if(b == 0)
            {
                return "";
            }
            BitArray ba = new BitArray(BitConverter.GetBytes(b));
            StringBuilder s = new StringBuilder();
            for (int k = bitCnt-1; k >= 0; k--)
            {
                if (ba[k] == true)
                {
                    s.Append("1");
                }
                else
                {
                    s.Append("0");
                }
                // A space goes before every lower group of four, for example 0x1F with bitCnt 8
                // gives 0001 1111.
                if (bitCnt > 4 && k > 0)
                {
                    if (k % 4 == 0)
                    {
                        s.Append(" ");
                    }
                }
            }
            return s.ToString();
        }
    }
}
