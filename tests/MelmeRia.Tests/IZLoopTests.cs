/*
 * Tests how the loop reads job files, writes Inkkeys.xml and talks to CouchDB. JobFiles supplies
 * two JDF job texts and moves the configuration folder to a fresh temporary one, so each test gets
 * its own currentjob.xml. IZLoopTests feeds these through NewJobFile and checks names, IDs, sides,
 * ductors, keys, colours and densities, along with the saving rules. CouchDBTests puts a fake HTTP
 * server with canned answers per path in CouchDB's place. It checks filling from the server, the
 * posted request and revision lookups. Config is global, so each test sets ConsoleActive and
 * OutputPath itself before relying on them.
 */
using MelmeRia.Classes;
using MelmeRia.Configs;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Xunit;

namespace MelmeRia.Tests
{
    /// <summary>
    /// Job files as the press writes them, and a place for them: the application-data folder (and
    /// so Config.CurrentJobPath) is moved into a new temporary folder.
    /// </summary>
    static class JobFiles
    {
        /// <summary>
        /// The job has two front and two back separations, one of them a dummy. Zone settings and
        /// densities are fractions that the loop reads times 100, and sRGB gives colour channels
        /// from 0 to 1.
        /// </summary>
        public const string CurrentJob = @"<JDF xmlns=""http://www.CIP4.org/JDFSchema_1_1"" xmlns:mr=""http://www.man-roland.de"" DescriptiveName=""Leaflet A5"">
<ResourcePool><InkZoneProfile ID=""r1""><InkZoneProfile SignatureName=""SIG1""><InkZoneProfile SheetName=""S1"">
<InkZoneProfile Side=""Front"">
<InkZoneProfile Separation=""Cyan"" ZoneSettingsX=""0.1 0.2 0.3 0.4 0.5 0.6"" mr:InkSweep=""40"" sRGB=""0 0.6 0.86""/>
<InkZoneProfile Separation=""Magenta"" ZoneSettingsX=""0.6 0.5 0.4 0.3 0.2 1.2"" mr:InkSweep=""55"" sRGB=""0.84 0.08 0.47""/>
</InkZoneProfile>
<InkZoneProfile Side=""Back"">
<InkZoneProfile Separation=""DummyColor"" ZoneSettingsX=""0 0 0 0 0 0""/>
<InkZoneProfile Separation=""Black"" ZoneSettingsX=""0.25 0.25 0.5 0.5 0.75 0.75"" mr:InkSweep=""70"" sRGB=""0.1 0.1 0.1""/>
</InkZoneProfile>
</InkZoneProfile></InkZoneProfile></InkZoneProfile>
<PrintCondition>
<PrintCondition Side=""Front""><PrintCondition Separation=""Cyan"" Density=""0.5 0.6"" MeasuredDensity=""0.4 0.5""/></PrintCondition>
<PrintCondition Side=""Back""><PrintCondition Separation=""Black"" Density=""0.3"" MeasuredDensity=""0.2""/></PrintCondition>
</PrintCondition>
</ResourcePool></JDF>";

        /// <summary>
        /// This file is front only: Yellow has no sRGB and Cyan has only a measured density. It
        /// exercises taking colours from the current job.
        /// </summary>
        public const string InkZone = @"<JDF xmlns=""http://www.CIP4.org/JDFSchema_1_1"" xmlns:mr=""http://www.man-roland.de"" DescriptiveName=""Poster B2"">
<ResourcePool><InkZoneProfile ID=""r1""><InkZoneProfile SignatureName=""SIG1""><InkZoneProfile SheetName=""S1"">
<InkZoneProfile Side=""Front"">
<InkZoneProfile Separation=""Cyan"" ZoneSettingsX=""0.05 0.15"" mr:InkSweep=""30""/>
<InkZoneProfile Separation=""Yellow"" ZoneSettingsX=""1 0.45"" mr:InkSweep=""20""/>
</InkZoneProfile>
</InkZoneProfile></InkZoneProfile></InkZoneProfile>
<PrintCondition><PrintCondition Side=""Front""><PrintCondition Separation=""Cyan"" MeasuredDensity=""0.3""/></PrintCondition></PrintCondition>
</ResourcePool></JDF>";

        /// <summary>
        /// Points the application-data folder at a new temporary folder, writes currentjob.xml
        /// there when asked, and gives the new Config.CurrentJobPath.
        /// </summary>
        public static string NewCurrentJobFolder(bool withCurrentJob)
        {
            // Config.CurrentJobPath is read only after the variable is set, so it falls inside the
            // new temporary folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Ui.TempFolder());
            if (withCurrentJob)
            {
                Directory.CreateDirectory(Config.CurrentJobPath);
                File.WriteAllText(Path.Combine(Config.CurrentJobPath, "currentjob.xml"), CurrentJob);
            }
            return Config.CurrentJobPath;
        }

