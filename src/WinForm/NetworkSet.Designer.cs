namespace IXLETOR.WinForm
{
    partial class NetworkSet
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
            this.btnProxyCancle = new System.Windows.Forms.Button();
            this.btnProxyOk = new System.Windows.Forms.Button();
            this.btnNetTest = new System.Windows.Forms.Button();
            this.lblnetpsw = new System.Windows.Forms.Label();
            this.txbNetUser = new System.Windows.Forms.TextBox();
            this.txbNetuserPwd = new System.Windows.Forms.TextBox();
            this.lblnetUser = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txbPort = new System.Windows.Forms.TextBox();
            this.txbIp = new System.Windows.Forms.TextBox();
            this.LblIp = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.LblNetType = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnProxyCancle
            // 
            this.btnProxyCancle.Location = new System.Drawing.Point(144, 233);
            this.btnProxyCancle.Name = "btnProxyCancle";
            this.btnProxyCancle.Size = new System.Drawing.Size(75, 28);
            this.btnProxyCancle.TabIndex = 12;
            this.btnProxyCancle.Text = "取消";
            this.btnProxyCancle.UseVisualStyleBackColor = true;
            this.btnProxyCancle.Click += new System.EventHandler(this.btnProxyCancle_Click);
            // 
            // btnProxyOk
            // 
            this.btnProxyOk.Location = new System.Drawing.Point(32, 233);
            this.btnProxyOk.Name = "btnProxyOk";
            this.btnProxyOk.Size = new System.Drawing.Size(75, 28);
            this.btnProxyOk.TabIndex = 11;
            this.btnProxyOk.Text = "保存";
            this.btnProxyOk.UseVisualStyleBackColor = true;
            this.btnProxyOk.Click += new System.EventHandler(this.btnProxyOk_Click);
            // 
            // btnNetTest
            // 
            this.btnNetTest.Enabled = false;
            this.btnNetTest.Location = new System.Drawing.Point(69, 177);
            this.btnNetTest.Name = "btnNetTest";
            this.btnNetTest.Size = new System.Drawing.Size(75, 25);
            this.btnNetTest.TabIndex = 10;
            this.btnNetTest.Text = "测试";
            this.btnNetTest.UseVisualStyleBackColor = true;
            this.btnNetTest.Click += new System.EventHandler(this.btnNetTest_Click);
            // 
            // lblnetpsw
            // 
            this.lblnetpsw.AutoSize = true;
            this.lblnetpsw.Location = new System.Drawing.Point(16, 151);
            this.lblnetpsw.Name = "lblnetpsw";
            this.lblnetpsw.Size = new System.Drawing.Size(35, 12);
            this.lblnetpsw.TabIndex = 9;
            this.lblnetpsw.Text = "密码:";
            // 
            // txbNetUser
            // 
            this.txbNetUser.BackColor = System.Drawing.Color.White;
            this.txbNetUser.Location = new System.Drawing.Point(57, 115);
            this.txbNetUser.Name = "txbNetUser";
            this.txbNetUser.Size = new System.Drawing.Size(121, 21);
            this.txbNetUser.TabIndex = 8;
            this.txbNetUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNetUser_KeyPress);
            // 
            // txbNetuserPwd
            // 
            this.txbNetuserPwd.BackColor = System.Drawing.Color.White;
            this.txbNetuserPwd.Location = new System.Drawing.Point(57, 147);
            this.txbNetuserPwd.Name = "txbNetuserPwd";
            this.txbNetuserPwd.PasswordChar = '*';
            this.txbNetuserPwd.Size = new System.Drawing.Size(121, 21);
            this.txbNetuserPwd.TabIndex = 7;
            this.txbNetuserPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNetuserPwd_KeyPress);
            // 
            // lblnetUser
            // 
            this.lblnetUser.AutoSize = true;
            this.lblnetUser.Location = new System.Drawing.Point(16, 119);
            this.lblnetUser.Name = "lblnetUser";
            this.lblnetUser.Size = new System.Drawing.Size(35, 12);
            this.lblnetUser.TabIndex = 6;
            this.lblnetUser.Text = "账户:";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(16, 87);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(35, 12);
            this.lblPort.TabIndex = 5;
            this.lblPort.Text = "端口:";
            // 
            // txbPort
            // 
            this.txbPort.BackColor = System.Drawing.Color.White;
            this.txbPort.Location = new System.Drawing.Point(57, 83);
            this.txbPort.Name = "txbPort";
            this.txbPort.Size = new System.Drawing.Size(121, 21);
            this.txbPort.TabIndex = 4;
            this.txbPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPort_KeyPress);
            // 
            // txbIp
            // 
            this.txbIp.BackColor = System.Drawing.Color.White;
            this.txbIp.Location = new System.Drawing.Point(57, 51);
            this.txbIp.Name = "txbIp";
            this.txbIp.Size = new System.Drawing.Size(121, 21);
            this.txbIp.TabIndex = 3;
            this.txbIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbIp_KeyPress);
            // 
            // LblIp
            // 
            this.LblIp.AutoSize = true;
            this.LblIp.Location = new System.Drawing.Point(16, 55);
            this.LblIp.Name = "LblIp";
            this.LblIp.Size = new System.Drawing.Size(35, 12);
            this.LblIp.TabIndex = 2;
            this.LblIp.Text = "地址:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.BackColor = System.Drawing.Color.White;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "不使用代理",
            "使用HTTP代理",
            "使用SOCKS5代理",
            "使用浏览器设置"});
            this.comboBoxType.Location = new System.Drawing.Point(57, 20);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxType.TabIndex = 1;
            this.comboBoxType.Text = "选择代理类型";
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // LblNetType
            // 
            this.LblNetType.AutoSize = true;
            this.LblNetType.Location = new System.Drawing.Point(16, 23);
            this.LblNetType.Name = "LblNetType";
            this.LblNetType.Size = new System.Drawing.Size(35, 12);
            this.LblNetType.TabIndex = 0;
            this.LblNetType.Text = "类型:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbNetUser);
            this.groupBox1.Controls.Add(this.lblPort);
            this.groupBox1.Controls.Add(this.txbPort);
            this.groupBox1.Controls.Add(this.btnNetTest);
            this.groupBox1.Controls.Add(this.comboBoxType);
            this.groupBox1.Controls.Add(this.lblnetUser);
            this.groupBox1.Controls.Add(this.LblIp);
            this.groupBox1.Controls.Add(this.LblNetType);
            this.groupBox1.Controls.Add(this.txbNetuserPwd);
            this.groupBox1.Controls.Add(this.lblnetpsw);
            this.groupBox1.Controls.Add(this.txbIp);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 212);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "网络代理设置";
            // 
            // NetworkSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 277);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnProxyCancle);
            this.Controls.Add(this.btnProxyOk);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(262, 311);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(262, 311);
            this.Name = "NetworkSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络设置";
            this.Load += new System.EventHandler(this.NetworkSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnProxyCancle;
        private System.Windows.Forms.Button btnProxyOk;
        private System.Windows.Forms.Button btnNetTest;
        private System.Windows.Forms.Label lblnetpsw;
        private System.Windows.Forms.TextBox txbNetUser;
        private System.Windows.Forms.TextBox txbNetuserPwd;
        private System.Windows.Forms.Label lblnetUser;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txbPort;
        private System.Windows.Forms.TextBox txbIp;
        private System.Windows.Forms.Label LblIp;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label LblNetType;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
