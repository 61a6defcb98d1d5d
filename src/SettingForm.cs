/*
 * Shows the settings in a window and writes them back to Config. The constructor and the OK
 * handler walk the same controls of the two group boxes. A box whose Tag is a Config key is
 * therefore loaded when the window opens and stored on OK, while labels are only given text. The
 * back colour and the folder list are handled outside that loop. showInstance keeps one window in
 * the static field and makes a new one once the old one is closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LocalManga.util;

namespace LocalManga
{
    /// <summary>
    /// Edits the settings. The Tag of each box names the Config key it edits, and the Tag of each
    /// label names the key it describes.
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Null until the first showInstance call; it still points at the form after the form
        /// closes, so IsDisposed is checked too.
        /// </summary>
        private static SettingForm instance;

        public SettingForm()
        {
            InitializeComponent();

            // Setting SelectedIndex or Value to a stored number outside the box's items or its
            // Minimum..Maximum throws, so stored values must fit the boxes.
            foreach (Control c in settingControls())
            {
                string key = c.Tag as string;
                if (c is Label)
                {
                    // Labels only get their text; the OK handler skips them, so a label's Tag
                    // never writes a setting.
                    Context.setLanguage((Label)c, "SETTING_" + key);
                }
                else if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = Config.getBool(key);
                    Context.setLanguage((CheckBox)c, "SETTING_" + key);
                }
                else if (c is ComboBox)
                {
                    ((ComboBox)c).SelectedIndex = Config.getInt(key);
                }
                else if (c is NumericUpDown)
                {
                    ((NumericUpDown)c).Value = Config.getFloat(key);
                }
            }
            // Each stored channel must lie in 0..255, or FromArgb throws.
            button_backColor.BackColor = Color.FromArgb(Config.getInt(Config.VIEW_BACKCOLOR_RED), Config.getInt(Config.VIEW_BACKCOLOR_GREEN), Config.getInt(Config.VIEW_BACKCOLOR_BLUE));
            string deltoDirs = Config.getStr(Config.BOOKINFO_DELTO_DIRS);
            if (deltoDirs != null)
            {
                // The folders are kept as one string joined by '*', so D:\a*D:\b becomes the two
                // lines D:\a and D:\b.
                textBox_deltoDirs.Lines = deltoDirs.Split('*');
            }

            Context.setLanguage(this, "SETTING_TITLE");
            Context.setLanguage(groupBox_view, "SETTING_VIEW");
            Context.setLanguage(groupBox_other, "SETTING_OTHER");
            Context.setLanguage(button_ok, "FORM_OK");
            Context.setLanguage(button_cancel, "FORM_CANCEL");
        }

        /// <summary>
        /// The boxes and labels of both groups, whose Tags name the settings.
        /// </summary>
        private IEnumerable<Control> settingControls()
        {
            return groupBox_view.Controls.Cast<Control>().Concat(groupBox_other.Controls.Cast<Control>());
        }

        /// <summary>
        /// Keeps a single settings window; an open one is brought to the front.
        /// </summary>
        public static void showInstance()
        {
            // A form shown with Show is disposed when it closes, so a closed window is replaced by
            // a new one, which reloads every value from Config.
            if (instance == null || instance.IsDisposed)
            {
                instance = new SettingForm();
            }
            instance.Show();
            instance.Activate();
        }

        private void button_backColor_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current colour; on cancel the button keeps it, and nothing
            // reaches Config until OK.
            colorDialog1.Color = button_backColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                button_backColor.BackColor = colorDialog1.Color;
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            foreach (Control c in settingControls())
            {
                string key = c.Tag as string;
                if (c is CheckBox)
                {
                    Config.setValue(key, ((CheckBox)c).Checked);
                }
                else if (c is ComboBox)
                {
                    Config.setValue(key, ((ComboBox)c).SelectedIndex);
                }
                else if (c is NumericUpDown)
                {
                    // Whole-number settings are read back with getInt, so they are stored without
                    // a fraction.
                    NumericUpDown box = (NumericUpDown)c;
                    // The (object) cast keeps the int, because without it both branches would take
                    // the type decimal.
                    Config.setValue(key, box.DecimalPlaces == 0 ? (object)(int)box.Value : box.Value);
                }
            }
            // The channels are stored as byte values and read back with getInt when the window is
            // next built.
            Config.setValue(Config.VIEW_BACKCOLOR_RED, button_backColor.BackColor.R);
            Config.setValue(Config.VIEW_BACKCOLOR_GREEN, button_backColor.BackColor.G);
            Config.setValue(Config.VIEW_BACKCOLOR_BLUE, button_backColor.BackColor.B);
            // An empty box has no lines, so an empty string is stored.
            Config.setValue(Config.BOOKINFO_DELTO_DIRS, string.Join("*", textBox_deltoDirs.Lines));
            Config.saveCfg();

            // This runs only on OK, after saving; Cancel leaves the books as they were.
            foreach (BookInfo book in ShelfForm.instance.bookList)
            {
                book.refreshMoveMenuItem();
            }
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so a colour picked in the dialog is dropped.
            Close();
        }
    }
}
