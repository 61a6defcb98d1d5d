namespace LocalManga
{
    partial class SettingForm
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
            this.groupBox_view = new System.Windows.Forms.GroupBox();
            this.groupBox_other = new System.Windows.Forms.GroupBox();
            this.label_imgFit = new System.Windows.Forms.Label();
            this.comboBox_imgFit = new System.Windows.Forms.ComboBox();
            this.label_zoom = new System.Windows.Forms.Label();
            this.numericUpDown_zoom = new System.Windows.Forms.NumericUpDown();
            this.label_direction = new System.Windows.Forms.Label();
            this.comboBox_direction = new System.Windows.Forms.ComboBox();
            this.label_turnpageEffect = new System.Windows.Forms.Label();
            this.comboBox_turnpageEffect = new System.Windows.Forms.ComboBox();
            this.label_splite = new System.Windows.Forms.Label();
            this.comboBox_splite = new System.Windows.Forms.ComboBox();
            this.label_clickFunction = new System.Windows.Forms.Label();
            this.comboBox_clickFunction = new System.Windows.Forms.ComboBox();
            this.label_dclickFunction = new System.Windows.Forms.Label();
            this.comboBox_dclickFunction = new System.Windows.Forms.ComboBox();
            this.label_blankFunction = new System.Windows.Forms.Label();
            this.comboBox_blankFunction = new System.Windows.Forms.ComboBox();
            this.label_backColor = new System.Windows.Forms.Label();
            this.button_backColor = new System.Windows.Forms.Button();
            this.label_keymoveStep = new System.Windows.Forms.Label();
            this.numericUpDown_keymoveStep = new System.Windows.Forms.NumericUpDown();
            this.label_mouseBoundexact = new System.Windows.Forms.Label();
            this.numericUpDown_mouseBoundexact = new System.Windows.Forms.NumericUpDown();
            this.checkBox_orderSystem = new System.Windows.Forms.CheckBox();
            this.checkBox_withoutSubfolder = new System.Windows.Forms.CheckBox();
            this.checkBox_autoNext = new System.Windows.Forms.CheckBox();
            this.checkBox_keymoveOppo = new System.Windows.Forms.CheckBox();
            this.checkBox_keymoveWithoutturn = new System.Windows.Forms.CheckBox();
            this.checkBox_withoutGestures = new System.Windows.Forms.CheckBox();
            this.checkBox_directNorecord = new System.Windows.Forms.CheckBox();
            this.checkBox_noBk = new System.Windows.Forms.CheckBox();
            this.checkBox_coverCurrentpic = new System.Windows.Forms.CheckBox();
            this.label_deltoDirs = new System.Windows.Forms.Label();
            this.textBox_deltoDirs = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox_view.SuspendLayout();
            this.groupBox_other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_keymoveStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mouseBoundexact)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_view
            // 
            this.groupBox_view.Controls.Add(this.label_imgFit);
            this.groupBox_view.Controls.Add(this.comboBox_imgFit);
            this.groupBox_view.Controls.Add(this.label_zoom);
            this.groupBox_view.Controls.Add(this.numericUpDown_zoom);
            this.groupBox_view.Controls.Add(this.label_direction);
            this.groupBox_view.Controls.Add(this.comboBox_direction);
            this.groupBox_view.Controls.Add(this.label_turnpageEffect);
            this.groupBox_view.Controls.Add(this.comboBox_turnpageEffect);
            this.groupBox_view.Controls.Add(this.label_splite);
            this.groupBox_view.Controls.Add(this.comboBox_splite);
            this.groupBox_view.Controls.Add(this.label_clickFunction);
            this.groupBox_view.Controls.Add(this.comboBox_clickFunction);
            this.groupBox_view.Controls.Add(this.label_dclickFunction);
            this.groupBox_view.Controls.Add(this.comboBox_dclickFunction);
            this.groupBox_view.Controls.Add(this.label_blankFunction);
            this.groupBox_view.Controls.Add(this.comboBox_blankFunction);
            this.groupBox_view.Controls.Add(this.label_backColor);
            this.groupBox_view.Controls.Add(this.button_backColor);
            this.groupBox_view.Controls.Add(this.label_keymoveStep);
            this.groupBox_view.Controls.Add(this.numericUpDown_keymoveStep);
            this.groupBox_view.Controls.Add(this.label_mouseBoundexact);
            this.groupBox_view.Controls.Add(this.numericUpDown_mouseBoundexact);
            this.groupBox_view.Location = new System.Drawing.Point(12, 12);
            this.groupBox_view.Name = "groupBox_view";
            this.groupBox_view.Size = new System.Drawing.Size(270, 345);
            this.groupBox_view.TabIndex = 0;
            this.groupBox_view.TabStop = false;
            this.groupBox_view.Text = "阅读";
            // 
            // groupBox_other
            // 
            this.groupBox_other.Controls.Add(this.checkBox_orderSystem);
            this.groupBox_other.Controls.Add(this.checkBox_withoutSubfolder);
            this.groupBox_other.Controls.Add(this.checkBox_autoNext);
            this.groupBox_other.Controls.Add(this.checkBox_keymoveOppo);
            this.groupBox_other.Controls.Add(this.checkBox_keymoveWithoutturn);
            this.groupBox_other.Controls.Add(this.checkBox_withoutGestures);
            this.groupBox_other.Controls.Add(this.checkBox_directNorecord);
            this.groupBox_other.Controls.Add(this.checkBox_noBk);
            this.groupBox_other.Controls.Add(this.checkBox_coverCurrentpic);
            this.groupBox_other.Controls.Add(this.label_deltoDirs);
            this.groupBox_other.Controls.Add(this.textBox_deltoDirs);
            this.groupBox_other.Location = new System.Drawing.Point(288, 12);
            this.groupBox_other.Name = "groupBox_other";
            this.groupBox_other.Size = new System.Drawing.Size(270, 345);
            this.groupBox_other.TabIndex = 1;
            this.groupBox_other.TabStop = false;
            this.groupBox_other.Text = "其他";
            // 
            // label_imgFit
            // 
            this.label_imgFit.AutoSize = true;
            this.label_imgFit.Location = new System.Drawing.Point(10, 26);
            this.label_imgFit.Name = "label_imgFit";
            this.label_imgFit.Size = new System.Drawing.Size(89, 12);
            this.label_imgFit.Tag = "VIEW_IMG_FIT";
            this.label_imgFit.TabIndex = 2;
            this.label_imgFit.Text = "图片显示方式：";
            // 
            // comboBox_imgFit
            // 
            this.comboBox_imgFit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_imgFit.FormattingEnabled = true;
            this.comboBox_imgFit.Items.AddRange(new object[] {
            "原始大小",
            "拉伸",
            "适合高度",
            "适合宽度",
            "固定缩放",
            "最佳适应"});
            this.comboBox_imgFit.Location = new System.Drawing.Point(130, 22);
            this.comboBox_imgFit.Name = "comboBox_imgFit";
            this.comboBox_imgFit.Size = new System.Drawing.Size(130, 20);
            this.comboBox_imgFit.TabIndex = 3;
            this.comboBox_imgFit.Tag = "VIEW_IMG_FIT";
            // 
            // label_zoom
            // 
            this.label_zoom.AutoSize = true;
            this.label_zoom.Location = new System.Drawing.Point(10, 55);
            this.label_zoom.Name = "label_zoom";
            this.label_zoom.Size = new System.Drawing.Size(89, 12);
            this.label_zoom.Tag = "VIEW_ZOOM";
            this.label_zoom.TabIndex = 4;
            this.label_zoom.Text = "固定缩放比例：";
            // 
            // numericUpDown_zoom
            // 
            this.numericUpDown_zoom.DecimalPlaces = 1;
            this.numericUpDown_zoom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_zoom.Location = new System.Drawing.Point(130, 51);
            this.numericUpDown_zoom.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDown_zoom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_zoom.Name = "numericUpDown_zoom";
            this.numericUpDown_zoom.Size = new System.Drawing.Size(130, 21);
            this.numericUpDown_zoom.TabIndex = 5;
            this.numericUpDown_zoom.Tag = "VIEW_ZOOM";
            this.numericUpDown_zoom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_direction
            // 
            this.label_direction.AutoSize = true;
            this.label_direction.Location = new System.Drawing.Point(10, 84);
            this.label_direction.Name = "label_direction";
            this.label_direction.Size = new System.Drawing.Size(65, 12);
            this.label_direction.Tag = "VIEW_DIRECTION";
            this.label_direction.TabIndex = 6;
            this.label_direction.Text = "阅读方向：";
            // 
            // comboBox_direction
            // 
            this.comboBox_direction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_direction.FormattingEnabled = true;
            this.comboBox_direction.Items.AddRange(new object[] {
            "从右到左",
            "从左到右",
            "从上到下"});
            this.comboBox_direction.Location = new System.Drawing.Point(130, 80);
            this.comboBox_direction.Name = "comboBox_direction";
            this.comboBox_direction.Size = new System.Drawing.Size(130, 20);
            this.comboBox_direction.TabIndex = 7;
            this.comboBox_direction.Tag = "VIEW_DIRECTION";
            // 
            // label_turnpageEffect
            // 
            this.label_turnpageEffect.AutoSize = true;
            this.label_turnpageEffect.Location = new System.Drawing.Point(10, 113);
            this.label_turnpageEffect.Name = "label_turnpageEffect";
            this.label_turnpageEffect.Size = new System.Drawing.Size(65, 12);
            this.label_turnpageEffect.Tag = "VIEW_TURNPAGE_EFFECT";
            this.label_turnpageEffect.TabIndex = 8;
            this.label_turnpageEffect.Text = "翻页效果：";
            // 
            // comboBox_turnpageEffect
            // 
            this.comboBox_turnpageEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_turnpageEffect.FormattingEnabled = true;
            this.comboBox_turnpageEffect.Items.AddRange(new object[] {
            "滑动",
            "直接翻页"});
            this.comboBox_turnpageEffect.Location = new System.Drawing.Point(130, 109);
            this.comboBox_turnpageEffect.Name = "comboBox_turnpageEffect";
            this.comboBox_turnpageEffect.Size = new System.Drawing.Size(130, 20);
            this.comboBox_turnpageEffect.TabIndex = 9;
            this.comboBox_turnpageEffect.Tag = "VIEW_TURNPAGE_EFFECT";
            // 
            // label_splite
            // 
            this.label_splite.AutoSize = true;
            this.label_splite.Location = new System.Drawing.Point(10, 142);
            this.label_splite.Name = "label_splite";
            this.label_splite.Size = new System.Drawing.Size(65, 12);
            this.label_splite.Tag = "VIEW_SPLITE";
            this.label_splite.TabIndex = 10;
            this.label_splite.Text = "分割双页：";
            // 
            // comboBox_splite
            // 
            this.comboBox_splite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_splite.FormattingEnabled = true;
            this.comboBox_splite.Items.AddRange(new object[] {
            "不分割",
            "每页都分割",
            "只分割横向页"});
            this.comboBox_splite.Location = new System.Drawing.Point(130, 138);
            this.comboBox_splite.Name = "comboBox_splite";
            this.comboBox_splite.Size = new System.Drawing.Size(130, 20);
            this.comboBox_splite.TabIndex = 11;
            this.comboBox_splite.Tag = "VIEW_SPLITE";
            // 
            // label_clickFunction
            // 
            this.label_clickFunction.AutoSize = true;
            this.label_clickFunction.Location = new System.Drawing.Point(10, 171);
            this.label_clickFunction.Name = "label_clickFunction";
            this.label_clickFunction.Size = new System.Drawing.Size(41, 12);
            this.label_clickFunction.Tag = "VIEW_CLICK_FUNCTION";
            this.label_clickFunction.TabIndex = 12;
            this.label_clickFunction.Text = "单击：";
            // 
            // comboBox_clickFunction
            // 
            this.comboBox_clickFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_clickFunction.FormattingEnabled = true;
            this.comboBox_clickFunction.Items.AddRange(new object[] {
            "按左右半边翻页",
            "放大",
            "返回书架",
            "退出",
            "使用双击"});
            this.comboBox_clickFunction.Location = new System.Drawing.Point(130, 167);
            this.comboBox_clickFunction.Name = "comboBox_clickFunction";
            this.comboBox_clickFunction.Size = new System.Drawing.Size(130, 20);
            this.comboBox_clickFunction.TabIndex = 13;
            this.comboBox_clickFunction.Tag = "VIEW_CLICK_FUNCTION";
            // 
            // label_dclickFunction
            // 
            this.label_dclickFunction.AutoSize = true;
            this.label_dclickFunction.Location = new System.Drawing.Point(10, 200);
            this.label_dclickFunction.Name = "label_dclickFunction";
            this.label_dclickFunction.Size = new System.Drawing.Size(41, 12);
            this.label_dclickFunction.Tag = "VIEW_DCLICK_FUNCTION";
            this.label_dclickFunction.TabIndex = 14;
            this.label_dclickFunction.Text = "双击：";
            // 
            // comboBox_dclickFunction
            // 
            this.comboBox_dclickFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dclickFunction.FormattingEnabled = true;
            this.comboBox_dclickFunction.Items.AddRange(new object[] {
            "放大",
            "按左右半边翻页",
            "返回书架",
            "退出"});
            this.comboBox_dclickFunction.Location = new System.Drawing.Point(130, 196);
            this.comboBox_dclickFunction.Name = "comboBox_dclickFunction";
            this.comboBox_dclickFunction.Size = new System.Drawing.Size(130, 20);
            this.comboBox_dclickFunction.TabIndex = 15;
            this.comboBox_dclickFunction.Tag = "VIEW_DCLICK_FUNCTION";
            // 
            // label_blankFunction
            // 
            this.label_blankFunction.AutoSize = true;
            this.label_blankFunction.Location = new System.Drawing.Point(10, 229);
            this.label_blankFunction.Name = "label_blankFunction";
            this.label_blankFunction.Size = new System.Drawing.Size(53, 12);
            this.label_blankFunction.Tag = "VIEW_BLANK_FUNCTION";
            this.label_blankFunction.TabIndex = 16;
            this.label_blankFunction.Text = "空格键：";
            // 
            // comboBox_blankFunction
            // 
            this.comboBox_blankFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blankFunction.FormattingEnabled = true;
            this.comboBox_blankFunction.Items.AddRange(new object[] {
            "下一页",
            "放大",
            "返回书架",
            "退出"});
            this.comboBox_blankFunction.Location = new System.Drawing.Point(130, 225);
            this.comboBox_blankFunction.Name = "comboBox_blankFunction";
            this.comboBox_blankFunction.Size = new System.Drawing.Size(130, 20);
            this.comboBox_blankFunction.TabIndex = 17;
            this.comboBox_blankFunction.Tag = "VIEW_BLANK_FUNCTION";
            // 
            // label_backColor
            // 
            this.label_backColor.AutoSize = true;
            this.label_backColor.Location = new System.Drawing.Point(10, 258);
            this.label_backColor.Name = "label_backColor";
            this.label_backColor.Size = new System.Drawing.Size(65, 12);
            this.label_backColor.Tag = "VIEW_BACKCOLOR";
            this.label_backColor.TabIndex = 18;
            this.label_backColor.Text = "背景颜色：";
            // 
            // button_backColor
            // 
            this.button_backColor.Location = new System.Drawing.Point(130, 254);
            this.button_backColor.Size = new System.Drawing.Size(130, 23);
            this.button_backColor.Size = new System.Drawing.Size(75, 23);
            this.button_backColor.TabIndex = 19;
            this.button_backColor.Text = "";
            this.button_backColor.UseVisualStyleBackColor = true;
            this.button_backColor.Click += new System.EventHandler(this.button_backColor_Click);
            // 
            // label_keymoveStep
            // 
            this.label_keymoveStep.AutoSize = true;
            this.label_keymoveStep.Location = new System.Drawing.Point(10, 287);
            this.label_keymoveStep.Name = "label_keymoveStep";
            this.label_keymoveStep.Size = new System.Drawing.Size(101, 12);
            this.label_keymoveStep.Tag = "VIEW_KEYMOVE_STEP";
            this.label_keymoveStep.TabIndex = 20;
            this.label_keymoveStep.Text = "方向键移动步长：";
            // 
            // numericUpDown_keymoveStep
            // 
            this.numericUpDown_keymoveStep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_keymoveStep.Location = new System.Drawing.Point(130, 283);
            this.numericUpDown_keymoveStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_keymoveStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_keymoveStep.Name = "numericUpDown_keymoveStep";
            this.numericUpDown_keymoveStep.Size = new System.Drawing.Size(130, 21);
            this.numericUpDown_keymoveStep.TabIndex = 21;
            this.numericUpDown_keymoveStep.Tag = "VIEW_KEYMOVE_STEP";
            this.numericUpDown_keymoveStep.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label_mouseBoundexact
            // 
            this.label_mouseBoundexact.AutoSize = true;
            this.label_mouseBoundexact.Location = new System.Drawing.Point(10, 316);
            this.label_mouseBoundexact.Name = "label_mouseBoundexact";
            this.label_mouseBoundexact.Size = new System.Drawing.Size(89, 12);
            this.label_mouseBoundexact.Tag = "VIEW_MOUSE_BOUNDEXACT";
            this.label_mouseBoundexact.TabIndex = 22;
            this.label_mouseBoundexact.Text = "翻页边界误差：";
            // 
            // numericUpDown_mouseBoundexact
            // 
            this.numericUpDown_mouseBoundexact.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_mouseBoundexact.Location = new System.Drawing.Point(130, 312);
            this.numericUpDown_mouseBoundexact.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_mouseBoundexact.Name = "numericUpDown_mouseBoundexact";
            this.numericUpDown_mouseBoundexact.Size = new System.Drawing.Size(130, 21);
            this.numericUpDown_mouseBoundexact.TabIndex = 23;
            this.numericUpDown_mouseBoundexact.Tag = "VIEW_MOUSE_BOUNDEXACT";
            // 
            // checkBox_orderSystem
            // 
            this.checkBox_orderSystem.AutoSize = true;
            this.checkBox_orderSystem.Location = new System.Drawing.Point(10, 22);
            this.checkBox_orderSystem.Name = "checkBox_orderSystem";
            this.checkBox_orderSystem.Size = new System.Drawing.Size(128, 16);
            this.checkBox_orderSystem.TabIndex = 24;
            this.checkBox_orderSystem.Tag = "VIEW_ORDER_SYSTEM";
            this.checkBox_orderSystem.Text = "按系统顺序排列文件";
            this.checkBox_orderSystem.UseVisualStyleBackColor = true;
            // 
            // checkBox_withoutSubfolder
            // 
            this.checkBox_withoutSubfolder.AutoSize = true;
            this.checkBox_withoutSubfolder.Location = new System.Drawing.Point(10, 44);
            this.checkBox_withoutSubfolder.Name = "checkBox_withoutSubfolder";
            this.checkBox_withoutSubfolder.Size = new System.Drawing.Size(104, 16);
            this.checkBox_withoutSubfolder.TabIndex = 25;
            this.checkBox_withoutSubfolder.Tag = "VIEW_WITHOUT_SUBFOLDER";
            this.checkBox_withoutSubfolder.Text = "不读取子文件夹";
            this.checkBox_withoutSubfolder.UseVisualStyleBackColor = true;
            // 
            // checkBox_autoNext
            // 
            this.checkBox_autoNext.AutoSize = true;
            this.checkBox_autoNext.Location = new System.Drawing.Point(10, 66);
            this.checkBox_autoNext.Name = "checkBox_autoNext";
            this.checkBox_autoNext.Size = new System.Drawing.Size(104, 16);
            this.checkBox_autoNext.TabIndex = 26;
            this.checkBox_autoNext.Tag = "VIEW_AUTO_NEXT";
            this.checkBox_autoNext.Text = "自动打开下一卷";
            this.checkBox_autoNext.UseVisualStyleBackColor = true;
            // 
            // checkBox_keymoveOppo
            // 
            this.checkBox_keymoveOppo.AutoSize = true;
            this.checkBox_keymoveOppo.Location = new System.Drawing.Point(10, 88);
            this.checkBox_keymoveOppo.Name = "checkBox_keymoveOppo";
            this.checkBox_keymoveOppo.Size = new System.Drawing.Size(104, 16);
            this.checkBox_keymoveOppo.TabIndex = 27;
            this.checkBox_keymoveOppo.Tag = "VIEW_KEYMOVE_OPPO";
            this.checkBox_keymoveOppo.Text = "方向键反向移动";
            this.checkBox_keymoveOppo.UseVisualStyleBackColor = true;
            // 
            // checkBox_keymoveWithoutturn
            // 
            this.checkBox_keymoveWithoutturn.AutoSize = true;
            this.checkBox_keymoveWithoutturn.Location = new System.Drawing.Point(10, 110);
            this.checkBox_keymoveWithoutturn.Name = "checkBox_keymoveWithoutturn";
            this.checkBox_keymoveWithoutturn.Size = new System.Drawing.Size(92, 16);
            this.checkBox_keymoveWithoutturn.TabIndex = 28;
            this.checkBox_keymoveWithoutturn.Tag = "VIEW_KEYMOVE_WITHOUTTURN";
            this.checkBox_keymoveWithoutturn.Text = "方向键不翻页";
            this.checkBox_keymoveWithoutturn.UseVisualStyleBackColor = true;
            // 
            // checkBox_withoutGestures
            // 
            this.checkBox_withoutGestures.AutoSize = true;
            this.checkBox_withoutGestures.Location = new System.Drawing.Point(10, 132);
            this.checkBox_withoutGestures.Name = "checkBox_withoutGestures";
            this.checkBox_withoutGestures.Size = new System.Drawing.Size(104, 16);
            this.checkBox_withoutGestures.TabIndex = 29;
            this.checkBox_withoutGestures.Tag = "VIEW_WITHOUT_GESTURES";
            this.checkBox_withoutGestures.Text = "不使用鼠标手势";
            this.checkBox_withoutGestures.UseVisualStyleBackColor = true;
            // 
            // checkBox_directNorecord
            // 
            this.checkBox_directNorecord.AutoSize = true;
            this.checkBox_directNorecord.Location = new System.Drawing.Point(10, 154);
            this.checkBox_directNorecord.Name = "checkBox_directNorecord";
            this.checkBox_directNorecord.Size = new System.Drawing.Size(164, 16);
            this.checkBox_directNorecord.TabIndex = 30;
            this.checkBox_directNorecord.Tag = "VIEW_DIRECT_NORECORD";
            this.checkBox_directNorecord.Text = "直接打开文件时不保存记录";
            this.checkBox_directNorecord.UseVisualStyleBackColor = true;
            // 
            // checkBox_noBk
            // 
            this.checkBox_noBk.AutoSize = true;
            this.checkBox_noBk.Location = new System.Drawing.Point(10, 176);
            this.checkBox_noBk.Name = "checkBox_noBk";
            this.checkBox_noBk.Size = new System.Drawing.Size(104, 16);
            this.checkBox_noBk.TabIndex = 31;
            this.checkBox_noBk.Tag = "SHELF_NO_BK";
            this.checkBox_noBk.Text = "书架不显示背景";
            this.checkBox_noBk.UseVisualStyleBackColor = true;
            // 
            // checkBox_coverCurrentpic
            // 
            this.checkBox_coverCurrentpic.AutoSize = true;
            this.checkBox_coverCurrentpic.Location = new System.Drawing.Point(10, 198);
            this.checkBox_coverCurrentpic.Name = "checkBox_coverCurrentpic";
            this.checkBox_coverCurrentpic.Size = new System.Drawing.Size(140, 16);
            this.checkBox_coverCurrentpic.TabIndex = 32;
            this.checkBox_coverCurrentpic.Tag = "SHELF_COVER_CURRENTPIC";
            this.checkBox_coverCurrentpic.Text = "关闭时以当前页作封面";
            this.checkBox_coverCurrentpic.UseVisualStyleBackColor = true;
            // 
            // label_deltoDirs
            // 
            this.label_deltoDirs.AutoSize = true;
            this.label_deltoDirs.Location = new System.Drawing.Point(10, 228);
            this.label_deltoDirs.Name = "label_deltoDirs";
            this.label_deltoDirs.Size = new System.Drawing.Size(173, 12);
            this.label_deltoDirs.Tag = "BOOKINFO_DELTO_DIRS";
            this.label_deltoDirs.TabIndex = 33;
            this.label_deltoDirs.Text = "移动到的文件夹（每行一个）：";
            // 
            // textBox_deltoDirs
            // 
            this.textBox_deltoDirs.Location = new System.Drawing.Point(12, 246);
            this.textBox_deltoDirs.Multiline = true;
            this.textBox_deltoDirs.Name = "textBox_deltoDirs";
            this.textBox_deltoDirs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_deltoDirs.Size = new System.Drawing.Size(246, 87);
            this.textBox_deltoDirs.TabIndex = 34;
            this.textBox_deltoDirs.WordWrap = false;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(402, 367);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 35;
            this.button_ok.Text = "确定";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(483, 367);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 36;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 402);
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.groupBox_other);
            this.Controls.Add(this.groupBox_view);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.groupBox_view.ResumeLayout(false);
            this.groupBox_view.PerformLayout();
            this.groupBox_other.ResumeLayout(false);
            this.groupBox_other.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_keymoveStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mouseBoundexact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_view;
        private System.Windows.Forms.GroupBox groupBox_other;
        private System.Windows.Forms.Label label_imgFit;
        private System.Windows.Forms.ComboBox comboBox_imgFit;
        private System.Windows.Forms.Label label_zoom;
        private System.Windows.Forms.NumericUpDown numericUpDown_zoom;
        private System.Windows.Forms.Label label_direction;
        private System.Windows.Forms.ComboBox comboBox_direction;
        private System.Windows.Forms.Label label_turnpageEffect;
        private System.Windows.Forms.ComboBox comboBox_turnpageEffect;
        private System.Windows.Forms.Label label_splite;
        private System.Windows.Forms.ComboBox comboBox_splite;
        private System.Windows.Forms.Label label_clickFunction;
        private System.Windows.Forms.ComboBox comboBox_clickFunction;
        private System.Windows.Forms.Label label_dclickFunction;
        private System.Windows.Forms.ComboBox comboBox_dclickFunction;
        private System.Windows.Forms.Label label_blankFunction;
        private System.Windows.Forms.ComboBox comboBox_blankFunction;
        private System.Windows.Forms.Label label_backColor;
        private System.Windows.Forms.Button button_backColor;
        private System.Windows.Forms.Label label_keymoveStep;
        private System.Windows.Forms.NumericUpDown numericUpDown_keymoveStep;
        private System.Windows.Forms.Label label_mouseBoundexact;
        private System.Windows.Forms.NumericUpDown numericUpDown_mouseBoundexact;
        private System.Windows.Forms.CheckBox checkBox_orderSystem;
        private System.Windows.Forms.CheckBox checkBox_withoutSubfolder;
        private System.Windows.Forms.CheckBox checkBox_autoNext;
        private System.Windows.Forms.CheckBox checkBox_keymoveOppo;
        private System.Windows.Forms.CheckBox checkBox_keymoveWithoutturn;
        private System.Windows.Forms.CheckBox checkBox_withoutGestures;
        private System.Windows.Forms.CheckBox checkBox_directNorecord;
        private System.Windows.Forms.CheckBox checkBox_noBk;
        private System.Windows.Forms.CheckBox checkBox_coverCurrentpic;
        private System.Windows.Forms.Label label_deltoDirs;
        private System.Windows.Forms.TextBox textBox_deltoDirs;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
