/*
 * Keeps a reading record and password per view in a static map, which init loads from
 * AppData/record beside the executable and save writes back in full. The getters and setRecord act
 * on the entry keyed by currentView.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace LocalManga.util
{
    class Record
    {
        public static String currentView = null;
        public static String currentPwd = "";
        public static Dictionary<String, RecordEntry> recordMap = new Dictionary<String, RecordEntry>();

        /// <summary>
        /// Returns null when currentView is null or has no entry, since both exceptions land in the
        /// catch.
        /// </summary>
        public static String getRecord()
        {
            try
            {
                return recordMap[currentView].record;
            }
            catch
            {
                return null;
            }
        }

        public static String getPassword()
        {
            try
            {
                return recordMap[currentView].passwd;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the whole entry, so the stored password becomes currentPwd; nothing is stored
        /// without a current view.
        /// </summary>
        public static void setRecord(String record)
        {
            if (currentView == null) return;
            recordMap[currentView] = new RecordEntry(record, currentPwd);
        }

        /// <summary>
        /// A null or known key returns false and leaves the existing entry untouched.
        /// </summary>
        public static bool addNewRecord(String key)
        {
            if (key == null) return false;
            if (recordMap.ContainsKey(key)) return false;
            recordMap[key] = new RecordEntry("", "");
            return true;
        }

        public static void deleteRecord(String key)
        {
            if (recordMap.ContainsKey(key))
            {
                recordMap.Remove(key);

                // The cover file is removed with the entry; delete failures are ignored.
                String coverpath = BookInfo.getCoverPath(key);
                try
                {
                    if (File.Exists(coverpath))
                        File.Delete(coverpath);
                }
                catch { }
            }
        }

        public static void init()
        {
            try
            {
                if (!File.Exists(Application.StartupPath + "/AppData/record")) return;
                StreamReader sr = new StreamReader(Application.StartupPath + "/AppData/record");
                string history = sr.ReadToEnd();
                sr.Close();

                // Fields are separated by CR, so key a, CR, 12, CR, pw gives key a, record 12,
                // password pw.
                String[] lines = history.Split('\n');
                foreach (String line in lines)
                {
                    if (line.IndexOf("\r") >= 0)
                    {
                        try
                        {
                            String key = line.Substring(0, line.IndexOf("\r")).Trim();
                            String others = line.Substring(line.IndexOf("\r") + 1);
                            String record = others.Substring(0, others.IndexOf("\r")).Trim();
                            String passwd = others.Substring(others.IndexOf("\r") + 1).Trim();
                            // With only one CR on a line Substring throws, and a repeated key
                            // makes Add throw; either way that line is skipped.
                            recordMap.Add(key, new RecordEntry(record, passwd));
                        }
                        catch { }
                    }
                }
            }
            catch
            {
                MessageBox.Show("初始化阅览记录时失败了。");
            }
        }

        public static void save()
        {
            StringBuilder recordlist = new StringBuilder();
            foreach (KeyValuePair<String, RecordEntry> entry in recordMap)
            {
                recordlist.Append(entry.Key).Append("\r").Append(
                                    entry.Value.record).Append("\r").Append(
                                            entry.Value.passwd).Append("\n");
            }

            // Rewrites the file in the layout init reads, and write errors are not caught.
            StreamWriter sw = new StreamWriter(Application.StartupPath + "/AppData/record");
            sw.Write(recordlist.ToString());
            sw.Flush();
            sw.Close();
        }

    }
}
