/*
 * Holds the printing units of the current job, each with a side, name, color, ductor value, zone
 * keys and density lists, and fills them from job XML files or from JSON documents on a local
 * database server. When built with a callback, FindMyFiles.SearchXML runs on a new thread and
 * calls NewJobFile for each file it reports. NewJobFile waits until the file stops growing,
 * rebuilds Units from it, recolors the units from currentjob.xml and then calls the callback.
 * fillCouch2Struct fills Units from the server instead, and SaveInkkeyFile writes the current keys
 * back out as a JDF document. Every loader clears Units first, so the last load wins.
 */
using MelmeRia.Configs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using static MelmeRia.Configs.LogFiles;
using Newtonsoft.Json;


namespace MelmeRia.Classes
{
    /// <summary>
    /// Enumerating walks Units in list order, which every loader fills with front-side units first
    /// and back-side units after them.
    /// </summary>
    public class IZLoop : IEnumerable<IZUnit>
    {
        #region Callback
        /// <summary>
        /// Receives the job-file type that NewJobFile has just loaded, after Units and their colors
        /// have been refreshed.
        /// </summary>
        public delegate void CBNewFile(int _type);
        #endregion

        #region variables
        /// <summary>
        /// Null when no file watching was requested; NewJobFile checks it before calling.
        /// </summary>
        IZLoop.CBNewFile cbNewFile;
        /// <summary>
        /// Ordered front units then back units; IDs count from 1 across both sides, so the first
        /// back unit's ID is one more than the number of front units.
        /// </summary>
        public List<IZUnit> Units = new List<IZUnit>();
        /// <summary>
        /// Set from the DescriptiveName attribute of a loaded file or from currentjob_name on the
        /// server, and written as both JobID and DescriptiveName by SaveInkkeyFile.
        /// </summary>
        public string JobName = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Only a non-null callback starts the background thread running FindMyFiles.SearchXML,
        /// which is handed NewJobFile and Synchronize as its handlers; with null the instance only
        /// holds data loaded by explicit calls such as fillCouch2Struct.
        /// </summary>
        public IZLoop(CBNewFile _callbackNewFile)
        {
            cbNewFile = _callbackNewFile;
            if (cbNewFile != null)
            {
                Thread xmlFinder = new Thread(new FindMyFiles(NewJobFile, Synchronize).SearchXML);
                xmlFinder.Start();
            }
        }

        /// <summary>
        /// Index in Units of the first back-side unit, found by a linear scan; with three front
        /// units followed by two back units it returns 3. It returns 0 both when the first unit is
        /// already back side and when every unit is front side or the list is empty.
        /// </summary>
        public int Perfector
        {
            get
            {
                for (int idx = 0; idx < Units.Count; idx++)
                {
                    if (Units[idx].Front == false)
                    {
                        return (idx);
                    }
                }
                return (0);
            }
        }

        public void Synchronize(string _path, bool _scan)
        {
        }
        #endregion

        #region foreach
        /// <summary>
        /// Yields the units lazily from the live list, so adding or removing units while a foreach
        /// is running makes the list enumerator throw.
        /// </summary>
        public IEnumerator<IZUnit> GetEnumerator()
        {
            foreach (var item in Units)
            {
                yield return item;

            }
        }

        /// <summary>
        /// Non-generic form required by IEnumerable; forwards to the typed enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region CouchDB
        /// <summary>
        /// Posts _json to the address _DBAddress/_jobName followed directly by _attribute, so
        /// _attribute must carry its own leading separator, and returns the response body. The body
        /// is logged before sending. Any failure, including an error status, which makes
        /// GetResponse throw, is logged and turned into an empty string, so an empty result means
        /// the post failed or the server sent nothing.
        /// </summary>
        public string POST_Couch(string _jobName, string _json, string _DBAddress, string _attribute = "")
        {
            string result = "";
            LogFiles.SaveLogFile($"post: {_json}", (int)LogFiles.LOGTYPE.SYNCH);

            try
            {
				var httpWebRequest = (HttpWebRequest)WebRequest.Create($"{_DBAddress}/{_jobName}{_attribute}");

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:28.0) Gecko/20100101 Firefox/28.0";

                String username = "<username>";
                String password = "<password>";
                // Basic authentication: the UTF-8 bytes of user:password in Base64 behind the
                // "Basic " prefix. Every request method here builds the same header.
                String encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(username + ":" + password));
                encoded = "Basic " + encoded;
                httpWebRequest.Headers.Add("AUTHORIZATION", encoded);

                // The length sent is the UTF-8 byte count, which exceeds the character count of
                // _json whenever it contains non-ASCII text.
                var data = System.Text.Encoding.UTF8.GetBytes(_json);


                // ContentLength must be set before the request stream is opened, and the written
                // bytes must match it exactly.
                httpWebRequest.ContentLength = data.Length;
                using (System.IO.Stream stream = httpWebRequest.GetRequestStream())
                    stream.Write(data, 0, data.Length);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (var reader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile(ex.ToString(), (int)LogFiles.LOGTYPE.SYNCH);
                return ("");
            }
            return (result);
        }

        /// <summary>
        /// Reads the document _strGetRevDB/_jobName and pulls out its revision by text search
        /// rather than JSON parsing: the first "_rev", then the next colon, then the quoted value
        /// after it. For {"_id":"J1","_rev":"2-ab"} it returns 2-ab. It returns an empty string
        /// when no revision is found, a colon or quote is missing, or the request fails, for
        /// example because the document does not exist.
        /// </summary>
        public string Get_Couch_rev(string _strGetRevDB, string _jobName)
        {
            string result = "";
            try
            {
				var httpWebRequest = (HttpWebRequest)WebRequest.Create($"{_strGetRevDB}/{_jobName}");

                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:28.0) Gecko/20100101 Firefox/28.0";

                String username = "<username>";
                String password = "<password>";
                String encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(username + ":" + password));
                encoded = "Basic " + encoded;
                httpWebRequest.Headers.Add("AUTHORIZATION", encoded);

