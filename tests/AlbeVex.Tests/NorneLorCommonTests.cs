/*
 * Exercises three NorneLor.Common pieces: a settings object saved to a file and read back, a
 * ConfigManager whose file cannot be written, and little-endian word writing together with byte
 * swapping. The config test runs a timer that answers the message boxes each failed write shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NorneLor.Common;
using NorneLor.Utilities;
using Xunit;

namespace AlbeVex.Tests
{
    /// <summary>
    /// The derived settings type carries the attribute itself so its extra field goes through the
    /// save and load.
    /// </summary>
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
            // A new GUID per run keeps the file name from clashing with other runs.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            var settings = new TestSettings { Value = 42, SavePath = path };
            settings.Save(path);
            var loaded = (TestSettings)SerializableSettings.BinaryLoadSettings(path, typeof(TestSettings));
            Assert.Equal(42, loaded.Value);
            File.Delete(path);
        }

        // A config file that cannot be written (its folder is missing) still gives and keeps values.
        [Fact]
        public void ConfigManagerWithoutAWritableFileKeepsValuesInMemory()
        {
            // The GUID folder is never created, so every write to this file fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "application.config");
            // each failed write shows a message box
            var closer = new Timer { Interval = 100 };
            // Setting DialogResult ends each modal message box, so the test does not block.
            closer.Tick += (s, e) => { foreach (Form f in ProgramStartTests.MessageBoxes()) f.DialogResult = DialogResult.OK; };
            closer.Start();
            try
            {
                var config = new ConfigManager(file);
                Assert.Equal("a", config.GetValue("k", "a"));
                // The second call's default "b" is ignored: "a" was kept in memory by the first
                // call.
                Assert.Equal("a", config.GetValue("k", "b"));
            }
            finally
            {
                closer.Dispose();
            }
        }

        [Fact]
        public void WordsAreLittleEndianAndSwapReversesBytes()
        {
            var s = new TypeMemoryStream();
            s.WriteWord(0x1234);
            s.WriteLongWord(0x01020304);
            // Low byte first: 0x1234 gives 34 12, and 0x01020304 gives 04 03 02 01.
            Assert.Equal(new byte[] { 0x34, 0x12, 4, 3, 2, 1 }, s.ToArray());
            s.Position = 0;
            Assert.Equal(0x1234, s.ReadWord());
            Assert.Equal(0x3412, Swap.Word(0x1234));
            Assert.Equal(0x04030201u, Swap.LongWord(0x01020304));
            byte[] odd = { 1, 2, 3 };
            // A buffer of odd length is left as it was.
            Swap.SwapBuffer(ref odd);
            Assert.Equal(new byte[] { 1, 2, 3 }, odd);
        }
    }
}
