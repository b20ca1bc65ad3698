namespace IXLETOR.WinForm
{
    partial class JLogin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JLogin));
            this.panelTop = new System.Windows.Forms.Panel();
            this.pictureBoxTop = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txbUser = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.lblpsw = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNetSet = new System.Windows.Forms.Button();
            this.pictureBoxLogin = new System.Windows.Forms.PictureBox();
            this.chbTuoJi = new System.Windows.Forms.CheckBox();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.pictureBoxTop);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(447, 109);
            this.panelTop.TabIndex = 0;
            // 
            // pictureBoxTop
            // 
            this.pictureBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxTop.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTop.Image")));
            this.pictureBoxTop.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTop.Name = "pictureBoxTop";
            this.pictureBoxTop.Size = new System.Drawing.Size(447, 109);
            this.pictureBoxTop.TabIndex = 0;
            this.pictureBoxTop.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(158, 120);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "用户名";
            // 
            // txbUser
            // 
            this.txbUser.BackColor = System.Drawing.Color.White;
            this.txbUser.Location = new System.Drawing.Point(205, 117);
            this.txbUser.MaxLength = 30;
            this.txbUser.Name = "txbUser";
            this.txbUser.Size = new System.Drawing.Size(120, 21);
            this.txbUser.TabIndex = 3;
            this.txbUser.TextChanged += new System.EventHandler(this.txbUser_TextChanged);
            this.txbUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbUser_KeyPress);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.White;
            this.txtPwd.Location = new System.Drawing.Point(205, 149);
            this.txtPwd.MaxLength = 30;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(120, 21);
            this.txtPwd.TabIndex = 4;
            this.txtPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPwd_KeyPress);
            // 
            // lblpsw
            // 
            this.lblpsw.AutoSize = true;
            this.lblpsw.Location = new System.Drawing.Point(158, 152);
            this.lblpsw.Name = "lblpsw";
            this.lblpsw.Size = new System.Drawing.Size(41, 12);
            this.lblpsw.TabIndex = 4;
            this.lblpsw.Text = "密  码";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(182, 205);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(261, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNetSet
            // 
            this.btnNetSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNetSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNetSet.Location = new System.Drawing.Point(340, 204);
            this.btnNetSet.Name = "btnNetSet";
            this.btnNetSet.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnNetSet.Size = new System.Drawing.Size(90, 28);
            this.btnNetSet.TabIndex = 9;
            this.btnNetSet.Text = "网络设置";
            this.btnNetSet.UseVisualStyleBackColor = true;
            this.btnNetSet.Click += new System.EventHandler(this.btnNetSet_Click);
            // 
            // pictureBoxLogin
            // 
            this.pictureBoxLogin.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogin.Image")));
            this.pictureBoxLogin.Location = new System.Drawing.Point(26, 118);
            this.pictureBoxLogin.Name = "pictureBoxLogin";
            this.pictureBoxLogin.Size = new System.Drawing.Size(110, 110);
            this.pictureBoxLogin.TabIndex = 8;
            this.pictureBoxLogin.TabStop = false;
            // 
            // chbTuoJi
            // 
            this.chbTuoJi.AutoSize = true;
            this.chbTuoJi.Location = new System.Drawing.Point(205, 178);
            this.chbTuoJi.Name = "chbTuoJi";
            this.chbTuoJi.Size = new System.Drawing.Size(72, 16);
            this.chbTuoJi.TabIndex = 10;
            this.chbTuoJi.Text = "脱机使用";
            this.chbTuoJi.UseVisualStyleBackColor = true;
            // 
            // JLogin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 261);
            this.Controls.Add(this.chbTuoJi);
            this.Controls.Add(this.btnNetSet);
            this.Controls.Add(this.pictureBoxLogin);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblpsw);
            this.Controls.Add(this.txbUser);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(455, 288);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(455, 288);
            this.Name = "JLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星辰捷信通(短彩合一版)V3.0.1.10";
            this.Load += new System.EventHandler(this.JLogin_Load);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbUser;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblpsw;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pictureBoxLogin;
        private System.Windows.Forms.Button btnNetSet;
        private System.Windows.Forms.PictureBox pictureBoxTop;
        public System.Windows.Forms.CheckBox chbTuoJi;
    }
}
