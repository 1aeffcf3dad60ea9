/*
 * Tests pin down the exact bytes and text that VSFactory writes for attribute-annotated container
 * classes, then read those bytes back and compare the fields. Members are laid out in the order of
 * the numbers in their attributes. The tests cover counters that size other members, separators,
 * fixed-width text, endianness, and buffers that end part-way through a frame.
 */
using System.IO;
using System.Text;
using SOLRALOR.VersatileSerializing;
using Xunit;

namespace AlbeVex.Tests
{
    // Laid out like 001's DatagramValid: FF FF | LEN | DST | SRC | IND | CMD payload | CHK | FE FE
    [VSSerializableContainer(IdHeader = (ushort)0xFFFF)]
    public class VsFrame
    {
        /// <summary>
        /// DataLength counts the bytes of the four members after it: Dst, Src and Ind take one byte
        /// each, and Command takes five (the 0x64 header plus two shorts), so the count is 8,
        /// written big-endian as 0, 8.
        /// </summary>
        [VSSerializableBinary(100, CounterMode = VSCounterMode.wByteCount, BigEndian = true, CounterMemberSpan = 4)]
        public ushort DataLength;
        [VSSerializableBinary(200)] public byte Dst;
        [VSSerializableBinary(300)] public byte Src;
        [VSSerializableBinary(400)] public byte Ind;
        [VSSerializableSubContainer(500)]
        [VSDeserializeCandidate(typeof(VsCmd))]
        public VsCmd Command;
        [VSSerializableBinary(600, BigEndian = true)] public ushort Checksum;
        /// <summary>
        /// The initializer supplies the FE FE trailer, because no test sets this member.
        /// </summary>
        [VSSerializableBinary(700, DefaultIdentifies = true)] public ushort TrailerBytes = 0xFEFE;
    }

    [VSSerializableContainer(IdHeader = (byte)0x64)]
    public class VsCmd
    {
        /// <summary>
        /// Each element is written big-endian, so 0x0102 becomes 01 02 and -2 becomes FF FE.
        /// </summary>
        [VSSerializableBinary(100, BigEndian = true)] public short[] T = new short[2];
    }

    // A counter sizes the field it looks ahead to, so the fields after it can still be found.
    [VSSerializableContainer]
    public class VsCounted
    {
        /// <summary>
        /// Len holds Data's byte count plus the correction of 1, so three bytes give 4, written as
        /// 0, 4.
        /// </summary>
        [VSSerializableBinary(100, CounterMode = VSCounterMode.wByteCount, BigEndian = true, CounterCorrection = 1)]
        public ushort Len;
        [VSSerializableBinary(200)] public byte[] Data;
        /// <summary>
        /// N counts the elements of More rather than its bytes, so two elements give 2.
        /// </summary>
        [VSSerializableBinary(300, CounterMode = VSCounterMode.Entities)] public byte N;
        [VSSerializableBinary(400)] public byte[] More;
        [VSSerializableBinary(500)] public byte Tail;
    }

    [VSSerializableContainer(FieldSeparator = ";")]
    public class VsSeparated
    {
        [VSSerializableText(100)] public string A;
        /// <summary>
        /// With NoUse the elements are joined without a separator, giving "abcd", and the fixed
        /// length of 2 splits them again on read.
        /// </summary>
        [VSSerializableText(200, FixedLen = 2, SeparatorHandling = VSSeparatorHandling.NoUse)] public string[] B;
        [VSSerializableText(300, FixedLen = 2)] public string[] C;
    }

    [VSSerializableContainer(FieldSeparator = ";")]
    public class VsTextBytes
    {
        /// <summary>
        /// X2 writes each byte as two hex digits, so 0x0A and 0xFF give "0AFF".
        /// </summary>
        [VSSerializableText(100, FormatMask = "X2", SeparatorHandling = VSSeparatorHandling.NoUse)] public byte[] Hex;
        /// <summary>
        /// The mask pads each byte to three decimal digits, giving 007 and 200, and the expected
        /// text joins them with no separator.
        /// </summary>
        [VSSerializableText(200, FormatMask = "000")] public byte[] Dec;
    }

    [VSSerializableContainer]
    public class VsEndian
    {
        [VSSerializableBinary(100, BigEndian = true)] public int Big;
        [VSSerializableBinary(200)] public int Little;
        /// <summary>
        /// 1.0 as an IEEE 754 double is 3F F0 followed by six zero bytes, shown here in big-endian
        /// order.
        /// </summary>
        [VSSerializableBinary(300, BigEndian = true)] public double BigD;
    }

    public class VersatileSerializingTests
    {
        /// <summary>
        /// The reference frame is header FF FF, length 0 8, Dst 5, Src 1, Ind 2, command header 64,
        /// shorts 01 02 and FF FE, checksum 12 34, and trailer FE FE.
        /// </summary>
        static readonly byte[] Frame = { 0xFF, 0xFF, 0, 8, 5, 1, 2, 0x64, 1, 2, 0xFF, 0xFE, 0x12, 0x34, 0xFE, 0xFE };

