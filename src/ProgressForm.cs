using System.Windows.Forms;

namespace LocalManga
{
    public partial class ProgressForm : Form
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        /**
         * 显示窗口
         */
        public static void showInstance(Form form)
        {
            // Only one progress dialog exists at a time; an open one is closed before the new one
            // is shown.
            if (instance != null)
            {
                instance.Close();
                instance = null;
            }
            ProgressForm dialog = instance = new ProgressForm();
            // ShowDialog blocks the caller until the dialog closes. A closed modal dialog is only
            // hidden, so it is disposed here.
            dialog.ShowDialog(form);
            dialog.Dispose();
        }

        /**
         * 设置进度
         */
        public void setValue(double value)
        {
            // Values outside 0..100 are clamped so the ProgressBar setter gets a value within its
            // range.
            if (value < 0) value = 0;
            if (value > 100) value = 100;
            progressBar1.Value = (int)value;

            this.Text = value + "%";
            // Reaching 100 closes the dialog and clears the shared reference.
            if (value == 100)
            {
                this.Close();
                instance = null;
            }
        }
    }
}
