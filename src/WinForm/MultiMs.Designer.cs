namespace IXLETOR.WinForm
{
    partial class MultiMs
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txbTitle = new System.Windows.Forms.TextBox();
            this.lbFrames = new System.Windows.Forms.ListBox();
            this.btnAddFrame = new System.Windows.Forms.Button();
            this.btnDelFrame = new System.Windows.Forms.Button();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnAddPic = new System.Windows.Forms.Button();
            this.btnDelPic = new System.Windows.Forms.Button();
            this.btnAddSound = new System.Windows.Forms.Button();
            this.btnDelSound = new System.Windows.Forms.Button();
            this.lblSound = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudTime = new System.Windows.Forms.NumericUpDown();
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbNewTel = new System.Windows.Forms.TextBox();
            this.btnAddnewTel = new System.Windows.Forms.Button();
            this.linkLblall = new System.Windows.Forms.LinkLabel();
            this.linkLblNo = new System.Windows.Forms.LinkLabel();
            this.linkLblInvert = new System.Windows.Forms.LinkLabel();
            this.linkLblClear = new System.Windows.Forms.LinkLabel();
            this.checkedListBoxPhone = new System.Windows.Forms.CheckedListBox();
            this.lbltelStatus = new System.Windows.Forms.Label();
            this.btnImportNote = new System.Windows.Forms.Button();
            this.btnTelsImport = new System.Windows.Forms.Button();
            this.ckbatTimeSend = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbMMSGroup = new System.Windows.Forms.ComboBox();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnDraft = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "彩信标题：";
            // 
            // txbTitle
            // 
            this.txbTitle.Location = new System.Drawing.Point(80, 12);
            this.txbTitle.MaxLength = 100;
            this.txbTitle.Name = "txbTitle";
            this.txbTitle.Size = new System.Drawing.Size(335, 21);
            this.txbTitle.TabIndex = 1;
            // 
            // lbFrames
            // 
            this.lbFrames.FormattingEnabled = true;
            this.lbFrames.ItemHeight = 12;
            this.lbFrames.Location = new System.Drawing.Point(12, 45);
            this.lbFrames.Name = "lbFrames";
            this.lbFrames.Size = new System.Drawing.Size(90, 292);
            this.lbFrames.TabIndex = 2;
            this.lbFrames.SelectedIndexChanged += new System.EventHandler(this.lbFrames_SelectedIndexChanged);
            // 
            // btnAddFrame
            // 
            this.btnAddFrame.Location = new System.Drawing.Point(12, 345);
            this.btnAddFrame.Name = "btnAddFrame";
            this.btnAddFrame.Size = new System.Drawing.Size(90, 25);
            this.btnAddFrame.TabIndex = 3;
            this.btnAddFrame.Text = "添加帧";
            this.btnAddFrame.UseVisualStyleBackColor = true;
            this.btnAddFrame.Click += new System.EventHandler(this.btnAddFrame_Click);
            // 
            // btnDelFrame
            // 
            this.btnDelFrame.Location = new System.Drawing.Point(12, 375);
            this.btnDelFrame.Name = "btnDelFrame";
            this.btnDelFrame.Size = new System.Drawing.Size(90, 25);
            this.btnDelFrame.TabIndex = 4;
            this.btnDelFrame.Text = "删除帧";
            this.btnDelFrame.UseVisualStyleBackColor = true;
            this.btnDelFrame.Click += new System.EventHandler(this.btnDelFrame_Click);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.Location = new System.Drawing.Point(110, 45);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(208, 176);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 5;
            this.picImage.TabStop = false;
            // 
            // btnAddPic
            // 
            this.btnAddPic.Location = new System.Drawing.Point(325, 45);
            this.btnAddPic.Name = "btnAddPic";
            this.btnAddPic.Size = new System.Drawing.Size(90, 25);
            this.btnAddPic.TabIndex = 6;
            this.btnAddPic.Text = "添加图片";
            this.btnAddPic.UseVisualStyleBackColor = true;
            this.btnAddPic.Click += new System.EventHandler(this.btnAddPic_Click);
            // 
            // btnDelPic
            // 
            this.btnDelPic.Location = new System.Drawing.Point(325, 75);
            this.btnDelPic.Name = "btnDelPic";
            this.btnDelPic.Size = new System.Drawing.Size(90, 25);
            this.btnDelPic.TabIndex = 7;
            this.btnDelPic.Text = "删除图片";
            this.btnDelPic.UseVisualStyleBackColor = true;
            this.btnDelPic.Click += new System.EventHandler(this.btnDelPic_Click);
            // 
            // btnAddSound
            // 
            this.btnAddSound.Location = new System.Drawing.Point(325, 115);
            this.btnAddSound.Name = "btnAddSound";
            this.btnAddSound.Size = new System.Drawing.Size(90, 25);
            this.btnAddSound.TabIndex = 8;
            this.btnAddSound.Text = "添加声音";
            this.btnAddSound.UseVisualStyleBackColor = true;
            this.btnAddSound.Click += new System.EventHandler(this.btnAddSound_Click);
            // 
            // btnDelSound
            // 
            this.btnDelSound.Location = new System.Drawing.Point(325, 145);
            this.btnDelSound.Name = "btnDelSound";
            this.btnDelSound.Size = new System.Drawing.Size(90, 25);
            this.btnDelSound.TabIndex = 9;
            this.btnDelSound.Text = "删除声音";
            this.btnDelSound.UseVisualStyleBackColor = true;
            this.btnDelSound.Click += new System.EventHandler(this.btnDelSound_Click);
            // 
            // lblSound
            // 
            this.lblSound.Location = new System.Drawing.Point(325, 175);
            this.lblSound.Name = "lblSound";
            this.lblSound.Size = new System.Drawing.Size(100, 24);
            this.lblSound.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(325, 203);
            this.label2.Name = "label2";
            this.label2.TabIndex = 11;
            this.label2.Text = "播放时间(秒)：";
            // 
            // nudTime
            // 
            this.nudTime.Location = new System.Drawing.Point(325, 220);
            this.nudTime.Maximum = new decimal(new int[] {60, 0, 0, 0});
            this.nudTime.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudTime.Name = "nudTime";
            this.nudTime.Size = new System.Drawing.Size(60, 21);
            this.nudTime.TabIndex = 12;
            this.nudTime.Value = new decimal(new int[] {3, 0, 0, 0});
            this.nudTime.ValueChanged += new System.EventHandler(this.nudTime_ValueChanged);
            // 
            // rtbText
            // 
            this.rtbText.Location = new System.Drawing.Point(110, 248);
            this.rtbText.Name = "rtbText";
            this.rtbText.Size = new System.Drawing.Size(305, 127);
            this.rtbText.TabIndex = 13;
            this.rtbText.Text = "";
            this.rtbText.TextChanged += new System.EventHandler(this.rtbText_TextChanged);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(110, 385);
            this.lblSize.Name = "lblSize";
            this.lblSize.TabIndex = 14;
            this.lblSize.Text = "彩信大小：0kb";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(440, 15);
            this.label3.Name = "label3";
            this.label3.TabIndex = 15;
            this.label3.Text = "手机号码：";
            // 
            // txbNewTel
            // 
            this.txbNewTel.Location = new System.Drawing.Point(505, 12);
            this.txbNewTel.MaxLength = 20;
            this.txbNewTel.Name = "txbNewTel";
            this.txbNewTel.Size = new System.Drawing.Size(100, 21);
            this.txbNewTel.TabIndex = 16;
            this.txbNewTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNewTel_KeyDown);
            // 
            // btnAddnewTel
            // 
            this.btnAddnewTel.Location = new System.Drawing.Point(611, 10);
            this.btnAddnewTel.Name = "btnAddnewTel";
            this.btnAddnewTel.Size = new System.Drawing.Size(55, 25);
            this.btnAddnewTel.TabIndex = 17;
            this.btnAddnewTel.Text = "添加";
            this.btnAddnewTel.UseVisualStyleBackColor = true;
            this.btnAddnewTel.Click += new System.EventHandler(this.btnAddnewTel_Click);
            // 
            // linkLblall
            // 
            this.linkLblall.AutoSize = true;
            this.linkLblall.Location = new System.Drawing.Point(440, 42);
            this.linkLblall.Name = "linkLblall";
            this.linkLblall.TabIndex = 18;
            this.linkLblall.Text = "全选";
            this.linkLblall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblall_LinkClicked);
            // 
            // linkLblNo
            // 
            this.linkLblNo.AutoSize = true;
            this.linkLblNo.Location = new System.Drawing.Point(475, 42);
            this.linkLblNo.Name = "linkLblNo";
            this.linkLblNo.TabIndex = 19;
            this.linkLblNo.Text = "不选";
            this.linkLblNo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNo_LinkClicked);
            // 
            // linkLblInvert
            // 
            this.linkLblInvert.AutoSize = true;
            this.linkLblInvert.Location = new System.Drawing.Point(510, 42);
            this.linkLblInvert.Name = "linkLblInvert";
            this.linkLblInvert.TabIndex = 20;
            this.linkLblInvert.Text = "反选";
            this.linkLblInvert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblInvert_LinkClicked);
            // 
            // linkLblClear
            // 
            this.linkLblClear.AutoSize = true;
            this.linkLblClear.Location = new System.Drawing.Point(545, 42);
            this.linkLblClear.Name = "linkLblClear";
            this.linkLblClear.TabIndex = 21;
            this.linkLblClear.Text = "清空";
            this.linkLblClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblClear_LinkClicked);
            // 
            // checkedListBoxPhone
            // 
            this.checkedListBoxPhone.CheckOnClick = true;
            this.checkedListBoxPhone.FormattingEnabled = true;
            this.checkedListBoxPhone.Location = new System.Drawing.Point(440, 62);
            this.checkedListBoxPhone.Name = "checkedListBoxPhone";
            this.checkedListBoxPhone.Size = new System.Drawing.Size(226, 276);
            this.checkedListBoxPhone.TabIndex = 22;
            this.checkedListBoxPhone.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxPhone_ItemCheck);
            // 
            // lbltelStatus
            // 
            this.lbltelStatus.Location = new System.Drawing.Point(440, 345);
            this.lbltelStatus.Name = "lbltelStatus";
            this.lbltelStatus.Size = new System.Drawing.Size(226, 30);
            this.lbltelStatus.TabIndex = 23;
            this.lbltelStatus.Text = "手机号码共0个\r\n选择共0个";
            // 
            // btnImportNote
            // 
            this.btnImportNote.Location = new System.Drawing.Point(672, 62);
            this.btnImportNote.Name = "btnImportNote";
            this.btnImportNote.Size = new System.Drawing.Size(80, 25);
            this.btnImportNote.TabIndex = 24;
            this.btnImportNote.Text = "通讯录";
            this.btnImportNote.UseVisualStyleBackColor = true;
            this.btnImportNote.Click += new System.EventHandler(this.btnImportNote_Click);
            // 
            // btnTelsImport
            // 
            this.btnTelsImport.Location = new System.Drawing.Point(672, 92);
            this.btnTelsImport.Name = "btnTelsImport";
            this.btnTelsImport.Size = new System.Drawing.Size(80, 25);
            this.btnTelsImport.TabIndex = 25;
            this.btnTelsImport.Text = "导入号码";
            this.btnTelsImport.UseVisualStyleBackColor = true;
            this.btnTelsImport.Click += new System.EventHandler(this.btnTelsImport_Click);
            // 
            // ckbatTimeSend
            // 
            this.ckbatTimeSend.AutoSize = true;
            this.ckbatTimeSend.Location = new System.Drawing.Point(12, 425);
            this.ckbatTimeSend.Name = "ckbatTimeSend";
            this.ckbatTimeSend.TabIndex = 26;
            this.ckbatTimeSend.Text = "定时发送";
            this.ckbatTimeSend.UseVisualStyleBackColor = true;
            this.ckbatTimeSend.CheckedChanged += new System.EventHandler(this.ckbatTimeSend_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Location = new System.Drawing.Point(90, 422);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker1.TabIndex = 27;
            // 
            // numericUpDownHour
            // 
            this.numericUpDownHour.Enabled = false;
            this.numericUpDownHour.Location = new System.Drawing.Point(206, 422);
            this.numericUpDownHour.Maximum = new decimal(new int[] {23, 0, 0, 0});
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Size = new System.Drawing.Size(45, 21);
            this.numericUpDownHour.TabIndex = 28;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(253, 426);
            this.label4.Name = "label4";
            this.label4.TabIndex = 29;
            this.label4.Text = "时";
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.Enabled = false;
            this.numericUpDownMinute.Location = new System.Drawing.Point(272, 422);
            this.numericUpDownMinute.Maximum = new decimal(new int[] {59, 0, 0, 0});
            this.numericUpDownMinute.Name = "numericUpDownMinute";
            this.numericUpDownMinute.Size = new System.Drawing.Size(45, 21);
            this.numericUpDownMinute.TabIndex = 30;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(319, 426);
            this.label5.Name = "label5";
            this.label5.TabIndex = 31;
            this.label5.Text = "分";
            // 
            // cmbMMSGroup
            // 
            this.cmbMMSGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMMSGroup.FormattingEnabled = true;
            this.cmbMMSGroup.Location = new System.Drawing.Point(440, 422);
            this.cmbMMSGroup.Name = "cmbMMSGroup";
            this.cmbMMSGroup.Size = new System.Drawing.Size(130, 20);
            this.cmbMMSGroup.TabIndex = 32;
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(576, 420);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(90, 25);
            this.btnSaveTemplate.TabIndex = 33;
            this.btnSaveTemplate.Text = "存为模版";
            this.btnSaveTemplate.UseVisualStyleBackColor = true;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(336, 460);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 28);
            this.btnPreview.TabIndex = 34;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(421, 460);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 28);
            this.btnSend.TabIndex = 35;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnDraft
            // 
            this.btnDraft.Location = new System.Drawing.Point(506, 460);
            this.btnDraft.Name = "btnDraft";
            this.btnDraft.Size = new System.Drawing.Size(75, 28);
            this.btnDraft.TabIndex = 36;
            this.btnDraft.Text = "存草稿";
            this.btnDraft.UseVisualStyleBackColor = true;
            this.btnDraft.Click += new System.EventHandler(this.btnDraft_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(591, 460);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 37;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MultiMs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 500);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDraft);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnSaveTemplate);
            this.Controls.Add(this.cmbMMSGroup);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownMinute);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownHour);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.ckbatTimeSend);
            this.Controls.Add(this.btnTelsImport);
            this.Controls.Add(this.btnImportNote);
            this.Controls.Add(this.lbltelStatus);
            this.Controls.Add(this.checkedListBoxPhone);
            this.Controls.Add(this.linkLblClear);
            this.Controls.Add(this.linkLblInvert);
            this.Controls.Add(this.linkLblNo);
            this.Controls.Add(this.linkLblall);
            this.Controls.Add(this.btnAddnewTel);
            this.Controls.Add(this.txbNewTel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.rtbText);
            this.Controls.Add(this.nudTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSound);
            this.Controls.Add(this.btnDelSound);
            this.Controls.Add(this.btnAddSound);
            this.Controls.Add(this.btnDelPic);
            this.Controls.Add(this.btnAddPic);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnDelFrame);
            this.Controls.Add(this.btnAddFrame);
            this.Controls.Add(this.lbFrames);
            this.Controls.Add(this.txbTitle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultiMs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送彩信";
            this.Load += new System.EventHandler(this.MultiMs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiMs_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbTitle;
        private System.Windows.Forms.ListBox lbFrames;
        private System.Windows.Forms.Button btnAddFrame;
        private System.Windows.Forms.Button btnDelFrame;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnAddPic;
        private System.Windows.Forms.Button btnDelPic;
        private System.Windows.Forms.Button btnAddSound;
        private System.Windows.Forms.Button btnDelSound;
        private System.Windows.Forms.Label lblSound;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudTime;
        private System.Windows.Forms.RichTextBox rtbText;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbNewTel;
        private System.Windows.Forms.Button btnAddnewTel;
        private System.Windows.Forms.LinkLabel linkLblall;
        private System.Windows.Forms.LinkLabel linkLblNo;
        private System.Windows.Forms.LinkLabel linkLblInvert;
        private System.Windows.Forms.LinkLabel linkLblClear;
        private System.Windows.Forms.CheckedListBox checkedListBoxPhone;
        private System.Windows.Forms.Label lbltelStatus;
        private System.Windows.Forms.Button btnImportNote;
        private System.Windows.Forms.Button btnTelsImport;
        private System.Windows.Forms.CheckBox ckbatTimeSend;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownMinute;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbMMSGroup;
        private System.Windows.Forms.Button btnSaveTemplate;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnDraft;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
