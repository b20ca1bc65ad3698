namespace IXLETOR.WinForm
{
    partial class SeekTelPhone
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTran = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.btnClearUP = new System.Windows.Forms.Button();
            this.btnClearDown = new System.Windows.Forms.Button();
            this.btnAddTel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTel2 = new System.Windows.Forms.RichTextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnTran
            // 
            this.btnTran.Location = new System.Drawing.Point(240, 183);
            this.btnTran.Name = "btnTran";
            this.btnTran.Size = new System.Drawing.Size(82, 31);
            this.btnTran.TabIndex = 2;
            this.btnTran.Text = "转换";
            this.btnTran.UseVisualStyleBackColor = true;
            this.btnTran.Click += new System.EventHandler(this.btnTran_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "粘帖内容：";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(12, 25);
            this.txtContent.MaxLength = 9999999;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(546, 152);
            this.txtContent.TabIndex = 4;
            this.txtContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContent_KeyPress);
            // 
            // btnClearUP
            // 
            this.btnClearUP.Location = new System.Drawing.Point(427, 184);
            this.btnClearUP.Name = "btnClearUP";
            this.btnClearUP.Size = new System.Drawing.Size(82, 31);
            this.btnClearUP.TabIndex = 5;
            this.btnClearUP.Text = "清空↑";
            this.btnClearUP.UseVisualStyleBackColor = true;
            this.btnClearUP.Click += new System.EventHandler(this.btnClearUP_Click);
            // 
            // btnClearDown
            // 
            this.btnClearDown.Location = new System.Drawing.Point(64, 184);
            this.btnClearDown.Name = "btnClearDown";
            this.btnClearDown.Size = new System.Drawing.Size(82, 31);
            this.btnClearDown.TabIndex = 6;
            this.btnClearDown.Text = "清空↓";
            this.btnClearDown.UseVisualStyleBackColor = true;
            this.btnClearDown.Click += new System.EventHandler(this.btnClearDown_Click);
            // 
            // btnAddTel
            // 
            this.btnAddTel.Location = new System.Drawing.Point(342, 540);
            this.btnAddTel.Name = "btnAddTel";
            this.btnAddTel.Size = new System.Drawing.Size(82, 31);
            this.btnAddTel.TabIndex = 8;
            this.btnAddTel.Text = "添加";
            this.btnAddTel.UseVisualStyleBackColor = true;
            this.btnAddTel.Click += new System.EventHandler(this.btnAddTel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(455, 541);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 31);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 536);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(155, 25);
            this.lblCount.TabIndex = 10;
            this.lblCount.Text = "一共过滤出 0 个手机号码！";
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.White;
            this.txtTel.Location = new System.Drawing.Point(12, 249);
            this.txtTel.Name = "txtTel";
            this.txtTel.ReadOnly = true;
            this.txtTel.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtTel.Size = new System.Drawing.Size(544, 119);
            this.txtTel.TabIndex = 11;
            this.txtTel.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(102, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "最大化转换";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(242, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "转换出的号码";
            this.label3.Visible = false;
            // 
            // txtTel2
            // 
            this.txtTel2.BackColor = System.Drawing.Color.White;
            this.txtTel2.Location = new System.Drawing.Point(12, 233);
            this.txtTel2.Name = "txtTel2";
            this.txtTel2.ReadOnly = true;
            this.txtTel2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtTel2.Size = new System.Drawing.Size(544, 274);
            this.txtTel2.TabIndex = 13;
            this.txtTel2.Text = "";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(222, 531);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(83, 16);
            this.radioButton1.TabIndex = 15;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "选择最大化";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(222, 552);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(83, 16);
            this.radioButton2.TabIndex = 16;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "选择最小化";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // SeekTelPhone
            // 
            this.AcceptButton = this.btnTran;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 581);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAddTel);
            this.Controls.Add(this.btnClearDown);
            this.Controls.Add(this.btnClearUP);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTran);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeekTelPhone";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "号码批量复制";
            this.Load += new System.EventHandler(this.SeekTelPhone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnTran;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnClearUP;
        private System.Windows.Forms.Button btnClearDown;
        private System.Windows.Forms.Button btnAddTel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.RichTextBox txtTel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox txtTel2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
    }
}
