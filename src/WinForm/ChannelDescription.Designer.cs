namespace IXLETOR.WinForm
{
    partial class ChannelDescription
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
            this.txbNotice = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txbNotice
            // 
            this.txbNotice.BackColor = System.Drawing.Color.White;
            this.txbNotice.Location = new System.Drawing.Point(12, 12);
            this.txbNotice.Multiline = true;
            this.txbNotice.Name = "txbNotice";
            this.txbNotice.ReadOnly = true;
            this.txbNotice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbNotice.Size = new System.Drawing.Size(360, 200);
            this.txbNotice.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(155, 224);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ChannelDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 264);
            this.Controls.Add(this.txbNotice);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelDescription";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "公告详情";
            this.Load += new System.EventHandler(this.ChannelDescription_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txbNotice;
        private System.Windows.Forms.Button btnClose;
    }
}
