/*
 * Tests the file watching. FindMyFiles.SearchXML, run on its own thread, reports job files that
 * appear or change after its first pass, and IZLoop with a callback loads such a file and calls
 * back. The callbacks run on the watcher thread, so the found list is only touched under its lock.
 */
using MelmeRia.Classes;
using MelmeRia.Configs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace MelmeRia.Tests
{
    public class FindMyFilesTests
    {
        private readonly List<(string Path, int Type)> found = new List<(string, int)>();

        /// <summary>
        /// Checks the condition under the lock every 50 ms for up to 10 s; it returns true as soon
        /// as the condition holds and false on time-out.
        /// </summary>
        private bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                lock (found)
                    if (condition())
                        return true;
                Thread.Sleep(50);
            }
            return false;
        }

        [Fact]
        public void SearchXML_ReportsFilesThatAppearOrChangeAfterTheFirstPass()
        {
            string currentJob = JobFiles.NewCurrentJobFolder(false);
            Config.InputPath = Ui.TempFolder();
            string before = Path.Combine(Config.InputPath, "before.xml");
            File.WriteAllText(before, JobFiles.InkZone);
            File.WriteAllText(Path.Combine(Config.InputPath, "notes.txt"), "not a job");
            Thread watcher = new Thread(new FindMyFiles((p, t) => { lock (found) found.Add((p, t)); }, (p, s) => { }).SearchXML);
            watcher.Start();
            // The pause lets the first pass run; files that were already there must not be
            // reported.
            Thread.Sleep(1200);

            // The test never sets IsBackground, so SearchXML must make its own thread a background
            // one.
            Assert.True(watcher.IsBackground);
            Assert.Empty(found);

            string added = Path.Combine(Config.InputPath, "added.xml");
            File.WriteAllText(added, JobFiles.InkZone);
            Assert.True(WaitFor(() => found.Contains((added, (int)FindMyFiles.JOBFILE.INKZONEXX))));

            // Moving the write time a minute ahead counts as a change to before.xml.
            File.SetLastWriteTimeUtc(before, DateTime.UtcNow.AddMinutes(1));
            Assert.True(WaitFor(() => found.Contains((before, (int)FindMyFiles.JOBFILE.INKZONEXX))));

            // The current-job folder did not exist at the first pass; it is watched once it does.
            Directory.CreateDirectory(currentJob);
            string job = Path.Combine(currentJob, "currentjob.xml");
            File.WriteAllText(job, JobFiles.CurrentJob);
            Assert.True(WaitFor(() => found.Contains((job, (int)FindMyFiles.JOBFILE.CURRENTJOB))));
            // After one more pass exactly three reports remain: no file is reported twice, and
            // notes.txt, which is not xml, is never reported.
            Thread.Sleep(1200);
            lock (found)
                Assert.Equal(3, found.Count);
        }

        [Fact]
        public void IZLoop_WithACallback_LoadsANewJobFileAndCallsBack()
        {
            JobFiles.NewCurrentJobFolder(true);
            Config.InputPath = Ui.TempFolder();
            Config.ConsoleActive = true;
            IZLoop izloop = new IZLoop(t => { lock (found) found.Add((null, t)); });
            Thread.Sleep(1200);

            File.WriteAllText(Path.Combine(Config.InputPath, "poster.xml"), JobFiles.InkZone);

            Assert.True(WaitFor(() => found.Count > 0));
            Assert.Equal((int)FindMyFiles.JOBFILE.INKZONEXX, found[0].Type);
            Assert.Equal("Poster B2", izloop.JobName);
            Assert.Equal(new[] { "Cyan", "Yellow" }, izloop.Units.Select(u => u.Name));
        }
    }
}
