namespace LocalManga
{
    partial class BookInfo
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_path = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_progress = new System.Windows.Forms.Label();
            this.label_password = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_type = new System.Windows.Forms.Label();
            this.contextMenuStrip_delete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_openDiskPath = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_delrecord = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_realdel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip_delete.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(3, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 100);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(89, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "名称：";
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(89, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "路径：";
            this.label2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label_name
            // 
            this.label_name.AutoEllipsis = true;
            this.label_name.Location = new System.Drawing.Point(136, 10);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(111, 12);
            this.label_name.TabIndex = 3;
            this.label_name.Text = "...";
            this.label_name.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label_path
            // 
            this.label_path.AutoEllipsis = true;
            this.label_path.Location = new System.Drawing.Point(136, 32);
            this.label_path.Name = "label_path";
            this.label_path.Size = new System.Drawing.Size(111, 12);
            this.label_path.TabIndex = 4;
            this.label_path.Text = "...";
            this.label_path.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(89, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "进度：";
            this.label3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Location = new System.Drawing.Point(136, 76);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(23, 12);
            this.label_progress.TabIndex = 6;
            this.label_progress.Text = "...";
            this.label_progress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Location = new System.Drawing.Point(136, 98);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(29, 12);
            this.label_password.TabIndex = 7;
            this.label_password.Text = "未知";
            this.label_password.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(89, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "密码：";
            this.label5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(89, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "类型：";
            this.label4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // label_type
            // 
            this.label_type.Location = new System.Drawing.Point(136, 52);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(16, 16);
            this.label_type.TabIndex = 10;
            this.label_type.Text = "？";
            this.label_type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_type.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // contextMenuStrip_delete
            // 
            this.contextMenuStrip_delete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_openDiskPath,
            this.ToolStripMenuItem_delete});
            this.contextMenuStrip_delete.Name = "contextMenuStrip_delete";
            this.contextMenuStrip_delete.Size = new System.Drawing.Size(149, 48);
            // 
            // ToolStripMenuItem_openDiskPath
            // 
            this.ToolStripMenuItem_openDiskPath.Name = "ToolStripMenuItem_openDiskPath";
            this.ToolStripMenuItem_openDiskPath.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_openDiskPath.Text = "打开磁盘路径";
            this.ToolStripMenuItem_openDiskPath.Click += new System.EventHandler(this.ToolStripMenuItem_path_Click);
            // 
            // ToolStripMenuItem_delete
            // 
            this.ToolStripMenuItem_delete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_delrecord,
            this.ToolStripMenuItem_realdel,
            this.toolStripSeparator1});
            this.ToolStripMenuItem_delete.Name = "ToolStripMenuItem_delete";
            this.ToolStripMenuItem_delete.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_delete.Text = "删除";
            // 
            // ToolStripMenuItem_delrecord
            // 
            this.ToolStripMenuItem_delrecord.Name = "ToolStripMenuItem_delrecord";
            this.ToolStripMenuItem_delrecord.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItem_delrecord.Text = "仅删除书架记录";
            this.ToolStripMenuItem_delrecord.Click += new System.EventHandler(this.ToolStripMenuItem_delrecord_Click);
            // 
            // ToolStripMenuItem_realdel
            // 
            this.ToolStripMenuItem_realdel.Name = "ToolStripMenuItem_realdel";
            this.ToolStripMenuItem_realdel.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItem_realdel.Text = "从磁盘上删除";
            this.ToolStripMenuItem_realdel.Click += new System.EventHandler(this.ToolStripMenuItem_realdel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // BookInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_path);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "BookInfo";
            this.Size = new System.Drawing.Size(250, 120);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip_delete.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_path;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_openDiskPath;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_delrecord;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_realdel; 
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
