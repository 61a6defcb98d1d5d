namespace LocalManga
{
    partial class ShelfForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShelfForm));
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_changeBkPic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_changeBtnPicA = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_changeBtnPicC = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_changeBtnPicB = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_import = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_importPkg = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_importCD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_batchImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_importFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_help = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_order = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_nameorder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_dateorder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_totalcountorder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_currorder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SysInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.contextMenuStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip_import.SuspendLayout();
            this.contextMenuStrip_help.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_changeBkPic});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(149, 26);
            // 
            // ToolStripMenuItem_changeBkPic
            // 
            this.ToolStripMenuItem_changeBkPic.Name = "ToolStripMenuItem_changeBkPic";
            this.ToolStripMenuItem_changeBkPic.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_changeBkPic.Text = "更换背景图片";
            this.ToolStripMenuItem_changeBkPic.Click += new System.EventHandler(this.ToolStripMenuItem_changeBkPic_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 60000;
            this.toolTip1.AutoPopDelay = 60000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "导入文件或文件夹");
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_changeBtnPicA});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 26);
            // 
            // ToolStripMenuItem_changeBtnPicA
            // 
            this.ToolStripMenuItem_changeBtnPicA.Name = "ToolStripMenuItem_changeBtnPicA";
            this.ToolStripMenuItem_changeBtnPicA.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_changeBtnPicA.Text = "更换按钮图片";
            this.ToolStripMenuItem_changeBtnPicA.Click += new System.EventHandler(this.ToolStripMenuItem_changeBtnPicA_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.ContextMenuStrip = this.contextMenuStrip4;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(152, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 50);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox3, "杂项");
            this.pictureBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseDown);
            this.pictureBox3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseUp);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_changeBtnPicC});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(149, 26);
            // 
            // ToolStripMenuItem_changeBtnPicC
            // 
            this.ToolStripMenuItem_changeBtnPicC.Name = "ToolStripMenuItem_changeBtnPicC";
            this.ToolStripMenuItem_changeBtnPicC.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_changeBtnPicC.Text = "更换按钮图片";
            this.ToolStripMenuItem_changeBtnPicC.Click += new System.EventHandler(this.ToolStripMenuItem_changeBtnPicC_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(82, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 50);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, "设置");
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_changeBtnPicB});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(149, 26);
            // 
            // ToolStripMenuItem_changeBtnPicB
            // 
            this.ToolStripMenuItem_changeBtnPicB.Name = "ToolStripMenuItem_changeBtnPicB";
            this.ToolStripMenuItem_changeBtnPicB.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_changeBtnPicB.Text = "更换按钮图片";
            this.ToolStripMenuItem_changeBtnPicB.Click += new System.EventHandler(this.ToolStripMenuItem_changeBtnPicB_Click);
            // 
            // contextMenuStrip_import
            // 
            this.contextMenuStrip_import.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_importPkg,
            this.ToolStripMenuItem_importCD,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_batchImport,
            this.toolStripSeparator2,
            this.ToolStripMenuItem_importFolder});
            this.contextMenuStrip_import.Name = "contextMenuStrip_import";
            this.contextMenuStrip_import.Size = new System.Drawing.Size(197, 104);
            // 
            // ToolStripMenuItem_importPkg
            // 
            this.ToolStripMenuItem_importPkg.Name = "ToolStripMenuItem_importPkg";
            this.ToolStripMenuItem_importPkg.Size = new System.Drawing.Size(196, 22);
            this.ToolStripMenuItem_importPkg.Text = "导入压缩包";
            this.ToolStripMenuItem_importPkg.Click += new System.EventHandler(this.ToolStripMenuItem_importPkg_Click);
            // 
            // ToolStripMenuItem_importCD
            // 
            this.ToolStripMenuItem_importCD.Name = "ToolStripMenuItem_importCD";
            this.ToolStripMenuItem_importCD.Size = new System.Drawing.Size(196, 22);
            this.ToolStripMenuItem_importCD.Text = "导入光盘";
            this.ToolStripMenuItem_importCD.Click += new System.EventHandler(this.ToolStripMenuItem_importCD_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // ToolStripMenuItem_batchImport
            // 
            this.ToolStripMenuItem_batchImport.Name = "ToolStripMenuItem_batchImport";
            this.ToolStripMenuItem_batchImport.Size = new System.Drawing.Size(196, 22);
            this.ToolStripMenuItem_batchImport.Text = "批量导入压缩包及光盘";
            this.ToolStripMenuItem_batchImport.Click += new System.EventHandler(this.ToolStripMenuItem_batchImport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // ToolStripMenuItem_importFolder
            // 
            this.ToolStripMenuItem_importFolder.Name = "ToolStripMenuItem_importFolder";
            this.ToolStripMenuItem_importFolder.Size = new System.Drawing.Size(196, 22);
            this.ToolStripMenuItem_importFolder.Text = "导入图片文件夹";
            this.ToolStripMenuItem_importFolder.Click += new System.EventHandler(this.ToolStripMenuItem_importFolder_Click);
            // 
            // contextMenuStrip_help
            // 
            this.contextMenuStrip_help.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_order,
            this.toolStripSeparator4,
            this.ToolStripMenuItem_help,
            this.ToolStripMenuItem_SysInfo});
            this.contextMenuStrip_help.Name = "contextMenuStrip_help";
            this.contextMenuStrip_help.Size = new System.Drawing.Size(125, 76);
            // 
            // ToolStripMenuItem_order
            // 
            this.ToolStripMenuItem_order.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_nameorder,
            this.ToolStripMenuItem_dateorder,
            this.ToolStripMenuItem_totalcountorder,
            this.ToolStripMenuItem_currorder});
            this.ToolStripMenuItem_order.Name = "ToolStripMenuItem_order";
            this.ToolStripMenuItem_order.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_order.Text = "排序";
            // 
            // ToolStripMenuItem_nameorder
            // 
            this.ToolStripMenuItem_nameorder.Name = "ToolStripMenuItem_nameorder";
            this.ToolStripMenuItem_nameorder.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_nameorder.Text = "按文件名";
            this.ToolStripMenuItem_nameorder.Click += new System.EventHandler(this.ToolStripMenuItem_nameorder_Click);
            // 
            // ToolStripMenuItem_dateorder
            // 
            this.ToolStripMenuItem_dateorder.Name = "ToolStripMenuItem_dateorder";
            this.ToolStripMenuItem_dateorder.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_dateorder.Text = "按添加日期";
            this.ToolStripMenuItem_dateorder.Click += new System.EventHandler(this.ToolStripMenuItem_dateorder_Click);
            // 
            // ToolStripMenuItem_totalcountorder
            // 
            this.ToolStripMenuItem_totalcountorder.Name = "ToolStripMenuItem_totalcountorder";
            this.ToolStripMenuItem_totalcountorder.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_totalcountorder.Text = "按总页数";
            this.ToolStripMenuItem_totalcountorder.Click += new System.EventHandler(this.ToolStripMenuItem_totalcountorder_Click);
            // 
            // ToolStripMenuItem_currorder
            // 
            this.ToolStripMenuItem_currorder.Name = "ToolStripMenuItem_currorder";
            this.ToolStripMenuItem_currorder.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_currorder.Text = "按已读页数";
            this.ToolStripMenuItem_currorder.Click += new System.EventHandler(this.ToolStripMenuItem_currorder_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripMenuItem_help
            // 
            this.ToolStripMenuItem_help.Name = "ToolStripMenuItem_help";
            this.ToolStripMenuItem_help.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_help.Text = "使用帮助";
            this.ToolStripMenuItem_help.Click += new System.EventHandler(this.ToolStripMenuItem_help_Click);
            // 
            // ToolStripMenuItem_SysInfo
            // 
            this.ToolStripMenuItem_SysInfo.Name = "ToolStripMenuItem_SysInfo";
            this.ToolStripMenuItem_SysInfo.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_SysInfo.Text = "反馈信息";
            this.ToolStripMenuItem_SysInfo.Click += new System.EventHandler(this.ToolStripMenuItem_info_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(334, 337);
            this.panel1.TabIndex = 0;
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ShelfForm_MouseClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panel1_PreviewKeyDown);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(334, 337);
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseClick);
            // 
            // ShelfForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 337);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 375);
            this.Name = "ShelfForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "我的书架";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShelfForm_FormClosed);
            this.Shown += new System.EventHandler(this.ShelfForm_Shown);
            this.SizeChanged += new System.EventHandler(this.ShelfForm_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ShelfForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ShelfForm_DragEnter);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ShelfForm_MouseClick);
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.contextMenuStrip4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip_import.ResumeLayout(false);
            this.contextMenuStrip_help.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_changeBtnPicA;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_changeBtnPicB;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_import;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_importPkg;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_batchImport;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_importFolder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_importCD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_changeBkPic;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_changeBtnPicC;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_help;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SysInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_help;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_nameorder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_dateorder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_totalcountorder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_currorder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_order;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
