using System;
using System.Collections.Generic;
using System.Text;
using NorneLor.Utilities;


namespace NorneLor.Common
{
    /// <summary>
    /// Reverses byte order to convert between little-endian and big-endian. Applying a swap twice
    /// returns the original value.
    /// </summary>
    public class Swap
    {
        // swap 64 bit double
        public static double Double(double Value)
        {
            byte[] bBuffer = new byte[8];
            bBuffer = BitConverter.GetBytes(Value);
            SwapBuffer(ref bBuffer);
            return BitConverter.ToDouble(bBuffer, 0);
        }

        // swap 32 bit integer
        public static int Int32(int Value)
        {
            byte[] bBuffer = new byte[4];
            bBuffer = BitConverter.GetBytes(Value);
            SwapBuffer(ref bBuffer);
            return BitConverter.ToInt32(bBuffer, 0);
        }

        // swap 32 bit unsigned integer
        public static uint LongWord(uint Value)
        {
            byte[] bBuffer = new byte[4];
            bBuffer = BitConverter.GetBytes(Value);
            SwapBuffer(ref bBuffer);
            return BitConverter.ToUInt32(bBuffer, 0);
        }

        // swap 32 bit float 
        public static float Single(float Value)
        {
            byte[] bBuffer = new byte[4];
            bBuffer = BitConverter.GetBytes(Value);
            SwapBuffer(ref bBuffer);
            return BitConverter.ToSingle(bBuffer, 0);
        }

        // swap one byte buffer
        public static void SwapBuffer(ref byte[] buffer)
        {
            // Odd-length buffers are left untouched without any error.
            if (buffer.Length % 2 > 0)
            {
                return;
            }

            int I;
            byte bTemp;

            // Swaps mirrored pairs up to the middle. Example: bytes 01 02 03 04 become 04 03 02
            // 01.
            for (I = 0; I <= buffer.Length / 2 - 1; I++)
            {
                bTemp = buffer[I];
                buffer[I] = buffer[buffer.Length - 1 - I];
                buffer[buffer.Length - 1 - I] = bTemp;
            }
        }

        // swap 64 bit unsigned integer
        public static UInt64 UInt64(UInt64 Value)
        {
            byte[] bBuffer = new byte[8];
            bBuffer = BitConverter.GetBytes(Value);
            SwapBuffer(ref bBuffer);
            return (BitConverter.ToUInt64(bBuffer, 0));
        }

        // swap 16 bit unsigned integer
        public static ushort Word(ushort Value)
        {
            byte[] bBuffer = new byte[2];
            bBuffer = BitConverter.GetBytes(Value);
            SwapBuffer(ref bBuffer);
            // Example: 0x1234 becomes 0x3412.
            return BitConverter.ToUInt16(bBuffer, 0);
        }
    }

    /// <summary>
    /// Event args containing an object list
    /// </summary>
    public class ObjectArrayEventArgs : EventArgs
    {
        private List<object> m;
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public ObjectArrayEventArgs()
        {
            this.ObjectList = new List<object>();
        }

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="objList">Event args containing an object list</param>
        public ObjectArrayEventArgs(List<object> objList)
        {
            this.ObjectList = objList;
        }

        /// <summary>
        /// Container of the objects 
        /// provided for custom processes
        /// </summary>
        public List<object> ObjectList { get => m; set => m = value; }
    }
}
