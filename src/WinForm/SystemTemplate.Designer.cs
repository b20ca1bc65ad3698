namespace IXLETOR.WinForm
{
    partial class SystemTemplate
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
            this.dataGridViewTp = new System.Windows.Forms.DataGridView();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txbTitle = new System.Windows.Forms.TextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.txbContent = new System.Windows.Forms.TextBox();
            this.ckbDefault = new System.Windows.Forms.CheckBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTp)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewTp
            // 
            this.dataGridViewTp.AllowUserToAddRows = false;
            this.dataGridViewTp.AllowUserToDeleteRows = false;
            this.dataGridViewTp.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewTp.Location = new System.Drawing.Point(8, 8);
            this.dataGridViewTp.MultiSelect = false;
            this.dataGridViewTp.Name = "dataGridViewTp";
            this.dataGridViewTp.ReadOnly = true;
            this.dataGridViewTp.RowHeadersVisible = false;
            this.dataGridViewTp.RowTemplate.Height = 23;
            this.dataGridViewTp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTp.Size = new System.Drawing.Size(256, 250);
            this.dataGridViewTp.TabIndex = 0;
            this.dataGridViewTp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTp_CellClick);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(276, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(53, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "签名名称";
            // 
            // txbTitle
            // 
            this.txbTitle.Location = new System.Drawing.Point(276, 30);
            this.txbTitle.MaxLength = 50;
            this.txbTitle.Name = "txbTitle";
            this.txbTitle.Size = new System.Drawing.Size(200, 21);
            this.txbTitle.TabIndex = 2;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(276, 60);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(53, 12);
            this.lblContent.TabIndex = 3;
            this.lblContent.Text = "签名内容";
            // 
            // txbContent
            // 
            this.txbContent.Location = new System.Drawing.Point(276, 78);
            this.txbContent.Multiline = true;
            this.txbContent.Name = "txbContent";
            this.txbContent.Size = new System.Drawing.Size(200, 130);
            this.txbContent.TabIndex = 4;
            // 
            // ckbDefault
            // 
            this.ckbDefault.AutoSize = true;
            this.ckbDefault.Location = new System.Drawing.Point(276, 218);
            this.ckbDefault.Name = "ckbDefault";
            this.ckbDefault.Size = new System.Drawing.Size(72, 16);
            this.ckbDefault.TabIndex = 5;
            this.ckbDefault.Text = "默认签名";
            this.ckbDefault.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(8, 266);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 28);
            this.btnNew.TabIndex = 6;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(102, 266);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(196, 266);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 28);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(290, 266);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 28);
            this.btnDefault.TabIndex = 9;
            this.btnDefault.Text = "设为默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(401, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SystemTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 302);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.ckbDefault);
            this.Controls.Add(this.txbContent);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txbTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dataGridViewTp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统签名";
            this.Load += new System.EventHandler(this.SystemTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewTp;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txbTitle;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txbContent;
        private System.Windows.Forms.CheckBox ckbDefault;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnClose;
    }
}
