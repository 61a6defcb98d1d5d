using System;
using System.Windows.Forms;
using LocalManga.util;

namespace LocalManga
{
    /// <summary>
    /// Asks for an archive's password. OK puts the typed text into Record.currentPwd; cancel
    /// leaves an empty password, an answer all the same, so the dialog is not asked again.
    /// </summary>
    public partial class PasswordForm : Form
    {
        public PasswordForm()
        {
            InitializeComponent();
            Record.currentPwd = "";

            Context.setLanguage(this, "PASSWORD_TITLE");
            Context.setLanguage(label1, "PASSWORD_LABEL");
            Context.setLanguage(button_ok, "FORM_OK");
            Context.setLanguage(button_cancel, "FORM_CANCEL");
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            Record.currentPwd = textBox_password.Text;
        }
    }
}
