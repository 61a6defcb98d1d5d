/*
 * Invisible, zero-size form without a taskbar entry that, once shown, moves to the screen origin,
 * shows the form given to its constructor, then hides itself.
 */
using System;
using System.Windows.Forms;

namespace LocalManga
{
    public partial class LocalMangaProgramRunningForm : Form
    {
        private Form runForm;

        public LocalMangaProgramRunningForm(Form runForm)
        {
            InitializeComponent();

            this.runForm = runForm;
        }

        /** 窗体显示后委托关联的窗口进行显示 **/
        private void LocalMangaProgramRunningForm_Shown(object sender, EventArgs e)
        {
            Location = new System.Drawing.Point();

            // 显示窗口
            runForm.Show();

            this.Hide();
        }
    }
}
