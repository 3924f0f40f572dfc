/*
 * Writes each log message as a separate file in a folder per message type and per day, but only
 * while Config.ConsoleActive is set. SaveLogFile chooses the base folder and file name from the
 * type and hands them to SaveLog, which adds the day folder and prefixes the time when the file
 * already exists. Errors while writing are swallowed, so a failed log write does not reach the
 * caller.
 */
using System;
using System.Text;
using System.IO;
namespace MelmeRia.Configs
{
    /// <summary>
    /// This class is responsible for writing log files
    /// </summary>
    static class LogFiles
    {
        /// <summary>
        /// Callers pass these values cast to int.
        /// </summary>
        public enum LOGTYPE { START = 0, DATA = 1, LOG = 2, SYNCH = 3, CRYPTO = 5 };


        /// <summary>
        /// Base directory for each type; SaveLog returns without writing when it is null.
        /// </summary>
        static public string logDirSynchro = string.Empty;
        static public string logDirCrypto = string.Empty;
        static public string logDirJobs = string.Empty;
        static public string logDirStart = string.Empty;

        /// <summary>
        /// Function for writing a log file
        /// </summary>
        /// <param name="_data">File values</param>
        static public void SaveLogFile(string _data, int _type = (int)LOGTYPE.LOG)
        {
            if (Config.ConsoleActive == false)
            {
                return;
            }

            try
            {
                // A Log folder is created under the working directory on every call, apart from
                // the per-type directories used for writing.
                string logDir = System.IO.Directory.GetCurrentDirectory();

                if (logDir == null)
                {
                    return;
                }
                logDir = Path.Combine(logDir, "Log");
                if (Directory.Exists(logDir) == false)
                {
                    Directory.CreateDirectory(logDir);
                }
                switch (_type)
                {
                    case (int)LOGTYPE.CRYPTO:
                        SaveLog(logDirCrypto, "$_iz_crypto.log", _data);
                        break;
                    case (int)LOGTYPE.SYNCH:
                        SaveLog(logDirSynchro, "$_synch_log.log", _data);
                        break;
                    case (int)LOGTYPE.DATA:
                        // Job data is written only when Config.LogDataFile is set.
                        if (Config.LogDataFile)
                        {
                            SaveLog(logDirJobs, "$_jobinfo.log", _data);
                        }
                        break;
                    case (int)LOGTYPE.START:
                        SaveLog(logDirStart, "$_start.log", _data);
                        break;
                    default:
                        logDir = Path.Combine(logDir, "apilog.log");
                        break;
                }
            }
            catch
            {
            }
        }

        static private void SaveLog(string _logDir, string _logName, string _data)
        {
            if (_logDir == null)
            {
                return;
            }

            // Day folder named in the form day.month.four-digit year beneath the type's base
            // directory.
            _logDir = Path.Combine(_logDir, String.Format("{0}", DateTime.Now.Date.ToString("dd.MM.yyyy")));
            if (Directory.Exists(_logDir) == false)
            {
                Directory.CreateDirectory(_logDir);
            }

            // When today's file already exists, the new file is named with the time in front, for
            // example 14.05.09$_synch_log.log. A third message within the same second replaces
            // that timestamped file, because the writer opens it without appending.
            _logName = File.Exists(Path.Combine(_logDir, _logName)) ? $"{DateTime.Now.ToString("HH.mm.ss")}{_logName}" : _logName;

            using (StreamWriter sw = new StreamWriter(Path.Combine(_logDir, _logName), false, System.Text.Encoding.Default))
            {
                sw.Write(_data);
                sw.Close();
            }
        }
    }
}
