/*
 * Loads language files from a folder and checks the lookups, including what a bad or missing file,
 * code or key gives back. Loaded languages stay in place across calls, as the second test shows,
 * so each test uses its own language codes.
 */
using System.IO;
using Xunit;

namespace MelmeRia.Tests
{
    public class LangTests
    {
        [Fact]
        public void LoadLangs_ReadsEveryJsonFile_AndGetDescLooksUpCaseInsensitively()
        {
            string folder = Ui.TempFolder();
            File.WriteAllText(Path.Combine(folder, "xa.json"), "{ \"Job name\": \"Auftrag\", \"Empty\": \"\" }");
            File.WriteAllText(Path.Combine(folder, "xb.json"), "{ \"Job name\": \"nAZWA zLECENIA\" }");
            // A file that is not valid JSON is skipped without stopping the load, and a file
            // without the .json extension is never taken as a language.
            File.WriteAllText(Path.Combine(folder, "xc.json"), "{ not json");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "{}");

            Lang.LoadLangs(folder);

            Assert.Contains("xa", Lang.GetLangs());
            Assert.Contains("xb", Lang.GetLangs());
            Assert.DoesNotContain("xc", Lang.GetLangs());
            Assert.DoesNotContain("notes", Lang.GetLangs());
            // The language code is matched regardless of case, so "XA" finds xa.json.
            Assert.Equal("Auftrag", Lang.GetDesc("XA", "Job name"));
            // With the flag set, the text is recased to a capital first letter and lower case
            // after it: "nAZWA zLECENIA" becomes "Nazwa zlecenia".
            Assert.Equal("Nazwa zlecenia", Lang.GetDesc("xb", "Job name", true));
            Assert.Null(Lang.GetDesc("xa", "Unknown key"));
            // An empty translation gives null just as a missing key does, so callers can fall back
            // in both cases.
            Assert.Null(Lang.GetDesc("xa", "Empty"));
            Assert.Null(Lang.GetDesc("zz", "Job name"));
            Assert.Null(Lang.GetDesc(null, "Job name"));
        }

        [Fact]
        public void LoadLangs_KeepsTheFirstLoadedKeysOfALanguage()
        {
            string first = Ui.TempFolder();
            File.WriteAllText(Path.Combine(first, "xd.json"), "{ \"Paper\": \"first\" }");
            string second = Ui.TempFolder();
            File.WriteAllText(Path.Combine(second, "xd.json"), "{ \"Paper\": \"second\" }");

            Lang.LoadLangs(first);
            // The second folder's xd.json does not replace keys already loaded for xd.
            Lang.LoadLangs(second);

            Assert.Equal("first", Lang.GetDesc("xd", "Paper"));
        }

        [Fact]
        public void ShippedEnglishFile_HoldsEveryKeyTheFormsAskFor()
        {
            // Reads the English file shipped in the Lang folder beside the test binaries and asks
            // for it as "EN".
            Lang.LoadLangs(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Lang"));
            foreach (string key in new[] { "Job name", "Signature - Side", "Date created", "PressName", "Production time", "Job score", "Customer", "Producer", "Comments", "Sheet number", "Sheet side", "Number of measurements", "MakeReady", "Production", "Scoring", "Dot gain", "Grays", "Midtone spread", "Overprint", "Paper", "Solid", "Spot", "Sheet counter", "Targetset" })
                Assert.NotNull(Lang.GetDesc("EN", key));
        }
    }
}
