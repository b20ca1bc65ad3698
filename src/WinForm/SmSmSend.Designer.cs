namespace IXLETOR.WinForm
{
    partial class SmSmSend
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
            this.panelimporttel = new System.Windows.Forms.Panel();
            this.btnPreView = new System.Windows.Forms.Button();
            this.btnTelsImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnImportNote = new System.Windows.Forms.Button();
            this.btnAddnewTel = new System.Windows.Forms.Button();
            this.txbNewTel = new System.Windows.Forms.TextBox();
            this.lblNewTwl = new System.Windows.Forms.Label();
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
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblMinute = new System.Windows.Forms.Label();
            this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClearms = new System.Windows.Forms.Button();
            this.btnSaveLibary = new System.Windows.Forms.Button();
            this.btnOpenLibary = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbMsContent = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSmCode = new System.Windows.Forms.ComboBox();
            this.lblMsContent = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelimporttel.SuspendLayout();
            this.panelTels.SuspendLayout();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelimporttel
            // 
            this.panelimporttel.Controls.Add(this.btnPreView);
            this.panelimporttel.Controls.Add(this.btnTelsImport);
            this.panelimporttel.Controls.Add(this.btnClose);
            this.panelimporttel.Controls.Add(this.btnImportNote);
            this.panelimporttel.Controls.Add(this.btnAddnewTel);
            this.panelimporttel.Controls.Add(this.txbNewTel);
            this.panelimporttel.Controls.Add(this.lblNewTwl);
            this.panelimporttel.Location = new System.Drawing.Point(1, 1);
            this.panelimporttel.Name = "panelimporttel";
            this.panelimporttel.Size = new System.Drawing.Size(738, 42);
            this.panelimporttel.TabIndex = 0;
            // 
            // btnPreView
            // 
            this.btnPreView.Location = new System.Drawing.Point(445, 6);
            this.btnPreView.Name = "btnPreView";
            this.btnPreView.Size = new System.Drawing.Size(101, 28);
            this.btnPreView.TabIndex = 5;
            this.btnPreView.Text = "短信预览";
            this.btnPreView.UseVisualStyleBackColor = true;
            this.btnPreView.Click += new System.EventHandler(this.btnPreView_Click);
            // 
            // btnTelsImport
            // 
            this.btnTelsImport.Location = new System.Drawing.Point(324, 6);
            this.btnTelsImport.Name = "btnTelsImport";
            this.btnTelsImport.Size = new System.Drawing.Size(101, 28);
            this.btnTelsImport.TabIndex = 3;
            this.btnTelsImport.Text = "号码导入";
            this.btnTelsImport.UseVisualStyleBackColor = true;
            this.btnTelsImport.Click += new System.EventHandler(this.btnTelsImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(578, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnImportNote
            // 
            this.btnImportNote.Location = new System.Drawing.Point(203, 6);
            this.btnImportNote.Name = "btnImportNote";
            this.btnImportNote.Size = new System.Drawing.Size(101, 28);
            this.btnImportNote.TabIndex = 1;
            this.btnImportNote.Text = "通讯录导入";
            this.btnImportNote.UseVisualStyleBackColor = true;
            this.btnImportNote.Click += new System.EventHandler(this.btnImportNote_Click);
            // 
            // btnAddnewTel
            // 
            this.btnAddnewTel.Location = new System.Drawing.Point(126, 7);
            this.btnAddnewTel.Name = "btnAddnewTel";
            this.btnAddnewTel.Size = new System.Drawing.Size(52, 28);
            this.btnAddnewTel.TabIndex = 2;
            this.btnAddnewTel.Text = "添加";
            this.btnAddnewTel.UseVisualStyleBackColor = true;
            this.btnAddnewTel.Click += new System.EventHandler(this.btnAddnewTel_Click);
            // 
            // txbNewTel
            // 
            this.txbNewTel.BackColor = System.Drawing.Color.White;
            this.txbNewTel.Location = new System.Drawing.Point(49, 11);
            this.txbNewTel.MaxLength = 50;
            this.txbNewTel.Name = "txbNewTel";
            this.txbNewTel.Size = new System.Drawing.Size(71, 21);
            this.txbNewTel.TabIndex = 1;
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
            this.pnlPage.Location = new System.Drawing.Point(0, 358);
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
            this.checkedListBoxPhone.Size = new System.Drawing.Size(169, 356);
            this.checkedListBoxPhone.TabIndex = 2;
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
            this.btnSendMs.Location = new System.Drawing.Point(204, 450);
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
            this.ckbatTimeSend.Location = new System.Drawing.Point(294, 472);
            this.ckbatTimeSend.Name = "ckbatTimeSend";
            this.ckbatTimeSend.Size = new System.Drawing.Size(72, 16);
            this.ckbatTimeSend.TabIndex = 3;
            this.ckbatTimeSend.Text = "定时发送";
            this.ckbatTimeSend.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(370, 469);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(98, 21);
            this.dateTimePicker1.TabIndex = 5;
            // 
            // numericUpDownHour
            // 
            this.numericUpDownHour.BackColor = System.Drawing.Color.White;
            this.numericUpDownHour.Location = new System.Drawing.Point(478, 469);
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
            this.lblHour.Location = new System.Drawing.Point(530, 473);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(17, 12);
            this.lblHour.TabIndex = 7;
            this.lblHour.Text = "时";
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Location = new System.Drawing.Point(604, 473);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(17, 12);
            this.lblMinute.TabIndex = 9;
            this.lblMinute.Text = "分";
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.BackColor = System.Drawing.Color.White;
            this.numericUpDownMinute.Location = new System.Drawing.Point(553, 469);
            this.numericUpDownMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownMinute.Name = "numericUpDownMinute";
            this.numericUpDownMinute.Size = new System.Drawing.Size(45, 21);
            this.numericUpDownMinute.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClearms);
            this.panel1.Controls.Add(this.btnSaveLibary);
            this.panel1.Controls.Add(this.btnOpenLibary);
            this.panel1.Location = new System.Drawing.Point(185, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 44);
            this.panel1.TabIndex = 12;
            // 
            // btnClearms
            // 
            this.btnClearms.Location = new System.Drawing.Point(261, 8);
            this.btnClearms.Name = "btnClearms";
            this.btnClearms.Size = new System.Drawing.Size(101, 28);
            this.btnClearms.TabIndex = 4;
            this.btnClearms.Text = "清空内容";
            this.btnClearms.UseVisualStyleBackColor = true;
            this.btnClearms.Click += new System.EventHandler(this.btnClearms_Click);
            // 
            // btnSaveLibary
            // 
            this.btnSaveLibary.Location = new System.Drawing.Point(141, 8);
            this.btnSaveLibary.Name = "btnSaveLibary";
            this.btnSaveLibary.Size = new System.Drawing.Size(101, 28);
            this.btnSaveLibary.TabIndex = 3;
            this.btnSaveLibary.Text = "保存到短语库";
            this.btnSaveLibary.UseVisualStyleBackColor = true;
            this.btnSaveLibary.Click += new System.EventHandler(this.btnSaveLibary_Click);
            // 
            // btnOpenLibary
            // 
            this.btnOpenLibary.Location = new System.Drawing.Point(20, 8);
            this.btnOpenLibary.Name = "btnOpenLibary";
            this.btnOpenLibary.Size = new System.Drawing.Size(101, 28);
            this.btnOpenLibary.TabIndex = 2;
            this.btnOpenLibary.Text = "打开短语库";
            this.btnOpenLibary.UseVisualStyleBackColor = true;
            this.btnOpenLibary.Click += new System.EventHandler(this.btnOpenLibary_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbMsContent);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmbSmCode);
            this.panel2.Controls.Add(this.lblMsContent);
            this.panel2.Location = new System.Drawing.Point(186, 99);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(553, 345);
            this.panel2.TabIndex = 13;
            // 
            // txbMsContent
            // 
            this.txbMsContent.BackColor = System.Drawing.Color.White;
            this.txbMsContent.Location = new System.Drawing.Point(1, 32);
            this.txbMsContent.Name = "txbMsContent";
            this.txbMsContent.Size = new System.Drawing.Size(552, 269);
            this.txbMsContent.TabIndex = 8;
            this.txbMsContent.Text = "";
            this.txbMsContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbMsContent_KeyPress);
            this.txbMsContent.TextChanged += new System.EventHandler(this.txbMsContent_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "选择国家：";
            // 
            // cmbSmCode
            // 
            this.cmbSmCode.FormattingEnabled = true;
            this.cmbSmCode.Location = new System.Drawing.Point(69, 6);
            this.cmbSmCode.Name = "cmbSmCode";
            this.cmbSmCode.Size = new System.Drawing.Size(121, 20);
            this.cmbSmCode.TabIndex = 5;
            // 
            // lblMsContent
            // 
            this.lblMsContent.AutoSize = true;
            this.lblMsContent.ForeColor = System.Drawing.Color.Red;
            this.lblMsContent.Location = new System.Drawing.Point(11, 317);
            this.lblMsContent.Name = "lblMsContent";
            this.lblMsContent.Size = new System.Drawing.Size(341, 12);
            this.lblMsContent.TabIndex = 1;
            this.lblMsContent.Text = "短信内容0字,共0条短信。手机号码接收中文70字，英文140字。";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SmSmSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(761, 541);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.numericUpDownMinute);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.numericUpDownHour);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.ckbatTimeSend);
            this.Controls.Add(this.btnSendMs);
            this.Controls.Add(this.panelTels);
            this.Controls.Add(this.panelimporttel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(769, 575);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(769, 575);
            this.Name = "SmSmSend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送国际短信";
            this.Load += new System.EventHandler(this.SendMs_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelimporttel;
        private System.Windows.Forms.Button btnAddnewTel;
        private System.Windows.Forms.TextBox txbNewTel;
        private System.Windows.Forms.Label lblNewTwl;
        private System.Windows.Forms.Button btnTelsImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnImportNote;
        private System.Windows.Forms.Panel panelTels;
        private System.Windows.Forms.Label lbltelStatus;
        private System.Windows.Forms.LinkLabel linkLblall;
        private System.Windows.Forms.LinkLabel linkLblClear;
        private System.Windows.Forms.LinkLabel linkLblNo;
        private System.Windows.Forms.LinkLabel linkLblInvert;
        private System.Windows.Forms.CheckedListBox checkedListBoxPhone;
        private System.Windows.Forms.Button btnSaveTels;
        private System.Windows.Forms.Button btnSendMs;
        private System.Windows.Forms.CheckBox ckbatTimeSend;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.NumericUpDown numericUpDownMinute;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnPreView;
        private System.Windows.Forms.Button btnClearms;
        private System.Windows.Forms.Button btnSaveLibary;
        private System.Windows.Forms.Button btnOpenLibary;
        private System.Windows.Forms.Label lblMsContent;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.LinkLabel lklbLink;
        private System.Windows.Forms.LinkLabel lklbFirst;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.NumericUpDown numericUpDownPage;
        private System.Windows.Forms.LinkLabel lklbLast;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSmCode;
        private System.Windows.Forms.RichTextBox txbMsContent;
    }
}
