/*
 * Formats the lowest bitCnt bits of a long as a binary string, highest bit first. When more than
 * four bits are shown, a space is added every four bits. A value of zero gives an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;

namespace NorneLor.utils
{
    public class ConverterRq
    {
        public static string ToDual(long value , int bitCnt)
        {
            if(value == 0)
                return "";

            byte[] bytes = BitConverter.GetBytes(value);
            BitArray bits = new BitArray(bytes);

            StringBuilder Cvalue = new StringBuilder();
            for(int i=bitCnt-1;i>=0;i--)
            {
                if(bits[i])
                    Cvalue.Append("1");
                else
                    Cvalue.Append("0");
                // For value 5 and bitCnt 8, this gives "0000 0101". No space follows bit 0.
                if((bitCnt > 4) &&(i>0))
                {
                    if((i % 4) == 0)
                    {
                        Cvalue.Append(" ");
                    }
                }
            }


            return Cvalue.ToString();

        }

    }
}
