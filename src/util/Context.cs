/*
 * Holds process-wide state shared through static members: a temp folder path used for extracted
 * files, and a key-to-text map loaded from AppData/language.txt. initLanguage must run before the
 * setLanguage overloads. Each overload copies the mapped text onto one kind of control and leaves
 * the control unchanged when the key is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LocalManga.util
{
    class Context
    {
        /// <summary>
        /// Ends with a directory separator so callers can append a file name directly, as in
        /// tempDir + name.
        /// </summary>
        public static string tempDir = Path.Combine(Path.GetTempPath(), "LocalManga") + Path.DirectorySeparatorChar;

        private static Dictionary<string, string> languageMap = new Dictionary<string, string>();

        /**
         * 初始化语言资源
         */
        public static void initLanguage()
        {
            // Without the file the map stays as it was, and every setLanguage call leaves its
            // control's text alone.
            if (!File.Exists(Application.StartupPath + "/AppData/language.txt")) return;

            StreamReader br = new StreamReader(Application.StartupPath + "/AppData/language.txt");
            String content = br.ReadToEnd().Replace("\r", "");
            br.Close();

            String[] lines = content.Split('\n');
            foreach (String line in lines)
            {
                // Each line is split at its first '=' and both sides are trimmed: "title = Viewer"
                // gives key title and text Viewer, and "a=b=c" gives key a and text b=c; lines
                // without '=' are ignored.
                if (line.IndexOf('=') >= 0)
                {
                    // A key repeated in the file, or read again by a second call, keeps its last
                    // value.
                    languageMap[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
        }

        /**
         * 应用语言资源
         */
        public static void setLanguage(Label label, String lb)
        {
            if (languageMap.ContainsKey(lb)) label.Text = languageMap[lb];
        }

        public static void setLanguage(ToolStripMenuItem menu, String lb)
        {
            if (languageMap.ContainsKey(lb)) menu.Text = languageMap[lb];
        }

        public static void setLanguage(Form form, String lb)
        {
            if (languageMap.ContainsKey(lb)) form.Text = languageMap[lb];
        }

        public static void setLanguage(Button btn, String lb)
        {
            if (languageMap.ContainsKey(lb)) btn.Text = languageMap[lb];
        }

        public static void setLanguage(CheckBox cb, String lb)
        {
            if (languageMap.ContainsKey(lb)) cb.Text = languageMap[lb];
        }

        public static void setLanguage(GroupBox gb, String lb)
        {
            if (languageMap.ContainsKey(lb)) gb.Text = languageMap[lb];
        }

        public static void setLanguage(ToolTip tip, PictureBox pb, String lb)
        {
            if (languageMap.ContainsKey(lb)) tip.SetToolTip(pb, languageMap[lb]);
        }
    }
}
