/*
 * Backs one shelf tile for a book whose key is a folder, an archive or a disc image path. The
 * constructor starts a background thread that fills in the name, path, type icon, cover and
 * reading progress, and every control change from that thread goes through onUiThread to the
 * owning ShelfForm. The scanning methods count image entries in the configured order and set
 * currImgIndex where an entry equals the saved record. A cover found inside the book is shrunk and
 * cached under UserData so later tiles load it directly. The context menu opens the location in
 * Explorer, drops the shelf record, deletes the book from disk or moves it to a configured folder;
 * each removal path takes the tile out of form.bookList, reorders and repaints the shelf, and
 * frees the cover before deleting the record.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LocalManga.util;
using ICSharpCode.SharpZipLib.Zip;
using LocalManga.Properties;
using System.Threading;

namespace LocalManga
{
    public partial class BookInfo : UserControl
    {
        /// <summary>
        /// Owning shelf: its bookList and orderBook are used on removal, and its thread owns this
        /// tile's controls, so onUiThread invokes through it.
        /// </summary>
        private ShelfForm form;
        /// <summary>
        /// Disk path of the book; it is also the record key, the source of the cover cache name and
        /// what the folder-or-file checks test.
        /// </summary>
        public string key;
        /// <summary>
        /// Saved reading position, compared by exact, case-sensitive Equals against each image: a
        /// full file path for folder books and an entry name as listed for archives.
        /// </summary>
        private string record;
        /// <summary>
        /// Passed to the archive readers; null or blank means no password was given.
        /// </summary>
        private string password;
        /// <summary>
        /// Cached cover file from getCoverPath; it stays null when key is null.
        /// </summary>
        private string idxImgPath;
        /// <summary>
        /// Set once the first image of a folder book becomes the cover, so images in deeper
        /// subfolders never replace it.
        /// </summary>
        private bool imgDone = false;
        /// <summary>
        /// Zero-based; the label shows it plus one, so a record matching the third image gives 2
        /// and reads "3/10" for ten images.
        /// </summary>
        public int currImgIndex = 0;
        /// <summary>
        /// The folder scan increments it image by image, while the archive scans assign the whole
        /// list count at once.
        /// </summary>
        public int totalImgCount = 0;
        private string toFolder;
        /// <summary>
        /// Set only at the very end of findPicAndProgress; with a null or blank key the scan
        /// returns early and this stays false.
        /// </summary>
        public bool isCalDone = false;

        /// <summary>
        /// Rebuilt from configuration by refreshMoveMenuItem each time it runs.
        /// </summary>
        private List<MoveFolderToolStripMenuItem> moveFolderItemList = new List<MoveFolderToolStripMenuItem>();
        
        /// <summary>
        /// The key may be null; idxImgPath then stays null and the scan thread returns at once.
        /// </summary>
        public BookInfo(ShelfForm form, string key, string record, string password)
        {
            InitializeComponent();
            this.form = form;
            this.key = key;
            this.record = record;
            this.password = password;
            if (key != null)
            {
                // Computed before the scan thread starts because that thread reads idxImgPath to
                // load the cached cover.
                idxImgPath = getCoverPath(key);
            }
            // Scanning runs on a separate thread so slow disks or archive tools do not hold up
            // building the shelf; it changes the controls through onUiThread, and isCalDone turns
            // true only when it finishes.
            new Thread(findPicAndProgress).Start();
            // With this option set, the tile drops its background image and uses a grey, sunken
            // border instead.
            if (Config.getBool("SHELF_NO_BK"))
            {
                this.BackgroundImage = null;
                this.BackColor = Color.LightGray;
                this.BorderStyle = BorderStyle.Fixed3D;
            }
            // Builds the "move to" entries once at construction; ShelfForm can call this again
            // after a configuration change.
            this.refreshMoveMenuItem();

            //界面文字国际化
            Context.setLanguage(label1, "BOOKINFO_NAME");
            Context.setLanguage(label2, "BOOKINFO_PATH");
            Context.setLanguage(label3, "BOOKINFO_RATE");
            Context.setLanguage(label4, "BOOKINFO_TYPE");
            Context.setLanguage(label5, "BOOKINFO_PASSWORD");
            Context.setLanguage(ToolStripMenuItem_openDiskPath, "BOOKINFO_OPEN");
            Context.setLanguage(ToolStripMenuItem_delete, "BOOKINFO_DELETE");
            Context.setLanguage(ToolStripMenuItem_delrecord, "BOOKINFO_DELETE_RECORD");
            Context.setLanguage(ToolStripMenuItem_realdel, "BOOKINFO_DELETE_FILE");
        }

        /// <summary>
        /// 配置修改后重新刷新“将文件移到...”菜单
        /// </summary>
        public void refreshMoveMenuItem()
        {
            // Cleared first so repeated calls do not accumulate items; the old items are also
            // taken off the menu further down.
            moveFolderItemList.Clear();

            // Target folders are stored as one string joined by '*'. When the setting is missing,
            // the method returns before the menu is touched.
            string deltoDirs = Config.getStr("BOOKINFO_DELTO_DIRS");
            if (deltoDirs == null)
            {
                return;
            }

            // For "D:\a*E:\b" this yields two candidates; blank pieces and folders that do not
            // exist at this moment are skipped.
            string[] deltoDirPaths = deltoDirs.Split('*');
            foreach (string deltoDirPath in deltoDirPaths)
            {
                if (deltoDirPath.Trim().Length == 0 || !Directory.Exists(deltoDirPath))
                {
                    continue;
                }

                MoveFolderToolStripMenuItem m = new MoveFolderToolStripMenuItem();
                // The item text is built here directly and does not go through Context.setLanguage
                // like the designer items.
                m.Text = "将磁盘文件移动到 " + deltoDirPath;
                // The target path rides on the item itself so the shared click handler can read it
                // back from sender.
                m.path = deltoDirPath;
                m.Click += new EventHandler(moveToFolderItem_Click);
                moveFolderItemList.Add(m);
            }

            //先删除子菜单，再添加
            for (int i = ToolStripMenuItem_delete.DropDownItems.Count - 1; i >= 0; i--)
            {
                // Walking from the last index down lets Remove drop items without shifting the
                // ones not yet visited.
                ToolStripItem item = ToolStripMenuItem_delete.DropDownItems[i];
                // The three designer items are kept, and everything else, such as move items from
                // an earlier call, is removed.
                if (item != ToolStripMenuItem_delrecord && item != ToolStripMenuItem_realdel && item != toolStripSeparator1)
                {
                    ToolStripMenuItem_delete.DropDownItems.Remove(item);
                }
            }

            // New move items are appended after the separator, below the two delete choices.
            foreach (MoveFolderToolStripMenuItem m in moveFolderItemList)
            {
                ToolStripMenuItem_delete.DropDownItems.Add(m);
            }
           
        }

        private void moveToFolderItem_Click(object sender, EventArgs e)
        {
            // Only items created in refreshMoveMenuItem get this handler, so the cast holds.
            MoveFolderToolStripMenuItem item = (MoveFolderToolStripMenuItem)sender;
            // The field is shared with MoveDir and MoveFile, which read it on their own thread, so
            // it is set before either starts.
            toFolder = item.path;
            // A folder book is copied recursively and a single file is copied directly; either way
            // the work runs off the UI thread.
            if (Directory.Exists(this.key))
            {
                new Thread(MoveDir).Start();
            }
            else
            {
                new Thread(MoveFile).Start();
            }

            // The tile leaves the shelf at once without waiting for the move, and the shelf never
            // learns whether the move succeeded.
            form.bookList.Remove(this);
            form.orderBook();
            form.Refresh();
            if (pictureBox1.BackgroundImage != null)
            {
                // Disposing the image releases its file, since an image from Image.FromFile keeps
                // its source file open.
                pictureBox1.BackgroundImage.Dispose();
            }
            pictureBox1.Dispose();
            this.Dispose();

            // The record goes last; this.key is still a readable field after Dispose.
            Record.deleteRecord(this.key);
        }


        /// <summary>
        /// Copies files first and then recurses into each subfolder. A missing source returns
        /// quietly, and File.Copy without overwrite throws if a target file already exists.
        /// </summary>
        public void CopyDir(string fromDir, string toDir)
        {
            if (!Directory.Exists(fromDir))
            {
                return;
            }
            if (!Directory.Exists(toDir))
            {
                Directory.CreateDirectory(toDir);
            }

            string[] files = Directory.GetFiles(fromDir);
            foreach (string formFileName in files)
            {
                string fileName = Path.GetFileName(formFileName);
                string toFileName = Path.Combine(toDir, fileName);
                File.Copy(formFileName, toFileName);
            }

            string[] fromDirs = Directory.GetDirectories(fromDir);
            foreach (string fromDirName in fromDirs)
            {
                string dirName = Path.GetFileName(fromDirName);
                string toDirName = Path.Combine(toDir, dirName);
                CopyDir(fromDirName, toDirName);
            }
        }

        /// <summary>
        /// The move is a copy followed by a delete. Any exception is swallowed, so a failure
        /// partway can leave a partial copy alongside the source.
        /// </summary>
        public void MoveDir()
        {
            try
            {
                if (!Directory.Exists(key))
                {
                    return;
                }
            
                // Separators are normalised and trailing ones stripped so the last segment is the
                // folder name; "D:/books/A/" becomes "D:\books\A" and the target becomes toFolder
                // + "/A".
                string fname = key.Replace("/", "\\");
                while (fname.EndsWith("\\"))
                {
                    fname = fname.Substring(0, fname.Length - 1);
                }
                fname = toFolder + "/" + fname.Substring(fname.LastIndexOf("\\") + 1);
                // A book already in the target folder stays where it is.
                if (Path.GetFullPath(fname).TrimEnd('/', '\\').Equals(Path.GetFullPath(key).TrimEnd('/', '\\'), StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                // A folder with the same name already in the target is deleted with all its
                // contents, so the moved book replaces it.
                if (Directory.Exists(fname))
                {
                    Directory.Delete(fname, true);
                }
                CopyDir(key, fname);
                // The source is removed only after CopyDir returns; if the copy throws, this line
                // is skipped.
                Directory.Delete(key, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same copy-then-delete pattern as MoveDir, but for a single archive or image file.
        /// </summary>
        public void MoveFile()
        {
            try
            {
                if (!File.Exists(key))
                {
                    return;
                }
                string fname = toFolder + "/" + Path.GetFileName(key);
                // The full paths are compared case-insensitively, so a file already sitting in the
                // target folder is left alone.
                if (Path.GetFullPath(fname).Equals(Path.GetFullPath(key), StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                // An existing file with the same name in the target is overwritten by deleting it
                // first.
                if (File.Exists(fname))
                {
                    File.Delete(fname);
                }
                // If the copy throws, the source is kept because the delete below never runs.
                File.Copy(key, fname);
                File.Delete(key);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Flattens the key into one file name under UserData by turning '\', '/', ':' and '.' into
        /// '_'; "D:\m\a.zip" becomes "D__m_a_zip". Keys differing only in those characters share
        /// one cache file.
        /// </summary>
        public static string getCoverPath(string key)
        {
            return Application.StartupPath + "/UserData/" + key.Replace("\\", "_").Replace("/", "_").Replace(":", "_").Replace(".", "_");
        }

        /// <summary>
        /// Runs a change of the tile's controls on the shelf's thread, which owns them, and waits
        /// for it; the shelf's window is there before the tile's.
        /// </summary>
        private void onUiThread(MethodInvoker change)
        {
            // Invoke blocks until the change has run and rethrows its exceptions on the calling
            // thread, where the callers' try blocks catch them.
            if (form.InvokeRequired)
            {
                form.Invoke(change);
            }
            else
            {
                change();
            }
        }

        /// <summary>
        /// Runs on its own thread. It sets the path, type icon and name, then the cached cover if
        /// there is one, then scans the book, and finally writes the progress label.
        /// </summary>
        public void findPicAndProgress()
        {
            // A null or blank key shows nothing and leaves isCalDone false.
            if (key == null || key.Trim().Length == 0)
            {
                return;
            }

            // Folders keep their full name; for .iso and package files the extension is cut off
            // below.
            string name = Path.GetFileName(key);

            try
            {
                onUiThread(() => this.label_path.Text = key);
            }
            catch
            {
            }

            if (Directory.Exists(key))
            {
                try
                {
                    onUiThread(() => { this.label_type.Text = ""; this.label_type.Image = Resources.type_folder; });
                }
                catch
                {
                }
            }
            else if (key.Trim().ToLower().EndsWith(".iso"))
            {
                // The key ends in ".iso", so a dot is always present here.
                name = name.Substring(0, name.LastIndexOf('.'));
                try
                {
                    onUiThread(() => { this.label_type.Text = ""; this.label_type.Image = Resources.type_disk; });
                }
                catch
                {
                }
            }
            else if (ImageUtil.isPackageFile(key))
            {
                name = name.Substring(0, name.LastIndexOf('.'));
                try
                {
                    onUiThread(() => { this.label_type.Text = ""; this.label_type.Image = Resources.type_package; });
                }
                catch
                {
                }
            }

            try
            {
                onUiThread(() => this.label_name.Text = name);
            }
            catch
            {
            }

            // Records whether the cached cover loaded. If it did, the scanners find the picture
            // box already filled, skip extraction and only count.
            bool loadIdxImg = false;
            if (File.Exists(idxImgPath))
            {
                try
                {
                    // The cached file stays open while the image is shown; setCover later deletes
                    // this same path only when no cached cover was loaded.
                    onUiThread(() => this.pictureBox1.BackgroundImage = Image.FromFile(idxImgPath));
                    loadIdxImg = true;
                }
                catch
                {
                }
            }
            
            try {
                if (Directory.Exists(key))
                {
                    findPicAndProgressFromFolder();
                }
                else if (ImageUtil.isPackageFile(key))
                {
                    findPicAndProgressFromPackage();
                }
                
                // A cover found inside the book is cloned and passed to setCover, which disposes
                // the original and saves a resized copy to idxImgPath so later loads take the
                // cached file; the clone is disposed after.
                if (!loadIdxImg)
                {
                    // When no image was found, BackgroundImage is null and Clone throws; the catch
                    // below ends this block, and the progress label is still written.
                    onUiThread(() => { using (Image cover = (Image)this.pictureBox1.BackgroundImage.Clone()) setCover(cover); });
                }
            }
            catch
            {

            }
            try
            {
                // For a record at index 4 of 20 images this shows "5/20"; with no matching record
                // currImgIndex stays 0 and the label shows "1/20".
                onUiThread(() => this.label_progress.Text = (currImgIndex + 1) + "/" + totalImgCount);
            }
            catch
            {
            }
            // Set after the label, so anyone polling this flag sees the final counts.
            isCalDone = true;
        }

        /// <summary>
        /// Folder books carry no password, so the mark is set to "×" after the tree has been
        /// counted.
        /// </summary>
        public void findPicAndProgressFromFolder()
        {
            //一个文件夹一本书
            //逐级子文件夹的排序方式是：先当前，再子孙
            fetchImagesFromSubFolder(this.key);
            onUiThread(() => this.label_password.Text = "×");
        }

        private void fetchImagesFromSubFolder(string path)
        {
            string[] files = Directory.GetFiles(path);
            // With VIEW_ORDER_SYSTEM set, GetFiles order is kept; otherwise FileSort orders the
            // files, and the same choice applies to subfolders below.
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            { 
                Array.Sort(files, new FileSort());
            }
            foreach (string file in files)
            {
                if (!ImageUtil.isImageFile(file))
                {
                    continue;
                }
                // The first image in traversal order becomes the cover, unless a cached cover
                // already fills the box.
                if (!imgDone && pictureBox1.BackgroundImage == null)
                {
                    onUiThread(() => pictureBox1.BackgroundImage = Image.FromFile(file));
                    imgDone = true;
                }
                // For files a, b and c with the record on b, totalImgCount is 1 when b is reached,
                // so currImgIndex becomes 1 and the count ends at 3.
                if (file.Equals(record))
                {
                    currImgIndex = totalImgCount;
                }
                totalImgCount++;
            }

            // With this option only images directly in the book folder are counted.
            if (Config.getBool("VIEW_WITHOUT_SUBFOLDER"))
            {
                return;
            }

            string[] dirs = Directory.GetDirectories(path);
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            { 
                Array.Sort(dirs, new FileSort());
            }

            // Depth-first: each subfolder is counted in full before the next, so the index runs
            // over the whole tree in one sequence.
            foreach (string dir in dirs)
            {
                fetchImagesFromSubFolder(dir);
            }
        }

        //目前没有使用
        private void calProgressFromSubFolder(string path)
        {
            string[] files0 = Directory.GetFiles(path);
            List<string> files = new List<string>();
            foreach (string file in files0)
            {
                if (ImageUtil.isImageFile(file))
                {
                    files.Add(file);
                }
            }

            files0 = files.ToArray();
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            {
                Array.Sort(files0, new FileSort());
            }

            foreach (string file in files0)
            {
                if (file.Equals(record))
                {
                    currImgIndex = totalImgCount;
                }
                totalImgCount++;
            }

            if (Config.getBool("VIEW_WITHOUT_SUBFOLDER"))
            {
                return;
            }

            string[] dirs0 = Directory.GetDirectories(path);
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            {
                Array.Sort(dirs0, new FileSort());
            }

            foreach (string dir in dirs0)
            {
                fetchImagesFromSubFolder(dir);
            }
        }

        public void findPicAndProgressFromPackage()
        {
            // The extension from the last dot, lower-cased, is looked up by substring search in
            // each joined list; for example ".jar" is found in ".zip.apk.jar".
            string extName = key.Substring(key.LastIndexOf('.')).ToLower();
            if (".zip.apk.jar".IndexOf(extName) >= 0)
            {
                findPicAndProgressByICSZIP();
            }
            else if (".rar".IndexOf(extName) >= 0)
            {
                findPicAndProgressByRar();
            }
            else if (".7z.iso.tar".IndexOf(extName) >= 0)
            {
                findPicAndProgressBy7z();
            }
        }

        /// <summary>
        /// Reads the archive twice with SharpZipLib: once through getImageListByICSZIP to list and
        /// sort the image names, and once more to extract the first sorted image as the cover.
        /// </summary>
        private void findPicAndProgressByICSZIP()
        {
            List<string> imageList = getImageListByICSZIP();
            if (imageList == null || imageList.Count == 0)
            {
                onUiThread(() => this.label_progress.Text = "？");
                return;
            }
            // The second pass over the archive runs only when no cover is shown yet.
            if (pictureBox1.BackgroundImage == null)
            {
                ZipInputStream zin = new ZipInputStream(File.OpenRead(key));
                ZipEntry ze;
                while ((ze = zin.GetNextEntry()) != null)
                {
                    // The match is against the first name in sorted order, not the first image
                    // stored in the archive.
                    if (ImageUtil.isImageFile(ze.Name) && ze.Name.Equals(imageList[0]))
                    {
                        if (ze.IsCrypted)
                        {
                            // The password is set on the stream before reading the encrypted
                            // entry's data.
                            zin.Password = password;
                        }
                        // A random name keeps tiles that extract at the same time into the shared
                        // Context.tempDir from overwriting each other.
                        string f1 = Path.GetRandomFileName();
                        FileStream fout = new FileStream(Context.tempDir + f1, FileMode.Create);
                        byte[] buff = new byte[512000];
                        int len;
                        // Copies in 512000-byte chunks until Read returns 0 at the end of the
                        // entry.
                        while ((len = zin.Read(buff, 0, 512000)) > 0)
                        {
                            fout.Write(buff, 0, len);
                        }
                        fout.Flush();
                        fout.Close();
                        onUiThread(() => pictureBox1.BackgroundImage = Image.FromFile(Context.tempDir + f1));
                        break;
                    }
                }
                zin.Close();
            }

            // The count is taken from the list, and currImgIndex takes the last matching position;
            // with no match it stays 0.
            totalImgCount = imageList.Count;
            for (int i = 0; i < totalImgCount; i++)
            {
                if (imageList[i].Equals(record))
                {
                    currImgIndex = i;
                }
            }

        }

        private List<string> getImageListByICSZIP()
        {
            List<string> imageList = new List<string>();

            ZipInputStream zin = new ZipInputStream(File.OpenRead(key));

            // Shows "×" first and switches to "√" once any encrypted entry turns up during the
            // listing.
            onUiThread(() => this.label_password.Text = "×");

            ZipEntry ze;
            while ((ze = zin.GetNextEntry()) != null)
            {
                if (ze.IsCrypted)
                {
                    zin.Password = password;
                    onUiThread(() => this.label_password.Text = "√");
                }
                if (ImageUtil.isImageFile(ze.Name))
                {
                    imageList.Add(ze.Name);
                }
            }
            zin.Close();

            // Sorted through an array because FileSort is applied with Array.Sort; with
            // VIEW_ORDER_SYSTEM set, archive order is kept.
            string[] imageList0 = imageList.ToArray();
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            {
                Array.Sort(imageList0, new FileSort());
            }

            return new List<string>(imageList0);
        }

        /// <summary>
        /// 按命令行规则给参数加引号并转义
        /// </summary>
        private static string quoteArg(string arg)
        {
            // A quote and any backslashes before it are escaped by doubling those backslashes and
            // adding one more; a"b becomes a\"b and a\"b becomes a\\\"b.
            string escaped = Regex.Replace(arg, "(\\\\*)\"", "$1$1\\\"");
            // Trailing backslashes are doubled so they do not escape the closing quote; c:\dir\ is
            // wrapped as "c:\dir\\".
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Lists the images with the external tool, extracts the first sorted one into the temp
        /// folder as the cover when none is shown, then sets the count and the record index.
        /// </summary>
        private void findPicAndProgressByRar()
        {
            List<string> imageList = getImageListByRar();
            if (imageList == null || imageList.Count == 0)
            {
                onUiThread(() => this.label_progress.Text = "？");
                return;
            }

            if (pictureBox1.BackgroundImage == null)
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.RedirectStandardInput = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                // The external tool is run from AppData with no window and with its streams
                // redirected.
                psi.FileName = Application.StartupPath + "/AppData/rt.com";
                Process process = null;

                // A blank or missing password is replaced with a fixed fallback, so -p always
                // carries a value.
                string password0 = this.password;
                if (password0 == null || password0.Trim().Length == 0)
                {
                    password0 = "123";
                }

                psi.Arguments = "e -p" + quoteArg(password0) + " -y \"" + key + "\" " + quoteArg(imageList[0]) + " \"" + Context.tempDir + "\"";
                process = Process.Start(psi);
                // Waits for the tool to exit so the extracted file is in place before it is
                // loaded.
                process.WaitForExit();
                try {
                    // The extracted image is looked up in the temp folder by its bare file name.
                    onUiThread(() => pictureBox1.BackgroundImage = Image.FromFile(Context.tempDir + Path.GetFileName(imageList[0])));
                }
                catch(Exception)
                {
                }
                process.Close();
            }

            totalImgCount = imageList.Count;

            for (int i = 0; i < totalImgCount; i++)
            {
                if (imageList[i].Equals(record))
                {
                    currImgIndex = i;
                }
            }

        }

        /// <summary>
        /// Runs the tool's listing command, reads all of standard output, and keeps each line that
        /// passes isImageFile as an entry name.
        /// </summary>
        private List<string> getImageListByRar()
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.RedirectStandardInput = true;
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.UseShellExecute = false;
            psi.FileName = Application.StartupPath + "/AppData/rt.com";

            // The fixed fallback is used unless a password is set; setting one also shows "√".
            string password0 = "123";
            if (this.password != null && this.password.Trim().Length > 0)
            {
                password0 = this.password;
                onUiThread(() => this.label_password.Text = "√");
            }

            psi.Arguments = "lb -p" + quoteArg(password0) + " \"" + key + "\"";

            Process process = Process.Start(psi);
            StreamReader sr = process.StandardOutput;
            string line = sr.ReadToEnd();
            sr.Close();
            process.Close();
            // Carriage returns are removed and the output is split on line feeds, one candidate
            // name per line.
            string[] lines = line.Replace("\r", "").Split('\n');
            List<string> imageList = new List<string>();

            foreach (string imgName in lines)
            {
                if (ImageUtil.isImageFile(imgName))
                {
                    imageList.Add(imgName);
                }
            }

            // When no image names come back, the password mark is also set to "√".
            if (imageList.Count == 0)
            {
                onUiThread(() => this.label_password.Text = "√");
            }

            string[] imageList0 = imageList.ToArray();
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            {
                Array.Sort(imageList0, new FileSort());
            }

            return new List<string>(imageList0);
        }

        /// <summary>
        /// Same flow as the rar path, but through the other AppData tool and its own listing
        /// format.
        /// </summary>
        private void findPicAndProgressBy7z()
        {
            List<string> imageList = getImageListBy7z();
            if (imageList == null || imageList.Count == 0)
            {
                onUiThread(() => this.label_progress.Text = "？");
                return;
            }

            if (pictureBox1.BackgroundImage == null)
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.RedirectStandardInput = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.FileName = Application.StartupPath + "/AppData/zt.com";

                string password0 = this.password;
                if (password0 == null || password0.Trim().Length == 0)
                {
                    password0 = "123";
                }

                // The output folder follows -o with no space, and the first sorted image name is
                // passed last.
                psi.Arguments = "e -y -p" + quoteArg(password0) + " -o\"" + Context.tempDir + "\" \"" + key + "\" " + quoteArg(imageList[0]);
                Process process = Process.Start(psi);
                process.WaitForExit();
                // Here the process is closed before the image is loaded, whereas the rar path
                // closes it afterwards.
                process.Close();
                try
                {
                    onUiThread(() => pictureBox1.BackgroundImage = Image.FromFile(Context.tempDir + Path.GetFileName(imageList[0])));
                }
                catch
                {
                }
            }

            totalImgCount = imageList.Count;

            for (int i = 0; i < totalImgCount; i++)
            {
                if (imageList[i].Equals(record))
                {
                    currImgIndex = i;
                }
            }
        }

        private List<string> getImageListBy7z()
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.RedirectStandardInput = true;
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            psi.UseShellExecute = false;
            psi.FileName = Application.StartupPath + "/AppData/zt.com";

            string password0 = "123";
            if (this.password != null && this.password.Trim().Length > 0)
            {
                password0 = this.password;
                onUiThread(() => this.label_password.Text = "√");
            }

            // Requests the detailed listing, whose entries carry lines of the form "Path = name".
            psi.Arguments = "l -slt -p" + quoteArg(password0) + " \"" + key + "\"";

            Process process = Process.Start(psi);
            StreamReader sr = process.StandardOutput;
            string line = sr.ReadToEnd();
            sr.Close();
            process.Close();
            string[] lines = line.Replace("\r", "").Split('\n');
            List<string> imageList = new List<string>();

            foreach (string imgName in lines)
            {
                // Only lines starting with "Path =" that pass isImageFile count; Substring(6)
                // drops that prefix and Trim removes the space, so "Path = img/01.jpg" gives
                // "img/01.jpg".
                if (imgName.StartsWith("Path =") && ImageUtil.isImageFile(imgName))
                {
                    imageList.Add(imgName.Substring(6).Trim());
                }
            }

            if (imageList.Count == 0)
            {
                onUiThread(() => this.label_password.Text = "√");
            }

            string[] imageList0 = imageList.ToArray();
            if (!Config.getBool("VIEW_ORDER_SYSTEM"))
            {
                Array.Sort(imageList0, new FileSort());
            }

            return new List<string>(imageList0);
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The picture box, every label and the control itself route their clicks here. A left
        /// click opens the viewer on this book, and a right click shows the menu.
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ViewForm.showInstance(this.key);
            }
            else if (e.Button == MouseButtons.Right) { 
                // MousePosition is in screen coordinates, which the Show(Point) overload expects.
                contextMenuStrip_delete.Show(MousePosition);
            }
        }


        public void setCover(System.Drawing.Image img)
        {
            // A null image changes neither the picture box nor the cache.
            if (img == null)
            {
                return;
            }
            try
            {
                // The old image is detached before it is disposed so the box never paints a
                // disposed image.
                if (pictureBox1.BackgroundImage != null)
                {
                    Image oldImg = pictureBox1.BackgroundImage;
                    pictureBox1.BackgroundImage = null;
                    oldImg.Dispose();
                }
            }
            catch
            {
            }

            Bitmap bmp = null;
            try
            {
                // Resized to 80×100 to match the picture box. If the delete or save below throws,
                // bmp still holds the image and is shown; only the cache is skipped.
                bmp = new System.Drawing.Bitmap(img, 80, 100);
                if (File.Exists(idxImgPath))
                {
                    File.Delete(idxImgPath);
                }
                bmp.Save(idxImgPath);                
            } 
            catch {
            }
            try
            {
                pictureBox1.BackgroundImage = bmp;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the label directly, so it must be called on the UI thread; totalImgCount is left
        /// as it was. setProgress(9) with 30 images shows "10/30".
        /// </summary>
        public void setProgress(int idx)
        {
            this.currImgIndex = idx;
            this.label_progress.Text = (currImgIndex + 1) + "/" + totalImgCount;
        }

        private void ToolStripMenuItem_path_Click(object sender, EventArgs e)
        {
            // Explorer opens the parent folder with the book selected; the key is appended after
            // "/select, ".
            Process.Start("explorer", "/select, " + key);
        }

        /// <summary>
        /// Removes only the tile and the shelf record; nothing on disk is touched.
        /// </summary>
        private void ToolStripMenuItem_delrecord_Click(object sender, EventArgs e)
        {
            form.bookList.Remove(this);
            form.orderBook();
            form.Refresh();
            if (pictureBox1.BackgroundImage != null)
            {
                pictureBox1.BackgroundImage.Dispose();
            }
            pictureBox1.Dispose();
            this.Dispose();

            Record.deleteRecord(this.key);
        }

        private void ToolStripMenuItem_realdel_Click(object sender, EventArgs e)
        {
            string name = Path.GetFileName(key);
            // For files the extension is cut from the name shown in the prompt; folder names are
            // shown whole.
            if (!Directory.Exists(key))
            {
                name = name.Substring(0, name.LastIndexOf('.'));
            }
            // Anything but OK leaves the tile, the record and the files as they are.
            if (MessageBox.Show("确实要从磁盘上删除《" + name + "》吗？（删除后不可恢复）", "确认删除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            } 

            form.bookList.Remove(this);
            form.orderBook();
            form.Refresh();
            if (pictureBox1.BackgroundImage != null)
            {
                pictureBox1.BackgroundImage.Dispose();
            }
            pictureBox1.Dispose();
            this.Dispose();

            // The record is deleted before the disk deletion starts. The deletion runs on its own
            // thread and its failures are swallowed.
            Record.deleteRecord(this.key);
            if (Directory.Exists(key))
            {
                new Thread(delFolder).Start();
            }
            else
            {
                new Thread(delFile).Start();
            }
        }

        /// <summary>
        /// Recursive delete of the whole book folder; the existence check repeats because the
        /// thread runs after the tile is gone.
        /// </summary>
        private void delFolder()
        {
            try
            {
                if (Directory.Exists(this.key))
                {
                    Directory.Delete(this.key, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the single book file if it still exists; any error is ignored.
        /// </summary>
        private void delFile()
        {
            try
            {
                if (File.Exists(this.key))
                {
                    File.Delete(this.key);
                }
            }
            catch
            {
            }
        }
    }
}
