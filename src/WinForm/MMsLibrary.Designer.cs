namespace IXLETOR.WinForm
{
    partial class MMsLibrary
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
            this.tvMMs = new System.Windows.Forms.TreeView();
            this.listViewMMs = new System.Windows.Forms.ListView();
            this.txbFolder = new System.Windows.Forms.TextBox();
            this.btnNewFolder = new System.Windows.Forms.Button();
            this.btnDelFolder = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // tvMMs
            // 
            this.tvMMs.HideSelection = false;
            this.tvMMs.Location = new System.Drawing.Point(12, 12);
            this.tvMMs.Name = "tvMMs";
            this.tvMMs.Size = new System.Drawing.Size(160, 360);
            this.tvMMs.TabIndex = 0;
            this.tvMMs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMMs_AfterSelect);
            // 
            // listViewMMs
            // 
            this.listViewMMs.FullRowSelect = true;
            this.listViewMMs.HideSelection = false;
            this.listViewMMs.Location = new System.Drawing.Point(180, 12);
            this.listViewMMs.MultiSelect = false;
            this.listViewMMs.Name = "listViewMMs";
            this.listViewMMs.Size = new System.Drawing.Size(500, 360);
            this.listViewMMs.TabIndex = 1;
            this.listViewMMs.UseCompatibleStateImageBehavior = false;
            this.listViewMMs.View = System.Windows.Forms.View.Details;
            this.listViewMMs.DoubleClick += new System.EventHandler(this.listViewMMs_DoubleClick);
            // 
            // txbFolder
            // 
            this.txbFolder.Location = new System.Drawing.Point(12, 383);
            this.txbFolder.MaxLength = 50;
            this.txbFolder.Name = "txbFolder";
            this.txbFolder.Size = new System.Drawing.Size(100, 21);
            this.txbFolder.TabIndex = 2;
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.Location = new System.Drawing.Point(118, 381);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(90, 25);
            this.btnNewFolder.TabIndex = 3;
            this.btnNewFolder.Text = "新建文件夹";
            this.btnNewFolder.UseVisualStyleBackColor = true;
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // btnDelFolder
            // 
            this.btnDelFolder.Location = new System.Drawing.Point(214, 381);
            this.btnDelFolder.Name = "btnDelFolder";
            this.btnDelFolder.Size = new System.Drawing.Size(90, 25);
            this.btnDelFolder.TabIndex = 4;
            this.btnDelFolder.Text = "删除文件夹";
            this.btnDelFolder.UseVisualStyleBackColor = true;
            this.btnDelFolder.Click += new System.EventHandler(this.btnDelFolder_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(310, 381);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 25);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "导入模版";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(406, 381);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 25);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(492, 381);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 25);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "发送彩信";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(605, 381);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MMsLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 416);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnDelFolder);
            this.Controls.Add(this.btnNewFolder);
            this.Controls.Add(this.txbFolder);
            this.Controls.Add(this.listViewMMs);
            this.Controls.Add(this.tvMMs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MMsLibrary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "彩信模版";
            this.Load += new System.EventHandler(this.MMsLibrary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView tvMMs;
        private System.Windows.Forms.ListView listViewMMs;
        private System.Windows.Forms.TextBox txbFolder;
        private System.Windows.Forms.Button btnNewFolder;
        private System.Windows.Forms.Button btnDelFolder;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
