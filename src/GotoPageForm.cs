using System;
using System.Windows.Forms;
using LocalManga.util;

namespace LocalManga
{
    /// <summary>
    /// Picks a 1-based page in 1..count, starting at page. Cancel leaves pageIdx at page.
    /// </summary>
    public partial class GotoPageForm : Form
    {
        public int pageIdx;

        public GotoPageForm(int page, int count)
        {
            InitializeComponent();
            pageIdx = page;
            // An empty book still offers page 1, because the box needs a range to hold a value.
            numericUpDown_page.Maximum = Math.Max(count, 1);
            numericUpDown_page.Value = page;
            label_count.Text = "/ " + count;

            Context.setLanguage(this, "GOTO_TITLE");
            Context.setLanguage(label1, "GOTO_LABEL");
            Context.setLanguage(button_ok, "FORM_OK");
            Context.setLanguage(button_cancel, "FORM_CANCEL");
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            pageIdx = (int)numericUpDown_page.Value;
        }
    }
}