        [Fact]
        public void FrameRoundTripsWithByteCountOfNextFourMembers()
        {
            var f = new VSFactory();
            var frame = new VsFrame { Dst = 5, Src = 1, Ind = 2, Checksum = 0x1234,
                Command = new VsCmd { T = new short[] { 0x0102, -2 } } };
            Assert.Equal(Frame, f.SerializeToBytes(frame));
            // Serializing writes the computed count back into the object, so DataLength is 8
            // afterwards.
            Assert.Equal(8, frame.DataLength);

            var back = f.DeserializeOne<VsFrame>(Frame, false);
            Assert.Equal(new object[] { (ushort)8, (byte)5, (byte)1, (byte)2, (ushort)0x1234 },
                new object[] { back.DataLength, back.Dst, back.Src, back.Ind, back.Checksum });
            Assert.Equal(new short[] { 0x0102, -2 }, back.Command.T);
        }

        [Fact]
        public void CountersAreWrittenAndSizeTheCountedFieldOnRead()
        {
            var f = new VSFactory();
            byte[] ba = f.SerializeToBytes(new VsCounted { Data = new byte[] { 7, 8, 9 }, More = new byte[] { 4, 5 }, Tail = 6 });
            // The bytes read as Len 0 4, Data 7 8 9, N 2, More 4 5 and Tail 6.
            Assert.Equal(new byte[] { 0, 4, 7, 8, 9, 2, 4, 5, 6 }, ba);

            var back = f.DeserializeOne<VsCounted>(ba, false);
            Assert.Equal(new byte[] { 7, 8, 9 }, back.Data);
            Assert.Equal(new byte[] { 4, 5 }, back.More);
            Assert.Equal(6, back.Tail);
        }

        [Fact]
        public void NoUseListHasNoSeparatorBetweenElements()
        {
            var f = new VSFactory();
            var s = new VsSeparated { A = "x", B = new[] { "ab", "cd" }, C = new[] { "ef", "gh" } };
            byte[] ba = f.SerializeToBytes(s);
            // A and B are split by the container separator, and so are the two elements of C.
            Assert.Equal("x;abcd;ef;gh", Encoding.ASCII.GetString(ba));

            var back = f.DeserializeOne<VsSeparated>(ba, false);
            Assert.Equal(new[] { "ab", "cd" }, back.B);
            Assert.Equal(new[] { "ef", "gh" }, back.C);
        }

        // A byte array written as text, each byte in the mask's width, reads back as the bytes.
        [Fact]
        public void TextByteArraysReadBackTheBytesWritten()
        {
            var f = new VSFactory();
            byte[] ba = f.SerializeToBytes(new VsTextBytes { Hex = new byte[] { 0x0A, 0xFF }, Dec = new byte[] { 7, 200 } });
            Assert.Equal("0AFF;007200", Encoding.ASCII.GetString(ba));
            var back = f.DeserializeOne<VsTextBytes>(ba, false);
            Assert.Equal(new byte[] { 0x0A, 0xFF }, back.Hex);
            Assert.Equal(new byte[] { 7, 200 }, back.Dec);
        }

        [Fact]
        public void BigEndianFieldsReverseTheByteOrder()
        {
            var f = new VSFactory();
            byte[] ba = f.SerializeToBytes(new VsEndian { Big = 0x01020304, Little = 0x01020304, BigD = 1.0 });
            Assert.Equal(new byte[] { 1, 2, 3, 4, 4, 3, 2, 1, 0x3F, 0xF0, 0, 0, 0, 0, 0, 0 }, ba);
            var back = f.DeserializeOne<VsEndian>(ba, false);
            Assert.Equal(new object[] { 0x01020304, 0x01020304, 1.0 }, new object[] { back.Big, back.Little, back.BigD });
        }

        [Fact]
        public void ShortBufferGivesNoResultAndLeavesTheBytesInTheStream()
        {
            var f = new VSFactory();
            bool have;
            // The buffer stops after Src, so there is not enough data for a whole frame and have
            // stays false.
            f.DeserializeOne<VsFrame>(new byte[] { 0xFF, 0xFF, 0, 8, 5, 1 }, false, out have);
            Assert.False(have);

            var ms = new MemoryStream();
            ms.Write(Frame, 0, Frame.Length);
            // The first six bytes of a second frame follow the complete one.
            ms.Write(Frame, 0, 6);
            ms.Position = 0;
            Assert.Single(f.Deserialize<VsFrame>(ms, false));
            // The stream stops at 16, the end of the first frame, so the incomplete trailing bytes
            // stay unread.
            Assert.Equal(Frame.Length, ms.Position);
        }
    }
}
