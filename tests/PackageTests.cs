/*
 * Checks how pages are listed and read from a folder and from zip, rar and 7z archives, with and
 * without passwords. xUnit builds a new instance for each test, so TestApp.Start runs before every
 * test. Open resets the static record, password and page-list state and empties the temp folder
 * before an archive is read, because all of these persist between tests. The password tests count
 * the dialogs raised through TestApp.Answer to check how often one is shown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using LocalManga.util;
using Xunit;
using Record = LocalManga.util.Record;

namespace LocalManga.Tests
{
    public class PackageTests
    {
        public PackageTests()
        {
            TestApp.Start();
        }

        /// <summary>
        /// The archive's record holds the given password, while currentPwd starts empty, so a read
        /// only succeeds by using the recorded password or by asking.
        /// </summary>
        private static void Open(string path, string password)
        {
            Record.recordMap.Clear();
            Record.recordMap[path] = new RecordEntry("", password);
            Record.currentView = path;
            Record.currentPwd = "";
            // Clearing the cached list and the typed password makes each test list and ask afresh.
            PackageUtil.imageList = null;
            PackageUtil.inputedPwd = null;
            // The password dialog belongs to the open viewer; these tests read without one.
            ViewForm.instance = null;
            // Removes pages extracted by an earlier test, so a read cannot succeed from a leftover
            // file.
            foreach (string file in Directory.GetFiles(Context.tempDir)) File.Delete(file);
        }

        [Fact]
        public void FolderPagesFollowFileSortAndTheSubfolderSetting()
        {
            string dir = TestApp.Folder("sorted", 10);
            TestApp.Page(Path.Combine(dir, "notes.txt"), 1, 1, Color.White);
            Directory.CreateDirectory(Path.Combine(dir, "ch"));
            TestApp.Page(Path.Combine(dir, "ch", "q1.png"), 5, 5, Color.White);
            List<string> expected = new List<string>();
            // Built from 1 to 10 so that p10 comes last: the list is expected in number order, not
            // the text order p1, p10, p2.
            for (int i = 1; i <= 10; i++) expected.Add(Path.Combine(dir, "p" + i + ".png"));

            // notes.txt is left out as not a page, and ch/q1.png is left out while subfolders are
            // excluded.
            Assert.Equal(expected, ImageUtil.getImageList(dir, true));
            Config.setValue(Config.VIEW_WITHOUT_SUBFOLDER, false);
            expected.Add(Path.Combine(dir, "ch", "q1.png"));
            // Passing p5.png instead of the folder gives the same list, now with ch/q1.png after
            // the ten top-level pages.
            Assert.Equal(expected, ImageUtil.getImageList(expected[4], true));
            // Config is shared by every test, so the setting is put back.
            Config.setValue(Config.VIEW_WITHOUT_SUBFOLDER, true);
            Record.currentView = TestApp.Folder("nopages", 0);
            // A folder with no pages gives null rather than throwing.
            Assert.Null(ImageUtil.getImage(Record.currentView, true));
        }

        [Fact]
        public void ZipPagesAreListedInOrderAndRead()
        {
            string zip = TestApp.Pack(TestApp.Folder("zipbook", 10), "zipbook.zip", "-tzip");
            Open(zip, "");

            Assert.False(ImageUtil.setCurrentViewIfDir(zip));
            // Archive pages are listed by entry name, not by full path.
            Assert.Equal(new[] { "p1.png", "p2.png", "p3.png" }, ImageUtil.getImageList(zip, false).GetRange(0, 3));
            Bitmap page = ImageUtil.getImage("p9.png", false);
            // Page n's first pixel has red value n, so 9 proves that p9.png and no other entry was
            // read.
            Assert.Equal(9, page.GetPixel(0, 0).R);
        }

        [Fact]
        public void RarPagesAreReadThroughRt()
        {
            string rar = Path.Combine(System.Windows.Forms.Application.StartupPath, "data", "book.rar");
            Open(rar, "");

            Assert.Equal(new[] { "01.png", "02.png" }, PackageUtil.getImageList());
            Assert.Equal(new Size(30, 20), PackageUtil.getImage("02.png").Size);
            // The two pages differ in size, so a null name is shown to give the first page,
            // 01.png.
            Assert.Equal(new Size(20, 30), PackageUtil.getImage(null).Size);
        }

        [Fact]
        public void SevenZipPagesAreReadThroughZt()
        {
            string archive = TestApp.Pack(TestApp.Folder("sevenbook", 3), "sevenbook.7z");
            Open(archive, "");

            Assert.Equal(new[] { "p1.png", "p2.png", "p3.png" }, PackageUtil.getImageList());
            Assert.Equal(3, PackageUtil.getImage("p3.png").GetPixel(0, 0).R);
        }

        [Fact]
        public void EncryptedSevenZipOpensWithTheRecordedPassword()
        {
            string archive = TestApp.Pack(TestApp.Folder("secret7", 3), "secret7.7z", "-psecret");
            Open(archive, "secret");
            int[] asked = { 0 };
            // The answer does nothing; the count must stay 0 because the recorded password opens
            // the archive.
            using (TestApp.Answer<PasswordForm>(f => { }, asked))
            {
                Assert.Equal(1, PackageUtil.getImage(null).GetPixel(0, 0).R);
                Assert.Equal(2, PackageUtil.getImage("p2.png").GetPixel(0, 0).R);
            }
            Assert.Equal(0, asked[0]);
        }

        [Fact]
        public void EncryptedZipAsksForThePasswordOnce()
        {
            string zip = TestApp.Pack(TestApp.Folder("secretzip", 3), "secretzip.zip", "-tzip -psecret -mem=ZipCrypto");
            Open(zip, "");
            int[] asked = { 0 };
            // The record holds an empty password, so the first read raises the dialog, which
            // answers secret; the later reads reuse it, leaving the count at 1.
            using (TestApp.Answer<PasswordForm>(f => TestApp.Find<System.Windows.Forms.TextBox>(f, "textBox_password").Text = "secret", asked))
            {
                Assert.Equal(3, PackageUtil.getImageList().Count);
                Assert.Equal(2, PackageUtil.getImage("p2.png").GetPixel(0, 0).R);
                Assert.Equal(3, PackageUtil.getImage("p3.png").GetPixel(0, 0).R);
            }
            Assert.Equal(1, asked[0]);
            Assert.Equal("secret", Record.currentPwd);
        }

        [Fact]
        public void ACancelledPasswordIsAskedOnceWhilePagesAreRead()
        {
            string zip = TestApp.Pack(TestApp.Folder("cancelzip", 3), "cancelzip.zip", "-tzip -psecret -mem=ZipCrypto");
            Open(zip, "");
            // With no record at all there is no password to try before asking.
            Record.recordMap.Clear();
            int[] asked = { 0 };
            using (TestApp.Answer<PasswordForm>(f => f.CancelButton.PerformClick(), asked))
            {
                // The entry names are listed even though the password was cancelled.
                Assert.Equal(3, PackageUtil.getImageList().Count);
                Assert.ThrowsAny<System.Exception>(() => PackageUtil.getImage("p2.png"));
                Assert.ThrowsAny<System.Exception>(() => PackageUtil.getImage("p3.png"));
            }
            // After one cancel, the later page reads fail without showing the dialog again.
            Assert.Equal(1, asked[0]);
        }

        [Fact]
        public void EntriesWithDataDescriptorsOpenWithTheRecordedPassword()
        {
            string dir = TestApp.Folder("infozip", 3);
            string zip = Path.Combine(TestApp.Books, "infozip.zip");
            // The zip tool runs inside the folder so the entries carry no folder names, and
            // WaitForExit makes sure the archive is complete before it is opened.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("zip", "-q -P secret \"" + zip + "\" p1.png p2.png p3.png") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            Open(zip, "secret");

            Assert.Equal(3, PackageUtil.getImage("p3.png").GetPixel(0, 0).R);
        }
    }
}
