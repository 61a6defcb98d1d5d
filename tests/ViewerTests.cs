/*
 * Opens books in the single ViewForm through showInstance, turns pages with key presses and menu
 * items, and waits on the window title "[page/total] name" because pages load asynchronously. The
 * shelf tiles, Record and Config are checked after the viewer closes, and each test restores the
 * Config keys and static instances it changed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Record = LocalManga.util.Record;

namespace LocalManga.Tests
{
    public class ViewerTests
    {
        public ViewerTests()
        {
            TestApp.Start();
        }

        /// <summary>
        /// The title is polled because it only reaches the expected page once loading has finished.
        /// </summary>
        private static ViewForm Open(string path, string title)
        {
            ViewForm.showInstance(path);
            ViewForm view = ViewForm.instance;
            TestApp.Pump(() => view.Text == title);
            return view;
        }

        private static Bitmap Shown(ViewForm view)
        {
            // The page shown is the picture box's background image; its red channel tells which
            // page it is.
            return (Bitmap)TestApp.Find<PictureBox>(view, "pictureBox1").BackgroundImage;
        }

        [Fact]
        public void PagesTurnAndTheReachedPageReturnsToTheTile()
        {
            string book = TestApp.Folder("paging", 10);
            ShelfForm shelf = TestApp.Shelf(book);
            ViewForm view = Open(book, "[1/10] paging");

            // Keys.Next is Page Down and Keys.Prior is Page Up.
            TestApp.Press(view, Keys.Next);
            TestApp.Pump(() => view.Text == "[2/10] paging");
            TestApp.Press(view, Keys.Next);
            TestApp.Pump(() => view.Text == "[3/10] paging");
            Assert.Equal(3, Shown(view).GetPixel(0, 0).R);
            TestApp.Press(view, Keys.Prior);
            TestApp.Pump(() => view.Text == "[2/10] paging");
            view.Close();

            // Closing the viewer hands the reached page back to the tile's progress label.
            Assert.Equal("2/10", TestApp.Find<Label>(shelf.bookList[0], "label_progress").Text);
            Record.recordMap.Clear();
            // Reloading from the file shows that the page reached was saved when the viewer
            // closed.
            Record.init();
            Assert.EndsWith("p2.png", Record.recordMap[book].record);
            // Reopening the book resumes at page 2.
            view = Open(book, "[2/10] paging");
            view.Close();
            shelf.Dispose();
        }

        [Fact]
        public void ABookReopenedAtASubfolderPageKeepsAllItsPages()
        {
            string book = TestApp.Folder("chapters", 2);
            TestApp.Folder("chapters/ch2", 2);
            // With subfolders included the book has 4 pages: two of its own and two in ch2.
            Config.setValue(Config.VIEW_WITHOUT_SUBFOLDER, false);
            ShelfForm shelf = TestApp.Shelf(book);
            Record.recordMap[book].record = book + "/ch2/p1.png";

            // Starting at the first page of ch2 gives 3 of 4, so the parent folder's pages still
            // count first.
            ViewForm view = Open(book, "[3/4] chapters");
            view.Close();
            Config.setValue(Config.VIEW_WITHOUT_SUBFOLDER, true);
            shelf.Dispose();
        }

        [Fact]
        public void LandscapePagesSplitIntoHalvesInReadingOrder()
        {
            string book = TestApp.Folder("spread", 2);
            // p1 becomes a 40×20 landscape page, red with a blue right half.
            TestApp.Page(book + "/p1.png", 40, 20, Color.Red);
            using (Bitmap left = new Bitmap(book + "/p1.png"))
            {
                using (Graphics g = Graphics.FromImage(left)) g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
                // The bitmap was loaded from p1, so it is saved under another name and moved over
                // p1 once disposed.
                left.Save(book + "/p0.png");
            }
            System.IO.File.Delete(book + "/p1.png");
            System.IO.File.Move(book + "/p0.png", book + "/p1.png");
            // Effect 1 turns on splitting landscape pages into halves.
            Config.setValue(Config.VIEW_TURNPAGE_EFFECT, 1);
            ShelfForm shelf = TestApp.Shelf(book);
            ViewForm view = Open(book, "[1/2] spread");

            Assert.Equal(20, Shown(view).Width);
            // The blue right half is shown first, so halves run right to left.
            Assert.Equal(Color.Blue.ToArgb(), Shown(view).GetPixel(5, 5).ToArgb());
            TestApp.Press(view, Keys.Next);
            // The second half is still page 1, so the title does not change.
            Assert.Equal("[1/2] spread", view.Text);
            Assert.Equal(Color.Red.ToArgb(), Shown(view).GetPixel(5, 5).ToArgb());
            TestApp.Press(view, Keys.Next);
            Assert.Equal("[2/2] spread", view.Text);
            // The portrait page 2 is shown whole at 20×30.
            Assert.Equal(new Size(20, 30), Shown(view).Size);
            view.Close();
            Config.setValue(Config.VIEW_TURNPAGE_EFFECT, 0);
            shelf.Dispose();
        }

        [Fact]
        public void GotoPageJumpsToTheChosenPage()
        {
            string book = TestApp.Folder("goto", 10);
            // The jump starts from the first half of a split page.
            TestApp.Page(book + "/p1.png", 40, 20, Color.FromArgb(1, 0, 0));
            ShelfForm shelf = TestApp.Shelf(book);
            Config.setValue(Config.VIEW_TURNPAGE_EFFECT, 1);
            ViewForm view = Open(book, "[1/10] goto");
            int[] asked = { 0 };
            // The answer sets the page to 7, and Answer then presses OK.
            using (TestApp.Answer<GotoPageForm>(f => TestApp.Find<NumericUpDown>(f, "numericUpDown_page").Value = 7, asked))
            {
                TestApp.Field<ToolStripMenuItem>(view, "ToolStripMenuItem_gotoPage").PerformClick();
            }

            Assert.Equal("[7/10] goto", view.Text);
            Assert.Equal(7, Shown(view).GetPixel(0, 0).R);
            view.Close();
            // The archive does not exist, so the viewer opens with 0 pages.
            view = Open(System.IO.Path.Combine(TestApp.Books, "missing.zip"), "[0/0] missing.zip");
            // No timer answers here, so with no pages the click must return without opening a
            // modal dialog.
            TestApp.Field<ToolStripMenuItem>(view, "ToolStripMenuItem_gotoPage").PerformClick();
            Assert.Equal("[0/0] missing.zip", view.Text);
            view.Close();
            Config.setValue(Config.VIEW_TURNPAGE_EFFECT, 0);
            shelf.Dispose();
        }

        [Fact]
        public void WithoutAShelfTheNextVolumeTakesTheViewersPlace()
        {
            string first = TestApp.Folder("series/vol1", 1);
            TestApp.Folder("series/vol2", 2);
            ShelfForm shelf = TestApp.Shelf();
            // With the shelf instance cleared, the viewer behaves as if no shelf is open.
            ShelfForm.instance = null;
            Config.setValue(Config.VIEW_AUTO_NEXT, true);
            ViewForm view = Open(first, "[1/1] vol1");

            // Page Down on the last page of vol1 opens the sibling folder vol2.
            TestApp.Press(view, Keys.Next);
            TestApp.Pump(() => ViewForm.instance.Text == "[1/2] vol2");

            // The first viewer is disposed, and ViewForm.instance now refers to a new viewer.
            Assert.True(view.IsDisposed);
            // The shelf instance is put back before the new viewer closes.
            ShelfForm.instance = shelf;
            ViewForm.instance.Close();
            Config.setValue(Config.VIEW_AUTO_NEXT, false);
            shelf.Dispose();
        }
    }
}
