namespace IXLETOR.WinForm
{
    partial class smsIndetail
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
            this.lblTel = new System.Windows.Forms.Label();
            this.txbTel = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dataGridViewTel = new System.Windows.Forms.DataGridView();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txbContent = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTel)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new System.Drawing.Point(8, 13);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(53, 12);
            this.lblTel.TabIndex = 0;
            this.lblTel.Text = "手机号码";
            // 
            // txbTel
            // 
            this.txbTel.Location = new System.Drawing.Point(66, 9);
            this.txbTel.MaxLength = 20;
            this.txbTel.Name = "txbTel";
            this.txbTel.Size = new System.Drawing.Size(140, 21);
            this.txbTel.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(214, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dataGridViewTel
            // 
            this.dataGridViewTel.AllowUserToAddRows = false;
            this.dataGridViewTel.AllowUserToDeleteRows = false;
            this.dataGridViewTel.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewTel.Location = new System.Drawing.Point(8, 38);
            this.dataGridViewTel.Name = "dataGridViewTel";
            this.dataGridViewTel.ReadOnly = true;
            this.dataGridViewTel.RowHeadersVisible = false;
            this.dataGridViewTel.RowTemplate.Height = 23;
            this.dataGridViewTel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTel.Size = new System.Drawing.Size(760, 260);
            this.dataGridViewTel.TabIndex = 3;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(8, 306);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.TabIndex = 4;
            // 
            // txbContent
            // 
            this.txbContent.BackColor = System.Drawing.Color.White;
            this.txbContent.Location = new System.Drawing.Point(8, 324);
            this.txbContent.Multiline = true;
            this.txbContent.Name = "txbContent";
            this.txbContent.ReadOnly = true;
            this.txbContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbContent.Size = new System.Drawing.Size(760, 70);
            this.txbContent.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(693, 402);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // smsIndetail
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 438);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txbContent);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.dataGridViewTel);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txbTel);
            this.Controls.Add(this.lblTel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "smsIndetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短信详细";
            this.Load += new System.EventHandler(this.smsIndetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.TextBox txbTel;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dataGridViewTel;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txbContent;
        private System.Windows.Forms.Button btnClose;
    }
}
