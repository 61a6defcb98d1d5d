/*
 * Starts the program by emptying the temp directory. When AppData is absent, it creates that
 * directory, saves config and record, and unpacks embedded resources into it. It also writes the
 * zip library beside the executable whenever that file is missing. It then loads config, record
 * and language text and runs the shelf form, or a view form for the first command-line argument,
 * inside the running form. Exit saves state, disposes whichever forms exist and ends the process.
 */
using System;
using System.Windows.Forms;
using System.IO;
using LocalManga.util;

namespace LocalManga {
    static class Program {
        [STAThread]
        static void Main(String[] filePath) {
            // Turns off the exception WinForms raises when a control is used from a thread other
            // than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            try {
                // Deleting recursively and then recreating leaves the temp directory empty at each
                // start; any failure here is ignored and startup goes on.
                if (Directory.Exists(Context.tempDir)) {
                    Directory.Delete(Context.tempDir, true);
                }
                Directory.CreateDirectory(Context.tempDir);
            } catch { }

            try {
                if (!Directory.Exists(Application.StartupPath + "/UserData")) {
                    Directory.CreateDirectory(Application.StartupPath + "/UserData");
                }
                // Everything in this block runs only when AppData itself is missing, so files
                // deleted from an existing AppData are not written again.
                if (!Directory.Exists(Application.StartupPath + "/AppData")) {
                    Directory.CreateDirectory(Application.StartupPath + "/AppData");

                    // These saves run before Config.readCfg and Record.init further down.
                    Config.saveCfg();
                    Record.save();

                    byte[] rt = Properties.Resources.rt;
                    FileStream fsRT = new FileStream(Application.StartupPath + "/AppData/rt.com",FileMode.Create,FileAccess.Write,FileShare.None);
                    fsRT.Write(rt,0,rt.Length);
                    fsRT.Flush();
                    fsRT.Close();

                    byte[] zt = Properties.Resources.zt;
                    FileStream fsZT = new FileStream(Application.StartupPath + "/AppData/zt.com",FileMode.Create,FileAccess.Write,FileShare.None);
                    fsZT.Write(zt,0,zt.Length);
                    fsZT.Flush();
                    fsZT.Close();

                    byte[] d7z = Properties.Resources._7z;
                    FileStream fs7z = new FileStream(Application.StartupPath + "/AppData/7z.dll",FileMode.Create,FileAccess.Write,FileShare.None);
                    fs7z.Write(d7z,0,d7z.Length);
                    fs7z.Flush();
                    fs7z.Close();

                    byte[] language = Properties.Resources.language;
                    FileStream fsLanguage = new FileStream(Application.StartupPath + "/AppData/language.txt",FileMode.Create,FileAccess.Write,FileShare.None);
                    fsLanguage.Write(language,0,language.Length);
                    fsLanguage.Flush();
                    fsLanguage.Close();
                }
                // Checked on every start and apart from AppData, so this library alone is restored
                // when it alone is missing.
                if (!File.Exists(Application.StartupPath + "/ICSharpCode.SharpZipLib.dll")) {
                    byte[] dZip = Properties.Resources.ICSharpCode_SharpZipLib;
                    FileStream fsZip = new FileStream(Application.StartupPath + "/ICSharpCode.SharpZipLib.dll",FileMode.Create,FileAccess.Write,FileShare.None);
                    fsZip.Write(dZip,0,dZip.Length);
                    fsZip.Flush();
                    fsZip.Close();
                }

            } catch (Exception e) {
                // The error is only shown; startup continues with reading config.
                MessageBox.Show(e.Message);
            }

            Config.readCfg();
            Record.init();

            Context.initLanguage();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form form;
            // Only the first argument is used; any others are ignored.
            if (filePath == null || filePath.Length == 0) {
                form = new ShelfForm();
            } else {
                form = new ViewForm(filePath[0]);
            }

            Application.Run(new LocalMangaProgramRunningForm(form));
        }

        public static void Exit() {
            Config.saveCfg();
            // The record is skipped only when no shelf form instance exists and
            // VIEW_DIRECT_NORECORD is true.
            if (ShelfForm.instance != null || !Config.getBool("VIEW_DIRECT_NORECORD"))
                Record.save();

            if (ViewForm.instance != null)
                ViewForm.instance.Dispose();

            if (ShelfForm.instance != null)
                ShelfForm.instance.Dispose();
            
            // Ends the process with code 0 even while the message loop is still running.
            Environment.Exit(0);
        }
    }
}
