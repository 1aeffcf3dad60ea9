/*
 * Reads and writes primitive values, colors and strings on an in-memory buffer. Each call advances
 * the shared Position, so values must be read back in the same order and widths in which they were
 * written. Numbers go through BitConverter, so their byte order is the machine's native order.
 * Strings are UTF-8, either prefixed by a four-byte Int32 byte count or written at a fixed width
 * with an optional length prefix of a chosen width. The typed reads and writes and SetPosition
 * catch exceptions, report them through FileDiagnose and return a default of false, zero or an
 * empty string instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using NorneLor.Diagnose;

namespace NorneLor.Common
{
    /// <summary>
    /// The default constructor gives an expandable buffer that grows as values are written past its
    /// end.
    /// </summary>
    public class TypeMemoryStream : MemoryStream
    {
        public TypeMemoryStream()
        {
        }

        /// <summary>
        /// A MemoryStream wrapped around a given array cannot grow past that array's length. Writes
        /// beyond the end therefore throw, and the write methods catch and log them.
        /// </summary>
        public TypeMemoryStream(byte[] buffer)
            : base(buffer)
        {
        }

        /// <summary>
        /// Read boolean
        /// </summary>
        /// <returns></returns>
        public virtual bool ReadBool()
        {
            try
            {
                // At end of stream Read copies nothing and the byte stays zero, so the result is
                // false. Any nonzero byte counts as true.
                byte[] b = new byte[1];
                this.Read(b, 0, 1);
                if (b[0] != 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadBool :" + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Read double
        /// </summary>
        /// <returns></returns>
        public virtual double ReadDouble()
        {
            try
            {
                // If fewer than eight bytes remain, the missing bytes stay zero and are converted
                // as they are.
                byte[] buffer = new byte[8];
                this.Read(buffer, 0, 8);
                return BitConverter.ToDouble(buffer, 0);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadDouble :" + e.Message);
                return 0.0;
            }
        }

        /// <summary>
        /// Read integer
        /// </summary>
        /// <returns></returns>
        public virtual int ReadInt32()
        {
            try
            {
                byte[] int32bytes = new byte[4];
                this.Read(int32bytes, 0, 4);
                return BitConverter.ToInt32(int32bytes, 0);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadInt32 :" + e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Read 64 bit integer
        /// </summary>
        /// <returns></returns>
        public virtual long ReadInt64()
        {
            try
            {
                byte[] buffer = new byte[8];
                this.Read(buffer, 0, 8);
                return BitConverter.ToInt64(buffer, 0);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadInt64 :" + e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Read unsigned integer
        /// </summary>
        /// <returns></returns>
        public virtual uint ReadLongWord()
        {
            try
            {
                byte[] longbytes = new byte[4];
                this.Read(longbytes, 0, 4);
                return BitConverter.ToUInt32(longbytes, 0);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadLongWord :" + e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Read float 
        /// </summary>
        /// <returns></returns>
        public virtual float ReadSingle()
        {
            try
            {
                byte[] singlebytes = new byte[4];
                this.Read(singlebytes, 0, 4);
                return BitConverter.ToSingle(singlebytes, 0);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadSingle :" + e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Read string from the stream by first reading length of string
        /// </summary>
        /// <returns></returns>
        public virtual string ReadString()
        {
            try
            {
                // Expects the layout written by WriteString(string): an Int32 byte count, then
                // that many UTF-8 bytes. A negative count makes the array allocation throw, which
                // is logged and returns an empty string.
                int strlen = this.ReadInt32();
                byte[] bytes = new byte[strlen];
                Encoding enc = new UTF8Encoding();
                // The count is in bytes, not characters: "é" is stored as 2 bytes and decodes back
                // to one char.
                this.Read(bytes, 0, strlen);
                string retu = enc.GetString(bytes, 0, strlen);

                return retu;
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadString :" + e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Read string by given length
        /// </summary>
        /// <param name="strLen"></param>
        /// <returns></returns>
        public virtual string ReadString(int strLen, Type strlenType, bool readStrLen)
        {
            // When readStrLen is true the prefix type decides the prefix width; other types are
            // rejected here with an ArgumentException, which is caught and logged.
            try
            {
                // When readStrLen is false, strLen alone gives the byte width and nothing is read
                // before the text.
                int strlen = strLen;

                if (readStrLen)
                {
                    // A byte prefix uses the stream's own ReadByte, which returns -1 at end of
                    // stream, and that -1 then fails in the allocation. A long prefix is cast to
                    // int.
                    if (strlenType == typeof(byte))
                        strlen = this.ReadByte();
                    else if (strlenType == typeof(ushort))
                        strlen = this.ReadWord();
                    else if (strlenType == typeof(int))
                        strlen = this.ReadInt32();
                    else if (strlenType == typeof(long))
                        strlen = (int)this.ReadInt64();
                    else
                        throw new ArgumentException(
                        string.Format("strlenType {0} is not processed.", strlenType.ToString()));
                }

                // This pairs with WriteString(string, int, Type, bool). With the same width and
                // prefix type, the text comes back including its space padding, which is not
                // trimmed.
                byte[] bytes = new byte[strlen];
                Encoding enc = new UTF8Encoding();
                this.Read(bytes, 0, strlen);
                string retu = enc.GetString(bytes, 0, strlen);

                return retu;
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadString :" + e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Read unsigned short
        /// </summary>
        /// <returns></returns>
        public virtual ushort ReadWord()
        {
            try
            {
                byte[] wordbytes = new byte[2];
                this.Read(wordbytes, 0, 2);
                return BitConverter.ToUInt16(wordbytes, 0);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.ReadWord :" + e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Moves to aPosition, first growing the stream with zero bytes when aPosition lies past
        /// the end.
        /// </summary>
        public void SetPosition(int aPosition)
        {
            try
            {
                    // With Length 3 and aPosition 5, zeros are written at 3 and 4 until Length is
                    // 5, and then one more at 5. This leaves Length at 6 before Position is set to
                    // 5.
                    if (this.Length < (aPosition))
                    {
                        this.Position = this.Length;

                        while (this.Length < (aPosition))
                            this.WriteByte(0);

                        this.WriteByte(0);
                    }
                    // For a position inside the stream only Position changes. A negative value
                    // makes the setter throw, which is caught and logged.
                    this.Position = aPosition;
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.SetPosition :" + e.Message);
            }
        }

        /// <summary>
        /// Write boolean
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteBool(bool Value)
        {
            try
            {
                byte[] buffer = new byte[1];
                // Stored as exactly one byte, 1 or 0, which ReadBool reads back.
                if (Value)
                {
                    buffer[0] = 1;
                }
                else
                {
                    buffer[0] = 0;
                }
                this.Write(buffer, 0, 1);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteBool :" + e.Message);
            }
        }

        /// <summary>
        /// Write double
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteDouble(double Value)
        {
            try
            {
                byte[] buffer = new byte[8];
                // GetBytes yields the machine's native byte order. The Swap class in this
                // namespace reverses such buffers when another order is needed.
                buffer = BitConverter.GetBytes(Value);
                this.Write(buffer, 0, 8);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteDouble :" + e.Message);
            }
        }

        /// <summary>
        /// Write integer
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteInt32(int Value)
        {
            try
            {
                byte[] buffer = new byte[4];
                buffer = BitConverter.GetBytes(Value);
                this.Write(buffer, 0, 4);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteInt32 :" + e.Message);
            }

        }

        /// <summary>
        /// Write 64 bit integer
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteInt64(long Value)
        {
            try
            {
                byte[] buffer = new byte[8];
                buffer = BitConverter.GetBytes(Value);
                this.Write(buffer, 0, 8);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteInt64 :" + e.Message);
            }

        }

        /// <summary>
        /// Write unsigned integer
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteLongWord(uint Value)
        {
            try
            {
                byte[] buffer = new byte[4];
                buffer = BitConverter.GetBytes(Value);
                this.Write(buffer, 0, 4);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteLongWord :" + e.Message);
            }

        }

        /// <summary>
        /// Write float
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteSingle(float Value)
        {
            try
            {
                byte[] buffer = new byte[4];
                buffer = BitConverter.GetBytes(Value);
                this.Write(buffer, 0, 4);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteSingle :" + e.Message);
            }

        }

        /// <summary>
        /// Write string. String length is being written at the 
        /// beginging of the string
        /// </summary>
        /// <param name="aString"></param>
        public virtual void WriteString(string aString)
        {
            try
            {
                Encoding enc = new UTF8Encoding();
                byte[] bts = enc.GetBytes(aString);
                // The prefix counts UTF-8 bytes, not chars, which is what ReadString() expects. A
                // null string throws in GetBytes before anything is written, and only the log
                // entry results.
                this.WriteInt32(bts.Length);
                this.Write(bts, 0, bts.Length);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteString :" + e.Message);
            }
        }

        /// <summary>
        /// Writes exactly strlen bytes of UTF-8 text, cut or padded with spaces, optionally
        /// preceded by strlen in a prefix whose width is chosen by strlenType.
        /// </summary>
        public virtual void WriteString(string aString, int strlen, Type strlenType, bool writeStrlen)
        {
            try
            {
                string newString = string.Empty;

                // The char count is fitted first: with strlen 4, "abcdef" becomes "abcd" and "ab"
                // becomes "ab  ".
                if (aString.Length > strlen)
                    aString = aString.Remove(strlen);
                else if (aString.Length < strlen)
                {
                    StringBuilder aSB = new StringBuilder(aString);
                    aSB.Append(' ', strlen - aString.Length);
                    aString = aSB.ToString();
                }

                Encoding enc = new UTF8Encoding();
                byte[] bts = enc.GetBytes(aString);
                // With strlen 4, "aéé" is padded to "aéé ", which is 6 bytes. Each pass drops one
                // char, or two for a surrogate pair. Dropping the space leaves 5 bytes, and
                // dropping an é leaves "aé" at 3 bytes, which is padded with one space to 4.
                while (bts.Length > strlen)
                {
                    aString = aString.Remove(aString.Length - (char.IsLowSurrogate(aString[aString.Length - 1]) ? 2 : 1));
                    bts = enc.GetBytes(aString.PadRight(aString.Length + Math.Max(0, strlen - enc.GetByteCount(aString))));
                }

                if (writeStrlen)
                {
                    // The prefix records the fixed width strlen, not the text's own length. In the
                    // default unchecked context the byte cast keeps only the low bits, so strlen
                    // 300 writes 44. An unknown prefix type throws before any byte is written.
                    if (strlenType == typeof(byte))
                        this.WriteByte((byte)strlen);
                    else if (strlenType == typeof(ushort))
                        this.WriteWord((ushort)strlen);
                    else if (strlenType == typeof(int))
                        this.WriteInt32(strlen);
                    else if (strlenType == typeof(long))
                        this.WriteInt64(strlen);
                    else
                        throw new ArgumentException(
                        string.Format("strlenType {0} is not processed.", strlenType.ToString()));
                }

                // When multi-byte characters made the encoding longer than strlen, whole characters
                // were dropped from the end above and spaces pad it to exactly strlen bytes.
                this.Write(bts, 0, strlen);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteString :" + e.Message);
            }
        }

        /// <summary>
        /// Write unsigned short
        /// </summary>
        /// <param name="Value"></param>
        public virtual void WriteWord(ushort Value)
        {
            try
            {
                byte[] buffer = new byte[2];
                buffer = BitConverter.GetBytes(Value);
                this.Write(buffer, 0, 2);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("Exception in TypeMemoryStream.WriteWord :" + e.Message);
            }
        }

        /// <summary>
        /// Write Memory Stream to a file
        /// </summary>
        /// <param name="fileName"></param>
        public void WriteToFile(string fileName)
        {
            // Create truncates an existing file, so only the stream's bytes remain.
            FileStream fs = File.Create(fileName);

            // ToArray copies every byte up to Length whatever Position is, so the whole stream is
            // saved.
            fs.Write(this.ToArray(), 0, Convert.ToInt32(this.Length));

            fs.Close();
        }

        /// <summary>
        /// Read MemoryStream from a file
        /// </summary>
        /// <param name="fileName"></param>
        public void ReadFromFile(string fileName)
        {
            // File errors are not caught here and reach the caller, unlike errors in the typed
            // reads and writes.
            FileStream fs = File.OpenRead(fileName);

            byte[] buffer = new byte[fs.Length];

            fs.Read(buffer, 0, Convert.ToInt32(fs.Length));

            // The old contents are discarded before the file bytes are written in. Position then
            // returns to 0 so that reads start at the first byte.
            this.SetLength(0);

            this.Write(buffer, 0, Convert.ToInt32(fs.Length));

            this.Position = 0;

            fs.Close();
        }

        /// <summary>
        /// Read color from a stream
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public Color ReadColor()
        {
            // Expects the four-byte ARGB integer that Color.ToArgb produces. A failed read gives
            // 0, which is fully transparent black.
            int retu = this.ReadInt32();
            Color c = Color.FromArgb(retu);
            return c;
        }
    }
}