        public static double[] Keys(IZUnit unit)
        {
            // Rounded to six decimals because a fraction such as 0.1 times 100 need not come out
            // as exactly 10 in binary floating point.
            return Enumerable.Range(0, unit.KeysCount).Select(i => Math.Round(unit.GetKey(i), 6)).ToArray();
        }
    }

    public class IZLoopTests
    {
        [Fact]
        public void NewJobFile_CurrentJob_FillsTheFrontThenTheBackUnits()
        {
            string folder = JobFiles.NewCurrentJobFolder(true);
            Config.ConsoleActive = true;
            IZLoop izloop = new IZLoop(null);

            izloop.NewJobFile(Path.Combine(folder, "currentjob.xml"), (int)FindMyFiles.JOBFILE.CURRENTJOB);

            Assert.Equal("Leaflet A5", izloop.JobName);
            Assert.Equal(new[] { "Cyan", "Magenta", "DummyColor", "Black" }, izloop.Units.Select(u => u.Name));
            Assert.Equal(new[] { 1, 2, 3, 4 }, izloop.Units.Select(u => u.ID));
            Assert.Equal(new[] { true, true, false, false }, izloop.Units.Select(u => u.Front));
            // Perfector is 2 here, with two front units before the back, and 0 for the front-only
            // ink-zone file.
            Assert.Equal(2, izloop.Perfector);
            Assert.Equal(new[] { 40, 55, 0, 70 }, izloop.Units.Select(u => u.Ductor));
            Assert.Equal(new double[] { 10, 20, 30, 40, 50, 60 }, JobFiles.Keys(izloop.Units[0]));
            // 0.6 reads as 60, but 1.2 comes back as 99.5, as does 1 in the ink-zone file.
            Assert.Equal(new double[] { 60, 50, 40, 30, 20, 99.5 }, JobFiles.Keys(izloop.Units[1]));
            Assert.Equal(new double[] { 25, 25, 50, 50, 75, 75 }, JobFiles.Keys(izloop.Units[3]));
            // sRGB 0 0.6 0.86 times 255 gives 0, 153 and 219.3, which rounds to 219.
            Assert.Equal(Color.FromArgb(0, 153, 219).ToArgb(), izloop.Units[0].color.ToArgb());
            // Density and MeasuredDensity are matched by side and separation. Front Cyan gets 50
            // and 60 and measurements of 40 and 50, while back Black gets 30 and 20.
            Assert.Equal(new double[] { 50, 60 }, izloop.Units[0].Densities.Select(d => Math.Round(d, 6)));
            Assert.Equal(new double[] { 40, 50 }, izloop.Units[0].Measurments.Select(d => Math.Round(d, 6)));
            Assert.Equal(new double[] { 30 }, izloop.Units[3].Densities.Select(d => Math.Round(d, 6)));
            Assert.Equal(new double[] { 20 }, izloop.Units[3].Measurments.Select(d => Math.Round(d, 6)));
        }

        [Fact]
        public void NewJobFile_InkZoneFile_TakesColoursFromTheCurrentJobWhereTheUnitMatches()
        {
            JobFiles.NewCurrentJobFolder(true);
            Config.ConsoleActive = true;
            string file = Path.Combine(Ui.TempFolder(), "poster.xml");
            File.WriteAllText(file, JobFiles.InkZone);
            IZLoop izloop = new IZLoop(null);

            izloop.NewJobFile(file, (int)FindMyFiles.JOBFILE.INKZONEXX);

            Assert.Equal("Poster B2", izloop.JobName);
            Assert.Equal(new[] { 1, 2 }, izloop.Units.Select(u => u.ID));
            Assert.Equal(new double[] { 99.5, 45 }, JobFiles.Keys(izloop.Units[1]));
            Assert.Equal(0, izloop.Perfector);
            // Cyan matches the current job's front Cyan and takes its sRGB colour, while Yellow
            // has no match and stays Color.Yellow. The measured density 0.3 comes from the
            // ink-zone file itself and reads as 30.
            Assert.Equal(Color.FromArgb(0, 153, 219).ToArgb(), izloop.Units[0].color.ToArgb());
            Assert.Equal(Color.Yellow, izloop.Units[1].color);
            Assert.Equal(new double[] { 30 }, izloop.Units[0].Measurments.Select(d => Math.Round(d, 6)));
        }

