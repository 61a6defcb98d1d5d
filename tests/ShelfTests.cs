/*
 * Builds shelves from records or dropped paths through TestApp and checks tile loading, sorting,
 * the tile menus, the settings form and the background picture. Tiles scan their books in the
 * background, so each step pumps the message loop until every tile reports isCalDone.
 * Record.recordMap and Config are static and shared, so each test resets the values it changed
 * before disposing its shelf.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Record = LocalManga.util.Record;

namespace LocalManga.Tests
{
    public class ShelfTests
    {
        public ShelfTests()
        {
            TestApp.Start();
        }

        /// <summary>
        /// The progress label reads "current/total", for example "1/4".
        /// </summary>
        private static string Progress(BookInfo book)
        {
            return TestApp.Find<Label>(book, "label_progress").Text;
        }

        [Fact]
        public void DroppedFoldersPagesAndArchivesBecomeTiles()
        {
            string folder = TestApp.Folder("dropA", 4);
            // Many other files make the scan reach the first page after the tile has its window.
            for (int i = 0; i < 3000; i++) File.WriteAllText(Path.Combine(folder, "note" + i + ".txt"), "");
            // Only the page p2.png of this folder is dropped, yet the tile's key is the folder and
            // its progress reads "1/2".
            string other = TestApp.Folder("dropB", 2);
            // "-tzip" makes a zip archive; the next call uses 7z's default format.
            string zip = TestApp.Pack(TestApp.Folder("dropzip", 3), "dropzip.zip", "-tzip");
            string seven = TestApp.Pack(TestApp.Folder("drop7", 5), "drop7.7z");
            // The rar comes from the test data folder; it is expected to show the name "book" and
            // 2 pages.
            string rar = Path.Combine(Application.StartupPath, "data", "book.rar");
            ShelfForm shelf = TestApp.Shelf();
            // The tiles' scanning threads must leave the controls to the thread that owns them.
            Control.CheckForIllegalCrossThreadCalls = true;

            DataObject data = new DataObject(DataFormats.FileDrop, new[] { folder, Path.Combine(other, "p2.png"), zip, seven, rar });
            // The handler is called directly with a FileDrop data object, so no real drag takes
            // place.
            shelf.ShelfForm_DragDrop(shelf, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
            TestApp.Pump(() => shelf.bookList.All(b => b.isCalDone));

            // Tiles keep the order of the dropped paths.
            Assert.Equal(new[] { folder, other, zip, seven, rar }, shelf.bookList.Select(b => b.key));
            Assert.Equal(new[] { "1/4", "1/2", "1/3", "1/5", "1/2" }, shelf.bookList.Select(Progress));
            Assert.Equal(new[] { "dropA", "dropB", "dropzip", "drop7", "book" }, shelf.bookList.Select(b => b.label_name.Text));
            Assert.All(shelf.bookList, b => Assert.True(File.Exists(BookInfo.getCoverPath(b.key)), b.key));
            // The window title ends with the number of books in brackets.
            Assert.EndsWith(" [5]", shelf.Text);
            Control.CheckForIllegalCrossThreadCalls = false;
            shelf.Dispose();
        }

        [Fact]
        public void RecordedPasswordOpensAnEncryptedTile()
        {
            // "-psecret" encrypts the archive, so the tile can only read it with the recorded
            // password.
            string archive = TestApp.Pack(TestApp.Folder("lockedtile", 3), "lockedtile.7z", "-psecret");
            Record.recordMap.Clear();
            Record.recordMap[archive] = new LocalManga.util.RecordEntry("p2.png", "secret");
            // The shelf is built directly rather than with TestApp.Shelf, which would clear the
            // prepared record.
            ShelfForm shelf = new ShelfForm();
            shelf.Show();
            TestApp.Pump(() => shelf.bookList.Count == 1 && shelf.bookList[0].isCalDone);

            // The progress comes from the recorded page p2.png.
            Assert.Equal("2/3", Progress(shelf.bookList[0]));
            // A red value of 1 is the colour of p1, so the cover is drawn from the first page even
            // though the record points at page 2.
            Assert.Equal(1, new Bitmap(BookInfo.getCoverPath(archive)).GetPixel(40, 50).R);
            shelf.Dispose();
        }

        [Fact]
        public void SortOrdersTilesByNameTotalAndProgress()
        {
            // sort10 has 3 pages and sort9 has 5.
            string big = TestApp.Folder("sort10", 3);
            // A deeper folder, so the order of the paths is not the order of the names.
            string small = TestApp.Folder("deeper/sort9", 5);
            // Order 1 sorts by name; sort9 is expected before sort10, which a
            // character-by-character compare would reverse.
            Config.setValue(Config.SHELF_ORDER, 1);
            ShelfForm shelf = TestApp.Shelf(big, small);
            // This reads the tiles' screen positions, row by row, so it checks their placement
            // rather than the order of bookList.
            System.Func<string[]> order = () => shelf.bookList.OrderBy(b => b.Top).ThenBy(b => b.Left).Select(b => b.label_name.Text).ToArray();
            // The saved order holds from the start, by the names the tiles found.
            Assert.Equal(new[] { "sort9", "sort10" }, order());
            // Page 2 of 3 for sort10 against page 1 of 5 for sort9 gives the two tiles different
            // progress for order 3.
            shelf.bookList.First(b => b.key == big).setProgress(2);

            // orderBook reads SHELF_ORDER each time it is called, so each order is set just before
            // the call.
            Config.setValue(Config.SHELF_ORDER, 1);
            shelf.orderBook();
            Assert.Equal(new[] { "sort9", "sort10" }, order());
            Config.setValue(Config.SHELF_ORDER, 2);
            shelf.orderBook();
            // Order 2 puts the 3-page book before the 5-page one.
            Assert.Equal(new[] { "sort10", "sort9" }, order());
            Config.setValue(Config.SHELF_ORDER, 3);
            shelf.orderBook();
            Assert.Equal(new[] { "sort10", "sort9" }, order());
            Config.setValue(Config.SHELF_ORDER, 0);
            shelf.orderBook();
            // Order 0 gives neither the name order nor the path order, only the order in which the
            // records were added.
            Assert.Equal(new[] { "sort10", "sort9" }, order());

            // A folder dropped on a shelf sorted by name takes its place by the name it finds.
            Config.setValue(Config.SHELF_ORDER, 1);
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { TestApp.Folder("sortA", 2) });
            shelf.ShelfForm_DragDrop(shelf, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
            TestApp.Pump(() => shelf.bookList.Count == 3 && shelf.bookList.All(b => b.isCalDone));
            // The new tile is expected to sit between sort9 and sort10 once its scan has found its
            // name.
            Assert.Equal(new[] { "sort9", "sortA", "sort10" }, order());
            shelf.Dispose();
        }

        [Fact]
        public void TileMenuMovesABookAndDeletesARecord()
        {
            string target = Path.Combine(TestApp.Books, "shelved");
            Directory.CreateDirectory(target);
            // Targets are separated by '*', so this list holds empty entries and a folder that
            // does not exist; only the existing target is expected in each menu.
            Config.setValue(Config.BOOKINFO_DELTO_DIRS, "*" + target + "*/missing");
            string moved = TestApp.Folder("tomove", 2);
            string kept = TestApp.Folder("tokeep", 2);
            // These two books already sit inside the target.
            string resident = TestApp.Folder("shelved/resident", 2);
            string residentZip = TestApp.Pack(TestApp.Folder("residentzip", 1), "shelved/resident.zip", "-tzip");
            ShelfForm shelf = TestApp.Shelf(resident, residentZip, moved, kept);
            // Tiles follow the record order, so index 3 is the folder that is never moved.
            BookInfo keptTile = shelf.bookList[3];

            // The books already in the target are moved first, so their moves end before the last.
            foreach (BookInfo tile in shelf.bookList.Take(3).ToList())
            {
                MoveFolderToolStripMenuItem[] items = TestApp.Field<ToolStripMenuItem>(tile, "ToolStripMenuItem_delete").DropDownItems.OfType<MoveFolderToolStripMenuItem>().ToArray();
                Assert.Equal(target, Assert.Single(items).path);
                items[0].PerformClick();
            }
            // The move finishes after the click returns, so the loop waits for the source folder
            // to disappear.
            TestApp.Pump(() => !Directory.Exists(moved));
            TestApp.Field<ToolStripMenuItem>(keptTile, "ToolStripMenuItem_delrecord").PerformClick();

            // The moved folder arrives with both its pages, while books already in the target stay
            // in place.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(target, "tomove")).Length);
            Assert.Equal(2, Directory.GetFiles(resident).Length);
            Assert.True(File.Exists(residentZip));
            // Deleting a record leaves the book's folder on disk.
            Assert.True(Directory.Exists(kept));
            // Every moved tile and every deleted record is expected to be gone, including those
            // for books already in the target.
            Assert.Empty(shelf.bookList);
            Assert.Empty(Record.recordMap);
            Config.setValue(Config.BOOKINFO_DELTO_DIRS, "");
            shelf.Dispose();
        }

        [Fact]
        public void SettingsAreSavedAndRefreshTheMoveMenus()
        {
            // A folder with 0 pages serves as an empty move target.
            string target = TestApp.Folder("settingtarget", 0);
            ShelfForm shelf = TestApp.Shelf(TestApp.Folder("settingbook", 1));
            SettingForm.showInstance();
            SettingForm form = Application.OpenForms.OfType<SettingForm>().Single();
            TestApp.Find<CheckBox>(form, "checkBox_autoNext").Checked = true;
            TestApp.Find<ComboBox>(form, "comboBox_direction").SelectedIndex = 1;
            TestApp.Find<NumericUpDown>(form, "numericUpDown_zoom").Value = 2.5m;
            TestApp.Find<TextBox>(form, "textBox_deltoDirs").Lines = new[] { target };
            // The accept button saves the settings to setting.cfg.
            form.AcceptButton.PerformClick();

            string saved = File.ReadAllText(Application.StartupPath + "/AppData/setting.cfg");
            // Saved lines end in \n, and booleans are written as True or False.
            Assert.Contains("VIEW_AUTO_NEXT=True\n", saved);
            Assert.Contains("VIEW_DIRECTION=1\n", saved);
            Assert.Contains("VIEW_ZOOM=2.5\n", saved);
            // A key the form did not touch is still written.
            Assert.Contains("VIEW_KEYMOVE_STEP=100\n", saved);
            Assert.Contains("BOOKINFO_DELTO_DIRS=" + target + "\n", saved);
            ToolStripMenuItem menu = TestApp.Field<ToolStripMenuItem>(shelf.bookList[0], "ToolStripMenuItem_delete");
            // The open shelf's tile has rebuilt its move menu with the new target.
            Assert.Equal(target, menu.DropDownItems.OfType<MoveFolderToolStripMenuItem>().Single().path);
            Config.setValue(Config.VIEW_AUTO_NEXT, false);
            Config.setValue(Config.VIEW_DIRECTION, 0);
            Config.setValue(Config.VIEW_ZOOM, 1);
            Config.setValue(Config.BOOKINFO_DELTO_DIRS, "");
            shelf.Dispose();
        }

        [Fact]
        public void CancelClosesTheSettingsWithoutSaving()
        {
            string cfg = Application.StartupPath + "/AppData/setting.cfg";
            // Saving first makes the file match Config, so any change to it after cancel would
            // show.
            Config.saveCfg();
            string saved = File.ReadAllText(cfg);
            SettingForm.showInstance();
            SettingForm form = Application.OpenForms.OfType<SettingForm>().Single();
            CheckBox autoNext = TestApp.Find<CheckBox>(form, "checkBox_autoNext");
            autoNext.Checked = !autoNext.Checked;
            form.CancelButton.PerformClick();

            Assert.True(form.IsDisposed);
            Assert.Equal(saved, File.ReadAllText(cfg));
            SettingForm.showInstance();
            form = Application.OpenForms.OfType<SettingForm>().Single();
            // The reopened form shows the value from Config, so the toggled box never reached
            // Config.
            Assert.Equal(Config.getBool(Config.VIEW_AUTO_NEXT), TestApp.Find<CheckBox>(form, "checkBox_autoNext").Checked);
            form.Close();
        }

        [Fact]
        public void ANewBackgroundReplacesTheOneLoadedAtStart()
        {
            // The 10×10 red bk.jpg is written before the shelf is built, so the shelf loads it at
            // start.
            string bk = Application.StartupPath + "/AppData/bk.jpg";
            string picked = Path.Combine(TestApp.Folder("background", 0), "new.png");
            TestApp.Page(bk, 10, 10, Color.Red);
            TestApp.Page(picked, 30, 20, Color.Blue);
            ShelfForm shelf = TestApp.Shelf();
            // A one-element array lets the timer's handler count the answers.
            int[] asked = { 0 };
            // Mono's file dialog is answered in its file name box once it has drawn its thumbnails;
            // closed sooner, it hangs.
            using (TestApp.Answer<Form>(f => f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = picked, asked, 1500))
            {
                // The click opens a modal file dialog; the timer fills in the top plain ComboBox
                // and accepts it.
                TestApp.Field<ToolStripMenuItem>(shelf, "ToolStripMenuItem_changeBkPic").PerformClick();
            }

            // Both the picture box and the panel take on the new 30×20 image in place of the 10×10
            // one.
            Assert.Equal(new Size(30, 20), TestApp.Find<PictureBox>(shelf, "pictureBox4").BackgroundImage.Size);
            Assert.Equal(new Size(30, 20), TestApp.Find<Panel>(shelf, "panel1").BackgroundImage.Size);
            shelf.Dispose();
            // bk.jpg is deleted so later shelves start without a background.
            File.Delete(bk);
        }
    }
}
