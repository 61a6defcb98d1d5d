namespace LocalManga
{
    partial class HelpForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_help = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_help
            // 
            this.textBox_help.Location = new System.Drawing.Point(12, 12);
            this.textBox_help.Multiline = true;
            this.textBox_help.Name = "textBox_help";
            this.textBox_help.ReadOnly = true;
            this.textBox_help.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_help.Size = new System.Drawing.Size(400, 200);
            this.textBox_help.TabIndex = 1;
            this.textBox_help.Lines = new string[] {
        "书架",
        "· 左上第一个按钮：导入压缩包、光盘、整个文件夹中的压缩包，或一个图片文件夹。",
        "· 也可以把文件、文件夹或一张图片拖到书架上导入。",
        "· 左键单击一本书开始阅读；右键单击可打开磁盘路径、删除或移动。",
        "· 第二个按钮打开设置；第三个按钮可排序、查看帮助和反馈信息。",
        "· 右键单击按钮或背景可更换按钮图片和背景图片。",
        "",
        "阅读",
        "· PageDown/PageUp、空格、单击左右半边、拖动或方向键到边缘翻页。",
        "· 右键菜单：设为封面、按页数跳转、返回书架。",
        "· Esc 关闭阅读窗口，阅读进度会自动保存。"};
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(337, 222);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 257);
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_ok;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "使用帮助";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_help;
        private System.Windows.Forms.Button button_ok;
    }
}
