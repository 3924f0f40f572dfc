/*
 * Appends timestamped, colour-coded HTML lines to a daily log file in a folder held in shared
 * static state, and removes old log files. Both SaveLogFile overloads build one line, wrap it in a
 * coloured span and pass it to WriteFile, which appends it under a lock. Writing is skipped
 * whenever Config.LogActive is false. The folder must be set through the constructor or m_LogPath
 * before use. CreatNewLogFile moves the current day's file aside and deletes files whose name date
 * is more than ten days old, and DeleteAllLogs deletes by a caller-given age.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MelmeRia.Configs;

namespace Configs
{
    class LogFiles
    {
        /// <summary>
        /// Folder for all log files, shared by every caller; the constructor and m_LogPath both
        /// overwrite it, and it must be set before any write or cleanup.
        /// </summary>
        private static string m_strLogPath;
        private static object csFileLock = new object();

        /// <summary>
        /// Constructor with param.
        /// </summary>
        /// <param name="filePath">Path to log's folder.</param>
        public LogFiles(string filePath)
        {
            // Sets the static path, so the most recent instance decides the folder for all
            // callers.
            m_strLogPath = filePath;
        }

        /// <summary>
        /// Gets or sets Log Path.
        /// </summary>
        public static string m_LogPath
        {
            get { return m_strLogPath; }
            set { m_strLogPath = value; }
        }

        /// <summary>
        /// Writes log file.
        /// </summary>
        /// <param name="_cmd">Byte command received.</param>
        /// <param name="_size">Size of byte.</param>
        public static void SaveLogFile(byte[] _cmd, int _size, int _color)
        {
            // Logging is checked first, so nothing is formatted while it is off.
            if (!Config.LogActive)
                return;

            string strContent, filePath, color;

            strContent = DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss # ");
            // The first _size bytes are written as dash-separated hex, so { 0x0A, 0xFF } becomes
            // "0A-FF".
            strContent =  strContent + BitConverter.ToString(_cmd, 0, _size);

            // One file per day: the folder, "/", the year-month-day digits and "_log.html", so
            // entries for a day collect in one file and a new file starts after midnight.
            filePath = m_strLogPath + "/" + 
                      DateTime.Now.ToLocalTime().ToString("yyyyMMdd") + 
                      "_log.html";

            // Colours 1 to 4 map to named colours; any other value, such as the 5 used by the
            // cleanup methods below, gives green.
            switch (_color)
            {
                case 1: color = "red";    break;
                case 2: color = "blue";   break;
                case 3: color = "silver"; break;
                case 4: color = "Orange"; break;
                default: color = "green"; break;
            }

            // Each entry becomes one span followed by a break tag, so the file reads line by line
            // as HTML.
            strContent = "<span style='color:" + color + "'>" + strContent + "</span>";
            strContent = strContent + "</BR>";

            WriteFile(filePath, strContent);
        }

        /// <summary>
        /// Writes log file.
        /// </summary>
        /// <param name="_message">Message.</param>
        public static void SaveLogFile(string _message, int _color)
        {

            if (!Config.LogActive)
                return;

            string strContent, filePath, color;

            // Unlike the byte overload, no "#" separator follows the timestamp.
            strContent = DateTime.Now.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss ");
            strContent = strContent + _message;

            filePath = m_strLogPath + "/" + 
                      DateTime.Now.ToLocalTime().ToString("yyyyMMdd") + 
                      "_log.html";
            switch (_color)
            {
                case 1: color = "red"; break;
                case 2: color = "blue"; break;
                case 3: color = "silver"; break;
                case 4: color = "Orange"; break;
                default: color = "green"; break;
            }

            strContent = "<span style='color:" + color + "'>" + strContent + "</span>";
            strContent = strContent + "</BR>";
   
            WriteFile(filePath, strContent);
        }

        /// <summary>
        /// Writes file in HTML format.
        /// </summary>
        /// <param name="_path">Path for file.</param>
        /// <param name="_content">Content.</param>
        private static void WriteFile(string _path, string _content)
        {
            if (!Config.LogActive)
                return;

            // The lock serialises appends from several threads so entries don't interleave; it
            // only covers writes made through this class.
            lock (csFileLock)
            {
                try
                {
                    // Append mode creates the file if it is absent; any failure, such as a missing
                    // folder, is dropped, so logging never throws to the caller.
                    StreamWriter sw = new StreamWriter(_path, true);
                    sw.Write(_content);
                    sw.Close();
                }
                catch (Exception)
                {
                }
            }
            
        }

        /// <summary>
        /// Creates new log file.
        /// </summary>
        public static void CreatNewLogFile()
        {
            string filePath, filePathOld;

            filePath = m_strLogPath + "/" + 
                      DateTime.Now.ToLocalTime().ToString("yyyyMMdd") + 
                      "_log.html";
            // The moved-aside name adds hour, minute and second, so several moves on one day don't
            // collide.
            filePathOld = m_strLogPath + "/" + 
                      DateTime.Now.ToLocalTime().ToString("yyyyMMdd_HHmmss") + 
                      "_log.html";

            // Moves the day's existing file aside so that later entries start a fresh file.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Move(filePath, filePathOld);
                System.IO.File.Delete(filePath);
            }

            //
            // Delete log files older than 10 days (file name starts with yyyyMMdd)
            //
            long lDelFileDate;
            DateTime ddtLastDate = DateTime.Now.AddDays(-10);
            // The cutoff is stored as a number; yyyyMMdd digits sort in date order, so a name
            // whose first eight digits are smaller is more than ten days old.
            long.TryParse(ddtLastDate.ToString("yyyyMMdd"), out lDelFileDate);

                // GetFiles is outside the try, so a missing or unset folder throws to the caller.
                string[] fileEntries = System.IO.Directory.GetFiles(m_strLogPath, "*.html");
            foreach (string file in fileEntries)
            {
                string strFileName = Path.GetFileName(file);
                try
                {
                    if (strFileName.Length > 8)
                    {
                        long lFileDate;
                        long.TryParse(strFileName.Substring(0, 8), out lFileDate);
                        // TryParse leaves 0 for names that don't start with eight digits, so this
                        // skips them; moved-aside files also start with the date and are removed
                        // the same way.
                        if (lFileDate > 2000)
                        {
                            if (lDelFileDate > lFileDate)
                            {
                                System.IO.File.Delete(file);
                            }
                        }
                    }
                }
                catch (System.IO.IOException e)
                {
                    // An IO failure on one file is logged with colour 5 (green) and the loop moves
                    // on; other exception types are not caught here.
                    SaveLogFile( e.Message,5);
                    continue; 
                }
            }
        }

        /// <summary>
        /// Delete log files.
        /// 
        /// </summary>
        public static void DeleteAllLogs(int _olderThenDays)
        {
            // Unlike CreatNewLogFile, this takes every file in the folder, not only .html files.
            string[] fileEntries = System.IO.Directory.GetFiles(m_strLogPath, "*.*");
            foreach (string file in fileEntries)
            {
                string strFileName = Path.GetFileName(file);
                if (strFileName.Length > 8)
                {
                    DateTime ddnow = DateTime.Now; 
                    DateTime ddFile;
                    // The first eight characters are read as year, month and day; a name that
                    // doesn't start with a date is skipped.
                    if (!DateTime.TryParse(string.Format("{0}/{1}/{2}",strFileName.Substring(0, 4), strFileName.Substring(4, 2), strFileName.Substring(6, 2)),out ddFile))
                        continue;

                    // Days counts whole days from midnight of the file date to now: with
                    // _olderThenDays 0, yesterday's files (one day and some hours) are deleted and
                    // today's (zero days) are kept.
                    int iDaysDiff = (ddnow - ddFile).Days;
                    if (iDaysDiff > _olderThenDays)
                    {
                        try { System.IO.File.Delete(file); }
                        catch (Exception ex)
                        {
                           // A failed delete is written to today's log, only if logging is on, and
                           // the loop continues with the next file.
                           SaveLogFile( string.Format("df - {0}",ex.ToString()),5);
                        }
                    }                    
                }
            }

        }
    }
}
