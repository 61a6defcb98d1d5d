/*
 * Shows the shelf window: the books appear as BookInfo tiles in a scrolling panel, and the user
 * can import more, reorder them and change the three buttons and the background. Tiles come from
 * Record.recordMap when the form is first shown, and later from the import menus, from drag and
 * drop, or from a chosen folder. Each imported path goes through Record.addNewRecord, is added to
 * bookList, and then orderBook rebuilds the whole grid. The first load, file imports and drops
 * each start a thread that only calls Invoke, so the loading loop runs on the UI thread while
 * ProgressForm receives percentages; file lists reach that loop through the static batchFiles
 * field. Window position, size, state and sort order are read from Config in the constructor and
 * written back on resize, on close and when the order changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using LocalManga.util;
using System.IO;
using LocalManga.Properties;

namespace LocalManga
{
    public partial class ShelfForm : Form
    {
        /// <summary>
        /// Number of tiles in one row at the last layout. orderBook sets it to the whole book count
        /// and lowers it only when a row wraps, and SizeChanged uses it to decide whether the width
        /// change needs a new layout.
        /// </summary>
        private int countOnLine;
        /// <summary>
        /// Every tile in the order it was added. orderBook sorts a copy, so this order is the one
        /// shown for order 0 (date added).
        /// </summary>
        public List<BookInfo> bookList = new List<BookInfo>();
        private Thread refreshThread = null;
        /// <summary>
        /// Countdown for refreshMethod, one step per Thread.Sleep(1), so the panel repaints at
        /// least about this many milliseconds after the countdown starts.
        /// </summary>
        private int waitMs = 100;

        /// <summary>
        /// Set by the constructor, so ShowInstance reuses whichever form was built last.
        /// </summary>
        public static ShelfForm instance;

        public ShelfForm()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            instance = this;
            // With SHELF_NO_BK the designer background is cleared. Otherwise a saved bk.jpg
            // replaces it, and the same Image object is shared by pictureBox4 and panel1.
            if (Config.getBool("SHELF_NO_BK"))
            {
                pictureBox4.BackgroundImage = null;
            }
            else if (File.Exists(Application.StartupPath + "/AppData/bk.jpg"))
            {
                // If the file can't be loaded, the designer's resource image stays in place.
                try
                {
                    Image temp = Image.FromFile(Application.StartupPath + "/AppData/bk.jpg");
                    pictureBox4.BackgroundImage = temp; panel1.BackgroundImage = temp;
                }
                catch
                {
                    //不需要处理
                }
            }
            // A saved icon replaces the designer resource for the import button. The settings and
            // help buttons below follow the same pattern, so each button ends up with either a
            // file image or a resource image.
            if (File.Exists(Application.StartupPath + "/AppData/import.png"))
            {
                try
                {
                    pictureBox1.BackgroundImage = Image.FromFile(Application.StartupPath + "/AppData/import.png");
                }
                catch
                {
                    //不需要处理
                }
            }
            if (File.Exists(Application.StartupPath + "/AppData/setting.png"))
            {
                try
                {
                    pictureBox2.BackgroundImage = Image.FromFile(Application.StartupPath + "/AppData/setting.png");
                }
                catch
                {
                    //不需要处理
                }
            }
            if (File.Exists(Application.StartupPath + "/AppData/help.png"))
            {
                try
                {
                    pictureBox3.BackgroundImage = Image.FromFile(Application.StartupPath + "/AppData/help.png");
                }
                catch
                {
                    //不需要处理
                }
            }

            // Each button gets a 50x50 composite: the btnbk resource is stretched to fill it, and
            // then the whole icon, whatever its size, is stretched over it. For example, a 128x128
            // icon is drawn from (0,0,128,128) into (0,0,50,50).
            Bitmap bkImage = Resources.btnbk;
            Bitmap drawImage = new Bitmap(50, 50);
            Graphics g = Graphics.FromImage(drawImage);
            g.DrawImage(bkImage, 0, 0, 50, 50);
            g.DrawImage(pictureBox1.BackgroundImage, new Rectangle(0, 0, 50, 50), new Rectangle(0, 0, pictureBox1.BackgroundImage.Width, pictureBox1.BackgroundImage.Height), GraphicsUnit.Pixel);
            g.Dispose();
            // The icon is disposed once it has been drawn. This also lets go of the file
            // Image.FromFile was reading, which the change-icon handlers need before they delete
            // that file.
            pictureBox1.BackgroundImage.Dispose();
            pictureBox1.BackgroundImage = drawImage;

            Bitmap drawImage2 = new Bitmap(50, 50);
            Graphics g2 = Graphics.FromImage(drawImage2);
            g2.DrawImage(bkImage, 0, 0, 50, 50);
            g2.DrawImage(pictureBox2.BackgroundImage, new Rectangle(0, 0, 50, 50), new Rectangle(0, 0, pictureBox2.BackgroundImage.Width, pictureBox2.BackgroundImage.Height), GraphicsUnit.Pixel);
            g2.Dispose();
            pictureBox2.BackgroundImage.Dispose();
            pictureBox2.BackgroundImage = drawImage2;

            Bitmap drawImage3 = new Bitmap(50, 50);
            Graphics g3 = Graphics.FromImage(drawImage3);
            g3.DrawImage(bkImage, 0, 0, 50, 50);
            g3.DrawImage(pictureBox3.BackgroundImage, new Rectangle(0, 0, 50, 50), new Rectangle(0, 0, pictureBox3.BackgroundImage.Width, pictureBox3.BackgroundImage.Height), GraphicsUnit.Pixel);
            g3.Dispose();
            pictureBox3.BackgroundImage.Dispose();
            pictureBox3.BackgroundImage = drawImage3; 
            
            // Restores the saved bounds. The designer sets StartPosition to Manual, so this
            // Location is used as given.
            this.Location = new Point(Config.getInt("SHELF_LOCATION_X"), Config.getInt("SHELF_LOCATION_Y"));
            this.Size = new Size(Config.getInt("SHELF_SIZE_WIDTH"), Config.getInt("SHELF_SIZE_HEIGHT"));

            // Order codes: 0 date added, 1 file name, 2 total pages, 3 pages read. Any other value
            // checks no item, and orderBook then keeps insertion order, as it does for 0.
            switch (Config.getInt("SHELF_ORDER"))
            {
                case 0:
                    ToolStripMenuItem_dateorder.Checked = true;
                    break;
                case 1:
                    ToolStripMenuItem_nameorder.Checked = true;
                    break;
                case 2:
                    ToolStripMenuItem_totalcountorder.Checked = true;
                    break;
                case 3:
                    ToolStripMenuItem_currorder.Checked = true;
                    break;
                default:
                    break;
            }  
            
            // Replaces the designer texts with the strings for these language keys.
            Context.setLanguage(this, "SHELF_TITLE");
            Context.setLanguage(toolTip1, pictureBox1, "SHELF_IMPORT_TIPS");
            Context.setLanguage(toolTip1, pictureBox2, "SHELF_SETTING_TIPS");
            Context.setLanguage(toolTip1, pictureBox3, "SHELF_HELP_TIPS");
            Context.setLanguage(ToolStripMenuItem_importPkg, "SHELF_IMPORT_PACKAGE");
            Context.setLanguage(ToolStripMenuItem_importCD, "SHELF_IMPORT_CD");
            Context.setLanguage(ToolStripMenuItem_batchImport, "SHELF_IMPORT_BATCH");
            Context.setLanguage(ToolStripMenuItem_importFolder, "SHELF_IMPORT_FOLDER");
            Context.setLanguage(ToolStripMenuItem_help, "SHELF_MENU_HELP");
            Context.setLanguage(ToolStripMenuItem_SysInfo, "SHELF_MENU_INFO");
            Context.setLanguage(ToolStripMenuItem_changeBtnPicA, "SHELF_CHANGE_BUTTON");
            Context.setLanguage(ToolStripMenuItem_changeBtnPicB, "SHELF_CHANGE_BUTTON");
            Context.setLanguage(ToolStripMenuItem_changeBtnPicC, "SHELF_CHANGE_BUTTON");
            Context.setLanguage(ToolStripMenuItem_changeBkPic, "SHELF_CHANGE_BACKGROUND");
            Context.setLanguage(ToolStripMenuItem_order, "SHELF_ORDER");
            Context.setLanguage(ToolStripMenuItem_nameorder, "SHELF_ORDER_NAME");
            Context.setLanguage(ToolStripMenuItem_dateorder, "SHELF_ORDER_CREATE");
            Context.setLanguage(ToolStripMenuItem_totalcountorder, "SHELF_ORDER_TOTAL");
            Context.setLanguage(ToolStripMenuItem_currorder, "SHELF_ORDER_PROGRESS");
            // orderBook later swaps everything after the last space for the book count. For
            // example, "Title [0]" becomes "Title [12]" when 12 books are laid out.
            Text += " [0]";
        }

        /// <summary>
        /// Creates the form on first use and shows the existing one afterwards.
        /// </summary>
        public static void ShowInstance()
        {
            if (instance == null)
            {
                instance = new ShelfForm();
            }
            instance.Show();
        }

        private void ShelfForm_Shown(object sender, EventArgs e)
        {
            // Uses the same encoding SizeChanged stores: 0 means normal, and any other value means
            // maximized.
            this.WindowState = Config.getInt("SHELF_WINDOW_STATE") == 0 ? FormWindowState.Normal : FormWindowState.Maximized;
            // Focus on the panel lets its PreviewKeyDown handle the Up and Down arrows.
            panel1.Focus();
            // The new thread only posts firstShow back to the UI thread, so the records are loaded
            // there while the progress form is shown.
            new Thread(firstShowDlg).Start();
            ProgressForm.showInstance(this);
        }

        private void firstShowDlg()
        {
            firstShow();
        }

        private void firstShow()
        {
            // Invoke blocks the worker thread until the UI-thread run of this method has finished.
            if (this.panel1.InvokeRequired)
            {
                this.panel1.Invoke(new MethodInvoker(delegate() { this.firstShow(); }));
                return;
            }
            int count = 0;
            // The percentage uses the count before it is incremented. For example, with 4 records
            // the values are 0, 25, 50 and 75, and then 100 after the loop. An empty map skips the
            // loop, so there is no division by zero.
            foreach (KeyValuePair<string, RecordEntry> entry in Record.recordMap)
            {
                if (ProgressForm.instance != null)
                {
                    ProgressForm.instance.setValue((count++) * 100 / Record.recordMap.Count);
                }
                // Records whose path no longer exists as a file or a directory get no tile, but
                // they are not removed from Record.recordMap.
                if (Directory.Exists(entry.Key) || File.Exists(entry.Key))
                {
                    // Restored entries carry their saved record and passwd, while new imports
                    // below pass empty strings.
                    BookInfo bookinfo = new BookInfo(this, entry.Key, entry.Value.record, entry.Value.passwd);
                    bookList.Add(bookinfo);
                }
            }
            orderBook();
            ProgressForm.instance.setValue(100);
        }

        /// <summary>
        /// Rebuilds the grid: it waits for the tiles, scrolls to the top, removes every BookInfo
        /// from the panel, sorts a copy of bookList, places the tiles in rows and updates the count
        /// in the title.
        /// </summary>
        public void orderBook()
        {
            // Each tile sets its name and counts on this thread, so their changes are handled
            // here until every tile is done, before the tiles are sorted by them.
            while (bookList.Exists(b => !b.isCalDone))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // New locations are relative to the current scroll position, so the panel is scrolled
            // to the top first to make y = 75 mean the top of the content.
            panel1.VerticalScroll.Value = panel1.VerticalScroll.Minimum;
            // The removal pass is repeated up to three times, 10 ms apart, when it throws. After
            // the third failure the message is shown and no layout is done.
            for (int retry = 0; retry < 3; retry++)
            {
                try
                {                    
                    foreach (Control c in panel1.Controls)
                    {
                        if (c is BookInfo)
                        {
                            panel1.Controls.Remove(c);
                        }
                    }
                    break;
                }
                catch (Exception ex)
                {
                    if(retry == 2){
                        MessageBox.Show(ex.Message );
                        return;
                    }
                    Thread.Sleep(10);
                }
            }
            int i = 0;
            // Stays at the full count when every tile fits in one row, because it is lowered only
            // when a row wraps.
            countOnLine = bookList.Count;
            BookInfo[] books = bookList.ToArray();
            // Case 0 and unknown codes leave books in bookList order, which is the order the tiles
            // were added.
            switch (Config.getInt("SHELF_ORDER"))
            {
                case 1:
                    Array.Sort(books, new NameSort());
                    break;
                case 2:
                    Array.Sort(books, new TotalSort());
                    break;
                case 3:
                    Array.Sort(books, new CurrSort());
                    break;
                default:
                    break;
            }
            int row = 0;
            // Tile j of a row goes at x = j*260+10 while x+270 fits in the panel width, and rows
            // are 130 apart starting at y = 75. For example, at width 800: x = 10, 270 and 530 fit
            // (530+270 = 800), but 790 does not, so countOnLine becomes 3 and rows sit at y = 75,
            // 205, 335.
            while (i < books.Length)
            {
                int j = 0;
                while (i < books.Length)
                {
                    int x = j * 260 + 10;
                    if (x + 270 > panel1.Width)
                    {
                        countOnLine = j;
                        break;
                    }
                    // The 75 px offset keeps the first row below the three 50 px buttons, which
                    // sit at y = 12.
                    int y = row * 130 + 75;
                    books[i].Location = new Point(x, y);
                    try
                    {
						panel1.Controls.Add(books[i]);
						// pictureBox4 is docked to fill the panel, so each tile is brought in
						// front of it to stay visible.
						books[i].BringToFront();
                    }
                    catch
                    {
                        throw;
                    }
                    i++;
                    j++;
                }
                row++;  
            }
            // Only the text after the last space is replaced; a title with no space after its
            // first character keeps its old count.
            int last = this.Text.LastIndexOf(' ');
            if (last > 0)
            {
                this.Text = this.Text.Substring(0, last) + " [" + books.Length + "]";
            }
        }

        private void ShelfForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width >= this.MinimumSize.Width && this.Height >= this.MinimumSize.Height && this.Visible)
            {
                //避免LocalManga最小化时窗口不正常，而引起的错误

                int min = countOnLine * 260 + 30;
                // The layout is rebuilt only when the panel width leaves this band. For example,
                // with 3 per row the band is 810 to 1050, and any width outside it runs orderBook
                // again.
                int max = (countOnLine + 1) * 260 + 10;
                if (this.panel1.Width < min || this.panel1.Width > max)
                {
                    this.orderBook();
                }
                // The size is saved only for a normal window, so maximizing stores just the state
                // and keeps the last normal size for the next start.
                if (this.WindowState == FormWindowState.Normal)
                {
                    Config.setValue("SHELF_WINDOW_STATE", 0);
                    Config.setValue("SHELF_SIZE_WIDTH", this.Width);
                    Config.setValue("SHELF_SIZE_HEIGHT", this.Height);
                }
                else
                {
                    Config.setValue("SHELF_WINDOW_STATE", 1);
                }
            }
        }

        /// <summary>
        /// Moving the button 3 px down and right acts as a pressed look, and MouseUp moves it back.
        /// A left press opens the import menu just below the button; a right press leaves the
        /// button's own context menu (change icon) to open.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox1.Location = new Point(15, 15);
            if (e.Button == MouseButtons.Left)
            {
                Point point = this.PointToScreen(pictureBox1.Location);
                contextMenuStrip_import.Show(point.X, point.Y + pictureBox1.Height);
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox1.Location = new Point(12, 12);
        }

        /// <summary>
        /// Unlike the other two buttons, this one acts on release: a left release opens the
        /// settings form.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox2.Location = new Point(85, 15);
        }

        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox2.Location = new Point(82, 12);
            if (e.Button == MouseButtons.Left)
            {
                SettingForm.showInstance();
            }
        }

        /// <summary>
        /// Same pressed look as the import button; a left press opens the order and help menu below
        /// it.
        /// </summary>
        private void pictureBox3_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox3.Location = new Point(155, 15);
            if (e.Button == MouseButtons.Left)
            {
                Point point = this.PointToScreen(pictureBox3.Location);
                contextMenuStrip_help.Show(point.X, point.Y + pictureBox3.Height);
            }
        }

        private void pictureBox3_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox3.Location = new Point(152, 12);
        }

        /// <summary>
        /// Clicking the panel takes focus back so the arrow keys scroll it again.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            panel1.Focus();
        }

        private void ToolStripMenuItem_importPkg_Click(object sender, EventArgs e)
        {
            // Archive extensions zip, rar, 7z, tar, jar and apk.
            importFile("压缩包|*.zip;*.rar;*.7z;*.tar;*.jar;*.apk");
        }

        private void ToolStripMenuItem_importCD_Click(object sender, EventArgs e)
        {
            importFile("光盘|*.iso");
        }

        /// <summary>
        /// Several files can be picked. Their names go into batchFiles and are handled by
        /// realBatchImport on the UI thread through the same thread-and-Invoke route as the first
        /// load.
        /// </summary>
        private void importFile(string filter)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = filter;
            file.Multiselect = true;
            if (file.ShowDialog() != DialogResult.OK)
            {
                file.Dispose();
                return;
            }
            batchFiles = file.FileNames;
            new Thread(realBatchImportDlg).Start();
            ProgressForm.showInstance(this);
        }

        /// <summary>
        /// Hands the file list from a menu or drop handler to the import loop. It is set before the
        /// thread starts and set back to null once the loop and orderBook are done.
        /// </summary>
        private static string[] batchFiles=null;

        private void ToolStripMenuItem_batchImport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() != DialogResult.OK)
            {
                folder.Dispose();
                return;
            }
            // Only the files directly in the chosen folder are listed, without subfolders;
            // realBatchImport skips those that are not packages.
            batchFiles = Directory.GetFiles(folder.SelectedPath);
            new Thread(realBatchImportDlg).Start();
            ProgressForm.showInstance(this);
        }

        private void realBatchImportDlg()
        {
            realBatchImport();
        }

        /// <summary>
        /// Only files ImageUtil.isPackageFile accepts are considered. A tile is added only when
        /// Record.addNewRecord returns true, so when it returns false the file is skipped and only
        /// the progress moves.
        /// </summary>
        private void realBatchImport()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate() { this.realBatchImport(); }));
                return;
            }
            int count = 0;
            foreach (string fileStr in batchFiles)
            {
                ProgressForm.instance.setValue((count++) * 100 / batchFiles.Length);
                if (ImageUtil.isPackageFile(fileStr))
                {
                    if (Record.addNewRecord(fileStr))
                    {
                        BookInfo bookinfo = new BookInfo(this, fileStr, "", "");
                        bookList.Add(bookinfo);
                    }
                }
            }
            orderBook();
            ProgressForm.instance.setValue(100);
            batchFiles = null;
        }

        /// <summary>
        /// A folder import runs directly on the UI thread with no progress form, and the grid is
        /// rebuilt only when the record was added.
        /// </summary>
        private void ToolStripMenuItem_importFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() != DialogResult.OK)
            {
                folder.Dispose();
                return;
            }

            String name = folder.SelectedPath;
            if (Record.addNewRecord(name))
            {
                BookInfo bookinfo = new BookInfo(this, name, "", "");
                bookList.Add(bookinfo);
                orderBook();
            }
        }

        private void ShelfForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The location is saved only for a normal window, so the coordinates of a maximized or
            // minimized window are not stored.
            if (this.WindowState == FormWindowState.Normal)
            {
                Config.setValue("SHELF_LOCATION_X", this.Location.X);
                Config.setValue("SHELF_LOCATION_Y", this.Location.Y);
            }
            Program.Exit();
        }

        /// <summary>
        /// The designer wires this to both the form and panel1, and pictureBox4 forwards to it. A
        /// right click opens the change-background menu at the cursor.
        /// </summary>
        private void ShelfForm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip3.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// Scales the image so that its longer side is 50 px, keeping the aspect ratio with integer
        /// truncation but at least 1 px. For example, 200x100 becomes 50x25, and 100x400 becomes
        /// 12x50. It returns null for a missing image or one with zero size, and disposes the image
        /// it scaled.
        /// </summary>
        private Image zoomPic(Image img)
        {
            if (img==null||img.Width == 0 || img.Height == 0)
            {
                return null;
            }
            int w, h;
            if (img.Width >= img.Height)
            {
                w = 50; h = Math.Max(1, img.Height * 50 / img.Width);
            }
            else
            {
                w = Math.Max(1, (img.Width) * 50 / img.Height); h = 50;
            }
            
            Bitmap zoomed = new Bitmap(img, w, h);
            img.Dispose();
            return zoomed;
        }

        /// <summary>
        /// Returns null on cancel or when the chosen file cannot be loaded as an image. The filter
        /// allows any file, so a non-image file ends up in the catch.
        /// </summary>
        private Image getPic()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "所有文件|*.*";
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                fileDialog.Dispose();
                return null;
            }
            string path = fileDialog.FileName;
            fileDialog.Dispose();
            try
            {
                return Image.FromFile(path);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The current image is disposed before import.png is deleted, because the image loaded
        /// from that file at startup keeps it open. A failed delete or save is ignored, so the new
        /// icon still shows for this session but is not kept.
        /// </summary>
        private void ToolStripMenuItem_changeBtnPicA_Click(object sender, EventArgs e)
        {
            Image img = zoomPic(getPic());
            if (img == null)
            {
                return;
            }
            try
            {
                if (File.Exists(Application.StartupPath + "/AppData/import.png"))
                {
                    if (pictureBox1.BackgroundImage != null)
                    {
                        pictureBox1.BackgroundImage.Dispose();
                    }
                    pictureBox1.BackgroundImage = null;
                    File.Delete(Application.StartupPath + "/AppData/import.png");
                }
                img.Save(Application.StartupPath + "/AppData/import.png");
            }
            catch
            {
                //不处理
            }
            // The scaled icon is shown without the btnbk backing the constructor draws; that
            // composite appears only when the file is loaded at the next start.
            pictureBox1.BackgroundImage = img;
        }

        /// <summary>
        /// Same steps as the import button, using setting.png and pictureBox2.
        /// </summary>
        private void ToolStripMenuItem_changeBtnPicB_Click(object sender, EventArgs e)
        {
            Image img = zoomPic(getPic());
            if (img == null)
            {
                return;
            }
            try
            {

                if (File.Exists(Application.StartupPath + "/AppData/setting.png"))
                {
                    if (pictureBox2.BackgroundImage != null)
                    {
                        pictureBox2.BackgroundImage.Dispose();
                    }
                    pictureBox2.BackgroundImage = null;
                    File.Delete(Application.StartupPath + "/AppData/setting.png");
                }
                img.Save(Application.StartupPath + "/AppData/setting.png");
            }
            catch
            {
                //不处理
            }
            pictureBox2.BackgroundImage = img;
        }

        /// <summary>
        /// Same steps as the import button, using help.png and pictureBox3.
        /// </summary>
        private void ToolStripMenuItem_changeBtnPicC_Click(object sender, EventArgs e)
        {
            Image img = zoomPic(getPic());
            if (img == null)
            {
                return;
            }
            try
            {

                if (File.Exists(Application.StartupPath + "/AppData/help.png"))
                {
                    if (pictureBox3.BackgroundImage != null)
                    {
                        pictureBox3.BackgroundImage.Dispose();
                    }
                    pictureBox3.BackgroundImage = null;
                    File.Delete(Application.StartupPath + "/AppData/help.png");
                }
                img.Save(Application.StartupPath + "/AppData/help.png");
            }
            catch
            {
                //不处理
            }
            pictureBox3.BackgroundImage = img;
        }

        /// <summary>
        /// The background is saved unscaled. The image loaded from bk.jpg is shared with panel1, so
        /// disposing pictureBox4's image releases the file before it is deleted.
        /// </summary>
        private void ToolStripMenuItem_changeBkPic_Click(object sender, EventArgs e)
        {
            Image img = getPic();
            if (img == null)
            {
                return;
            }
            try
            {
                if (File.Exists(Application.StartupPath + "/AppData/bk.jpg"))
                {
                    if (pictureBox4.BackgroundImage != null)
                    {
                        pictureBox4.BackgroundImage.Dispose();
                        pictureBox4.BackgroundImage = null;
                    }
                    File.Delete(Application.StartupPath + "/AppData/bk.jpg");
                }
                img.Save(Application.StartupPath + "/AppData/bk.jpg");
            }
            catch
            {
                //不处理
            }
            // As in the constructor, both controls share the one image.
            pictureBox4.BackgroundImage = img; panel1.BackgroundImage = img;
        }

        private void ToolStripMenuItem_info_Click(object sender, EventArgs e)
        {
            new ContactForm().ShowDialog();
        }

        private void ToolStripMenuItem_help_Click(object sender, EventArgs e)
        {
            new HelpForm().ShowDialog();
        }

        /// <summary>
        /// Counts waitMs down to zero one millisecond at a time, so raising waitMs while it runs
        /// makes the wait longer. waitMs stays at zero afterwards, so a second run repaints at
        /// once.
        /// </summary>
        private void refreshMethod()
        {
            while (waitMs > 0)
            {
                waitMs--;
                Thread.Sleep(1);
            }
            refreshThread = null;
            panel1.Refresh();
        }

        /// <summary>
        /// Only file drops are accepted, with the Link effect. Any other data gets None, so
        /// DragDrop does not fire for it.
        /// </summary>
        public void ShelfForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Dropped paths reach DragDropMethod through batchFiles, using the same thread-and-Invoke
        /// route as the imports.
        /// </summary>
        public void ShelfForm_DragDrop(object sender, DragEventArgs e)
        {
            batchFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            new Thread(DragDropDlg).Start();
            ProgressForm.showInstance(this);
        }

        private void DragDropDlg()
        {
            DragDropMethod();
        }

        /// <summary>
        /// A dropped image file stands for its folder, so Path.GetDirectoryName turns it into that
        /// folder. Any other path, file or folder, goes to Record.addNewRecord as it is. Several
        /// images from one folder give the same path more than once, and whether each gets a tile
        /// depends on what addNewRecord returns.
        /// </summary>
        private void DragDropMethod()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate() { this.DragDropMethod(); }));
                return;
            }
            int count = 0;
            foreach (string filename in batchFiles)
            {
                ProgressForm.instance.setValue((count++) * 100 / batchFiles.Length);
                String name = filename;
                if (ImageUtil.isImageFile(name))
                {
                    name = Path.GetDirectoryName(name);
                }
                if (Record.addNewRecord(name))
                {
                    BookInfo bookinfo = new BookInfo(this, name, "", "");
                    bookList.Add(bookinfo);
                }
            }
            orderBook();
            ProgressForm.instance.setValue(100);
            batchFiles = null;
		}

        /// <summary>
        /// Up and Down scroll by 60, clamped to the scroll range. For example, at value 30, Up
        /// gives -30, which is set to Minimum.
        /// </summary>
        private void panel1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                int value = panel1.VerticalScroll.Value - 60;
                if (value < panel1.VerticalScroll.Minimum)
                {
                    value = panel1.VerticalScroll.Minimum;
                }
                panel1.VerticalScroll.Value = value;
            }
            else if (e.KeyCode == Keys.Down)
            {
                int value = panel1.VerticalScroll.Value + 60;
                if (value > panel1.VerticalScroll.Maximum)
                {
                    value = panel1.VerticalScroll.Maximum;
                }
                panel1.VerticalScroll.Value = value;
            }    
        }

        /// <summary>
        /// Each order item unchecks the others, stores its code in SHELF_ORDER, and re-lays out at
        /// once. Name order is code 1.
        /// </summary>
        private void ToolStripMenuItem_nameorder_Click(object sender, EventArgs e)
        {
            this.ToolStripMenuItem_dateorder.Checked = false;
            this.ToolStripMenuItem_nameorder.Checked = true;
            this.ToolStripMenuItem_totalcountorder.Checked = false;
            this.ToolStripMenuItem_currorder.Checked = false;
            Config.setValue("SHELF_ORDER", 1);
            this.orderBook();
        }

        /// <summary>
        /// Code 0 does no sort, so tiles return to the order they were added.
        /// </summary>
        private void ToolStripMenuItem_dateorder_Click(object sender, EventArgs e)
        {
            this.ToolStripMenuItem_dateorder.Checked = true;
            this.ToolStripMenuItem_nameorder.Checked = false;
            this.ToolStripMenuItem_totalcountorder.Checked = false;
            this.ToolStripMenuItem_currorder.Checked = false;
            Config.setValue("SHELF_ORDER", 0);
            this.orderBook();
        }

        /// <summary>
        /// Code 2 sorts with TotalSort.
        /// </summary>
        private void ToolStripMenuItem_totalcountorder_Click(object sender, EventArgs e)
        {
            this.ToolStripMenuItem_dateorder.Checked = false;
            this.ToolStripMenuItem_nameorder.Checked = false;
            this.ToolStripMenuItem_totalcountorder.Checked = true;
            this.ToolStripMenuItem_currorder.Checked = false;
            Config.setValue("SHELF_ORDER", 2);
            this.orderBook();
        }

        /// <summary>
        /// Code 3 sorts with CurrSort.
        /// </summary>
        private void ToolStripMenuItem_currorder_Click(object sender, EventArgs e)
        {
            this.ToolStripMenuItem_dateorder.Checked = false;
            this.ToolStripMenuItem_nameorder.Checked = false;
            this.ToolStripMenuItem_totalcountorder.Checked = false;
            this.ToolStripMenuItem_currorder.Checked = true;
            Config.setValue("SHELF_ORDER", 3);
            this.orderBook();
        }

        /// <summary>
        /// pictureBox4 covers the whole panel, so its clicks are forwarded to keep the right-click
        /// background menu working.
        /// </summary>
        private void pictureBox4_MouseClick(object sender, MouseEventArgs e)
        {
            ShelfForm_MouseClick(sender, e);
        }
    }
}