        [Fact]
        public void NewJobFile_DoesNothingWhileTheConsoleIsInactive()
        {
            string folder = JobFiles.NewCurrentJobFolder(true);
            Config.ConsoleActive = false;
            IZLoop izloop = new IZLoop(null);

            izloop.NewJobFile(Path.Combine(folder, "currentjob.xml"), (int)FindMyFiles.JOBFILE.CURRENTJOB);

            // With ConsoleActive false, Units stays empty even though the file exists.
            Assert.Empty(izloop.Units);
        }

        [Fact]
        public void SaveInkkeyFile_WritesTheKeysOfEachSideWithThreeDecimals()
        {
            // The ampersand and quotes must be escaped in the attribute, or XmlDocument.Load would
            // fail before the name could be compared.
            IZLoop izloop = new IZLoop(null) { JobName = "Smith & Sons \"12\"" };
            izloop.Units.Add(new IZUnit(1, "Cyan", Color.Cyan, 35, new double[] { 12.3456, 100 }));
            // Front is set to false, putting this unit on the back side.
            izloop.Units.Add(new IZUnit(2, "Dummy", Color.Gray, 0, new double[] { 0, 50 }) { Front = false });
            string file = Path.Combine(Ui.TempFolder(), "Inkkeys.xml");

            izloop.SaveInkkeyFile(file);

            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            Assert.Equal("Smith & Sons \"12\"", xml.DocumentElement.GetAttribute("DescriptiveName"));
            XmlNodeList separations = xml.SelectNodes("//*[@Separation]");
            Assert.Equal("Cyan", ((XmlElement)separations[0]).GetAttribute("Separation"));
            // Keys are written divided by 100 with three decimals: 12.3456 gives 0.123 and 100
            // gives 1.000.
            Assert.Equal("0.123 1.000", ((XmlElement)separations[0]).GetAttribute("ZoneSettingsX"));
            // InkSweep is read in the namespace that the job files declare for the mr prefix.
            Assert.Equal("35", ((XmlElement)separations[0]).GetAttribute("InkSweep", "http://www.man-roland.de"));
            Assert.Equal("Front", ((XmlElement)separations[0].ParentNode).GetAttribute("Side"));
            // The unit named Dummy is written with Separation DummyColor.
            Assert.Equal("DummyColor", ((XmlElement)separations[1]).GetAttribute("Separation"));
            Assert.Equal("Back", ((XmlElement)separations[1].ParentNode).GetAttribute("Side"));
        }

        [Fact]
        public void SaveInkkeyFile_LeavesOutASideWithNoUnits()
        {
            IZLoop izloop = new IZLoop(null);
            izloop.Units.Add(new IZUnit(1, "Black", Color.Black, 0, new double[] { 10 }));
            string file = Path.Combine(Ui.TempFolder(), "Inkkeys.xml");

            izloop.SaveInkkeyFile(file);

            string text = File.ReadAllText(file);
            Assert.Contains("Side=\"Front\"", text);
            Assert.DoesNotContain("Side=\"Back\"", text);
        }

        [Fact]
        public void NewJobFile_SaveCode_WritesInkkeysIntoTheOutputFolder()
        {
            Config.ConsoleActive = true;
            Config.OutputPath = Ui.TempFolder();
            IZLoop izloop = new IZLoop(null);
            izloop.Units.Add(new IZUnit(1, "Black", Color.Black, 0, new double[] { 10 }));

            // Code 100 with no file saves instead of reading. The key 10 is written as 0.100 in
            // Inkkeys.xml in the output folder.
            izloop.NewJobFile(null, 100);

            Assert.Contains("ZoneSettingsX=\"0.100\"", File.ReadAllText(Path.Combine(Config.OutputPath, "Inkkeys.xml")));
        }
    }

    public class CouchDBTests
    {
        /// <summary>
        /// The rgb channels run from 0 to 255, while ductor_press and zonesettingsx are fractions
        /// that the loop reads times 100.
        /// </summary>
        public const string PressPerfect = "{\"currentjob_name\":\"Brochure\",\"front\":[{\"name\":\"Cyan\",\"rgb\":[0,152,219],\"ductor_press\":0.45,\"zonesettingsx\":[0.1,0.5]},{\"name\":\"Black\",\"rgb\":[40,40,40],\"ductor_press\":0.6,\"zonesettingsx\":[0.2,0.3]}],"
            + "\"back\":[{\"name\":\"Yellow\",\"rgb\":[253,216,0],\"ductor_press\":0.25,\"zonesettingsx\":[0.7,0.8]}]}";

