/*
 * Checks the settings file and the reading records against the shared static Config and Record
 * state, which each test puts back when it ends.
 */
using System.IO;
using System.Windows.Forms;
using LocalManga.util;
using Xunit;
using Record = LocalManga.util.Record;

namespace LocalManga.Tests
{
    public class RecordTests
    {
        public RecordTests()
        {
            TestApp.Start();
        }

        [Fact]
        public void SettingsFileKeepsDefaultsAndSplitsAtTheFirstEqualSign()
        {
            // The lines mix \r\n and \n endings, one value holds both '=' and '*', and one line
            // has no '=' at all.
            File.WriteAllText(Application.StartupPath + "/AppData/setting.cfg", "VIEW_IMG_FIT=3\r\nBOOKINFO_DELTO_DIRS=a=b*c\r\nno line\n");
            // The step is set to 7 before reading, yet 100 is expected below, so keys missing from
            // the file must come back at their defaults.
            Config.setValue(Config.VIEW_KEYMOVE_STEP, 7);
            Config.readCfg();

            Assert.Equal(3, Config.getInt(Config.VIEW_IMG_FIT));
            Assert.Equal("a=b*c", Config.getStr(Config.BOOKINFO_DELTO_DIRS));
            Assert.Equal(100, Config.getInt(Config.VIEW_KEYMOVE_STEP));
            Assert.Equal(350, Config.getInt(Config.SHELF_SIZE_WIDTH));

            // This saves a decimal and reads it back after overwriting it in memory, to show that
            // 1.5 survives the file.
            Config.setValue(Config.VIEW_ZOOM, 1.5m);
            Config.saveCfg();
            Config.setValue(Config.VIEW_ZOOM, 1);
            Config.readCfg();
            Assert.Equal(1.5m, Config.getFloat(Config.VIEW_ZOOM));
            // Other tests rely on these values, so they are restored here.
            Config.setValue(Config.VIEW_IMG_FIT, 5);
            Config.setValue(Config.VIEW_ZOOM, 1);
        }

        [Fact]
        public void RecordsKeepPageAndPasswordAcrossSaveAndInit()
        {
            Record.recordMap.Clear();
            Assert.True(Record.addNewRecord("/books/a.zip"));
            // A second add of the same key returns false.
            Assert.False(Record.addNewRecord("/books/a.zip"));
            Record.currentView = "/books/a.zip";
            Record.currentPwd = "pw";
            Record.setRecord("p3.png");
            Record.save();

            // With the map cleared, init can only get the page and password back from the file
            // that save wrote.
            Record.recordMap.Clear();
            Record.init();

            Assert.Equal("p3.png", Record.getRecord());
            Assert.Equal("pw", Record.getPassword());
            // The viewed book and password are static, so they are reset for the tests that
            // follow.
            Record.currentView = null;
            Record.currentPwd = "";
        }
    }
}
