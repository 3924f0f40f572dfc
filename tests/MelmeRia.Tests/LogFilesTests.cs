/*
 * Drives both log writers through the shared Config switches: the typed job and synch logs, which
 * write into one folder per day, and the HTML log, which colours each line and cleans up old files
 * by the date in their names. The switches are static and shared, so each test sets the ones it
 * depends on and turns them back off at the end.
 */
using MelmeRia.Configs;
using System;
using System.IO;
using System.Linq;
using Xunit;
using HtmlLog = global::Configs.LogFiles;

namespace MelmeRia.Tests
{
    public class LogFilesTests
    {
        private static string Day(int daysBack)
        {
            // Gives the yyyyMMdd date that the HTML log files are named with, counted back from
            // today.
            return DateTime.Now.AddDays(-daysBack).ToString("yyyyMMdd");
        }

        [Fact]
        public void TypedLogs_AreWrittenOnlyWhileTheConsoleIsActive_AndJobDataOnlyWhenAskedFor()
        {
            string jobs = Ui.TempFolder();
            string synch = Ui.TempFolder();
            LogFiles.logDirJobs = jobs;
            LogFiles.logDirSynchro = synch;
            string today = DateTime.Now.Date.ToString("dd.MM.yyyy");

            // With the console off, nothing is written at all, not even the day folder.
            Config.ConsoleActive = false;
            LogFiles.SaveLogFile("ignored", (int)LogFiles.LOGTYPE.SYNCH);
            Assert.Empty(Directory.GetFileSystemEntries(synch));

            Config.ConsoleActive = true;
            // Job data needs both the console and LogDataFile; the console alone writes nothing.
            Config.LogDataFile = false;
            LogFiles.SaveLogFile("job data", (int)LogFiles.LOGTYPE.DATA);
            Assert.Empty(Directory.GetFileSystemEntries(jobs));

            Config.LogDataFile = true;
            LogFiles.SaveLogFile("job data", (int)LogFiles.LOGTYPE.DATA);
            LogFiles.SaveLogFile("synch", (int)LogFiles.LOGTYPE.SYNCH);
            // Typed logs go into a subfolder named by the day as dd.MM.yyyy, with a fixed file
            // name per log type.
            Assert.Equal("job data", File.ReadAllText(Path.Combine(jobs, today, "$_jobinfo.log")));
            Assert.Equal("synch", File.ReadAllText(Path.Combine(synch, today, "$_synch_log.log")));

            // A second log of the same kind on the same day gets the time in front of its name.
            LogFiles.SaveLogFile("more", (int)LogFiles.LOGTYPE.SYNCH);
            Assert.Equal(2, Directory.GetFiles(Path.Combine(synch, today)).Length);
            // LogDataFile is shared by all tests, so it is set back to off.
            Config.LogDataFile = false;
        }

        [Fact]
        public void HtmlLog_WritesColouredLinesOnlyWithLogActive()
        {
            string folder = Ui.TempFolder();
            // The constructor fixes the folder that the static writer methods use afterwards.
            new HtmlLog(folder);
            string file = Path.Combine(folder, Day(0) + "_log.html");

            Config.LogActive = false;
            // With LogActive off, the day's file is not even created.
            HtmlLog.SaveLogFile("hidden", 1);
            Assert.False(File.Exists(file));

            Config.LogActive = true;
            HtmlLog.SaveLogFile("first", 1);
            HtmlLog.SaveLogFile("second", 9);
            // A byte array is written as "# " followed by hyphen-joined hex, so 0x0A and 0xFF
            // become "# 0A-FF".
            HtmlLog.SaveLogFile(new byte[] { 0x0A, 0xFF }, 2, 3);
            string text = File.ReadAllText(file);
            Config.LogActive = false;

            // Between them, the three calls give red, green and silver spans, and every line ends
            // with "</span></BR>".
            Assert.Contains("<span style='color:red'>", text);
            Assert.Contains("first</span></BR>", text);
            Assert.Contains("<span style='color:green'>", text);
            Assert.Contains("<span style='color:silver'>", text);
            Assert.Contains("# 0A-FF</span>", text);
        }

        [Fact]
        public void CreatNewLogFile_MovesTodaysFileAsideAndDeletesFilesOlderThanTenDays()
        {
            string folder = Ui.TempFolder();
            HtmlLog.m_LogPath = folder;
            foreach (int days in new[] { 0, 10, 11 })
                File.WriteAllText(Path.Combine(folder, Day(days) + "_log.html"), "log");
            File.WriteAllText(Path.Combine(folder, "readme.html"), "kept");

            // Today's file is renamed with six digits added after the date, the file from ten days
            // back is kept and the one from eleven days back is deleted. A file whose name holds
            // no date is left alone.
            HtmlLog.CreatNewLogFile();

            string[] names = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(3, names.Length);
            Assert.Contains(Day(10) + "_log.html", names);
            Assert.Contains("readme.html", names);
            Assert.Matches("^" + Day(0) + "_[0-9]{6}_log.html$", names.Single(n => n.StartsWith(Day(0))));
        }

        [Fact]
        public void DeleteAllLogs_DeletesEveryFileOlderThanTheDaysGiven()
        {
            string folder = Ui.TempFolder();
            HtmlLog.m_LogPath = folder;
            File.WriteAllText(Path.Combine(folder, Day(3) + "_log.html"), "log");
            File.WriteAllText(Path.Combine(folder, Day(5) + "_data.txt"), "log");
            File.WriteAllText(Path.Combine(folder, Day(1) + "_log.html"), "log");
            File.WriteAllText(Path.Combine(folder, "settings.ini"), "kept");

            // The files were all just written, so which ones go is decided by the date in the
            // name, whatever the extension: the files from three and five days back are deleted,
            // and the one from one day back is kept.
            HtmlLog.DeleteAllLogs(2);

            Assert.Equal(new[] { Day(1) + "_log.html", "settings.ini" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
