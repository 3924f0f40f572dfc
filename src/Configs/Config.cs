/*
 * Holds program settings in a static table of section/key pairs read from an INI-style text file,
 * and exposes the ones the program uses as static properties. LoadFile resets the core fields,
 * parses each line into the table and then calls LoadItems, which reads the address list, port,
 * language and log flag from the table, fills in defaults and adds any missing pair. The address,
 * port and log flag setters write back to the table as well as to their fields. SaveFile builds
 * the file from the fields alone, so LoadFile must have set the file path first. All state is
 * static, so every caller shares one configuration.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;
using System.ComponentModel;

namespace MelmeRia.Configs
{
    /// <summary>
    /// Default values and the section and key names that LoadItems and SaveFile use; Config keeps
    /// one shared instance of it.
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Defaults used when a setting is missing: address list, port, language (empty, later
        /// replaced by "EN") and log flag.
        /// </summary>
        public string strIZAPIIP = "localhost";
        public int iIZAPIPort = 3434;
        public string strLang = "";
        public bool bLogActive = false;

        /// <summary>
        /// Lookups upper-case these names, so their case only shows up in the file that SaveFile
        /// writes.
        /// </summary>
        public string GENERAL = "GENERAL";
        public string IZAPIIP = "IZAPI_IPs";
        public string IZAPIPORT = "IZAPI_Port";
        public string LANGUAGE = "Lang";
        public string LOGACTIVE = "LogActive";

    }
    class Config
    {
        /// <summary>
        /// Table key; because it is a struct, its equality and hash come from both string fields,
        /// so two pairs built from the same upper-cased strings find the same entry.
        /// </summary>
        private struct SectionPair
        {
            public String Section;
            public String Key;
        }

        /// <summary>
        /// Type of the static SortIZAPI field: selected row id, column name, sort direction and
        /// selDays.
        /// </summary>
        public struct stIZAPISort
        {
            public int selRowID;
            public string selColName;
            public ListSortDirection sortOrder;
            public int selDays;
        };
        /// <summary>
        /// Maps SectionPair to the value string, or to null for a line that had no '='; filled by
        /// LoadFile and AddSetting and read by both GetSetting overloads.
        /// </summary>
        private static Hashtable keyPairs = new Hashtable();
        private static object oLoopLock = new object();
        private static Constants m_const = new Constants();

        private static string m_strCfgPathFile;
        private static string m_strPresetPath;
        private static string m_strInputPath;
        private static string m_strOutputPath;
        private static string m_strSyncPath;
        private static string m_strIZAPI_IPs;
        private static int m_iIZAPI_Port;
        private static double m_dMaxRangeKeys;
        private static double m_dMaxRangeDuctor;
        private static bool m_bLogActive;
        private static bool m_bConsoleActive;
        private static bool m_bLogDataFile;
        private static string m_strLang;
        public static stIZAPISort SortIZAPI;

        /// <summary>
        /// Construction only resets the core fields; every other member is static and works without
        /// an instance.
        /// </summary>
        public Config()
        {
            InitParams();
        }

        /// <summary>
        /// Resets only the file path, language, address, port and log flag; the preset, input,
        /// output and sync paths, the ranges and the other flags keep their values.
        /// </summary>
        private static void InitParams()
        {
            m_strCfgPathFile = "";
            m_strLang = "";
            m_strIZAPI_IPs = m_const.strIZAPIIP;
            m_iIZAPI_Port = m_const.iIZAPIPort;
            m_bLogActive = false;
        }

        public static void LoadFile(string _FilePath)
        {
            // Resetting first means a missing or unreadable file still leaves defaults in place
            // before LoadItems runs.
            InitParams();

            TextReader tr = null;
            try
            {
                string strRead = null;
                string strSection = null;
                string[] strParams;

                // Earlier pairs, including any added by AddSetting, are dropped on every load.
                keyPairs.Clear();
                m_strCfgPathFile = _FilePath;
                // A missing file leaves the table empty, so LoadItems falls back to every default
                // and adds each one to the table.
                if (File.Exists(m_strCfgPathFile))
                {
                    tr = new StreamReader(m_strCfgPathFile);
                    strRead = tr.ReadLine();

                    while (strRead != null)
                    {
                        // The whole line is upper-cased, so values come back in capitals:
                        // "Lang=en" yields "EN". Only the ends of the line are trimmed, so spaces
                        // beside '=' stay part of the key and the value.
                        strRead = strRead.Trim().ToUpper();
                        if (strRead != "")
                        {
                            if (strRead.StartsWith("[") && strRead.EndsWith("]"))
                            {
                                // "[General]" becomes section "GENERAL", which applies to the
                                // following lines until the next header.
                                strSection = strRead.Substring(1, strRead.Length - 2);
                            }
                            else
                            {
                                // The split is at the first '=' only, so "A=B=C" gives key "A" and
                                // value "B=C".
                                strParams = strRead.Split(new char[] { '=' }, 2);
                                SectionPair sectionPair;
                                string value = null;

                                // Lines before any header go to section "ROOT", and that name
                                // stays for later lines until a header appears.
                                if (strSection == null)
                                {
                                    strSection = "ROOT";
                                }

                                sectionPair.Section = strSection;
                                sectionPair.Key = strParams[0];

                                if (strParams.Length > 1)
                                {
                                    value = strParams[1];
                                }

                                // Hashtable.Add throws when the pair is already present; the empty
                                // catch then stops reading at that line and keeps the pairs read
                                // so far.
                                keyPairs.Add(sectionPair, value);
                            }
                        }
                        strRead = tr.ReadLine();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
            }

            // Runs whether or not reading succeeded, so the fields always end up with file values
            // or defaults.
            LoadItems();
        }

        /// <summary>
        /// Section and key are upper-cased to match how LoadFile stored them. A missing pair is
        /// added to the table with the default value; a pair stored without a value gives the
        /// default too.
        /// </summary>
        public static string GetSetting(string sectionName, string settingName, string Default)
        {
            SectionPair sectionPair;
            sectionPair.Section = sectionName.ToUpper();
            sectionPair.Key = settingName.ToUpper();

            string ret = "";
            if (keyPairs.ContainsKey(sectionPair))
            {
                ret = (string)keyPairs[sectionPair] ?? Default;
            }
            else
            {
                ret = Default;
                AddSetting(sectionName, settingName, ret);
            }
            return ret;
        }

        public static int GetSetting(string sectionName, string settingName, int Default)
        {
            SectionPair sectionPair;
            sectionPair.Section = sectionName.ToUpper();
            sectionPair.Key = settingName.ToUpper();

            int ret = 0;
            if (keyPairs.ContainsKey(sectionPair))
            {
                // A stored value that is null or not an integer gives 0, not Default, because
                // TryParse sets its out value to 0 on failure; LoadItems relies on a later check
                // to replace it.
                int.TryParse( (string)keyPairs[sectionPair],out ret);
            }
            else
            {
                ret = Default;
                // The default is stored as text, so a later lookup parses it back.
                AddSetting(sectionName, settingName, ret.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Changes the table only; nothing reaches disk until SaveFile, which writes the fields,
        /// not the table.
        /// </summary>
        public static void AddSetting(string sectionName, string settingName, string settingValue)
        {
            SectionPair sectionPair;
            sectionPair.Section = sectionName.ToUpper();
            sectionPair.Key = settingName.ToUpper();

            if (keyPairs.ContainsKey(sectionPair))
            {
                keyPairs[sectionPair] = settingValue;
            }
            else
            {
                keyPairs.Add(sectionPair, settingValue);
            }
        }

        public static void DeleteSetting(string sectionName, string settingName)
        {
            SectionPair sectionPair;
            sectionPair.Section = sectionName.ToUpper();
            sectionPair.Key = settingName.ToUpper();

            // Removing an absent pair does nothing.
            if (keyPairs.ContainsKey(sectionPair))
            {
                keyPairs.Remove(sectionPair);
            }
        }

        static private void LoadItems()
        {
            // Each GetSetting call adds its pair if it is absent, so after loading the table holds
            // all four GENERAL keys.
            m_strIZAPI_IPs = GetSetting(m_const.GENERAL, m_const.IZAPIIP, m_const.strIZAPIIP);
            m_iIZAPI_Port = GetSetting(m_const.GENERAL, m_const.IZAPIPORT, m_const.iIZAPIPort);
            // A port that is zero, negative or unparseable ("PORT=X" reads as 0) falls back to
            // 3434.
            if (m_iIZAPI_Port <= 0) m_iIZAPI_Port = m_const.iIZAPIPort;
            m_strLang = GetSetting(m_const.GENERAL, m_const.LANGUAGE, m_const.strLang);
            // An empty or blank language becomes "EN".
            if (m_strLang.Trim() == string.Empty) m_strLang = "EN";
            Config.Language = m_strLang;
            string strLogActive = GetSetting(m_const.GENERAL, m_const.LOGACTIVE, "0");
            // Only the exact text "1" turns logging on; "TRUE" or "YES" leave it off.
            m_bLogActive = string.Compare(strLogActive, "1") == 0;
        }

        public static void SaveFile()
        {
            // Writes only the GENERAL section with the four fields and replaces the whole file, so
            // other pairs in the table are not written.
            string strFileContents = "";
            strFileContents = "[" + m_const.GENERAL + "]" + "\r\n";
            strFileContents = strFileContents + m_const.IZAPIIP + "=" + m_strIZAPI_IPs + "\r\n";
            strFileContents = strFileContents + m_const.IZAPIPORT + "=" + m_iIZAPI_Port.ToString() + "\r\n";
            strFileContents = strFileContents + m_const.LANGUAGE + "=" + m_strLang + "\r\n";
            strFileContents = strFileContents + m_const.LOGACTIVE + "=" + (m_bLogActive ?"1":"0") + "\r\n";


            try
            {
                // Uses the path from the last LoadFile; with the empty path that InitParams sets,
                // the StreamWriter constructor throws and the exception reaches the caller.
                StreamWriter sw = new StreamWriter(m_strCfgPathFile);
                sw.Write(strFileContents);
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        public static string CurrentJobPath
        {
            get
            {
                // Joins the per-user application data folder with a fixed relative folder; it is
                // computed on each call, not stored.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"DI\InkZonePerfect8\Currentjob");
            }
        }

        /// <summary>
        /// Gets or sets Preset Folder
        /// </summary>
        public static string PresetPath
        {
            get
            {
                return m_strPresetPath;
            }
            set
            {
                m_strPresetPath = value;
            }
        }

        /// <summary>
        /// Gets or sets Input Folder
        /// </summary>
        public static string InputPath
        {
            get
            {
                return m_strInputPath;
            }
            set
            {
                m_strInputPath = value;
            }
        }

        /// <summary>
		/// Gets or sets Output Folder
		/// </summary>
		public static string OutputPath
        {
            get
            {
                return m_strOutputPath;
            }
            set
            {
                m_strOutputPath = value;
            }
        }

        /// <summary>
        /// Gets or sets Sync File
        /// </summary>
        public static string SyncPath
        {
            get
            {
                return m_strSyncPath;
            }
            set
            {
                m_strSyncPath = value;
            }
        }

        /// <summary>
        /// Gets or sets IZAPI IP
        /// </summary>
        public static string[] IZAPI_IPs
        {
            get
            {
                // Addresses are kept as one '#'-separated string; an empty string gives a
                // one-element array holding "".
                return m_strIZAPI_IPs.Split('#');
            }
            set
            {
                // {"a", "b"} is stored as "a#b" both in the field and in the table under GENERAL.
                List<string> liIPs = new List<string>(value);
                m_strIZAPI_IPs = string.Join("#", liIPs.ToArray());
                AddSetting(m_const.GENERAL, m_const.IZAPIIP, m_strIZAPI_IPs);
            }
        }

        /// <summary>
        /// Gets or sets IZAPI Port
        /// </summary>
        public static int IZAPI_Port
        {
            get
            {
                return m_iIZAPI_Port;
            }
            set
            {
                m_iIZAPI_Port = value;
                AddSetting(m_const.GENERAL, m_const.IZAPIPORT, m_iIZAPI_Port.ToString());
            }
        }

        /// <summary>
        /// Gets or sets Max Range Keys
        /// </summary>
        public static double MaxRangeKeys
        {
            get
            {
                // Zero or negative values, including the unset 0.0, read as 100.0, and the getter
                // stores that value.
                if (m_dMaxRangeKeys <= 0.0) m_dMaxRangeKeys = 100.0;
                return m_dMaxRangeKeys;
            }
            set
            {
                m_dMaxRangeKeys = (value > 0.0) ? value : 100.0;
            }
        }

        /// <summary>
        /// Gets or sets Max Range Ductor
        /// </summary>
        public static double MaxRangeDuctor
        {
            get
            {
                return m_dMaxRangeDuctor;
            }
            set
            {
                m_dMaxRangeDuctor = value;
            }
        }

        /// <summary>
        /// Gets or sets Console Active
        /// </summary>
        public static bool ConsoleActive
        {
            get
            {
                return m_bConsoleActive;
            }
            set
            {
                m_bConsoleActive = value;
            }
        }

        /// <summary>
        /// Gets or sets whether job data is logged
        /// </summary>
        public static bool LogDataFile
        {
            get
            {
                return m_bLogDataFile;
            }
            set
            {
                m_bLogDataFile = value;
            }
        }

        /// <summary>
        /// Gets or sets App Language
        /// </summary>
        public static string Language
        {
            get
            {
                return m_strLang;
            }
            set
            {
                // Changes the field only, not the table; SaveFile still writes it because it reads
                // the field.
                m_strLang = value;
            }
        }

        /// <summary>
        /// Gets or sets whether log is active
        /// </summary>
        public static bool LogActive
        {
            get
            {
                return m_bLogActive;
            }
            set
            {
                m_bLogActive = value;
                // Stored in the table as "1" or "0", the form that LoadItems reads back.
                AddSetting(m_const.GENERAL, m_const.LOGACTIVE, (m_bLogActive ? "1":"0"));
            }
        }

        /// <summary>
        /// Returns the text between the first '=' after the first occurrence of _key and the next
        /// "$;"; for "A=5$;" and key "A" it returns "5".
        /// </summary>
        static private string GetStringFromFile(string _File, string _key)
        {
            if (_File == "") return "";

            string strReturn = "";
            int iIndx = _File.IndexOf(_key) + _key.Length;
            iIndx = _File.IndexOf("=", iIndx) + 1;
            int iIndxLast = _File.IndexOf("$;", iIndx);

            if (iIndx > 0)
                strReturn = _File.Substring(iIndx, iIndxLast - iIndx);

            return strReturn;
        }
    }
}