        /// <summary>
        /// Answers are keyed by request path. The server must be disposed afterwards, as every
        /// caller does with using.
        /// </summary>
        internal static FakeServer Couch(double keysRange, double ductorRange)
        {
            FakeServer couch = new FakeServer("localhost", 5984);
            couch.Answers["/inkzone-central/press-perfect"] = PressPerfect;
            couch.Answers["/inkzone-central/press_inkzone"] = "{\"scale_range\":{\"keys\":" + keysRange + ",\"ductor\":" + ductorRange + "}}";
            return couch;
        }

        [Fact]
        public void FillCouch2Struct_FillsUnitsAndRangesFromCouchDB()
        {
            using (FakeServer couch = Couch(250, 80))
            {
                IZLoop izloop = new IZLoop(null);

                izloop.fillCouch2Struct();

                Assert.Equal("Brochure", izloop.JobName);
                Assert.Equal(new[] { "Cyan", "Black", "Yellow" }, izloop.Units.Select(u => u.Name));
                Assert.Equal(new[] { 1, 2, 3 }, izloop.Units.Select(u => u.ID));
                Assert.Equal(new[] { true, true, false }, izloop.Units.Select(u => u.Front));
                // ductor_press values 0.45, 0.6 and 0.25 become 45, 60 and 25.
                Assert.Equal(new[] { 45, 60, 25 }, izloop.Units.Select(u => u.Ductor));
                Assert.Equal(new double[] { 10, 50 }, JobFiles.Keys(izloop.Units[0]));
                Assert.Equal(Color.FromArgb(253, 216, 0).ToArgb(), izloop.Units[2].color.ToArgb());
                // CouchDB gives no densities, so Yellow gets two zeros, as many as its keys.
                Assert.Equal(new double[] { 0, 0 }, izloop.Units[2].Densities);
                Assert.Equal(250, Config.MaxRangeKeys);
                Assert.Equal(80, Config.MaxRangeDuctor);
                Assert.Contains(couch.Requests, r => r.Authorization != null && r.Authorization.StartsWith("Basic "));
            }
        }

        [Fact]
        public void FillCouch2Struct_WithoutCouchDB_LeavesNoUnits()
        {
            IZLoop izloop = new IZLoop(null);
            // No server is started here, yet the unit added beforehand is still cleared.
            izloop.Units.Add(new IZUnit());

            izloop.fillCouch2Struct();

            Assert.Empty(izloop.Units);
        }

        [Fact]
        public void PostCouch_PostsTheDocument_AndGetCouchRevReadsItsRevision()
        {
            using (FakeServer couch = new FakeServer())
            {
                string db = $"http://127.0.0.1:{couch.Port}/inkzone-jobs";
                couch.Answers["/inkzone-jobs/job7"] = "{\"_id\":\"job7\",\"_rev\":\"3-9f1c\",\"keys\":[1,2]}";
                IZLoop izloop = new IZLoop(null);

                // The document id and the suffix are appended to the database URL, giving the path
                // /inkzone-jobs/job7/keys.
                izloop.POST_Couch("job7", "{\"keys\":[1,2]}", db, "/keys");

                Assert.Equal(("POST", "/inkzone-jobs/job7/keys", "{\"keys\":[1,2]}"), (couch.Requests[0].Method, couch.Requests[0].Path, couch.Requests[0].Body));
                Assert.StartsWith("Basic ", couch.Requests[0].Authorization);
                Assert.Equal("3-9f1c", izloop.Get_Couch_rev(db, "job7"));
                // The server has no answer for job8, so the revision comes back empty.
                Assert.Equal("", izloop.Get_Couch_rev(db, "job8"));
            }
        }

        [Fact]
        public async Task GetCouchRev_AnswersThreeCallsInARowAtOnce()
        {
            using (FakeServer couch = new FakeServer())
            {
                string db = $"http://127.0.0.1:{couch.Port}/inkzone-jobs";
                couch.Answers["/inkzone-jobs/job7"] = "{\"_id\":\"job7\",\"_rev\":\"3-9f1c\"}";
                IZLoop izloop = new IZLoop(null);

                // The three calls run one after another on a worker thread and race a ten-second
                // delay. A call that never returns then fails the assert instead of stalling the
                // test run.
                Task<string[]> calls = Task.Run(() => Enumerable.Range(0, 3).Select(i => izloop.Get_Couch_rev(db, "job7")).ToArray());

                Assert.Same(calls, await Task.WhenAny(calls, Task.Delay(TimeSpan.FromSeconds(10))));
                Assert.Equal(new[] { "3-9f1c", "3-9f1c", "3-9f1c" }, await calls);
            }
        }
    }
}