                //find revision string
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream());
                string response = streamReader.ReadToEnd();
                httpResponse.Close();

                // A match at position 0 counts as not found, like no match at all.
                int idx = response.IndexOf("_rev");
                if (idx > 0)
                {
                    int beg = response.IndexOf(":", idx);
                    if (beg < 0)
                    {
                        return ("");
                    }
                    // Moves past the colon to the opening quote; the next quote after it closes
                    // the value.
                    beg = response.IndexOf("\"", beg + 1);
                    if (beg < 0)
                    {
                        return ("");
                    }
                    int end = response.IndexOf("\"", beg + 1);
                    if (end > beg)
                    {
                        result = response.Substring(beg + 1, end - beg - 1);
                    }
                }
            }
            catch (Exception)
            {
                LogFiles.SaveLogFile("No revision! Document not exists!", (int)LogFiles.LOGTYPE.SYNCH);
                return ("");
            }
            return (result);
        }

        /// <summary>
        /// Reversible character transform: each character is XORed with (key byte shifted left 5)
        /// plus k, where k is 1 at position 0 and afterwards comes from the mask byte of the
        /// previous position shifted left 3. With key byte 2 at position 0 the operand is
        /// (2&lt;&lt;5)+1 = 65, so 'A' (65) becomes character 0. Applying it again with the same
        /// key restores the input, since each operand depends only on the position. An empty key
        /// returns the input unchanged.
        /// </summary>
        private string mycr(string _in, byte[] _key)
        {
            string inp = _in;
            byte[] key = _key;
            int i, j, k;
            byte[] mask = System.Text.Encoding.ASCII.GetBytes("<mask-placeholder>");
            List<char> result = new List<char>();

            if (key.Length == 0)
            {
                return (inp);
            }

            j = key.Length;
            k = 1;
            for (i = 0; i < inp.Length; i++)
            {
                // Addition binds tighter than XOR, so this is inp[i] ^ ((key << 5) + k); k for the
                // next position is set only after this character is written.
                result.Add((char)(inp[i] ^ (_key[i % j] << 5) + k));
                k = mask[i % mask.Length] << 3;
            }
            return (new string(result.ToArray()));
        }

        /// <summary>
        /// Byte version of mycr with the same operand per position; the cast keeps only the low 8
        /// bits of each result. Unlike mycr, an empty key yields an empty list rather than the
        /// input.
        /// </summary>
        private List<byte> mycr_byte(byte[] _in, byte[] _key)
        {
            byte[] inp = _in;
            byte[] key = _key;
            int i, j, k;
            byte[] mask = System.Text.Encoding.ASCII.GetBytes("<mask-placeholder>");
            List<byte> result = new List<byte>();
            string res = string.Empty;

            if (key.Length == 0)
            {
                return (new List<byte>());
            }

            j = key.Length;
            k = 1;
            for (i = 0; i < inp.Length; i++)
            {
                result.Add((byte)(inp[i] ^ (_key[i % j] << 5) + k));
                res += $"{(char)result[result.Count() - 1]}";
                k = mask[i % mask.Length] << 3;
            }

            return result;
        }

        /// <summary>
        /// Decodes bytes with the same per-position XOR as mycr_byte, then reads the result as
        /// comma-separated numbers that use '.' as the decimal point. Each '.' is swapped for the
        /// current culture's separator before parsing, so decoded text "1.5,2" gives 1.5 and 2 in
        /// any culture. An empty key returns an empty list.
        /// </summary>
        public List<double> mycr_double(byte[] _in, byte[] _key)
        {
            byte[] inp = _in;
            byte[] key = _key;
            int i, j, k;
            byte[] mask = System.Text.Encoding.ASCII.GetBytes("<mask-placeholder>");
            List<byte> result = new List<byte>();

            if (key.Length == 0)
            {
                return (new List<double>());
            }

            j = key.Length;
            k = 1;
            i = 0;

            string res = string.Empty;

            for (; i < inp.Length; i++)
            {
                result.Add((byte)(inp[i] ^ (_key[i % j] << 5) + k));
                // Each decoded byte becomes one character, so the text is read byte by byte with
                // no multi-byte decoding.
                res += $"{((char)result[result.Count() - 1])}";
                k = mask[i % mask.Length] << 3;
            }

            // Splitting on commas happens before the separator swap, so a culture whose decimal
            // separator is a comma still splits at the original commas only.
            string[] doubles = res.Split(',');
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            List<double> res_double = new List<double>();
            double d = 0;
            string exchange = string.Empty;
            for (i = 0; i < doubles.Length; i++)
            {
                // TryParse leaves d at 0 on failure and that 0 is still added, keeping the output
                // aligned one-to-one with the comma-separated entries.
                double.TryParse(doubles[i].Replace(".", sep), out d);
                res_double.Add(d);
            }

            return res_double;
        }

        /// <summary>
        /// Fetches the document with the current job's front and back units from the local database
        /// server and returns its raw JSON, or an empty string after logging any failure.
        /// </summary>
        public string Get_Couch_content()
        {
            string result = "";
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create("http://localhost:5984/inkzone-central/press-perfect");
                
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:28.0) Gecko/20100101 Firefox/28.0";

                String username = "<username>";
                String password = "<password>";
                String encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(username + ":" + password));
                encoded = "Basic " + encoded;
                httpWebRequest.Headers.Add("AUTHORIZATION", encoded);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream());
                result = streamReader.ReadToEnd();
                httpResponse.Close();
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile(ex.ToString(), (int)LogFiles.LOGTYPE.SYNCH);
                return ("");
            }
            return (result);
        }

        /// <summary>
        /// Fetches the document whose scale_range holds the maximum key and ductor values; failures
        /// are logged and give an empty string, as in Get_Couch_content.
        /// </summary>
        public string Get_Couch_MaxRange()
        {
            string result = "";
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create("http://localhost:5984/inkzone-central/press_inkzone");

                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:28.0) Gecko/20100101 Firefox/28.0";

                String username = "<username>";
                String password = "<password>";
                String encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(username + ":" + password));
                encoded = "Basic " + encoded;
                httpWebRequest.Headers.Add("AUTHORIZATION", encoded);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream());
                result = streamReader.ReadToEnd();
                httpResponse.Close();
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile(ex.ToString(), (int)LogFiles.LOGTYPE.SYNCH);
                return ("");
            }
            return (result);
        }

        /// <summary>
        /// Rebuilds Units from the server's current-job JSON. Each entry of the front and back
        /// arrays becomes a unit with its name, ductor_press times 100, a color from its rgb triple
        /// taken as 0-255 values, and zonesettingsx times 100 as keys, so 0.42 becomes key 42.
        /// Densities and Measurments start as zero arrays as long as the key list. Afterwards
        /// scale_range supplies Config.MaxRangeKeys and Config.MaxRangeDuctor. Any error ends the
        /// fill silently, keeping only the units added so far.
        /// </summary>
        public void fillCouch2Struct()
        {
            try
            {
                // Cleared before the fetch, so a failed request leaves Units empty rather than
                // holding the previous job.
                Units.Clear();

                dynamic resObj = JsonConvert.DeserializeObject(Get_Couch_content());
                JobName = resObj.currentjob_name;

                // A side missing from the JSON is skipped; indexing a JSON object by an absent
                // name yields null.
                if (resObj["front"] != null)
                {
                    for (int idx = 0; idx < resObj["front"].Count; idx++)
                    {
                        IZUnit unit = new IZUnit();
                        unit.ID = (idx + 1);
                        unit.Front = true;
                        unit.Name = resObj["front"][idx].name;
                        // ductor_press is a fraction; 0.35 becomes 35 on the same percent scale as
                        // the keys.
                        unit.Ductor = resObj["front"][idx].ductor_press * 100;

                        // The triple is joined with spaces into the shape ColorFromRGB splits, and
                        // _fromCouch true keeps the values as given instead of multiplying them by
                        // 255.
                        unit.color = ColorFromRGB(unit.Name, string.Format("{0} {1} {2}", resObj["front"][idx].rgb[0], resObj["front"][idx].rgb[1], resObj["front"][idx].rgb[2]), true);

                        double[] doublepoints = Enumerable.Repeat<double>(0, (int)resObj["front"][idx].zonesettingsx.Count).ToArray();
                        unit.Densities = doublepoints;
                        unit.Measurments = doublepoints;

                        // The zone settings become the unit's keys, scaled by 100 with no capping,
                        // unlike the XML loaders.
                        double[] tmpkeys = resObj["front"][idx].zonesettingsx.ToObject<double[]>();
                        unit.NewKeys(tmpkeys.Select(x => x * 100).ToArray());
                        
                        Units.Add(unit);
                    }
                }
                if (resObj["back"] != null)
                {
                    for (int idx = 0; idx < resObj["back"].Count; idx++)
                    {
                        IZUnit unit = new IZUnit();
                        // Back IDs continue after the front count, as in the XML loaders; with 4
                        // front entries the first back unit gets 5.
                        unit.ID = resObj["front"]?.Count + idx + 1;
                        unit.Front = false;

                        unit.Name = resObj["back"][idx].name;
                        unit.Ductor = resObj["back"][idx].ductor_press * 100;

                        unit.color = ColorFromRGB(unit.Name, string.Format("{0} {1} {2}", resObj["back"][idx].rgb[0], resObj["back"][idx].rgb[1], resObj["back"][idx].rgb[2]), true);

                        double[] doublepoints = Enumerable.Repeat<double>(0, (int)resObj["back"][idx].zonesettingsx.Count).ToArray();
                        unit.Densities = doublepoints;
                        unit.Measurments = doublepoints;

                        double[] tmpkeys = resObj["back"][idx].zonesettingsx.ToObject<double[]>();
                        unit.NewKeys(tmpkeys.Select(x => x * 100).ToArray());
                        
                        Units.Add(unit);
                    }
                }
                //MAX range
                resObj = JsonConvert.DeserializeObject(Get_Couch_MaxRange());
                
                try
                {
                    // Own catch: a document without scale_range, or a failed fetch, leaves the
                    // configured maxima as they were without discarding the units already loaded.
                    Config.MaxRangeKeys = resObj.scale_range["keys"];
                    Config.MaxRangeDuctor = resObj.scale_range["ductor"];
                }
                catch { }

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region FileViewer

        /// <summary>
        /// Waits until a file stops growing. A zero length gets one 500 ms retry, then the length
        /// is polled every 10 ms until two successive reads agree: reads of 100 then 100 end the
        /// loop at once, while 100 then 150 adopts 150 and polls again. Returns true only for a
        /// stable non-zero length; a file still empty after the retry returns false. The call
        /// blocks for as long as the file keeps changing.
        /// </summary>
        private bool FileComplete(string _path)
        {
            long length = new FileInfo(_path).Length;
            if (length == 0)
            {
                Thread.Sleep(500);
                length = new FileInfo(_path).Length;
            }
            long newlength = 0;
            // newlength starts at 0 to force at least one fresh read, and a changed read resets it
            // to 0 so the next pass compares against the new length.
            while (length != newlength && length != 0)
            {
                newlength = new FileInfo(_path).Length;
                Thread.Sleep(10);
                if (length != newlength)
                {
                    length = newlength;
                    newlength = 0;
                }
            }
            // A last 50 ms pause before the caller opens the file.
            Thread.Sleep(50);
            return length == newlength && length != 0;
        }

        /// <summary>
        /// Handler passed to FindMyFiles; does nothing unless Config.ConsoleActive is set. Type 100
        /// writes Inkkeys.xml into Config.OutputPath from the current Units and returns without
        /// reading any file or calling back. Other types wait until the file is complete, rebuild
        /// Units with the matching loader, recolor from currentjob.xml in Config.CurrentJobPath and
        /// then call the callback; an incomplete file means no reload and no callback. Exceptions,
        /// including XML that fails to load, are logged by message only.
        /// </summary>
        public void NewJobFile(string _path, int _type)
        {
            if (Config.ConsoleActive == false)
            {
                return;
            }
            
            try
            {
                if (_type == 100)
                {
                    LogFiles.SaveLogFile("save inkkeys", (int)LogFiles.LOGTYPE.CRYPTO);
                    SaveInkkeyFile(Path.Combine(Config.OutputPath, "Inkkeys.xml"));
                    return;
                }

                LogFiles.SaveLogFile("nf1", (int)LogFiles.LOGTYPE.CRYPTO);

                if (FileComplete(_path) == true)
                {
                    LogFiles.SaveLogFile("nf2", (int)LogFiles.LOGTYPE.CRYPTO);
                    // A type not listed here skips the reload but still runs the recoloring and
                    // the callback with Units as they were.
                    switch (_type)
                    {
                        case (int)FindMyFiles.JOBFILE.CURRENTJOB:
                            FillStructFromCurrentKeys(_path, true);
                            break;
                        case (int)FindMyFiles.JOBFILE.AUTOPILOT:
                        case (int)FindMyFiles.JOBFILE.INKLINK:
                        case (int)FindMyFiles.JOBFILE.INKZONEXX:
                            FillStructFromNewInkKeys(_path, true);
                            break;
                    }
                    // Colors always come from currentjob.xml, even when the keys came from another
                    // file; FillRGBFromCurrentKeys applies them by position, name and side.
                    FillRGBFromCurrentKeys(Path.Combine(Config.CurrentJobPath, "currentjob.xml"));
                    if (cbNewFile != null)
                    {
                        // Called only after Units and colors are updated, so the receiver sees the
                        // complete new state.
                        cbNewFile(_type);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile($"nf- {ex.Message}", (int)LogFiles.LOGTYPE.CRYPTO);
            }
        }

        /// <summary>
        /// Rebuilds Units from a JDF job file in two passes. The first finds the Front and Back
        /// InkZoneProfile elements and makes one unit per child: Separation as name (empty when
        /// missing), mr:InkSweep as an integer ductor (0 when missing or unparsable), sRGB as color
        /// and ZoneSettingsX as keys. The second finds the Front and Back PrintCondition elements
        /// and fills Densities and Measurments of the unit with the same name and side; separations
        /// without such a unit are ignored.
        /// </summary>
        private void FillStructFromNewInkKeys(string _path, bool _senddata)
        {
            Units.Clear();
            XmlDocument xml = new XmlDocument();
            // Loading happens before the try, so a malformed file throws to NewJobFile after Units
            // has already been cleared, leaving it empty.
            xml.LoadXml(File.ReadAllText(_path).Trim());

            try
            {
                if (xml.DocumentElement.Attributes["DescriptiveName"] != null)
                {
                    JobName = xml.DocumentElement.Attributes["DescriptiveName"].InnerText;
                }

                // GetElementsByTagName searches all descendants in document order. A later element
                // with the same Side replaces the earlier one, and the scan stops once both sides
                // are set, so a second Front seen before any Back wins.
                XmlNodeList elemList = xml.DocumentElement.GetElementsByTagName("InkZoneProfile");

                XmlNode frontcolors = null;
                XmlNode backcolors = null;
                for (int it = 0; it < elemList.Count; it++)
                {
                    if (elemList[it].Attributes["Side"] != null)
                    {
                        if (elemList[it].Attributes["Side"].InnerText.CompareTo("Front") == 0)
                        {
                            frontcolors = elemList[it];
                        }
                        else if (elemList[it].Attributes["Side"].InnerText.CompareTo("Back") == 0)
                        {
                            backcolors = elemList[it];
                        }
                    }
                    if (frontcolors != null && backcolors != null)
                    {
                        break;
                    }
                }

                int keysCount = 0;

                if (frontcolors != null)
                {
                    for (int i = 0; i < frontcolors.ChildNodes.Count; i++)
                    {
                        IZUnit unit = new IZUnit();

                        // Front IDs run from 1 to the number of front children.
                        unit.ID = (i + 1);
                        unit.Front = true;
                        unit.Name = frontcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : frontcolors.ChildNodes[i].Attributes["Separation"].InnerText;

                        if (frontcolors.ChildNodes[i].Attributes["mr:InkSweep"] == null)
                        {
                            unit.Ductor = (0);
                        }
                        else
                        {
                            int temp = 0;
                            int.TryParse(frontcolors.ChildNodes[i].Attributes["mr:InkSweep"].InnerText, out temp);
                            unit.Ductor = (temp);
                        }

                        // A missing sRGB becomes "0", which is not three parts, so ColorFromRGB
                        // falls back to a color named after the separation.
                        unit.color = ColorFromRGB(unit.Name, frontcolors.ChildNodes[i].Attributes["sRGB"] == null ? "0" : frontcolors.ChildNodes[i].Attributes["sRGB"].InnerText);

                        if (frontcolors.ChildNodes[i].Attributes["ZoneSettingsX"] != null)
                        {
                            // Values are space-separated fractions with '.' as decimal point;
                            // swapping in the culture's separator lets TryParse read them under
                            // the current culture.
                            string[] keys = frontcolors.ChildNodes[i].Attributes["ZoneSettingsX"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                            double keyval = 0;
                            // The key array is sized to the number of entries first, so SetKey
                            // below fills positions 0 to count-1.
                            unit.NewKeys(new double[keys.Count()]);
                            for (int j = 0; j < keys.Count(); j++)
                            {
                                double.TryParse(keys[j], out keyval);
                                // Fractions of 1 or more are capped at 0.995 before scaling to
                                // percent: "0.42" becomes 42, "1.2" becomes 99.5, and text that
                                // does not parse becomes 0.
                                if (keyval >= 1)
                                {
                                    keyval = 0.995;
                                }
                                keyval *= 100;
                                unit.SetKey(j, keyval);
                            }
                            if (keys.Count() > keysCount)
                            {
                                keysCount = keys.Count();
                            }
                        }
                        Units.Add(unit);
                    }
                }
                if (backcolors != null)
                {
                    for (int i = 0; i < backcolors.ChildNodes.Count; i++)
                    {
                        IZUnit unit = new IZUnit();
                        if (frontcolors != null)
                        {
                            // Back IDs continue after all front children, so 4 front children make
                            // the first back unit ID 5; with no front profile they start at 1.
                            unit.ID = frontcolors.ChildNodes.Count + i + 1;
                        }
                        else
                        {
                            unit.ID = (i + 1);
                        }

                        unit.Front = false;
                        unit.Name = backcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : backcolors.ChildNodes[i].Attributes["Separation"].InnerText;

                        if (backcolors.ChildNodes[i].Attributes["mr:InkSweep"] == null)
                        {
                            unit.Ductor = (0);
                        }
                        else
                        {
                            int temp = 0;
                            int.TryParse(backcolors.ChildNodes[i].Attributes["mr:InkSweep"].InnerText, out temp);
                            unit.Ductor = (temp);
                        }

                        unit.color = ColorFromRGB(unit.Name, backcolors.ChildNodes[i].Attributes["sRGB"] == null ? "0" : backcolors.ChildNodes[i].Attributes["sRGB"].InnerText);

                        if (backcolors.ChildNodes[i].Attributes["ZoneSettingsX"] != null)
                        {
                            string[] keys = backcolors.ChildNodes[i].Attributes["ZoneSettingsX"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                            double keyval = 0;
                            unit.NewKeys(new double[keys.Count()]);
                            for (int j = 0; j < keys.Count(); j++)
                            {
                                double.TryParse(keys[j], out keyval);

                                if (keyval >= 1)
                                {
                                    keyval = 0.995;
                                }
                                keyval *= 100;
                                unit.SetKey(j, keyval);
                            }
                            if (keys.Count() > keysCount)
                            {
                                keysCount = keys.Count();
                            }
                        }
                        Units.Add(unit);
                    }
                }
                // Second pass: densities are attached to the units created above by name and side,
                // not by position.
                elemList = xml.DocumentElement.GetElementsByTagName("PrintCondition");
                frontcolors = null;
                backcolors = null;
                for (int it = 0; it < elemList.Count; it++)
                {
                    if (elemList[it].Attributes["Side"] != null)
                    {
                        if (elemList[it].Attributes["Side"].InnerText.CompareTo("Front") == 0)
                        {
                            frontcolors = elemList[it];
                        }
                        else if (elemList[it].Attributes["Side"].InnerText.CompareTo("Back") == 0)
                        {
                            backcolors = elemList[it];
                        }
                    }
                    if (frontcolors != null && backcolors != null)
                    {
                        break;
                    }
                }

                string sval = "";
                if (frontcolors != null)
                {
                    for (int i = 0; i < frontcolors.ChildNodes.Count; i++)
                    {
                        sval = frontcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : frontcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        // FindIndex returns the first front unit with this name, so with duplicate
                        // names only the first one receives the densities.
                        int Idx = Units.FindIndex(x => (x.Name.CompareTo(sval) == 0 && x.Front == true));
                        if (Idx >= 0)
                        {
                            IZUnit unit = Units[Idx];
                            if (frontcolors.ChildNodes[i].Attributes["Density"] != null)
                            {
                                string[] keys = frontcolors.ChildNodes[i].Attributes["Density"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);

                                    // Densities get the same 0.995 cap and percent scaling as the
                                    // keys, so 1.45 is stored as 99.5.
                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Densities = doublepoints;
                            }
                            // Measured values are parsed like the target densities but go to
                            // Measurments; either attribute may be missing without affecting the
                            // other.
                            if (frontcolors.ChildNodes[i].Attributes["MeasuredDensity"] != null)
                            {
                                string[] keys = frontcolors.ChildNodes[i].Attributes["MeasuredDensity"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);

                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Measurments = doublepoints;
                            }
                            // Stores the updated unit back in its slot of the list.
                            Units[Idx] = unit;
                        }
                    }
                }
                if (backcolors != null)
                {
                    for (int i = 0; i < backcolors.ChildNodes.Count; i++)
                    {
                        sval = backcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : backcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        // Requiring Front false means a back separation never updates a front unit
                        // with the same name.
                        int Idx = Units.FindIndex(x => (x.Name.CompareTo(sval) == 0 && x.Front == false));
                        if (Idx >= 0)
                        {
                            IZUnit unit = Units[Idx];
                            if (backcolors.ChildNodes[i].Attributes["Density"] != null)
                            {
                                string[] keys = backcolors.ChildNodes[i].Attributes["Density"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);
                                    
                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Densities = doublepoints;
                            }
                            if (backcolors.ChildNodes[i].Attributes["MeasuredDensity"] != null)
                            {
                                string[] keys = backcolors.ChildNodes[i].Attributes["MeasuredDensity"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);

                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Measurments = doublepoints;
                            }
                            Units[Idx] = unit;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile(ex.ToString(), (int)LogFiles.LOGTYPE.CRYPTO);
            }
        }
        
        /// <summary>
        /// Same parsing as FillStructFromNewInkKeys, used here for currentjob files: units from the
        /// Front and Back InkZoneProfile children, then densities from PrintCondition matched by
        /// separation name and side.
        /// </summary>
        private void FillStructFromCurrentKeys(string _path, bool _senddata)
        {
            Units.Clear();
            XmlDocument xml = new XmlDocument();
            // Parsed outside the try, so a load failure reaches NewJobFile's catch with Units
            // already empty.
            xml.LoadXml(File.ReadAllText(_path).Trim());

            try
            {
                if (xml.DocumentElement.Attributes["DescriptiveName"] != null)
                {
                    JobName = xml.DocumentElement.Attributes["DescriptiveName"].InnerText;
                }

                XmlNodeList elemList = xml.DocumentElement.GetElementsByTagName("InkZoneProfile");

                XmlNode frontcolors = null;
                XmlNode backcolors = null;
                for (int it = 0; it < elemList.Count; it++)
                {
                    if (elemList[it].Attributes["Side"] != null)
                    {
                        if (elemList[it].Attributes["Side"].InnerText.CompareTo("Front") == 0)
                        {
                            frontcolors = elemList[it];
                        }
                        else if (elemList[it].Attributes["Side"].InnerText.CompareTo("Back") == 0)
                        {
                            backcolors = elemList[it];
                        }
                    }
                    if (frontcolors != null && backcolors != null)
                    {
                        break;
                    }
                }

                int keysCount = 0;

                if (frontcolors != null)
                {
                    for (int i = 0; i < frontcolors.ChildNodes.Count; i++)
                    {
                        IZUnit unit = new IZUnit();

                        unit.ID = (i + 1);
                        unit.Front = true;
                        unit.Name = frontcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : frontcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        if (frontcolors.ChildNodes[i].Attributes["mr:InkSweep"] == null)
                        {
                            unit.Ductor = (0);
                        }
                        else
                        {
                            int temp = 0;
                            int.TryParse(frontcolors.ChildNodes[i].Attributes["mr:InkSweep"].InnerText, out temp);
                            unit.Ductor = (temp);
                        }

                        unit.color = ColorFromRGB(unit.Name, frontcolors.ChildNodes[i].Attributes["sRGB"] == null ? "0" : frontcolors.ChildNodes[i].Attributes["sRGB"].InnerText);

                        if (frontcolors.ChildNodes[i].Attributes["ZoneSettingsX"] != null)
                        {
                            string[] keys = frontcolors.ChildNodes[i].Attributes["ZoneSettingsX"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                            double keyval = 0;
                            unit.NewKeys(new double[keys.Count()]);
                            for (int j = 0; j < keys.Count(); j++)
                            {
                                double.TryParse(keys[j], out keyval);
                                // Capped at 0.995 and scaled to percent as in the other loader, so
                                // "1" is stored as 99.5.
                                if (keyval >= 1)
                                {
                                    keyval = 0.995;
                                }
                                keyval *= 100;
                                unit.SetKey(j, keyval);
                            }
                            if (keys.Count() > keysCount)
                            {
                                keysCount = keys.Count();
                            }
                        }
                        Units.Add(unit);
                    }
                }
                if (backcolors != null)
                {
                    for (int i = 0; i < backcolors.ChildNodes.Count; i++)
                    {
                        IZUnit unit = new IZUnit();
                        if (frontcolors != null)
                        {
                            // Back IDs follow the front children, so the combined IDs stay unique
                            // across both sides.
                            unit.ID = frontcolors.ChildNodes.Count + i + 1;
                        }
                        else
                        {
                            unit.ID = (i + 1);
                        }

                        unit.Front = false;
                        unit.Name = backcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : backcolors.ChildNodes[i].Attributes["Separation"].InnerText;

                        if (backcolors.ChildNodes[i].Attributes["mr:InkSweep"] == null)
                        {
                            unit.Ductor = (0);
                        }
                        else
                        {
                            int temp = 0;
                            int.TryParse(backcolors.ChildNodes[i].Attributes["mr:InkSweep"].InnerText, out temp);
                            unit.Ductor = (temp);
                        }

                        unit.color = ColorFromRGB(unit.Name, backcolors.ChildNodes[i].Attributes["sRGB"] == null ? "0" : backcolors.ChildNodes[i].Attributes["sRGB"].InnerText);

                        if (backcolors.ChildNodes[i].Attributes["ZoneSettingsX"] != null)
                        {
                            string[] keys = backcolors.ChildNodes[i].Attributes["ZoneSettingsX"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                            double keyval = 0;
                            unit.NewKeys(new double[keys.Count()]);
                            for (int j = 0; j < keys.Count(); j++)
                            {
                                double.TryParse(keys[j], out keyval);

                                if (keyval >= 1)
                                {
                                    keyval = 0.995;
                                }
                                keyval *= 100;
                                unit.SetKey(j, keyval);
                            }
                            if (keys.Count() > keysCount)
                            {
                                keysCount = keys.Count();
                            }
                        }
                        Units.Add(unit);
                    }
                }
                // Densities are matched to units by separation name and side, so the order of
                // PrintCondition children does not matter.
                elemList = xml.DocumentElement.GetElementsByTagName("PrintCondition");
                frontcolors = null;
                backcolors = null;
                for (int it = 0; it < elemList.Count; it++)
                {
                    if (elemList[it].Attributes["Side"] != null)
                    {
                        if (elemList[it].Attributes["Side"].InnerText.CompareTo("Front") == 0)
                        {
                            frontcolors = elemList[it];
                        }
                        else if (elemList[it].Attributes["Side"].InnerText.CompareTo("Back") == 0)
                        {
                            backcolors = elemList[it];
                        }
                    }
                    if (frontcolors != null && backcolors != null)
                    {
                        break;
                    }
                }
                string sval = "";
                if (frontcolors != null)
                {
                    for (int i = 0; i < frontcolors.ChildNodes.Count; i++)
                    {
                        sval = frontcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : frontcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        // The first front unit with the same name receives the densities;
                        // unmatched names are skipped.
                        int Idx = Units.FindIndex(x => (x.Name.CompareTo(sval) == 0 && x.Front == true));
                        if (Idx >= 0)
                        {
                            IZUnit unit = Units[Idx];
                            if (frontcolors.ChildNodes[i].Attributes["Density"] != null)
                            {
                                string[] keys = frontcolors.ChildNodes[i].Attributes["Density"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);

                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Densities = doublepoints;
                            }
                            if (frontcolors.ChildNodes[i].Attributes["MeasuredDensity"] != null)
                            {
                                string[] keys = frontcolors.ChildNodes[i].Attributes["MeasuredDensity"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);

                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Measurments = doublepoints;
                            }
                            Units[Idx] = unit;
                        }
                    }
                }
                if (backcolors != null)
                {
                    for (int i = 0; i < backcolors.ChildNodes.Count; i++)
                    {
                        sval = backcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : backcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        // Front false keeps back separations from touching front units of the same
                        // name.
                        int Idx = Units.FindIndex(x => (x.Name.CompareTo(sval) == 0 && x.Front == false));
                        if (Idx >= 0)
                        {
                            IZUnit unit = Units[Idx];
                            if (backcolors.ChildNodes[i].Attributes["Density"] != null)
                            {
                                string[] keys = backcolors.ChildNodes[i].Attributes["Density"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);
                                    
                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Densities = doublepoints;
                            }
                            if (backcolors.ChildNodes[i].Attributes["MeasuredDensity"] != null)
                            {
                                string[] keys = backcolors.ChildNodes[i].Attributes["MeasuredDensity"].InnerText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Trim().Split(' ');
                                double keyval = 0;
                                double[] doublepoints = new double[keys.Count()];
                                for (int j = 0; j < keys.Count(); j++)
                                {
                                    double.TryParse(keys[j], out keyval);

                                    if (keyval >= 1)
                                    {
                                        keyval = 0.995;
                                    }
                                    keyval *= 100;
                                    doublepoints[j] = keyval;
                                }
                                unit.Measurments = doublepoints;
                            }
                            Units[Idx] = unit;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile(ex.ToString(), (int)LogFiles.LOGTYPE.CRYPTO);
            }
        }

        /// <summary>
        /// Recolors existing units from the sRGB values of a job file without rebuilding them. A
        /// single index walks the front children and then the back children, so Units must be in
        /// the same order as the file. A color is applied only when the unit at that index has the
        /// same name and side; every child advances the index whether or not it matched. Errors are
        /// logged and leave the remaining units with their previous colors.
        /// </summary>
        private void FillRGBFromCurrentKeys(string _path)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(File.ReadAllText(_path).Trim());
                XmlNodeList elemList = xml.DocumentElement.GetElementsByTagName("InkZoneProfile");
                XmlNode frontcolors = null;
                XmlNode backcolors = null;
                for (int it = 0; it < elemList.Count; it++)
                {
                    if (elemList[it].Attributes["Side"] != null)
                    {
                        if (elemList[it].Attributes["Side"].InnerText.CompareTo("Front") == 0)
                        {
                            frontcolors = elemList[it];
                        }
                        else if (elemList[it].Attributes["Side"].InnerText.CompareTo("Back") == 0)
                        {
                            backcolors = elemList[it];
                        }
                    }
                    if (frontcolors != null && backcolors != null)
                    {
                        break;
                    }
                }
                // Shared by both sides, so the first back child is compared with the unit just
                // after the last front position.
                int index = 0;
                if (frontcolors != null)
                {
                    for (int i = 0; i < frontcolors.ChildNodes.Count; i++)
                    {
                        string unitname = frontcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : frontcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        // The bound check stops extra children in the file from indexing past the
                        // end of Units.
                        if (index < this.Units.Count)
                        {
                            if ((unitname == this.Units[index].Name) && (this.Units[index].Front == true))
                            {
                                this.Units[index].color = ColorFromRGB(unitname, frontcolors.ChildNodes[i].Attributes["sRGB"] == null ? "0" : frontcolors.ChildNodes[i].Attributes["sRGB"].InnerText);
                            }
                        }
                        index++;
                    }
                }
                if (backcolors != null)
                {
                    for (int i = 0; i < backcolors.ChildNodes.Count; i++)
                    {
                        string unitname = backcolors.ChildNodes[i].Attributes["Separation"] == null ? "" : backcolors.ChildNodes[i].Attributes["Separation"].InnerText;
                        if (index < this.Units.Count)
                        {
                            if ((unitname == this.Units[index].Name) && (this.Units[index].Front == false))
                            {
                                this.Units[index].color = ColorFromRGB(unitname, backcolors.ChildNodes[i].Attributes["sRGB"] == null ? "0" : backcolors.ChildNodes[i].Attributes["sRGB"].InnerText);
                            }
                        }
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile(ex.ToString(), (int)LogFiles.LOGTYPE.CRYPTO);
            }
        }
        #endregion

        #region MISC
        /// <summary>
        /// Turns a space-separated triple into a color. With three parts, each is parsed with '.'
        /// read as the decimal point, and a part that does not parse gives channel 0; file values
        /// are fractions scaled by 255, so "1 0.5 0" gives (255, 127, 0) after truncation, while
        /// _fromCouch values are used as given. Any other shape tries the unit name as a known
        /// color, such as Black, else OrangeRed. A channel outside 0-255 makes FromArgb throw,
        /// which also yields OrangeRed; the initial Orange is always overwritten.
        /// </summary>
        private System.Drawing.Color ColorFromRGB(string _unitName, string _rgb, bool _fromCouch = false)
        {
            _rgb = _rgb.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            Color out_color;
            out_color = System.Drawing.Color.Orange;

            try
            {
                string[] rgb = _rgb.Split(' ');
                if (rgb.Length == 3)
                {
                    double dblRGB;
                    double.TryParse(rgb[0], out dblRGB);
                    double dblRGBG;
                    double.TryParse(rgb[1], out dblRGBG);
                    double dblRGBB;
                    double.TryParse(rgb[2], out dblRGBB);

                    if (_fromCouch == false)
                    {
                        dblRGB *= 255;
                        dblRGBG *= 255;
                        dblRGBB *= 255;
                    }

                    out_color = System.Drawing.Color.FromArgb((int)dblRGB, (int)dblRGBG, (int)dblRGBB);
                    
                }
                else
                {
                    // FromName accepts any name, so IsKnownColor is what tells a real color name
                    // from a separation name such as a spot ink.
                    out_color = System.Drawing.Color.FromName(_unitName);
                    if (out_color.IsKnownColor == false)
                    {
                        out_color = System.Drawing.Color.OrangeRed;
                    }
                }
            }
            catch
            {
                out_color = System.Drawing.Color.OrangeRed;
            }
            return (out_color);
        }
        #endregion

        /// <summary>
        /// Записываем файл с настройками зон
        /// </summary>
        /// <param name="_path"></param>
        public void SaveInkkeyFile(string _path)
        {
            // Builds the per-side InkZoneProfile elements in a scratch XmlDocument, then pastes
            // its markup into a fixed JDF template and writes the text to _path. The scratch root
            // carries SheetName S1 and holds a Front and a Back element, each with one
            // InkZoneProfile per unit of that side carrying Separation, ZoneSettingsX and
            // mr:InkSweep. A side without units is removed again, and with no units at all the
            // root stays empty.
            XmlDocument xml = new XmlDocument();
            XmlNode inkZoneProfile = xml.CreateElement("InkZoneProfile");
            XmlAttribute it = xml.CreateAttribute("SheetName");
            it.Value = "S1";
            inkZoneProfile.Attributes.Append(it);
            xml.AppendChild(inkZoneProfile);
            string keys = "";
            string str = "";
            if (this.Units.Count > 0)
            {
                bool isKeysEx = false;

                // Appended before the units are known; isKeysEx records whether any front unit was
                // added, so an empty Front element can be removed afterwards.
                XmlNode Front = xml.CreateElement("InkZoneProfile");
                XmlAttribute Side = xml.CreateAttribute("Side");
                Side.Value = "Front";
                Front.Attributes.Append(Side);
                inkZoneProfile.AppendChild(Front);
                for (int it2 = 0; it2 < this.Units.Count; it2++)
                {
                    if (this.Units[it2].Front)
                    {
                        XmlNode inkZoneProfile1 = xml.CreateElement("InkZoneProfile");
                        XmlAttribute Separation = xml.CreateAttribute("Separation");
                        Separation.Value = this.Units[it2].Name;
                        inkZoneProfile1.Attributes.Append(Separation);
                        XmlAttribute ZoneSettingsX = xml.CreateAttribute("ZoneSettingsX");
                        keys = "";
                        for (int i = 0; i < this.Units[it2].KeysCount; i++)
                        {
                            // Keys go back to fractions with three decimals, so key 42 is written
                            // as 0.420, using the current culture's decimal separator and single
                            // spaces between values.
                            keys = keys + ((i > 0) ? " " : "") + string.Format("{0:F3}", this.Units[it2].GetKey(i) / 100);
                        }
                        ZoneSettingsX.Value = keys;
                        inkZoneProfile1.Attributes.Append(ZoneSettingsX);
                        XmlAttribute InkSweep = xml.CreateAttribute("mr:InkSweep");
                        // The ductor is written unscaled, matching how the XML loaders read
                        // mr:InkSweep as a plain integer.
                        InkSweep.Value = string.Format("{0}", this.Units[it2].Ductor);
                        inkZoneProfile1.Attributes.Append(InkSweep);
                        Front.AppendChild(inkZoneProfile1);
                        isKeysEx = true;
                    }
                }
                if (!isKeysEx)
                {
                    inkZoneProfile.RemoveChild(Front);
                }

                isKeysEx = false;

                XmlNode Back = xml.CreateElement("InkZoneProfile");
                XmlAttribute Side1 = xml.CreateAttribute("Side");
                Side1.Value = "Back";
                Back.Attributes.Append(Side1);
                inkZoneProfile.AppendChild(Back);
                for (int it2 = 0; it2 < this.Units.Count; it2++)
                {
                    if (!this.Units[it2].Front)
                    {
                        XmlNode inkZoneProfile1 = xml.CreateElement("InkZoneProfile");
                        XmlAttribute Separation = xml.CreateAttribute("Separation");
                        // On the back side a unit named dummy in any letter case is written as
                        // DummyColor; front units keep their names as they are.
                        Separation.Value = (this.Units[it2].Name.ToUpper().CompareTo("DUMMY") == 0) ? "DummyColor" : this.Units[it2].Name;
                        inkZoneProfile1.Attributes.Append(Separation);
                        XmlAttribute ZoneSettingsX = xml.CreateAttribute("ZoneSettingsX");
                        keys = "";
                        for (int i = 0; i < this.Units[it2].KeysCount; i++)
                        {
                            keys = keys + ((i > 0) ? " " : "") + string.Format("{0:F3}", this.Units[it2].GetKey(i) /100);
                        }
                        ZoneSettingsX.Value = keys;
                        inkZoneProfile1.Attributes.Append(ZoneSettingsX);
                        XmlAttribute InkSweep = xml.CreateAttribute("mr:InkSweep");
                        InkSweep.Value = string.Format("{0}", this.Units[it2].Ductor);
                        inkZoneProfile1.Attributes.Append(InkSweep);
                        Back.AppendChild(inkZoneProfile1);
                        isKeysEx = true;
                    }
                }
                if (!isKeysEx)
                {
                    inkZoneProfile.RemoveChild(Back);
                }
            }
            // Template with three placeholders: #JobID# and #DescriptiveName# both receive the
            // escaped job name, and #InkZoneProfile# receives the scratch document's markup inside
            // the SIG1 signature element. The mr prefix is declared on the template's root
            // element.
            str = "<JDF xmlns=\"http://www.CIP4.org/JDFSchema_1_1\" xmlns:mr=\"http://www.man-roland.de\" ID=\"n0001\" Type=\"ProcessGroup\" Category=\"Printing\" Types=\"InkZoneCalculation ConventionalPrinting\" JobID=\"#JobID#\" Status=\"Waiting\" Version=\"1.2\" ICSVersions=\"MISCPS_L1-1.0\" DescriptiveName=\"#DescriptiveName#\">\n<ResourcePool>\n<InkZoneProfile ID=\"r0013\" Class=\"Parameter\" Status=\"Available\" PartIDKeys=\"SignatureName SheetName Side Separation\" DescriptiveName=\"Schieberwerte von DI\" ZoneWidth=\"85.03937\" mr:Type=\"Slider\">\n<InkZoneProfile SignatureName=\"SIG1\">\n#InkZoneProfile#\n</InkZoneProfile>\n</InkZoneProfile>\n<Preview ID=\"r0012.2\" Class=\"Parameter\" Status=\"Available\" PartIDKeys=\"SignatureName SheetName Side\" PreviewFileType=\"PNG\" DescriptiveName=\"png-Files for preview\" PreviewUsage=\"Viewable\">\n<Preview SignatureName=\"SIG1\">\n<Preview SheetName=\"S1\">\n<Preview Side=\"Front\" URL=\"default.png\"/>\n</Preview>\n</Preview>\n</Preview>\n</ResourcePool>\n</JDF>";
            // SecurityElement.Escape replaces XML special characters, so a job name containing &
            // or quotes keeps the attributes well formed.
            str = str.Replace("#JobID#", System.Security.SecurityElement.Escape(JobName));
            str = str.Replace("#DescriptiveName#", System.Security.SecurityElement.Escape(JobName));
            str = str.Replace("#InkZoneProfile#", xml.InnerXml);
            // Puts the mr prefix on any InkSweep attribute name serialized without it; a name
            // already written as mr:InkSweep has a colon, not a space, before InkSweep and is left
            // as it is.
            str = str.Replace(" InkSweep", " mr:InkSweep");
            SaveFile(_path, str);
        }

        /// <summary>
        /// Overwrites _path with _content. Exceptions go back to the caller; when called from
        /// NewJobFile, its catch logs them.
        /// </summary>
        private void SaveFile(string _path, string _content)
        {
            try
            {
                StreamWriter sw = new StreamWriter(_path);
                sw.Write(_content);
                sw.Close();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }
}
