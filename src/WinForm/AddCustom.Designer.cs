namespace IXLETOR.WinForm
{
    partial class AddCustom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txbRemark = new System.Windows.Forms.TextBox();
            this.lblCompanyAddress = new System.Windows.Forms.Label();
            this.txbCompanyAddress = new System.Windows.Forms.TextBox();
            this.lblCompanyCode = new System.Windows.Forms.Label();
            this.txbCompanyCode = new System.Windows.Forms.TextBox();
            this.lblCompanyTel = new System.Windows.Forms.Label();
            this.txbCompanyTel = new System.Windows.Forms.TextBox();
            this.lblComWeb = new System.Windows.Forms.Label();
            this.txbComWeb = new System.Windows.Forms.TextBox();
            this.lblDuty = new System.Windows.Forms.Label();
            this.txbDuty = new System.Windows.Forms.TextBox();
            this.lblCompanyEmail = new System.Windows.Forms.Label();
            this.txbCompanyEmail = new System.Windows.Forms.TextBox();
            this.lblDepart = new System.Windows.Forms.Label();
            this.txbDepart = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txbFax = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txbCompanyName = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txbAddress = new System.Windows.Forms.TextBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txbEamil = new System.Windows.Forms.TextBox();
            this.lblMSN = new System.Windows.Forms.Label();
            this.txbMSN = new System.Windows.Forms.TextBox();
            this.lblTelPhone = new System.Windows.Forms.Label();
            this.txbTelphone = new System.Windows.Forms.TextBox();
            this.dtpBirth = new System.Windows.Forms.DateTimePicker();
            this.lblBirth = new System.Windows.Forms.Label();
            this.cmbSex = new System.Windows.Forms.ComboBox();
            this.lblsex = new System.Windows.Forms.Label();
            this.lblQQ = new System.Windows.Forms.Label();
            this.txbQQ = new System.Windows.Forms.TextBox();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txbMobliePhone = new System.Windows.Forms.TextBox();
            this.lblIdentify = new System.Windows.Forms.Label();
            this.txbIdentify = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.tabPageCus = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxAdd = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.tabPageCus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageBasic);
            this.tabControl1.Controls.Add(this.tabPageCus);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(479, 384);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.label2);
            this.tabPageBasic.Controls.Add(this.label24);
            this.tabPageBasic.Controls.Add(this.label23);
            this.tabPageBasic.Controls.Add(this.label22);
            this.tabPageBasic.Controls.Add(this.lblRemark);
            this.tabPageBasic.Controls.Add(this.txbRemark);
            this.tabPageBasic.Controls.Add(this.lblCompanyAddress);
            this.tabPageBasic.Controls.Add(this.txbCompanyAddress);
            this.tabPageBasic.Controls.Add(this.lblCompanyCode);
            this.tabPageBasic.Controls.Add(this.txbCompanyCode);
            this.tabPageBasic.Controls.Add(this.lblCompanyTel);
            this.tabPageBasic.Controls.Add(this.txbCompanyTel);
            this.tabPageBasic.Controls.Add(this.lblComWeb);
            this.tabPageBasic.Controls.Add(this.txbComWeb);
            this.tabPageBasic.Controls.Add(this.lblDuty);
            this.tabPageBasic.Controls.Add(this.txbDuty);
            this.tabPageBasic.Controls.Add(this.lblCompanyEmail);
            this.tabPageBasic.Controls.Add(this.txbCompanyEmail);
            this.tabPageBasic.Controls.Add(this.lblDepart);
            this.tabPageBasic.Controls.Add(this.txbDepart);
            this.tabPageBasic.Controls.Add(this.lblFax);
            this.tabPageBasic.Controls.Add(this.txbFax);
            this.tabPageBasic.Controls.Add(this.lblCompanyName);
            this.tabPageBasic.Controls.Add(this.txbCompanyName);
            this.tabPageBasic.Controls.Add(this.lblAddress);
            this.tabPageBasic.Controls.Add(this.txbAddress);
            this.tabPageBasic.Controls.Add(this.cmbGroup);
            this.tabPageBasic.Controls.Add(this.lblGroup);
            this.tabPageBasic.Controls.Add(this.lblEmail);
            this.tabPageBasic.Controls.Add(this.txbEamil);
            this.tabPageBasic.Controls.Add(this.lblMSN);
            this.tabPageBasic.Controls.Add(this.txbMSN);
            this.tabPageBasic.Controls.Add(this.lblTelPhone);
            this.tabPageBasic.Controls.Add(this.txbTelphone);
            this.tabPageBasic.Controls.Add(this.dtpBirth);
            this.tabPageBasic.Controls.Add(this.lblBirth);
            this.tabPageBasic.Controls.Add(this.cmbSex);
            this.tabPageBasic.Controls.Add(this.lblsex);
            this.tabPageBasic.Controls.Add(this.lblQQ);
            this.tabPageBasic.Controls.Add(this.txbQQ);
            this.tabPageBasic.Controls.Add(this.lblMobilePhone);
            this.tabPageBasic.Controls.Add(this.txbMobliePhone);
            this.tabPageBasic.Controls.Add(this.lblIdentify);
            this.tabPageBasic.Controls.Add(this.txbIdentify);
            this.tabPageBasic.Controls.Add(this.lblName);
            this.tabPageBasic.Controls.Add(this.txbName);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 21);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasic.Size = new System.Drawing.Size(471, 359);
            this.tabPageBasic.TabIndex = 1;
            this.tabPageBasic.Text = "基本信息";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(77, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(383, 12);
            this.label2.TabIndex = 47;
            this.label2.Text = "【如添加多个手机号码,请务必用一个空格隔开,系统自动转换为\" , \"】";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 8F);
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(211, 150);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(27, 11);
            this.label24.TabIndex = 45;
            this.label24.Text = "必选";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 8F);
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(210, 75);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(27, 11);
            this.label23.TabIndex = 44;
            this.label23.Text = "必填";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 8F);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(211, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(27, 11);
            this.label22.TabIndex = 3;
            this.label22.Text = "必填";
            this.label22.Visible = false;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(41, 336);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(29, 12);
            this.lblRemark.TabIndex = 42;
            this.lblRemark.Text = "备注";
            // 
            // txbRemark
            // 
            this.txbRemark.BackColor = System.Drawing.Color.White;
            this.txbRemark.Location = new System.Drawing.Point(83, 332);
            this.txbRemark.MaxLength = 255;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(367, 21);
            this.txbRemark.TabIndex = 43;
            this.txbRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbRemark_KeyPress);
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.AutoSize = true;
            this.lblCompanyAddress.Location = new System.Drawing.Point(17, 308);
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.Size = new System.Drawing.Size(53, 12);
            this.lblCompanyAddress.TabIndex = 40;
            this.lblCompanyAddress.Text = "公司地址";
            // 
            // txbCompanyAddress
            // 
            this.txbCompanyAddress.BackColor = System.Drawing.Color.White;
            this.txbCompanyAddress.Location = new System.Drawing.Point(83, 305);
            this.txbCompanyAddress.MaxLength = 255;
            this.txbCompanyAddress.Name = "txbCompanyAddress";
            this.txbCompanyAddress.Size = new System.Drawing.Size(367, 21);
            this.txbCompanyAddress.TabIndex = 41;
            this.txbCompanyAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCompanyAddress_KeyPress);
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.AutoSize = true;
            this.lblCompanyCode.Location = new System.Drawing.Point(254, 283);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Size = new System.Drawing.Size(53, 12);
            this.lblCompanyCode.TabIndex = 38;
            this.lblCompanyCode.Text = "公司邮编";
            // 
            // txbCompanyCode
            // 
            this.txbCompanyCode.BackColor = System.Drawing.Color.White;
            this.txbCompanyCode.Location = new System.Drawing.Point(324, 279);
            this.txbCompanyCode.MaxLength = 10;
            this.txbCompanyCode.Name = "txbCompanyCode";
            this.txbCompanyCode.Size = new System.Drawing.Size(126, 21);
            this.txbCompanyCode.TabIndex = 39;
            this.txbCompanyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCompanyCode_KeyPress);
            // 
            // lblCompanyTel
            // 
            this.lblCompanyTel.AutoSize = true;
            this.lblCompanyTel.Location = new System.Drawing.Point(17, 282);
            this.lblCompanyTel.Name = "lblCompanyTel";
            this.lblCompanyTel.Size = new System.Drawing.Size(53, 12);
            this.lblCompanyTel.TabIndex = 36;
            this.lblCompanyTel.Text = "公司电话";
            // 
            // txbCompanyTel
            // 
            this.txbCompanyTel.BackColor = System.Drawing.Color.White;
            this.txbCompanyTel.Location = new System.Drawing.Point(83, 278);
            this.txbCompanyTel.MaxLength = 15;
            this.txbCompanyTel.Name = "txbCompanyTel";
            this.txbCompanyTel.Size = new System.Drawing.Size(126, 21);
            this.txbCompanyTel.TabIndex = 37;
            this.txbCompanyTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCompanyTel_KeyPress);
            // 
            // lblComWeb
            // 
            this.lblComWeb.AutoSize = true;
            this.lblComWeb.Location = new System.Drawing.Point(254, 256);
            this.lblComWeb.Name = "lblComWeb";
            this.lblComWeb.Size = new System.Drawing.Size(53, 12);
            this.lblComWeb.TabIndex = 34;
            this.lblComWeb.Text = "公司网址";
            // 
            // txbComWeb
            // 
            this.txbComWeb.BackColor = System.Drawing.Color.White;
            this.txbComWeb.Location = new System.Drawing.Point(324, 252);
            this.txbComWeb.MaxLength = 50;
            this.txbComWeb.Name = "txbComWeb";
            this.txbComWeb.Size = new System.Drawing.Size(126, 21);
            this.txbComWeb.TabIndex = 35;
            this.txbComWeb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbComWeb_KeyPress);
            // 
            // lblDuty
            // 
            this.lblDuty.AutoSize = true;
            this.lblDuty.Location = new System.Drawing.Point(41, 254);
            this.lblDuty.Name = "lblDuty";
            this.lblDuty.Size = new System.Drawing.Size(29, 12);
            this.lblDuty.TabIndex = 32;
            this.lblDuty.Text = "职务";
            // 
            // txbDuty
            // 
            this.txbDuty.BackColor = System.Drawing.Color.White;
            this.txbDuty.Location = new System.Drawing.Point(83, 251);
            this.txbDuty.MaxLength = 20;
            this.txbDuty.Name = "txbDuty";
            this.txbDuty.Size = new System.Drawing.Size(126, 21);
            this.txbDuty.TabIndex = 33;
            this.txbDuty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDuty_KeyPress);
            // 
            // lblCompanyEmail
            // 
            this.lblCompanyEmail.AutoSize = true;
            this.lblCompanyEmail.Location = new System.Drawing.Point(254, 229);
            this.lblCompanyEmail.Name = "lblCompanyEmail";
            this.lblCompanyEmail.Size = new System.Drawing.Size(53, 12);
            this.lblCompanyEmail.TabIndex = 30;
            this.lblCompanyEmail.Text = "公司邮箱";
            // 
            // txbCompanyEmail
            // 
            this.txbCompanyEmail.BackColor = System.Drawing.Color.White;
            this.txbCompanyEmail.Location = new System.Drawing.Point(324, 225);
            this.txbCompanyEmail.MaxLength = 15;
            this.txbCompanyEmail.Name = "txbCompanyEmail";
            this.txbCompanyEmail.Size = new System.Drawing.Size(126, 21);
            this.txbCompanyEmail.TabIndex = 31;
            this.txbCompanyEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCompanyEmail_KeyPress);
            // 
            // lblDepart
            // 
            this.lblDepart.AutoSize = true;
            this.lblDepart.Location = new System.Drawing.Point(39, 229);
            this.lblDepart.Name = "lblDepart";
            this.lblDepart.Size = new System.Drawing.Size(29, 12);
            this.lblDepart.TabIndex = 28;
            this.lblDepart.Text = "部门";
            // 
            // txbDepart
            // 
            this.txbDepart.BackColor = System.Drawing.Color.White;
            this.txbDepart.Location = new System.Drawing.Point(83, 224);
            this.txbDepart.MaxLength = 20;
            this.txbDepart.Name = "txbDepart";
            this.txbDepart.Size = new System.Drawing.Size(126, 21);
            this.txbDepart.TabIndex = 29;
            this.txbDepart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbDepart_KeyPress);
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(254, 202);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(53, 12);
            this.lblFax.TabIndex = 26;
            this.lblFax.Text = "公司传真";
            // 
            // txbFax
            // 
            this.txbFax.BackColor = System.Drawing.Color.White;
            this.txbFax.Location = new System.Drawing.Point(324, 198);
            this.txbFax.MaxLength = 15;
            this.txbFax.Name = "txbFax";
            this.txbFax.Size = new System.Drawing.Size(126, 21);
            this.txbFax.TabIndex = 27;
            this.txbFax.TextChanged += new System.EventHandler(this.txbFax_TextChanged);
            this.txbFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbFax_KeyPress);
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(15, 202);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(53, 12);
            this.lblCompanyName.TabIndex = 24;
            this.lblCompanyName.Text = "公司名称";
            // 
            // txbCompanyName
            // 
            this.txbCompanyName.BackColor = System.Drawing.Color.White;
            this.txbCompanyName.Location = new System.Drawing.Point(83, 197);
            this.txbCompanyName.MaxLength = 50;
            this.txbCompanyName.Name = "txbCompanyName";
            this.txbCompanyName.Size = new System.Drawing.Size(126, 21);
            this.txbCompanyName.TabIndex = 25;
            this.txbCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCompanyName_KeyPress);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(17, 174);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 12);
            this.lblAddress.TabIndex = 22;
            this.lblAddress.Text = "家庭地址";
            // 
            // txbAddress
            // 
            this.txbAddress.BackColor = System.Drawing.Color.White;
            this.txbAddress.Location = new System.Drawing.Point(83, 170);
            this.txbAddress.MaxLength = 255;
            this.txbAddress.Name = "txbAddress";
            this.txbAddress.Size = new System.Drawing.Size(367, 21);
            this.txbAddress.TabIndex = 23;
            this.txbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbAddress_KeyPress);
            // 
            // cmbGroup
            // 
            this.cmbGroup.BackColor = System.Drawing.Color.White;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(83, 144);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(126, 20);
            this.cmbGroup.TabIndex = 21;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(42, 148);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(29, 12);
            this.lblGroup.TabIndex = 20;
            this.lblGroup.Text = "分组";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(254, 149);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(53, 12);
            this.lblEmail.TabIndex = 18;
            this.lblEmail.Text = "电子邮箱";
            // 
            // txbEamil
            // 
            this.txbEamil.BackColor = System.Drawing.Color.White;
            this.txbEamil.Location = new System.Drawing.Point(324, 143);
            this.txbEamil.MaxLength = 30;
            this.txbEamil.Name = "txbEamil";
            this.txbEamil.Size = new System.Drawing.Size(126, 21);
            this.txbEamil.TabIndex = 19;
            this.txbEamil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbEamil_KeyPress);
            // 
            // lblMSN
            // 
            this.lblMSN.AutoSize = true;
            this.lblMSN.Location = new System.Drawing.Point(260, 121);
            this.lblMSN.Name = "lblMSN";
            this.lblMSN.Size = new System.Drawing.Size(47, 12);
            this.lblMSN.TabIndex = 16;
            this.lblMSN.Text = "私人MSN";
            // 
            // txbMSN
            // 
            this.txbMSN.BackColor = System.Drawing.Color.White;
            this.txbMSN.Location = new System.Drawing.Point(324, 116);
            this.txbMSN.MaxLength = 30;
            this.txbMSN.Name = "txbMSN";
            this.txbMSN.Size = new System.Drawing.Size(126, 21);
            this.txbMSN.TabIndex = 17;
            this.txbMSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbMSN_KeyPress);
            // 
            // lblTelPhone
            // 
            this.lblTelPhone.AutoSize = true;
            this.lblTelPhone.Location = new System.Drawing.Point(254, 75);
            this.lblTelPhone.Name = "lblTelPhone";
            this.lblTelPhone.Size = new System.Drawing.Size(53, 12);
            this.lblTelPhone.TabIndex = 14;
            this.lblTelPhone.Text = "私人电话";
            // 
            // txbTelphone
            // 
            this.txbTelphone.BackColor = System.Drawing.Color.White;
            this.txbTelphone.Location = new System.Drawing.Point(324, 70);
            this.txbTelphone.MaxLength = 15;
            this.txbTelphone.Name = "txbTelphone";
            this.txbTelphone.Size = new System.Drawing.Size(126, 21);
            this.txbTelphone.TabIndex = 15;
            this.txbTelphone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTelphone_KeyPress);
            // 
            // dtpBirth
            // 
            this.dtpBirth.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpBirth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBirth.Location = new System.Drawing.Point(324, 43);
            this.dtpBirth.Name = "dtpBirth";
            this.dtpBirth.ShowCheckBox = true;
            this.dtpBirth.Size = new System.Drawing.Size(121, 21);
            this.dtpBirth.TabIndex = 13;
            this.dtpBirth.Value = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            // 
            // lblBirth
            // 
            this.lblBirth.AutoSize = true;
            this.lblBirth.Location = new System.Drawing.Point(254, 49);
            this.lblBirth.Name = "lblBirth";
            this.lblBirth.Size = new System.Drawing.Size(53, 12);
            this.lblBirth.TabIndex = 12;
            this.lblBirth.Text = "出生日期";
            // 
            // cmbSex
            // 
            this.cmbSex.BackColor = System.Drawing.Color.White;
            this.cmbSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSex.FormattingEnabled = true;
            this.cmbSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cmbSex.Location = new System.Drawing.Point(324, 17);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.Size = new System.Drawing.Size(121, 20);
            this.cmbSex.TabIndex = 11;
            // 
            // lblsex
            // 
            this.lblsex.AutoSize = true;
            this.lblsex.Location = new System.Drawing.Point(277, 20);
            this.lblsex.Name = "lblsex";
            this.lblsex.Size = new System.Drawing.Size(29, 12);
            this.lblsex.TabIndex = 10;
            this.lblsex.Text = "性别";
            // 
            // lblQQ
            // 
            this.lblQQ.AutoSize = true;
            this.lblQQ.Location = new System.Drawing.Point(30, 121);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Size = new System.Drawing.Size(41, 12);
            this.lblQQ.TabIndex = 8;
            this.lblQQ.Text = "QQ号码";
            // 
            // txbQQ
            // 
            this.txbQQ.BackColor = System.Drawing.Color.White;
            this.txbQQ.Location = new System.Drawing.Point(83, 117);
            this.txbQQ.MaxLength = 20;
            this.txbQQ.Name = "txbQQ";
            this.txbQQ.Size = new System.Drawing.Size(126, 21);
            this.txbQQ.TabIndex = 9;
            this.txbQQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbQQ_KeyPress);
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(18, 74);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(53, 12);
            this.lblMobilePhone.TabIndex = 6;
            this.lblMobilePhone.Text = "手机号码";
            // 
            // txbMobliePhone
            // 
            this.txbMobliePhone.BackColor = System.Drawing.Color.White;
            this.txbMobliePhone.Location = new System.Drawing.Point(83, 71);
            this.txbMobliePhone.MaxLength = 35;
            this.txbMobliePhone.Name = "txbMobliePhone";
            this.txbMobliePhone.Size = new System.Drawing.Size(126, 21);
            this.txbMobliePhone.TabIndex = 7;
            this.txbMobliePhone.TextChanged += new System.EventHandler(this.txbMobliePhone_TextChanged);
            this.txbMobliePhone.Leave += new System.EventHandler(this.txbMobliePhone_Leave);
            this.txbMobliePhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbMobliePhone_KeyPress);
            // 
            // lblIdentify
            // 
            this.lblIdentify.AutoSize = true;
            this.lblIdentify.Location = new System.Drawing.Point(18, 47);
            this.lblIdentify.Name = "lblIdentify";
            this.lblIdentify.Size = new System.Drawing.Size(53, 12);
            this.lblIdentify.TabIndex = 4;
            this.lblIdentify.Text = "身份证号";
            // 
            // txbIdentify
            // 
            this.txbIdentify.BackColor = System.Drawing.Color.White;
            this.txbIdentify.Location = new System.Drawing.Point(83, 44);
            this.txbIdentify.MaxLength = 22;
            this.txbIdentify.Name = "txbIdentify";
            this.txbIdentify.Size = new System.Drawing.Size(126, 21);
            this.txbIdentify.TabIndex = 5;
            this.txbIdentify.TextChanged += new System.EventHandler(this.txbIdentify_TextChanged);
            this.txbIdentify.Leave += new System.EventHandler(this.txbIdentify_Leave);
            this.txbIdentify.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbIdentify_KeyPress);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(48, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "姓名";
            // 
            // txbName
            // 
            this.txbName.BackColor = System.Drawing.Color.White;
            this.txbName.Location = new System.Drawing.Point(83, 17);
            this.txbName.MaxLength = 20;
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(126, 21);
            this.txbName.TabIndex = 3;
            this.txbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbName_KeyPress);
            // 
            // tabPageCus
            // 
            this.tabPageCus.Controls.Add(this.label1);
            this.tabPageCus.Controls.Add(this.checkBox1);
            this.tabPageCus.Location = new System.Drawing.Point(4, 21);
            this.tabPageCus.Name = "tabPageCus";
            this.tabPageCus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCus.Size = new System.Drawing.Size(471, 359);
            this.tabPageCus.TabIndex = 2;
            this.tabPageCus.Text = "自定义信息";
            this.tabPageCus.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(110, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxAdd);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Location = new System.Drawing.Point(1, 386);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 43);
            this.panel1.TabIndex = 1;
            // 
            // checkBoxAdd
            // 
            this.checkBoxAdd.AutoSize = true;
            this.checkBoxAdd.Location = new System.Drawing.Point(59, 13);
            this.checkBoxAdd.Name = "checkBoxAdd";
            this.checkBoxAdd.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAdd.TabIndex = 2;
            this.checkBoxAdd.Text = "继续添加";
            this.checkBoxAdd.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(356, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(245, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AddCustom
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 430);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCustom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加客户信息";
            this.Load += new System.EventHandler(this.AddCustom_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.tabPageBasic.PerformLayout();
            this.tabPageCus.ResumeLayout(false);
            this.tabPageCus.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cmbSex;
        private System.Windows.Forms.Label lblsex;
        private System.Windows.Forms.Label lblQQ;
        private System.Windows.Forms.TextBox txbQQ;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.TextBox txbMobliePhone;
        private System.Windows.Forms.Label lblIdentify;
        private System.Windows.Forms.TextBox txbIdentify;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txbAddress;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txbEamil;
        private System.Windows.Forms.Label lblMSN;
        private System.Windows.Forms.TextBox txbMSN;
        private System.Windows.Forms.Label lblTelPhone;
        private System.Windows.Forms.TextBox txbTelphone;
        private System.Windows.Forms.DateTimePicker dtpBirth;
        private System.Windows.Forms.Label lblBirth;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txbRemark;
        private System.Windows.Forms.Label lblCompanyAddress;
        private System.Windows.Forms.TextBox txbCompanyAddress;
        private System.Windows.Forms.Label lblCompanyCode;
        private System.Windows.Forms.TextBox txbCompanyCode;
        private System.Windows.Forms.Label lblCompanyTel;
        private System.Windows.Forms.TextBox txbCompanyTel;
        private System.Windows.Forms.Label lblComWeb;
        private System.Windows.Forms.TextBox txbComWeb;
        private System.Windows.Forms.Label lblDuty;
        private System.Windows.Forms.TextBox txbDuty;
        private System.Windows.Forms.Label lblCompanyEmail;
        private System.Windows.Forms.TextBox txbCompanyEmail;
        private System.Windows.Forms.Label lblDepart;
        private System.Windows.Forms.TextBox txbDepart;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txbFax;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txbCompanyName;
        private System.Windows.Forms.TabPage tabPageCus;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

    }
}
