namespace IXLETOR.WinForm
{
    partial class MessagePreview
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
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.listViewmsPreview = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.txbContent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(3, 6);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 28);
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(111, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // listViewmsPreview
            // 
            this.listViewmsPreview.BackColor = System.Drawing.Color.White;
            this.listViewmsPreview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewmsPreview.FullRowSelect = true;
            this.listViewmsPreview.GridLines = true;
            this.listViewmsPreview.Location = new System.Drawing.Point(2, 40);
            this.listViewmsPreview.Name = "listViewmsPreview";
            this.listViewmsPreview.Size = new System.Drawing.Size(580, 211);
            this.listViewmsPreview.TabIndex = 2;
            this.listViewmsPreview.UseCompatibleStateImageBehavior = false;
            this.listViewmsPreview.View = System.Windows.Forms.View.Details;
            this.listViewmsPreview.SelectedIndexChanged += new System.EventHandler(this.listViewmsPreview_SelectedIndexChanged);
            this.listViewmsPreview.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewmsPreview_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "条数";
            this.columnHeader1.Width = 48;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "手机号码信息";
            this.columnHeader2.Width = 107;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "短信内容";
            this.columnHeader3.Width = 301;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "发送时间";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 117;
            // 
            // txbContent
            // 
            this.txbContent.BackColor = System.Drawing.Color.White;
            this.txbContent.Location = new System.Drawing.Point(2, 276);
            this.txbContent.Multiline = true;
            this.txbContent.Name = "txbContent";
            this.txbContent.ReadOnly = true;
            this.txbContent.Size = new System.Drawing.Size(575, 67);
            this.txbContent.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 257);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "短信内容";
            // 
            // MessagePreview
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 347);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbContent);
            this.Controls.Add(this.listViewmsPreview);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSend);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(588, 381);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(588, 381);
            this.Name = "MessagePreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短信预览";
            this.Load += new System.EventHandler(this.MessagePreview_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListView listViewmsPreview;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox txbContent;
        private System.Windows.Forms.Label label1;
    }
}
