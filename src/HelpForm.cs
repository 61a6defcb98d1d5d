using System.Windows.Forms;
using LocalManga.util;

namespace LocalManga
{
    /// <summary>
    /// Tells how to use the shelf and the viewer.
    /// </summary>
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();

            Context.setLanguage(this, "HELP_TITLE");
            Context.setLanguage(button_ok, "FORM_OK");
        }
    }
}
