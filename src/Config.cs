/*
 * Stores the application's settings as strings in one static dictionary and converts them to int,
 * decimal, bool or string on request. Before anything is read, readCfg is run; it loads built-in
 * defaults and then replaces them with key=value lines from AppData/setting.cfg under the startup
 * folder. setValue changes the dictionary in memory only. saveCfg writes the whole dictionary back
 * to the same file in the format readCfg reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LocalManga
{
    class Config
    {
        public const string VIEW_LOCATION_X = "VIEW_LOCATION_X";
        public const string VIEW_LOCATION_Y = "VIEW_LOCATION_Y";
        public const string VIEW_SIZE_WIDTH = "VIEW_SIZE_WIDTH";
        public const string VIEW_SIZE_HEIGHT = "VIEW_SIZE_HEIGHT";
        public const string VIEW_ZOOM = "VIEW_ZOOM";
        public const string VIEW_WINDOW_STATUS = "VIEW_WINDOW_STATUS";
        public const string VIEW_IMG_FIT = "VIEW_IMG_FIT";
        public const string VIEW_DIRECTION = "VIEW_DIRECTION";
        public const string VIEW_TURNPAGE_EFFECT = "VIEW_TURNPAGE_EFFECT";
        public const string VIEW_SPLITE = "VIEW_SPLITE";
        public const string VIEW_ORDER_SYSTEM = "VIEW_ORDER_SYSTEM";
        public const string VIEW_BACKCOLOR_RED = "VIEW_BACKCOLOR_RED";
        public const string VIEW_BACKCOLOR_GREEN = "VIEW_BACKCOLOR_GREEN";
        public const string VIEW_BACKCOLOR_BLUE = "VIEW_BACKCOLOR_BLUE";
        public const string VIEW_KEYMOVE_OPPO = "VIEW_KEYMOVE_OPPO";
        public const string VIEW_KEYMOVE_STEP = "VIEW_KEYMOVE_STEP";
        public const string VIEW_KEYMOVE_WITHOUTTURN = "VIEW_KEYMOVE_WITHOUTTURN";
        public const string VIEW_MOUSE_BOUNDEXACT = "VIEW_MOUSE_BOUNDEXACT";
        public const string VIEW_WITHOUT_GESTURES = "VIEW_WITHOUT_GESTURES";
        public const string VIEW_BLANK_FUNCTION = "VIEW_BLANK_FUNCTION";
        public const string VIEW_CLICK_FUNCTION = "VIEW_CLICK_FUNCTION";
        public const string VIEW_DCLICK_FUNCTION = "VIEW_DCLICK_FUNCTION";
        public const string VIEW_AUTO_NEXT = "VIEW_AUTO_NEXT";
        public const string VIEW_WITHOUT_SUBFOLDER = "VIEW_WITHOUT_SUBFOLDER";

        public const string SHELF_LOCATION_X = "SHELF_LOCATION_X";
        public const string SHELF_LOCATION_Y = "SHELF_LOCATION_Y";
        public const string SHELF_SIZE_WIDTH = "SHELF_SIZE_WIDTH";
        public const string SHELF_SIZE_HEIGHT = "SHELF_SIZE_HEIGHT";
        public const string SHELF_WINDOW_STATE = "SHELF_WINDOW_STATE";

        public const string VIEW_DIRECT_NORECORD = "VIEW_DIRECT_NORECORD";
        public const string BOOKINFO_DELTO_DIRS = "BOOKINFO_DELTO_DIRS";
        public const string SHELF_NO_BK = "SHELF_NO_BK";
        public const string SHELF_COVER_CURRENTPIC = "SHELF_COVER_CURRENTPIC";
        public const string SHELF_ORDER = "SHELF_ORDER";
        /// <summary>
        /// Holds every setting as text, keyed by the constants above; the typed getters parse it on
        /// every call, so a stored value is never checked when it is set.
        /// </summary>
        private static Dictionary<string, string> cfgMap = new Dictionary<string, string>();

        /// <summary>
        /// A missing key (the indexer throws) and text that will not parse both return 0, so
        /// callers cannot tell "absent" from zero; e.g. "1.5" stored under VIEW_ZOOM gives 0 here
        /// but 1.5 from getFloat.
        /// </summary>
        public static int getInt(string key)
        {
            try
            {
                return int.Parse(cfgMap[key]);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// decimal.Parse uses the current culture, so whether "1.5" reads as 1.5 depends on the
        /// decimal separator in effect; a failure returns 0.
        /// </summary>
        public static decimal getFloat(string key)
        {
            try
            {
                return decimal.Parse(cfgMap[key]);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns null for a key that has never been set, which callers need to handle.
        /// </summary>
        public static string getStr(string key)
        {
            try
            {
                return cfgMap[key];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// bool.Parse ignores case, and setValue stores a bool as "True" or "False", so values
        /// round-trip; any other text, or a missing key, gives false.
        /// </summary>
        public static bool getBool(string key)
        {
            try
            {
                return bool.Parse(cfgMap[key]);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Values are kept through ToString, so a null value throws NullReferenceException here.
        /// </summary>
        public static void setValue(string key, Object value)
        {
            cfgMap[key] = value.ToString();
        }

        /// <summary>
        /// Defaults are written first so that lines in the file override them and keys the file
        /// lacks keep them; if the file does not exist, only the defaults are in effect.
        /// </summary>
        public static void readCfg()
        {
            cfgMap[VIEW_KEYMOVE_STEP] = "100";
            cfgMap[VIEW_MOUSE_BOUNDEXACT] = "5";
            cfgMap[VIEW_LOCATION_X] = "300";
            cfgMap[VIEW_LOCATION_Y] = "200";
            cfgMap[SHELF_LOCATION_X] = "300";
            cfgMap[SHELF_LOCATION_Y] = "200";
            // The sizes start at the windows' minimum sizes, which Mono does not enforce on a
            // size of 0.
            cfgMap[SHELF_SIZE_WIDTH] = "350";
            cfgMap[SHELF_SIZE_HEIGHT] = "375";
            cfgMap[VIEW_SIZE_WIDTH] = "350";
            cfgMap[VIEW_SIZE_HEIGHT] = "350";
            cfgMap[VIEW_ZOOM] = "1";
            cfgMap[VIEW_IMG_FIT] = "5";
            cfgMap[VIEW_SPLITE] = "2";
            cfgMap[VIEW_WITHOUT_SUBFOLDER] = "True";

            if (!System.IO.File.Exists(Application.StartupPath + "/AppData/setting.cfg"))
            {
                return;
            }

            try
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(Application.StartupPath + "/AppData/setting.cfg");
                string str = reader.ReadToEnd();
                reader.Close();

                // Splitting on '\n' leaves a '\r' at the end of each line when the file has
                // Windows line endings, and Trim removes it; a line without '=' is skipped, and a
                // key that appears twice keeps its last value.
                foreach (var line in str.Split('\n'))
                {
                    if (line.IndexOf('=') >= 0)
                    {
                        try
                        {
                            // Only the first '=' splits the line, so "A=b=c" stores key "A" with
                            // value "b=c".
                            cfgMap[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {
                // If reading fails, the defaults and any lines already parsed stay in effect.
                MessageBox.Show("初始化配置时失败了。");
            }
        }

        /// <summary>
        /// Entries are written in dictionary order, one key=value per line; keys read from the file
        /// that have no constant are kept in the map and written back.
        /// </summary>
        public static void saveCfg()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (var kv in cfgMap)
            {
                builder.Append(kv.Key).Append("=").Append(kv.Value).Append("\n");
            }

            // This StreamWriter constructor replaces an existing file rather than appending to it.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(Application.StartupPath + "/AppData/setting.cfg");
            sw.Write(builder.ToString());
            sw.Flush();
            sw.Close();
        }
    }
}
