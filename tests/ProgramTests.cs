/*
 * Starts the built program under mono in an empty temporary folder and checks that a first start
 * writes its AppData files and keeps running, then checks that a rewritten language file changes
 * the title of a form built afterwards.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LocalManga.util;
using Xunit;

namespace LocalManga.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void FirstStartWritesAppDataAndKeepsTheShelfOpen()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LocalMangaFirstStart");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Application.StartupPath).Where(f => f.EndsWith(".dll") || f.Contains("LocalManga.exe")))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            // The library is deleted so the run must write it back, which is why it is in the list
            // of expected files below.
            File.Delete(Path.Combine(dir, "ICSharpCode.SharpZipLib.dll"));

            Process p = Process.Start(new ProcessStartInfo("mono", "LocalManga.exe") { WorkingDirectory = dir, UseShellExecute = false });
            string[] files = { "AppData/setting.cfg", "AppData/record", "AppData/rt.com", "AppData/zt.com", "AppData/7z.dll", "AppData/language.txt", "ICSharpCode.SharpZipLib.dll" };
            // Polls every 100 ms for at most 300 rounds, about 30 seconds, until every expected
            // file exists.
            for (int i = 0; i < 300 && !files.All(f => File.Exists(Path.Combine(dir, f))); i++) Thread.Sleep(100);
            // The extra two seconds let a crash that happens after the files are written show up
            // as an exited process.
            Thread.Sleep(2000);
            bool running = !p.HasExited;
            // The process is killed so it does not outlive the test.
            if (running) p.Kill();

            Assert.True(running);
            Assert.True(Directory.Exists(Path.Combine(dir, "UserData")));
            Assert.All(files, f => Assert.True(File.Exists(Path.Combine(dir, f)), f));
            // The language file on disk must match the embedded resource byte for byte.
            Assert.Equal(Properties.Resources.language, File.ReadAllBytes(Path.Combine(dir, "AppData/language.txt")));
        }

        [Fact]
        public void LanguageFileReplacesDesignerTexts()
        {
            TestApp.Start();
            string text = System.Text.Encoding.UTF8.GetString(Properties.Resources.language).Replace("GOTO_TITLE=按页数跳转", "GOTO_TITLE=Go to page");
            File.WriteAllText(Application.StartupPath + "/AppData/language.txt", text);
            // Forms built after this reload take their texts from the edited file, which changes
            // only the GOTO_TITLE entry.
            Context.initLanguage();

            Assert.Equal("Go to page", new GotoPageForm(1, 3).Text);
            // A form whose entry was not edited keeps its expected title.
            Assert.Equal("输入密码", new PasswordForm().Text);
        }
    }
}
