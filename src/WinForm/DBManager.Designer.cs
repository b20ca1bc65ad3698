namespace IXLETOR.WinForm
{
    partial class DBManager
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBackup = new System.Windows.Forms.TabPage();
            this.lblBackup = new System.Windows.Forms.Label();
            this.txbBackup = new System.Windows.Forms.TextBox();
            this.btnBackupBrowse = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.tabPageRestore = new System.Windows.Forms.TabPage();
            this.lblRestore = new System.Windows.Forms.Label();
            this.txbRestore = new System.Windows.Forms.TextBox();
            this.btnRestoreBrowse = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageBackup.SuspendLayout();
            this.tabPageRestore.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageBackup);
            this.tabControl1.Controls.Add(this.tabPageRestore);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 140);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageBackup
            // 
            this.tabPageBackup.Controls.Add(this.lblBackup);
            this.tabPageBackup.Controls.Add(this.txbBackup);
            this.tabPageBackup.Controls.Add(this.btnBackupBrowse);
            this.tabPageBackup.Controls.Add(this.btnBackup);
            this.tabPageBackup.Location = new System.Drawing.Point(4, 22);
            this.tabPageBackup.Name = "tabPageBackup";
            this.tabPageBackup.Size = new System.Drawing.Size(392, 114);
            this.tabPageBackup.TabIndex = 0;
            this.tabPageBackup.Text = "备份数据库";
            this.tabPageBackup.UseVisualStyleBackColor = true;
            // 
            // lblBackup
            // 
            this.lblBackup.AutoSize = true;
            this.lblBackup.Location = new System.Drawing.Point(12, 20);
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.Size = new System.Drawing.Size(89, 12);
            this.lblBackup.TabIndex = 0;
            this.lblBackup.Text = "备份到目录：";
            // 
            // txbBackup
            // 
            this.txbBackup.Location = new System.Drawing.Point(14, 42);
            this.txbBackup.Name = "txbBackup";
            this.txbBackup.Size = new System.Drawing.Size(290, 21);
            this.txbBackup.TabIndex = 1;
            // 
            // btnBackupBrowse
            // 
            this.btnBackupBrowse.Location = new System.Drawing.Point(310, 40);
            this.btnBackupBrowse.Name = "btnBackupBrowse";
            this.btnBackupBrowse.Size = new System.Drawing.Size(70, 25);
            this.btnBackupBrowse.TabIndex = 2;
            this.btnBackupBrowse.Text = "浏览...";
            this.btnBackupBrowse.UseVisualStyleBackColor = true;
            this.btnBackupBrowse.Click += new System.EventHandler(this.btnBackupBrowse_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(310, 76);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(70, 28);
            this.btnBackup.TabIndex = 3;
            this.btnBackup.Text = "备份";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // tabPageRestore
            // 
            this.tabPageRestore.Controls.Add(this.lblRestore);
            this.tabPageRestore.Controls.Add(this.txbRestore);
            this.tabPageRestore.Controls.Add(this.btnRestoreBrowse);
            this.tabPageRestore.Controls.Add(this.btnRestore);
            this.tabPageRestore.Location = new System.Drawing.Point(4, 22);
            this.tabPageRestore.Name = "tabPageRestore";
            this.tabPageRestore.Size = new System.Drawing.Size(392, 114);
            this.tabPageRestore.TabIndex = 1;
            this.tabPageRestore.Text = "还原数据库";
            this.tabPageRestore.UseVisualStyleBackColor = true;
            // 
            // lblRestore
            // 
            this.lblRestore.AutoSize = true;
            this.lblRestore.Location = new System.Drawing.Point(12, 20);
            this.lblRestore.Name = "lblRestore";
            this.lblRestore.Size = new System.Drawing.Size(89, 12);
            this.lblRestore.TabIndex = 0;
            this.lblRestore.Text = "备份文件：";
            // 
            // txbRestore
            // 
            this.txbRestore.Location = new System.Drawing.Point(14, 42);
            this.txbRestore.Name = "txbRestore";
            this.txbRestore.Size = new System.Drawing.Size(290, 21);
            this.txbRestore.TabIndex = 1;
            // 
            // btnRestoreBrowse
            // 
            this.btnRestoreBrowse.Location = new System.Drawing.Point(310, 40);
            this.btnRestoreBrowse.Name = "btnRestoreBrowse";
            this.btnRestoreBrowse.Size = new System.Drawing.Size(70, 25);
            this.btnRestoreBrowse.TabIndex = 2;
            this.btnRestoreBrowse.Text = "浏览...";
            this.btnRestoreBrowse.UseVisualStyleBackColor = true;
            this.btnRestoreBrowse.Click += new System.EventHandler(this.btnRestoreBrowse_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(310, 76);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(70, 28);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.Text = "还原";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // DBManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 164);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库管理";
            this.Load += new System.EventHandler(this.DBManager_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageBackup.ResumeLayout(false);
            this.tabPageBackup.PerformLayout();
            this.tabPageRestore.ResumeLayout(false);
            this.tabPageRestore.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPageBackup;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.TextBox txbBackup;
        private System.Windows.Forms.Button btnBackupBrowse;
        private System.Windows.Forms.Button btnBackup;
        public System.Windows.Forms.TabPage tabPageRestore;
        private System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.TextBox txbRestore;
        private System.Windows.Forms.Button btnRestoreBrowse;
        private System.Windows.Forms.Button btnRestore;
    }
}
