/*
 * Shows an about dialog: the designer layout is built, the name and version labels take the
 * running application's product values, and each caption is then replaced by a language key
 * through Context.setLanguage.
 */
using System.Windows.Forms;
using LocalManga.util;

namespace LocalManga
{
    /// <summary>
    /// Shows the program's name and version for feedback.
    /// </summary>
    public partial class ContactForm : Form
    {
        public ContactForm()
        {
            // Must run first, because the labels and button stay null until this creates them.
            InitializeComponent();
            label_name.Text = Application.ProductName;
            label_version.Text = Application.ProductVersion;

            Context.setLanguage(this, "CONTACT_TITLE");
            Context.setLanguage(label1, "CONTACT_NAME");
            Context.setLanguage(label2, "CONTACT_VERSION");
            Context.setLanguage(button_ok, "FORM_OK");
        }
    }
}
