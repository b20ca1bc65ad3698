namespace IXLETOR.WinForm
{
    partial class SendMs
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelimporttel = new System.Windows.Forms.Panel();
            this.btnSeekTel = new System.Windows.Forms.Button();
            this.lblSign = new System.Windows.Forms.Label();
            this.btnAddnewTel = new System.Windows.Forms.Button();
            this.txbNewTel = new System.Windows.Forms.TextBox();
            this.lblNewTwl = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpenLibary = new System.Windows.Forms.Button();
            this.btnPreView = new System.Windows.Forms.Button();
            this.btnTelsImport = new System.Windows.Forms.Button();
            this.btnImportNote = new System.Windows.Forms.Button();
            this.panelTels = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.lklbLast = new System.Windows.Forms.LinkLabel();
            this.numericUpDownPage = new System.Windows.Forms.NumericUpDown();
            this.lklbLink = new System.Windows.Forms.LinkLabel();
            this.lklbFirst = new System.Windows.Forms.LinkLabel();
            this.btnSaveTels = new System.Windows.Forms.Button();
            this.linkLblall = new System.Windows.Forms.LinkLabel();
            this.linkLblClear = new System.Windows.Forms.LinkLabel();
            this.linkLblNo = new System.Windows.Forms.LinkLabel();
            this.linkLblInvert = new System.Windows.Forms.LinkLabel();
            this.checkedListBoxPhone = new System.Windows.Forms.CheckedListBox();
            this.lbltelStatus = new System.Windows.Forms.Label();
            this.btnSendMs = new System.Windows.Forms.Button();
            this.ckbatTimeSend = new System.Windows.Forms.CheckBox();
            this.ckbLongMs = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblMinute = new System.Windows.Forms.Label();
            this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
            this.lblLongmsScript = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDraft = new System.Windows.Forms.Button();
            this.btnSaveLibary = new System.Windows.Forms.Button();
            this.btnClearms = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbMsContent = new System.Windows.Forms.TextBox();
            this.lblPageFormat = new System.Windows.Forms.Label();
            this.ckblongmsPage = new System.Windows.Forms.CheckBox();
            this.comboBoxLongPage = new System.Windows.Forms.ComboBox();
            this.lblMsContent = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSMSPreview = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.panelimporttel.SuspendLayout();
            this.panelTels.SuspendLayout();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelimporttel
            // 
            this.panelimporttel.Controls.Add(this.btnSeekTel);
            this.panelimporttel.Controls.Add(this.lblSign);
            this.panelimporttel.Controls.Add(this.btnAddnewTel);
            this.panelimporttel.Controls.Add(this.txbNewTel);
            this.panelimporttel.Controls.Add(this.lblNewTwl);
            this.panelimporttel.Location = new System.Drawing.Point(1, 2);
            this.panelimporttel.Name = "panelimporttel";
            this.panelimporttel.Size = new System.Drawing.Size(738, 42);
            this.panelimporttel.TabIndex = 0;
            // 
            // btnSeekTel
            // 
            this.btnSeekTel.Location = new System.Drawing.Point(307, 6);
            this.btnSeekTel.Name = "btnSeekTel";
            this.btnSeekTel.Size = new System.Drawing.Size(91, 28);
            this.btnSeekTel.TabIndex = 4;
            this.btnSeekTel.Text = "号码批量复制";
            this.btnSeekTel.UseVisualStyleBackColor = true;
            this.btnSeekTel.Click += new System.EventHandler(this.btnSeekTel_Click);
            // 
            // lblSign
            // 
            this.lblSign.AutoSize = true;
            this.lblSign.BackColor = System.Drawing.SystemColors.Control;
            this.lblSign.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSign.ForeColor = System.Drawing.Color.Red;
            this.lblSign.Location = new System.Drawing.Point(420, 14);
            this.lblSign.Name = "label1";
            this.lblSign.Size = new System.Drawing.Size(137, 13);
            this.lblSign.TabIndex = 3;
            this.lblSign.Text = "您当前的系统签名为：";
            this.lblSign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSign.Visible = false;
            // 
            // btnAddnewTel
            // 
            this.btnAddnewTel.Location = new System.Drawing.Point(193, 6);
            this.btnAddnewTel.Name = "btnAddnewTel";
            this.btnAddnewTel.Size = new System.Drawing.Size(68, 28);
            this.btnAddnewTel.TabIndex = 2;
            this.btnAddnewTel.Text = "添加号码";
            this.btnAddnewTel.UseVisualStyleBackColor = true;
            this.btnAddnewTel.Click += new System.EventHandler(this.btnAddnewTel_Click);
            // 
            // txbNewTel
            // 
            this.txbNewTel.BackColor = System.Drawing.Color.White;
            this.txbNewTel.Location = new System.Drawing.Point(49, 11);
            this.txbNewTel.MaxLength = 11;
            this.txbNewTel.Multiline = true;
            this.txbNewTel.Name = "txbNewTel";
            this.txbNewTel.Size = new System.Drawing.Size(129, 21);
            this.txbNewTel.TabIndex = 1;
            this.txbNewTel.TextChanged += new System.EventHandler(this.txbNewTel_TextChanged);
            this.txbNewTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNewTel_KeyDown);
            this.txbNewTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNewTel_KeyPress);
            // 
            // lblNewTwl
            // 
            this.lblNewTwl.AutoSize = true;
            this.lblNewTwl.Location = new System.Drawing.Point(6, 14);
            this.lblNewTwl.Name = "lblNewTwl";
            this.lblNewTwl.Size = new System.Drawing.Size(41, 12);
            this.lblNewTwl.TabIndex = 1;
            this.lblNewTwl.Text = "新号码";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(804, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpenLibary
            // 
            this.btnOpenLibary.Location = new System.Drawing.Point(342, 3);
            this.btnOpenLibary.Name = "btnOpenLibary";
            this.btnOpenLibary.Size = new System.Drawing.Size(91, 28);
            this.btnOpenLibary.TabIndex = 2;
            this.btnOpenLibary.Text = "打开短语库";
            this.btnOpenLibary.UseVisualStyleBackColor = true;
            this.btnOpenLibary.Click += new System.EventHandler(this.btnOpenLibary_Click);
            // 
            // btnPreView
            // 
            this.btnPreView.Location = new System.Drawing.Point(454, 11);
            this.btnPreView.Name = "btnPreView";
            this.btnPreView.Size = new System.Drawing.Size(91, 28);
            this.btnPreView.TabIndex = 5;
            this.btnPreView.Text = "短信预览";
            this.btnPreView.UseVisualStyleBackColor = true;
            this.btnPreView.Click += new System.EventHandler(this.btnPreView_Click);
            // 
            // btnTelsImport
            // 
            this.btnTelsImport.Location = new System.Drawing.Point(11, 11);
            this.btnTelsImport.Name = "btnTelsImport";
            this.btnTelsImport.Size = new System.Drawing.Size(91, 28);
            this.btnTelsImport.TabIndex = 3;
            this.btnTelsImport.Text = "号码导入";
            this.btnTelsImport.UseVisualStyleBackColor = true;
            this.btnTelsImport.Click += new System.EventHandler(this.btnTelsImport_Click);
            // 
            // btnImportNote
            // 
            this.btnImportNote.Location = new System.Drawing.Point(123, 11);
            this.btnImportNote.Name = "btnImportNote";
            this.btnImportNote.Size = new System.Drawing.Size(91, 28);
            this.btnImportNote.TabIndex = 1;
            this.btnImportNote.Text = "通讯录导入";
            this.btnImportNote.UseVisualStyleBackColor = true;
            this.btnImportNote.Click += new System.EventHandler(this.btnImportNote_Click);
            // 
            // panelTels
            // 
            this.panelTels.Controls.Add(this.pnlPage);
            this.panelTels.Controls.Add(this.btnSaveTels);
            this.panelTels.Controls.Add(this.linkLblall);
            this.panelTels.Controls.Add(this.linkLblClear);
            this.panelTels.Controls.Add(this.linkLblNo);
            this.panelTels.Controls.Add(this.linkLblInvert);
            this.panelTels.Controls.Add(this.checkedListBoxPhone);
            this.panelTels.Controls.Add(this.lbltelStatus);
            this.panelTels.Location = new System.Drawing.Point(1, 48);
            this.panelTels.Name = "panelTels";
            this.panelTels.Size = new System.Drawing.Size(178, 473);
            this.panelTels.TabIndex = 1;
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.lklbLast);
            this.pnlPage.Controls.Add(this.numericUpDownPage);
            this.pnlPage.Controls.Add(this.lklbLink);
            this.pnlPage.Controls.Add(this.lklbFirst);
            this.pnlPage.Location = new System.Drawing.Point(4, 357);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(170, 32);
            this.pnlPage.TabIndex = 11;
            this.pnlPage.Visible = false;
            // 
            // lklbLast
            // 
            this.lklbLast.AutoSize = true;
            this.lklbLast.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklbLast.Location = new System.Drawing.Point(39, 11);
            this.lklbLast.Name = "lklbLast";
            this.lklbLast.Size = new System.Drawing.Size(29, 12);
            this.lklbLast.TabIndex = 12;
            this.lklbLast.TabStop = true;
            this.lklbLast.Text = "尾栏";
            this.lklbLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbLast_LinkClicked);
            // 
            // numericUpDownPage
            // 
            this.numericUpDownPage.Location = new System.Drawing.Point(84, 5);
            this.numericUpDownPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPage.Name = "numericUpDownPage";
            this.numericUpDownPage.Size = new System.Drawing.Size(39, 21);
            this.numericUpDownPage.TabIndex = 11;
            this.numericUpDownPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lklbLink
            // 
            this.lklbLink.AutoSize = true;
            this.lklbLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklbLink.Location = new System.Drawing.Point(131, 11);
            this.lklbLink.Name = "lklbLink";
            this.lklbLink.Size = new System.Drawing.Size(29, 12);
            this.lklbLink.TabIndex = 10;
            this.lklbLink.TabStop = true;
            this.lklbLink.Text = "转到";
            this.lklbLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbLink_LinkClicked);
            // 
            // lklbFirst
            // 
            this.lklbFirst.AutoSize = true;
            this.lklbFirst.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lklbFirst.Location = new System.Drawing.Point(7, 11);
            this.lklbFirst.Name = "lklbFirst";
            this.lklbFirst.Size = new System.Drawing.Size(29, 12);
            this.lklbFirst.TabIndex = 6;
            this.lklbFirst.TabStop = true;
            this.lklbFirst.Text = "首栏";
            this.lklbFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbFirst_LinkClicked);
            // 
            // btnSaveTels
            // 
            this.btnSaveTels.Location = new System.Drawing.Point(36, 434);
            this.btnSaveTels.Name = "btnSaveTels";
            this.btnSaveTels.Size = new System.Drawing.Size(75, 28);
            this.btnSaveTels.TabIndex = 2;
            this.btnSaveTels.Text = "保存号码";
            this.btnSaveTels.UseVisualStyleBackColor = true;
            this.btnSaveTels.Click += new System.EventHandler(this.btnSaveTels_Click);
            // 
            // linkLblall
            // 
            this.linkLblall.AutoSize = true;
            this.linkLblall.Location = new System.Drawing.Point(12, 12);
            this.linkLblall.Name = "linkLblall";
            this.linkLblall.Size = new System.Drawing.Size(29, 12);
            this.linkLblall.TabIndex = 2;
            this.linkLblall.TabStop = true;
            this.linkLblall.Text = "全选";
            this.linkLblall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblall_LinkClicked);
            // 
            // linkLblClear
            // 
            this.linkLblClear.AutoSize = true;
            this.linkLblClear.Location = new System.Drawing.Point(120, 12);
            this.linkLblClear.Name = "linkLblClear";
            this.linkLblClear.Size = new System.Drawing.Size(29, 12);
            this.linkLblClear.TabIndex = 3;
            this.linkLblClear.TabStop = true;
            this.linkLblClear.Text = "清空";
            this.linkLblClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblClear_LinkClicked);
            // 
            // linkLblNo
            // 
            this.linkLblNo.AutoSize = true;
            this.linkLblNo.Location = new System.Drawing.Point(47, 12);
            this.linkLblNo.Name = "linkLblNo";
            this.linkLblNo.Size = new System.Drawing.Size(29, 12);
            this.linkLblNo.TabIndex = 4;
            this.linkLblNo.TabStop = true;
            this.linkLblNo.Text = "不选";
            this.linkLblNo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNo_LinkClicked);
            // 
            // linkLblInvert
            // 
            this.linkLblInvert.AutoSize = true;
            this.linkLblInvert.Location = new System.Drawing.Point(82, 12);
            this.linkLblInvert.Name = "linkLblInvert";
            this.linkLblInvert.Size = new System.Drawing.Size(29, 12);
            this.linkLblInvert.TabIndex = 5;
            this.linkLblInvert.TabStop = true;
            this.linkLblInvert.Text = "反选";
            this.linkLblInvert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblInvert_LinkClicked);
            // 
            // checkedListBoxPhone
            // 
            this.checkedListBoxPhone.BackColor = System.Drawing.Color.White;
            this.checkedListBoxPhone.CheckOnClick = true;
            this.checkedListBoxPhone.FormattingEnabled = true;
            this.checkedListBoxPhone.Location = new System.Drawing.Point(3, 34);
            this.checkedListBoxPhone.Name = "checkedListBoxPhone";
            this.checkedListBoxPhone.Size = new System.Drawing.Size(172, 356);
            this.checkedListBoxPhone.TabIndex = 2;
            this.checkedListBoxPhone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxPhone_MouseUp);
            this.checkedListBoxPhone.DoubleClick += new System.EventHandler(this.checkedListBoxPhone_DoubleClick);
            this.checkedListBoxPhone.Click += new System.EventHandler(this.checkedListBoxPhone_Click);
            // 
            // lbltelStatus
            // 
            this.lbltelStatus.AutoSize = true;
            this.lbltelStatus.Location = new System.Drawing.Point(5, 403);
            this.lbltelStatus.Name = "lbltelStatus";
            this.lbltelStatus.Size = new System.Drawing.Size(83, 24);
            this.lbltelStatus.TabIndex = 0;
            this.lbltelStatus.Text = "手机号码共0个\r\n选择共0个";
            // 
            // btnSendMs
            // 
            this.btnSendMs.Location = new System.Drawing.Point(194, 450);
            this.btnSendMs.Name = "btnSendMs";
            this.btnSendMs.Size = new System.Drawing.Size(84, 59);
            this.btnSendMs.TabIndex = 2;
            this.btnSendMs.Text = "发送短信";
            this.btnSendMs.UseVisualStyleBackColor = true;
            this.btnSendMs.Click += new System.EventHandler(this.btnSendMs_Click);
            // 
            // ckbatTimeSend
            // 
            this.ckbatTimeSend.AutoSize = true;
            this.ckbatTimeSend.Location = new System.Drawing.Point(304, 454);
            this.ckbatTimeSend.Name = "ckbatTimeSend";
            this.ckbatTimeSend.Size = new System.Drawing.Size(72, 16);
            this.ckbatTimeSend.TabIndex = 3;
            this.ckbatTimeSend.Text = "定时发送";
            this.ckbatTimeSend.UseVisualStyleBackColor = true;
            this.ckbatTimeSend.CheckedChanged += new System.EventHandler(this.ckbatTimeSend_CheckedChanged);
            // 
            // ckbLongMs
            // 
            this.ckbLongMs.AutoSize = true;
            this.ckbLongMs.Location = new System.Drawing.Point(304, 487);
            this.ckbLongMs.Name = "ckbLongMs";
            this.ckbLongMs.Size = new System.Drawing.Size(108, 16);
            this.ckbLongMs.TabIndex = 4;
            this.ckbLongMs.Text = "长短信模式发送";
            this.ckbLongMs.UseVisualStyleBackColor = true;
            this.ckbLongMs.CheckedChanged += new System.EventHandler(this.ckbLongMs_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(394, 450);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(98, 21);
            this.dateTimePicker1.TabIndex = 5;
            // 
            // numericUpDownHour
            // 
            this.numericUpDownHour.BackColor = System.Drawing.Color.White;
            this.numericUpDownHour.Location = new System.Drawing.Point(502, 450);
            this.numericUpDownHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Size = new System.Drawing.Size(45, 21);
            this.numericUpDownHour.TabIndex = 6;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(551, 456);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(17, 12);
            this.lblHour.TabIndex = 7;
            this.lblHour.Text = "时";
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(622, 456);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(17, 12);
            this.lblMinute.TabIndex = 9;
            this.lblMinute.Text = "分";
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.BackColor = System.Drawing.Color.White;
            this.numericUpDownMinute.Location = new System.Drawing.Point(571, 450);
            this.numericUpDownMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownMinute.Name = "numericUpDownMinute";
            this.numericUpDownMinute.Size = new System.Drawing.Size(45, 21);
            this.numericUpDownMinute.TabIndex = 8;
            // 
            // lblLongmsScript
            // 
            this.lblLongmsScript.AutoSize = true;
            this.lblLongmsScript.Location = new System.Drawing.Point(418, 490);
            this.lblLongmsScript.Name = "lblLongmsScript";
            this.lblLongmsScript.Size = new System.Drawing.Size(239, 12);
            this.lblLongmsScript.TabIndex = 11;
            this.lblLongmsScript.Text = "长短信总长度300字,每65字计1条短信费用。";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDraft);
            this.panel1.Controls.Add(this.btnPreView);
            this.panel1.Controls.Add(this.btnTelsImport);
            this.panel1.Controls.Add(this.btnSaveLibary);
            this.panel1.Controls.Add(this.btnImportNote);
            this.panel1.Location = new System.Drawing.Point(185, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 48);
            this.panel1.TabIndex = 12;
            // 
            // btnDraft
            // 
            this.btnDraft.Location = new System.Drawing.Point(232, 11);
            this.btnDraft.Name = "btnDraft";
            this.btnDraft.Size = new System.Drawing.Size(91, 28);
            this.btnDraft.TabIndex = 6;
            this.btnDraft.Text = "保存至草稿箱";
            this.btnDraft.UseVisualStyleBackColor = true;
            this.btnDraft.Click += new System.EventHandler(this.btnDraft_Click);
            // 
            // btnSaveLibary
            // 
            this.btnSaveLibary.Location = new System.Drawing.Point(343, 11);
            this.btnSaveLibary.Name = "btnSaveLibary";
            this.btnSaveLibary.Size = new System.Drawing.Size(91, 28);
            this.btnSaveLibary.TabIndex = 3;
            this.btnSaveLibary.Text = "保存到短语库";
            this.btnSaveLibary.UseVisualStyleBackColor = true;
            this.btnSaveLibary.Click += new System.EventHandler(this.btnSaveLibary_Click);
            // 
            // btnClearms
            // 
            this.btnClearms.Location = new System.Drawing.Point(453, 3);
            this.btnClearms.Name = "btnClearms";
            this.btnClearms.Size = new System.Drawing.Size(91, 28);
            this.btnClearms.TabIndex = 4;
            this.btnClearms.Text = "清空内容";
            this.btnClearms.UseVisualStyleBackColor = true;
            this.btnClearms.Click += new System.EventHandler(this.btnClearms_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbMsContent);
            this.panel2.Controls.Add(this.btnClearms);
            this.panel2.Controls.Add(this.lblPageFormat);
            this.panel2.Controls.Add(this.btnOpenLibary);
            this.panel2.Controls.Add(this.ckblongmsPage);
            this.panel2.Controls.Add(this.comboBoxLongPage);
            this.panel2.Location = new System.Drawing.Point(186, 103);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(553, 338);
            this.panel2.TabIndex = 13;
            // 
            // txbMsContent
            // 
            this.txbMsContent.BackColor = System.Drawing.Color.White;
            this.txbMsContent.Location = new System.Drawing.Point(8, 34);
            this.txbMsContent.MaxLength = 1000;
            this.txbMsContent.Multiline = true;
            this.txbMsContent.Name = "txbMsContent";
            this.txbMsContent.Size = new System.Drawing.Size(537, 278);
            this.txbMsContent.TabIndex = 0;
            this.txbMsContent.TextChanged += new System.EventHandler(this.txbMsContent_TextChanged);
            this.txbMsContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbMsContent_KeyPress);
            // 
            // lblPageFormat
            // 
            this.lblPageFormat.AutoSize = true;
            this.lblPageFormat.Location = new System.Drawing.Point(90, 10);
            this.lblPageFormat.Name = "lblPageFormat";
            this.lblPageFormat.Size = new System.Drawing.Size(65, 12);
            this.lblPageFormat.TabIndex = 2;
            this.lblPageFormat.Text = "页码格式：";
            // 
            // ckblongmsPage
            // 
            this.ckblongmsPage.AutoSize = true;
            this.ckblongmsPage.Location = new System.Drawing.Point(8, 8);
            this.ckblongmsPage.Name = "ckblongmsPage";
            this.ckblongmsPage.Size = new System.Drawing.Size(72, 16);
            this.ckblongmsPage.TabIndex = 0;
            this.ckblongmsPage.Text = "加入页码";
            this.ckblongmsPage.UseVisualStyleBackColor = true;
            this.ckblongmsPage.CheckedChanged += new System.EventHandler(this.ckblongmsPage_CheckedChanged);
            // 
            // comboBoxLongPage
            // 
            this.comboBoxLongPage.BackColor = System.Drawing.Color.White;
            this.comboBoxLongPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLongPage.Enabled = false;
            this.comboBoxLongPage.FormattingEnabled = true;
            this.comboBoxLongPage.Items.AddRange(new object[] {
            "第N页",
            "(N)",
            "<N>",
            "Page(N)",
            "N"});
            this.comboBoxLongPage.Location = new System.Drawing.Point(155, 7);
            this.comboBoxLongPage.Name = "comboBoxLongPage";
            this.comboBoxLongPage.Size = new System.Drawing.Size(75, 20);
            this.comboBoxLongPage.TabIndex = 1;
            this.comboBoxLongPage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLongPage_SelectedIndexChanged);
            // 
            // lblMsContent
            // 
            this.lblMsContent.ForeColor = System.Drawing.Color.Red;
            this.lblMsContent.Location = new System.Drawing.Point(772, 365);
            this.lblMsContent.Name = "lblMsContent";
            this.lblMsContent.Size = new System.Drawing.Size(169, 30);
            this.lblMsContent.TabIndex = 1;
            this.lblMsContent.Text = "短信内容0字,共0条短信。手机号码接收中文0字。";
            this.lblMsContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(829, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "短信预览";
            // 
            // txtSMSPreview
            // 
            this.txtSMSPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSMSPreview.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtSMSPreview.Location = new System.Drawing.Point(771, 151);
            this.txtSMSPreview.Multiline = true;
            this.txtSMSPreview.Name = "txtSMSPreview";
            this.txtSMSPreview.ReadOnly = true;
            this.txtSMSPreview.Size = new System.Drawing.Size(170, 212);
            this.txtSMSPreview.TabIndex = 42;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = global::IXLETOR.Properties.Resources.tt;
            this.pictureBox1.Location = new System.Drawing.Point(740, 80);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(227, 361);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // SendMs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(970, 550);
            this.Controls.Add(this.txtSMSPreview);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblMsContent);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblLongmsScript);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.numericUpDownMinute);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.numericUpDownHour);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.ckbLongMs);
            this.Controls.Add(this.ckbatTimeSend);
            this.Controls.Add(this.btnSendMs);
            this.Controls.Add(this.panelTels);
            this.Controls.Add(this.panelimporttel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(976, 575);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(976, 575);
            this.Name = "SendMs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送短信";
            this.Load += new System.EventHandler(this.SendMs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendMs_FormClosing);
            this.panelimporttel.ResumeLayout(false);
            this.panelimporttel.PerformLayout();
            this.panelTels.ResumeLayout(false);
            this.panelTels.PerformLayout();
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        //短信发送控件
        private System.Windows.Forms.Panel panelimporttel;
        private System.Windows.Forms.Button btnAddnewTel;
        private System.Windows.Forms.TextBox txbNewTel;//新号码
        private System.Windows.Forms.Label lblNewTwl;
        private System.Windows.Forms.Button btnTelsImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnImportNote;
        //手机号码panel
        private System.Windows.Forms.Panel panelTels;
        private System.Windows.Forms.Button btnSaveTels;
        private System.Windows.Forms.Button btnSendMs; //发送短信
        private System.Windows.Forms.CheckBox ckbatTimeSend;//定时发送
        private System.Windows.Forms.CheckBox ckbLongMs;//长短信模式
        private System.Windows.Forms.DateTimePicker dateTimePicker1;//取发送时间
        private System.Windows.Forms.NumericUpDown numericUpDownHour;//发送时间
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.NumericUpDown numericUpDownMinute;
        private System.Windows.Forms.Label lblLongmsScript;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox ckblongmsPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnPreView;
        private System.Windows.Forms.Button btnClearms;
        private System.Windows.Forms.Button btnSaveLibary;
        private System.Windows.Forms.Button btnOpenLibary;
        private System.Windows.Forms.ComboBox comboBoxLongPage;//页码
        private System.Windows.Forms.TextBox txbMsContent;//短信发送内容
        private System.Windows.Forms.Label lblMsContent;
        private System.Windows.Forms.Label lblPageFormat;

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.LinkLabel lklbLink;
        private System.Windows.Forms.LinkLabel lklbFirst;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.NumericUpDown numericUpDownPage;
        private System.Windows.Forms.LinkLabel lklbLast;
        private System.Windows.Forms.LinkLabel linkLblall;
        private System.Windows.Forms.LinkLabel linkLblClear;
        private System.Windows.Forms.LinkLabel linkLblNo;
        private System.Windows.Forms.LinkLabel linkLblInvert;
        public System.Windows.Forms.CheckedListBox checkedListBoxPhone;
        private System.Windows.Forms.Button btnDraft;
        private System.Windows.Forms.Label lblSign;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSMSPreview;
        private System.Windows.Forms.Button btnSeekTel;
        public System.Windows.Forms.Label lbltelStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
    }
}
