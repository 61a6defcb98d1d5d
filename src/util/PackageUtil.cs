/*
 * Pulls image entries out of archives for the viewer, using the archive path in
 * Record.currentView; its extension picks a reader. SharpZipLib's ZipInputStream handles .zip,
 * .apk and .jar, and two external command-line tools under AppData handle .rar and .7z, .iso or
 * .tar. getImageList lists and sorts the image entries once and caches them in imageList. getImage
 * extracts one named entry to Context.tempDir and loads it as a Bitmap, falling back to the first
 * listed image. Passwords are shared through Record.currentPwd, which is filled from
 * Record.getPassword or a PasswordForm dialog; inputedPwd limits how often that dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;

namespace LocalManga.util
{
    class PackageUtil
    {
        /// <summary>
        /// Cached, sorted image entry names for the current archive; getImageList fills it only
        /// while it is null, so it has to be set back to null before another archive can be listed.
        /// </summary>
        public static List<String> imageList;               // 打开的文件中包含的图片文件
        /// <summary>
        /// Copy of Record.currentPwd taken right after a PasswordForm closes; while it is non-null
        /// no later password check opens the dialog again, even if the copied value is empty.
        /// </summary>
        public static String inputedPwd;                    // 已经输入的密码

        /** 取得一个图片 **/
        public static Bitmap getImage(String imgPath)
        {
            // Returns null, with no extraction, when there is no archive path, the path has no
            // dot, or the file does not exist.
            if (Record.currentView == null || Record.currentView.LastIndexOf('.') < 0 || !File.Exists(Record.currentView)) return null;
            // The extension keeps its dot and is lower-cased, so a path ending in vol1.ZIP gives
            // ".zip". It is then found by position inside each joined string; for example, ".apk"
            // sits at index 4 of ".zip.apk.jar".
            String ext = Record.currentView.Substring(Record.currentView.LastIndexOf('.')).ToLower();

            if (".zip.apk.jar".IndexOf(ext) >= 0) return getImageByICSZIP(imgPath);
            if (".rar".IndexOf(ext) >= 0) return getImageByRar(imgPath);
            if (".7z.iso.tar".IndexOf(ext) >= 0) return getImageBy7z(imgPath);

            return null;
        }

        /** 对命令行参数加引号 **/
        private static String quoteArg(String value)
        {
            // Wraps a value in double quotes so it reaches the external tools as one argument;
            // null becomes the empty argument "". Backslashes are only special before a quote, so
            // a run of them is counted and held back until the next character shows whether it
            // must be doubled.
            if (value == null) value = "";
            StringBuilder sb = new StringBuilder("\"");
            int slashes = 0;
            foreach (char c in value)
            {
                if (c == '\\') { slashes++; continue; }
                // Before a quote, the held run is doubled plus one more backslash to escape the
                // quote, so a\"b becomes "a\\\"b"; before any other character the run is written
                // unchanged.
                sb.Append('\\', c == '"' ? slashes * 2 + 1 : slashes);
                sb.Append(c);
                slashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote: C:\dir\
            // becomes "C:\dir\\".
            sb.Append('\\', slashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /** 取得一个图片 **/
        private static Bitmap getImageByICSZIP(String imgPath)
        {
            // First pass: entries are read in order from a fresh stream until the one named
            // imgPath is found; a null or blank imgPath skips this pass and goes straight to the
            // fallback.
            ZipInputStream zin = new ZipInputStream(File.OpenRead(Record.currentView));
            ZipEntry entry;

            // 读取真实图片
            while (imgPath != null && imgPath.Trim().Length > 0 && (entry = zin.GetNextEntry()) != null)
            {
                // Every encrypted entry gets the password, since skipping one may read it.
                if (entry.IsCrypted || entry.Name.Equals(imgPath))
                {
                    if (entry.IsCrypted)
                    {
                        // Password steps shared by every reader here: an empty Record.currentPwd
                        // is first filled from Record.getPassword. Only if it is still empty and
                        // inputedPwd is null is the modal PasswordForm shown over
                        // ViewForm.instance, and whatever Record.currentPwd then holds is recorded
                        // in inputedPwd.
                        if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                        {
                            Record.currentPwd = Record.getPassword();
                            if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                            {
                                if (inputedPwd == null)
                                {
                                    PasswordForm pf = new PasswordForm();
                                    pf.ShowDialog(ViewForm.instance);
                                    inputedPwd = Record.currentPwd;
                                }
                            }
                        }
                        zin.Password = Record.currentPwd;
                    }
                    // Entries other than imgPath go no further; the next GetNextEntry moves past
                    // their data.
                    if (!entry.Name.Equals(imgPath)) continue;

                    // A new random name under Context.tempDir is used for each extraction, so a
                    // file that an earlier Bitmap may still hold open is not reused by name.
                    String tempFile = Path.GetRandomFileName();
                    FileStream fsr = new FileStream(Context.tempDir + tempFile, FileMode.Create);
                    // The entry is copied in chunks of up to 512000 bytes until Read returns 0 at
                    // the end of the entry.
                    byte[] buffer = new byte[512000];
                    int len;
                    while ((len = zin.Read(buffer, 0, 512000)) > 0)
                    {
                        fsr.Write(buffer, 0, len);
                    }
                    fsr.Flush();
                    fsr.Close();
                    // The archive stream is closed before the Bitmap is built, since the Bitmap
                    // reads only the extracted temp file.
                    zin.Close();

                    return new Bitmap(Context.tempDir + tempFile);
                }
            }
            zin.Close();

            // 读取不到真实图片，读取列表的第一条图片
            List<String> images = getImageList();
            if (images == null || images.Count == 0) return null;

            // Second pass over a new stream, because the first one was closed and ZipInputStream
            // reads only forward.
            zin = new ZipInputStream(File.OpenRead(Record.currentView));

            while ((entry = zin.GetNextEntry()) != null)
            {
                // Every encrypted entry gets the current password without prompting; the prompt
                // steps below run only for the entry matching images[0].
                if (entry.IsCrypted) zin.Password = Record.currentPwd;
                if (!ImageUtil.isImageFile(entry.Name)) continue;

                if (entry.Name.Equals(images[0]))
                {
                    if (entry.IsCrypted)
                    {
                        if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                        {
                            Record.currentPwd = Record.getPassword();
                            if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                            {
                                if (inputedPwd == null)
                                {
                                    PasswordForm pf = new PasswordForm();
                                    pf.ShowDialog(ViewForm.instance);
                                    inputedPwd = Record.currentPwd;
                                }
                            }
                        }
                        zin.Password = Record.currentPwd;
                    }

                    String tempFile = Path.GetRandomFileName();
                    FileStream fsr = new FileStream(Context.tempDir + tempFile, FileMode.Create);
                    byte[] buffer = new byte[512000];
                    int len;
                    while ((len = zin.Read(buffer, 0, 512000)) > 0)
                    {
                        fsr.Write(buffer, 0, len);
                    }
                    fsr.Flush();
                    fsr.Close();
                    zin.Close();

                    return new Bitmap(Context.tempDir + tempFile);
                }
            }
            zin.Close();

            return null;
        }

        /** 取得一个图片 **/
        private static Bitmap getImageByRar(String imgPath)
        {
            // The RAR path runs AppData/rt.com with no window and with its output and error
            // streams redirected, so their text can be searched for the tool's messages.
            ProcessStartInfo info = new ProcessStartInfo();
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.FileName = Application.StartupPath + "/AppData/rt.com";

            Process p = null;
            StreamReader output;
            StreamReader error;
            // 读取真实图片
            if (ImageUtil.isImageFile(imgPath))
            {
                // The first attempt passes the fixed -p123 option. The archive and temp paths are
                // wrapped in plain quotes, while the entry name goes through quoteArg. Only when
                // the error text holds the tool's wrong-password message is the run repeated with
                // the stored or entered password.
                info.Arguments = "e -p123 -y \"" + Record.currentView + "\" " + quoteArg(imgPath) + " \"" + Context.tempDir + "\"";

                p = Process.Start(info);
                output = p.StandardOutput;
                error = p.StandardError;
                // Both streams are read to their end, standard output first, before the Process
                // object is closed.
                String outStr = output.ReadToEnd();
                String errStr = error.ReadToEnd();
                output.Close();
                error.Close();
                p.Close();

                // 密码错误
                if (errStr.IndexOf("错误的密码") >= 0)
                {
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        Record.currentPwd = Record.getPassword();
                        if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                        {
                            if (inputedPwd == null)
                            {
                                PasswordForm pf = new PasswordForm();
                                pf.ShowDialog(ViewForm.instance);
                                inputedPwd = Record.currentPwd;
                            }
                        }
                    }
                    // Retry with Record.currentPwd as the -p value; quoteArg turns a null password
                    // into -p"".
                    info.Arguments = "e -p" + quoteArg(Record.currentPwd) + " -y \"" + Record.currentView + "\" " + quoteArg(imgPath) + " \"" + Context.tempDir + "\"";

                    p = Process.Start(info);
                    output = p.StandardOutput;
                    outStr = output.ReadToEnd();
                    output.Close();
                    p.Close();
                }

                // Success is judged from the retry's output if there was one, otherwise from the
                // first run's, by the tool's extracting message; failing that, control falls
                // through to the first-image fallback.
                if (outStr != null && outStr.IndexOf("正在提取") > 0)
                {
                    // The file is looked for directly under Context.tempDir by the entry's bare
                    // file name, so an entry a/01.jpg is expected at tempDir plus 01.jpg.
                    return new Bitmap(Context.tempDir + Path.GetFileName(imgPath));
                }
            }

            // 读取不到真实图片，读取列表的第一条图片
            List<String> images = getImageList();
            if (images == null || images.Count == 0)
            {
                return null;
            }

            // Fallback extraction of the first listed image, with the same fixed-option attempt
            // and wrong-password retry as above.
            info.Arguments = "e -p123 -y \"" + Record.currentView + "\" " + quoteArg(images[0]) + " \"" + Context.tempDir + "\"";
            p = Process.Start(info);
            error = p.StandardError;
            String errStr2 = error.ReadToEnd();
            error.Close();
            p.Close();

            // 密码错误
            if (errStr2.IndexOf("错误的密码") >= 0)
            {
                if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                {
                    Record.currentPwd = Record.getPassword();
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        if (inputedPwd == null)
                        {
                            PasswordForm pf = new PasswordForm();
                            pf.ShowDialog(ViewForm.instance);
                            inputedPwd = Record.currentPwd;
                        }
                    }
                }
                info.Arguments = "e -p" + quoteArg(Record.currentPwd) + " -y \"" + Record.currentView + "\" " + quoteArg(images[0]) + " \"" + Context.tempDir + "\"";

                p = Process.Start(info);
                // This retry's output is not read; WaitForExit blocks until the tool finishes, so
                // the extracted file is written before it is loaded.
                p.WaitForExit();
                p.Close();
            }

            return new Bitmap(Context.tempDir + Path.GetFileName(images[0]));
        }

        /** 取得一个图片 **/
        private static Bitmap getImageBy7z(String imgPath)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            // The 7z, ISO and TAR path mirrors the RAR one but runs AppData/zt.com and looks for
            // messages only in standard output.
            info.FileName = Application.StartupPath + "/AppData/zt.com";

            Process p;
            StreamReader output;
            String outStr;

            // 读取真实图片
            if (ImageUtil.isImageFile(imgPath))
            {
                // Here -o takes the output folder directly after the option, and the fixed -p444
                // is tried before any stored password.
                info.Arguments = "e -y -p444 -o\"" + Context.tempDir + "\" \"" + Record.currentView + "\" " + quoteArg(imgPath);
                p = Process.Start(info);
                output = p.StandardOutput;
                outStr = output.ReadToEnd();
                output.Close();
                p.Close();

                // 密码错误
                if (outStr.IndexOf("Wrong password") >= 0)
                {
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        Record.currentPwd = Record.getPassword();
                        if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                        {
                            if (inputedPwd == null)
                            {
                                PasswordForm pf = new PasswordForm();
                                pf.ShowDialog(ViewForm.instance);
                                inputedPwd = Record.currentPwd;
                            }
                        }
                    }
                    info.Arguments = "e -y -p" + quoteArg(Record.currentPwd) + " -o\"" + Context.tempDir + "\" \"" + Record.currentView + "\" " + quoteArg(imgPath);
                    p = Process.Start(info);
                    output = p.StandardOutput;
                    outStr = output.ReadToEnd();
                    output.Close();
                    p.Close();
                }

                // Extraction counts as done when the output contains "Extracting"; otherwise the
                // first listed image is tried.
                if (outStr != null && outStr.IndexOf("Extracting") > 0)
                {
                    return new Bitmap(Context.tempDir + Path.GetFileName(imgPath));
                }
            }

            // 读取不到真实图片，读取列表的第一条图片
            List<String> images = getImageList();
            if (images == null || images.Count == 0)
            {
                return null;
            }

            // Fallback for the first listed image; a wrong-password message in the output triggers
            // one retry with Record.currentPwd.
            info.Arguments = "e -y -p444 -o\"" + Context.tempDir + "\" \"" + Record.currentView + "\" " + quoteArg(images[0]);
            p = Process.Start(info);
            output = p.StandardOutput;
            outStr = output.ReadToEnd();
            output.Close();
            p.Close();

            // 密码错误
            if (outStr.IndexOf("Wrong password") >= 0)
            {
                if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                {
                    Record.currentPwd = Record.getPassword();
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        if (inputedPwd == null)
                        {
                            PasswordForm pf = new PasswordForm();
                            pf.ShowDialog(ViewForm.instance);
                            inputedPwd = Record.currentPwd;
                        }
                    }
                }
                info.Arguments = "e -y -p" + quoteArg(Record.currentPwd) + " -o\"" + Context.tempDir + "\" \"" + Record.currentView + "\" " + quoteArg(images[0]);
                p = Process.Start(info);
                // WaitForExit makes the retry finish writing the file before the Bitmap below
                // opens it.
                p.WaitForExit();
                p.Close();
            }

            // As with RAR, the image is loaded by its bare file name from Context.tempDir.
            return new Bitmap(Context.tempDir + Path.GetFileName(images[0]));
        }

        /** 取得文件列表 **/
        public static List<String> getImageList()
        {
            // A cached list is returned as it is, even when it is empty.
            if (imageList != null) return imageList;

            // With no archive open, an empty list is cached and returned, and later calls keep
            // returning it until imageList is reset.
            if (Record.currentView == null)
            {
                imageList = new List<String>();
                return imageList;
            }

            // A missing file or a path without a dot returns null without caching anything, so the
            // next call checks again.
            if (Record.currentView.LastIndexOf('.') < 0 || !File.Exists(Record.currentView)) return null;

            String ext = Record.currentView.Substring(Record.currentView.LastIndexOf('.')).ToLower();

            // The same extension lists as in getImage, so every type listed can be opened.
            if (".zip.apk.jar".IndexOf(ext) >= 0) getImageListByICSZIP();
            else if (".rar".IndexOf(ext) >= 0) getImageListByRar();
            else if (".7z.iso.tar".IndexOf(ext) >= 0) getImageListBy7z();

            // An extension outside all three lists leaves imageList null, so null is returned.
            return imageList;
        }

        /** 取得文件列表 **/
        private static void getImageListByICSZIP()
        {
            // The names are gathered in a local list and assigned to imageList only at the end, so
            // the cache does not hold a half-read listing.
            List<String> _imageList = new List<String>();

            ZipInputStream zin = new ZipInputStream(File.OpenRead(Record.currentView));
            ZipEntry entry;
            String name;

            // One forward pass over all entries; an encrypted entry triggers the password steps,
            // so listing alone can prompt for a password.
            while ((entry = zin.GetNextEntry()) != null)
            {
                if (entry.IsCrypted)
                {
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        Record.currentPwd = Record.getPassword();
                        if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                        {
                            if (inputedPwd == null)
                            {
                                PasswordForm pf = new PasswordForm();
                                pf.ShowDialog(ViewForm.instance);
                                inputedPwd = Record.currentPwd;
                            }
                        }
                    }
                    zin.Password = Record.currentPwd;
                }
                name = entry.Name;

                if (!ImageUtil.isImageFile(name)) continue;

                _imageList.Add(name);
            }

            zin.Close();

            String[] files = _imageList.ToArray();
            // Unless the VIEW_ORDER_SYSTEM setting is true, names are sorted with FileSort;
            // otherwise the archive's own order is kept.
            if (!Config.getBool("VIEW_ORDER_SYSTEM")) Array.Sort(files, new FileSort());

            // 赋值
            imageList = new List<String>(files);
        }

        /** 取得文件列表 **/
        private static void getImageListByRar()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;
            info.FileName = Application.StartupPath + "/AppData/rt.com";
            // Bare listing of the archive with the fixed -p123 option; a wrong-password message on
            // standard error leads to one retry with Record.currentPwd.
            info.Arguments = "lb -p123 \"" + Record.currentView + "\"";

            Process p = Process.Start(info);
            StreamReader output = p.StandardOutput;
            StreamReader error = p.StandardError;
            String result = output.ReadToEnd();
            String err = error.ReadToEnd();
            output.Close();
            error.Close();
            p.Close();

            // 密码错误
            if (err.IndexOf("错误的密码") >= 0)
            {
                if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                {
                    Record.currentPwd = Record.getPassword();
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        if (inputedPwd == null)
                        {
                            PasswordForm pf = new PasswordForm();
                            pf.ShowDialog(ViewForm.instance);
                            inputedPwd = Record.currentPwd;
                        }
                    }
                }
                // The retry's output replaces the whole first listing.
                info.Arguments = "lb -p" + quoteArg(Record.currentPwd) + " \"" + Record.currentView + "\"";

                p = Process.Start(info);
                output = p.StandardOutput;
                result = output.ReadToEnd();
                output.Close();
                p.Close();
            }

            // Carriage returns are dropped and the output is split into lines; each whole line is
            // taken as an entry name and kept only if isImageFile accepts it.
            String[] lines = result.Replace("\r", "").Split('\n');
            List<String> list = new List<String>();
            foreach (String file in lines)
            {
                if (!ImageUtil.isImageFile(file)) continue;

                list.Add(file);
            }

            String[] files = list.ToArray();
            if (!Config.getBool("VIEW_ORDER_SYSTEM")) Array.Sort(files, new FileSort());

            // 赋值
            imageList = new List<String>(files);
        }

        /** 取得文件列表 **/
        private static void getImageListBy7z()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.UseShellExecute = false;
            info.FileName = Application.StartupPath + "/AppData/zt.com";
            // Listing with -slt and the fixed -p444 option; only standard output is read, both for
            // the entry lines and for the wrong-password message.
            info.Arguments = "l -slt -p444 \"" + Record.currentView + "\"";

            Process p = Process.Start(info);
            StreamReader output = p.StandardOutput;
            String result = output.ReadToEnd();
            output.Close();
            p.Close();

            // 密码错误
            if (result.IndexOf("Wrong password") >= 0)
            {
                if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                {
                    Record.currentPwd = Record.getPassword();
                    if (Record.currentPwd == null || Record.currentPwd.Trim().Length == 0)
                    {
                        if (inputedPwd == null)
                        {
                            PasswordForm pf = new PasswordForm();
                            pf.ShowDialog(ViewForm.instance);
                            inputedPwd = Record.currentPwd;
                        }
                    }
                }
                info.Arguments = "l -slt -p" + quoteArg(Record.currentPwd) + " \"" + Record.currentView + "\"";

                p = Process.Start(info);
                output = p.StandardOutput;
                result = output.ReadToEnd();
                output.Close();
                p.Close();
            }

            String[] lines = result.Replace("\r", "").Split('\n');
            List<String> list = new List<String>();
            foreach (String file in lines)
            {
                // Only lines starting with "Path =" name an entry, and isImageFile is applied to
                // the whole line.
                if (!file.StartsWith("Path =") || !ImageUtil.isImageFile(file)) continue;

                // The six characters of "Path =" are cut off and the rest is trimmed, so "Path =
                // a/01.jpg" gives "a/01.jpg".
                list.Add(file.Substring(6).Trim());
            }

            String[] files = list.ToArray();
            // The same ordering rule as the other listings applies before the result is cached.
            if (!Config.getBool("VIEW_ORDER_SYSTEM")) Array.Sort(files, new FileSort());

            // 赋值
            imageList = new List<String>(files);
        }
    }
}
