/*
 * Loads language tables from JSON files in a folder into a static list and looks up text by
 * language and key. Each language is named by its file name without extension. Until LoadLangs
 * runs, GetLangs is empty and GetDesc returns null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MelmeRia
{
    class Lang
    {
        private struct stKey
        {
            public string id;
            public string desc;
        }
        private struct stLang
        {
            public string ID;
            public JObject Keys;
        }
        /// <summary>
        /// Filled only by LoadLangs and never cleared, so later calls add to it.
        /// </summary>
        private static List<stLang> langs=new List<stLang>();

        public static void LoadLangs(string _path)
        {
            string[] files = Directory.GetFiles(_path, "*.json");
            foreach (string f in files)
            {
                stLang newLang = new stLang();
                string id = Path.GetFileNameWithoutExtension(f);
                // Case-sensitive ID check: an ID already loaded, from this or an earlier folder,
                // keeps its first table.
                if (langs.FindIndex(l => l.ID == id) < 0)
                {
                    try
                    {
                        // Reads the JSON from a copy made beside the file, then deletes the copy;
                        // any failure to copy, read or parse skips that file silently.
                        string temp = f + "sil";
                        File.Copy(f, temp, true);
                        var json = File.ReadAllText(temp);
                        File.Delete(temp);
                        newLang.Keys = JObject.Parse(json);
                        newLang.ID = id;
                        langs.Add(newLang);
                    }
                    catch
                    {
                    }
                }
            }
        }
        public static List<string> GetLangs()
        {
            List<string> ret = new List<string>();
            var count = langs.Count();
            for (int i = 0; i < count; i++)
            {
                ret.Add(langs[i].ID);
            }
            return ret;
        }
        public static string GetDesc(string _lang,string _id,bool _firstLetterUp=false)
        {
            if (_lang != null && _id != null)
            {
                // Language match ignores case; with no match Find returns a default struct whose
                // null ID leads to the null result.
                stLang l = langs.Find(f => f.ID.ToUpper() == _lang.ToUpper());
                if (l.ID != null)
                {
                    // A missing key yields null, so missing and empty values both end in null.
                    string sRet = (string)l.Keys[_id];
                    if (sRet != "" && sRet != null)
                    {
                        if (_firstLetterUp)
                        {
                            // Capitalises the first letter and lowercases the rest, e.g. "hELLO
                            // wORLD" becomes "Hello world".
                            string sFirst = char.ToUpper(sRet[0]).ToString();
                            if (sRet.Length > 1)
                            {
                                sFirst += sRet.Substring(1).ToLower();
                            }
                            return sFirst;
                        }
                        else
                        {
                            return sRet;
                        }
                    }
                }
            }
            return null;
        }
    }
}
