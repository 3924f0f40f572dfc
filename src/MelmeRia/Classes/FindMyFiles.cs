using MelmeRia.Configs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace MelmeRia.Classes
{
    /// <summary>
    /// Watches for job files: currentjob.xml in Config.CurrentJobPath and JDF files (*.xml) in
    /// Config.InputPath. A file that appears, or whose last-write time changes, after the first
    /// pass is reported with its type; files found by the first pass are only noted.
    /// </summary>
    public class FindMyFiles
    {
        public enum JOBFILE { CURRENTJOB = 0, AUTOPILOT = 1, INKLINK = 2, INKZONEXX = 3 };

        Action<string, int> cbNewFile;
        Action<string, bool> cbSynchronize;
        Dictionary<string, DateTime> knownFiles = new Dictionary<string, DateTime>();

        public FindMyFiles(Action<string, int> _callbackNewFile, Action<string, bool> _callbackSynchronize)
        {
            cbNewFile = _callbackNewFile;
            cbSynchronize = _callbackSynchronize;
        }

        /// <summary>
        /// Polls about twice a second, on a background thread so that closing the window ends the
        /// program.
        /// </summary>
        public void SearchXML()
        {
            Thread.CurrentThread.IsBackground = true;
            bool firstPass = true;
            while (true)
            {
                Scan(Config.CurrentJobPath, "currentjob.xml", JOBFILE.CURRENTJOB, firstPass);
                Scan(Config.InputPath, "*.xml", JOBFILE.INKZONEXX, firstPass);
                firstPass = false;
                Thread.Sleep(500);
            }
        }

        private void Scan(string _folder, string _pattern, JOBFILE _type, bool _firstPass)
        {
            if (_folder == null)
                return;
            string[] files;
            try
            {
                files = Directory.GetFiles(_folder, _pattern);
            }
            catch (IOException)
            {
                // A folder that does not exist (yet, or any more) is skipped until it does.
                return;
            }

            foreach (string file in files)
            {
                DateTime written = File.GetLastWriteTimeUtc(file);
                DateTime known;
                bool isKnown = knownFiles.TryGetValue(file, out known);
                knownFiles[file] = written;
                if (!_firstPass && (!isKnown || known != written))
                {
                    cbNewFile(file, (int)_type);
                }
            }
        }
    }
}
