using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LocalManga;
using LocalManga.util;
using Xunit;
using Record = LocalManga.util.Record;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LocalManga.Tests
{
    /// <summary>
    /// Lays out AppData as a first start of Program does, and makes books for the tests.
    /// </summary>
    static class TestApp
    {
        public static readonly string Books = Path.Combine(Path.GetTempPath(), "LocalMangaTests");

        static TestApp()
        {
            foreach (string dir in new[] { "AppData", "UserData" })
            {
                string path = Path.Combine(Application.StartupPath, dir);
                if (Directory.Exists(path)) Directory.Delete(path, true);
                Directory.CreateDirectory(path);
            }
            File.WriteAllBytes(Application.StartupPath + "/AppData/rt.com", Properties.Resources.rt);
            File.WriteAllBytes(Application.StartupPath + "/AppData/zt.com", Properties.Resources.zt);
            Directory.CreateDirectory(Context.tempDir);
            Config.readCfg();
            if (Directory.Exists(Books)) Directory.Delete(Books, true);
            Directory.CreateDirectory(Books);
        }

        /// <summary>
        /// Runs the static constructor, once for all tests.
        /// </summary>
        public static void Start()
        {
        }

        /// <summary>
        /// A folder of pages p1.png..pN.png; page i is filled with the colour (i, 0, 0).
        /// </summary>
        public static string Folder(string name, int count, int width = 20, int height = 30)
        {
            string dir = Path.Combine(Books, name);
            Directory.CreateDirectory(dir);
            for (int i = 1; i <= count; i++)
            {
                Page(Path.Combine(dir, "p" + i + ".png"), width, height, Color.FromArgb(i, 0, 0));
            }
            return dir;
        }

        public static void Page(string path, int width, int height, Color color)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(path, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Packs the pages of a folder with Debian's 7z, e.g. switches "-tzip -psecret".
        /// </summary>
        public static string Pack(string folder, string archive, string switches = "")
        {
            string path = Path.Combine(Books, archive);
            Process p = Process.Start(new ProcessStartInfo("7z", "a -bd " + switches + " \"" + path + "\" ./*") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return path;
        }

        /// <summary>
        /// Runs the message loop until done() holds, for at most 20 seconds.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A shelf with a tile for each record, its tiles loaded.
        /// </summary>
        public static ShelfForm Shelf(params string[] keys)
        {
            Record.recordMap.Clear();
            foreach (string key in keys) Record.addNewRecord(key);
            ShelfForm shelf = new ShelfForm();
            shelf.Show();
            Pump(() => shelf.bookList.Count == keys.Length && shelf.bookList.All(b => b.isCalDone));
            return shelf;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A designer field that is not a control, such as a menu item.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises the key as Windows Forms does on a key press.
        /// </summary>
        public static void Press(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Answers each modal dialog of type T that opens, after wait ms, and counts the answers;
        /// OK unless the answer closed it.
        /// </summary>
        public static System.Windows.Forms.Timer Answer<T>(Action<T> answer, int[] count, int wait = 100) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = wait };
            timer.Tick += delegate
            {
                foreach (T dialog in Application.OpenForms.OfType<T>().Where(f => f.Visible && f.Modal).ToList())
                {
                    count[0]++;
                    answer(dialog);
                    if (dialog.DialogResult == DialogResult.None) dialog.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
