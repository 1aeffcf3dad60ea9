using System;
using System.IO;
using NorneLor.Common;
using Xunit;

namespace AlbeVex.Tests
{
    [Serializable]
    public class TestSettings : SerializableSettings
    {
        public int Value;
    }

    public class NorneLorCommonTests
    {
        [Fact]
        public void SerializableSettingsSaveAndLoadBack()
        {
            // A unique name in the temp folder, so runs never share a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            var settings = new TestSettings { Value = 42, SavePath = path };
            settings.Save(path);
            var loaded = (TestSettings)SerializableSettings.BinaryLoadSettings(path, typeof(TestSettings));
            Assert.Equal(42, loaded.Value);
            File.Delete(path);
        }

        [Fact]
        public void WordsAreLittleEndianAndSwapReversesBytes()
        {
            var s = new TypeMemoryStream();
            s.WriteWord(0x1234);
            s.WriteLongWord(0x01020304);
            // Words are written low byte first: 0x1234 gives 0x34, 0x12, and 0x01020304 gives 4,
            // 3, 2, 1.
            Assert.Equal(new byte[] { 0x34, 0x12, 4, 3, 2, 1 }, s.ToArray());
            s.Position = 0;
            Assert.Equal(0x1234, s.ReadWord());
            Assert.Equal(0x3412, Swap.Word(0x1234));
            Assert.Equal(0x04030201u, Swap.LongWord(0x01020304));
            // A buffer of odd length is expected back unchanged, not partly swapped.
            byte[] odd = { 1, 2, 3 };
            Swap.SwapBuffer(ref odd);
            Assert.Equal(new byte[] { 1, 2, 3 }, odd);
        }
    }
}
