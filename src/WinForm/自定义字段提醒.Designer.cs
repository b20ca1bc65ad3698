namespace IXLETOR.WinForm
{
    partial class 自定义字段提醒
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
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.chkYear = new System.Windows.Forms.CheckBox();
            this.chkMonth = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.chkViewForm = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期字段：";
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(90, 16);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(180, 20);
            this.cmbField.TabIndex = 1;
            // 
            // chkYear
            // 
            this.chkYear.AutoSize = true;
            this.chkYear.Checked = true;
            this.chkYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkYear.Location = new System.Drawing.Point(90, 46);
            this.chkYear.Name = "chkYear";
            this.chkYear.Size = new System.Drawing.Size(72, 16);
            this.chkYear.TabIndex = 2;
            this.chkYear.Text = "忽略年份";
            this.chkYear.UseVisualStyleBackColor = true;
            // 
            // chkMonth
            // 
            this.chkMonth.AutoSize = true;
            this.chkMonth.Location = new System.Drawing.Point(180, 46);
            this.chkMonth.Name = "chkMonth";
            this.chkMonth.Size = new System.Drawing.Size(72, 16);
            this.chkMonth.TabIndex = 3;
            this.chkMonth.Text = "忽略月份";
            this.chkMonth.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "提醒内容：";
            // 
            // tbContent
            // 
            this.tbContent.Location = new System.Drawing.Point(90, 72);
            this.tbContent.MaxLength = 100;
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(180, 60);
            this.tbContent.TabIndex = 5;
            // 
            // chkViewForm
            // 
            this.chkViewForm.AutoSize = true;
            this.chkViewForm.Location = new System.Drawing.Point(90, 142);
            this.chkViewForm.Name = "chkViewForm";
            this.chkViewForm.Size = new System.Drawing.Size(168, 16);
            this.chkViewForm.TabIndex = 6;
            this.chkViewForm.Text = "点击提醒时打开发送窗口";
            this.chkViewForm.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(165, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // 自定义字段提醒
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.chkYear);
            this.Controls.Add(this.chkMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbContent);
            this.Controls.Add(this.chkViewForm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "自定义字段提醒";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加自定义提醒";
            this.Load += new System.EventHandler(this.自定义字段提醒_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbField;
        private System.Windows.Forms.CheckBox chkYear;
        private System.Windows.Forms.CheckBox chkMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.CheckBox chkViewForm;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
