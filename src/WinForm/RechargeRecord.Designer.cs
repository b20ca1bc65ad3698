namespace IXLETOR.WinForm
{
    partial class RechargeRecord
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
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblSms = new System.Windows.Forms.Label();
            this.lblMms = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(24, 20);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(41, 12);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "账户：";
            // 
            // lblSms
            // 
            this.lblSms.AutoSize = true;
            this.lblSms.Location = new System.Drawing.Point(24, 48);
            this.lblSms.Name = "lblSms";
            this.lblSms.Size = new System.Drawing.Size(65, 12);
            this.lblSms.TabIndex = 1;
            this.lblSms.Text = "短信余额：";
            // 
            // lblMms
            // 
            this.lblMms.AutoSize = true;
            this.lblMms.Location = new System.Drawing.Point(24, 76);
            this.lblMms.Name = "lblMms";
            this.lblMms.Size = new System.Drawing.Size(65, 12);
            this.lblMms.TabIndex = 2;
            this.lblMms.Text = "彩信余额：";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(88, 108);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RechargeRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(250, 150);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblSms);
            this.Controls.Add(this.lblMms);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RechargeRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "充值记录查询";
            this.Load += new System.EventHandler(this.RechargeRecord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblSms;
        private System.Windows.Forms.Label lblMms;
        private System.Windows.Forms.Button btnClose;
    }
}
