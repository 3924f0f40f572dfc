/*
 * Tests the static Config settings. LoadFile reads an ini file into sections and keys, upper-cases
 * the values and falls back to defaults; SaveFile writes the settings back; and the Get, Add and
 * Delete setting calls work on the loaded sections. Config is shared static state, so each test
 * first loads its own file, or a missing one, to start from known values.
 */
using MelmeRia.Configs;
using System.IO;
using Xunit;

namespace MelmeRia.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Writes the text as MelmeRia.ini in a temp folder and loads it; the path is returned so
        /// that a test can save over it or load it again.
        /// </summary>
        private static string Load(string contents)
        {
            string file = Path.Combine(Ui.TempFolder(), "MelmeRia.ini");
            File.WriteAllText(file, contents);
            Config.LoadFile(file);
            return file;
        }

        [Fact]
        public void LoadFile_ReadsTheGeneralSettingsUpperCased()
        {
            // Keys match in any case, '#' splits the IZAPI_IPs list, every value is upper-cased,
            // and LogActive=1 turns logging on.
            Load("[general]\nIZAPI_IPs=press-a#press-b\nizapi_port=8080\nlang=de\nLogActive=1\n");

            Assert.Equal(new[] { "PRESS-A", "PRESS-B" }, Config.IZAPI_IPs);
            Assert.Equal(8080, Config.IZAPI_Port);
            Assert.Equal("DE", Config.Language);
            Assert.True(Config.LogActive);
            Assert.Equal("DE", Config.GetSetting("General", "Lang", "x"));
        }

        [Fact]
        public void LoadFile_MissingFileOrKeysGiveTheDefaults()
        {
            Config.LoadFile(Path.Combine(Ui.TempFolder(), "none.ini"));

            Assert.Equal(new[] { "localhost" }, Config.IZAPI_IPs);
            Assert.Equal(3434, Config.IZAPI_Port);
            Assert.Equal("EN", Config.Language);
            Assert.False(Config.LogActive);

            // A key line without '=' gives the default as well.
            Load("[GENERAL]\nLang\nIZAPI_IPs\n");
            Assert.Equal("EN", Config.Language);
            Assert.Equal(new[] { "localhost" }, Config.IZAPI_IPs);
        }

        [Fact]
        public void LoadFile_KeysBeforeAnySectionGoUnderRoot_AndAValueMayHoldEquals()
        {
            // Only the first '=' splits the key from the value, so top=a=b stores A=B under ROOT.
            Load("top=a=b\n[GENERAL]\nlang=fr\n");

            Assert.Equal("A=B", Config.GetSetting("ROOT", "TOP", "none"));
            Assert.Equal("FR", Config.Language);
        }

        [Fact]
        public void LoadFile_ARepeatedKeyEndsTheReadingButKeepsWhatWasRead()
        {
            // The second Lang stops the reading, so the port after it is never read and stays
            // 3434.
            Load("[GENERAL]\nLang=de\nLang=fr\nIZAPI_Port=99\n");

            Assert.Equal("DE", Config.Language);
            Assert.Equal(3434, Config.IZAPI_Port);
        }

        [Fact]
        public void LoadFile_BadPortFallsBackAndOnlyOneTurnsLoggingOn()
        {
            Load("[GENERAL]\nIZAPI_Port=abc\nLogActive=TRUE\n");

            Assert.Equal(3434, Config.IZAPI_Port);
            Assert.False(Config.LogActive);
        }

        [Fact]
        public void SaveFile_ThenLoadFile_GivesTheSameSettings()
        {
            string file = Load("[GENERAL]\nLang=pl\n");
            Config.IZAPI_IPs = new[] { "HOST1", "HOST2" };
            Config.IZAPI_Port = 5050;
            Config.LogActive = true;
            Config.SaveFile();

            // Loading a missing file first resets the settings to their defaults, so the asserts
            // below pass only if SaveFile wrote the values into the file.
            Config.LoadFile(Path.Combine(Ui.TempFolder(), "none.ini"));
            Config.LoadFile(file);
            Assert.Equal(new[] { "HOST1", "HOST2" }, Config.IZAPI_IPs);
            Assert.Equal(5050, Config.IZAPI_Port);
            Assert.Equal("PL", Config.Language);
            Assert.True(Config.LogActive);
        }

        [Fact]
        public void Settings_AddGetDelete()
        {
            Config.LoadFile(Path.Combine(Ui.TempFolder(), "none.ini"));

            Assert.Equal("first", Config.GetSetting("Extra", "Name", "first"));
            // The first GetSetting stored its default, so the second default is ignored; section
            // and key names match in any case.
            Assert.Equal("first", Config.GetSetting("EXTRA", "NAME", "second"));
            Config.AddSetting("extra", "name", "changed");
            Assert.Equal("changed", Config.GetSetting("Extra", "Name", "x"));
            Config.AddSetting("extra", "count", "many");
            // A value that is not a number gives 0 from the int overload, not the default that was
            // passed.
            Assert.Equal(0, Config.GetSetting("Extra", "Count", 7));
            Config.DeleteSetting("Extra", "Name");
            Assert.Equal("gone", Config.GetSetting("Extra", "Name", "gone"));
        }

        [Fact]
        public void MaxRangeKeys_NonPositiveFallsBackTo100()
        {
            Config.MaxRangeKeys = 250;
            Assert.Equal(250, Config.MaxRangeKeys);
            Config.MaxRangeKeys = 0;
            Assert.Equal(100, Config.MaxRangeKeys);
        }
    }
}
