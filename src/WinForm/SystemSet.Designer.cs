namespace IXLETOR.WinForm
{
    partial class SystemSet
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clbBalance = new System.Windows.Forms.CheckBox();
            this.nplBalance = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.clbBir = new System.Windows.Forms.CheckBox();
            this.clbBirAdvance = new System.Windows.Forms.CheckBox();
            this.clbFest = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.npshowtime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.clbisClose = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.selecttreeView = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.tbZhuFuYu = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nplBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.npshowtime)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clbBalance);
            this.groupBox1.Controls.Add(this.nplBalance);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.clbBir);
            this.groupBox1.Controls.Add(this.clbBirAdvance);
            this.groupBox1.Controls.Add(this.clbFest);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.npshowtime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.clbisClose);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提醒设置";
            // 
            // clbBalance
            // 
            this.clbBalance.AutoSize = true;
            this.clbBalance.Location = new System.Drawing.Point(15, 22);
            this.clbBalance.Name = "clbBalance";
            this.clbBalance.Size = new System.Drawing.Size(156, 16);
            this.clbBalance.TabIndex = 0;
            this.clbBalance.Text = "余额提醒：短信剩余少于";
            this.clbBalance.UseVisualStyleBackColor = true;
            // 
            // nplBalance
            // 
            this.nplBalance.Location = new System.Drawing.Point(175, 20);
            this.nplBalance.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nplBalance.Name = "nplBalance";
            this.nplBalance.Size = new System.Drawing.Size(70, 21);
            this.nplBalance.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(250, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "条时提醒";
            // 
            // clbBir
            // 
            this.clbBir.AutoSize = true;
            this.clbBir.Location = new System.Drawing.Point(15, 50);
            this.clbBir.Name = "clbBir";
            this.clbBir.Size = new System.Drawing.Size(72, 16);
            this.clbBir.TabIndex = 3;
            this.clbBir.Text = "生日提醒";
            this.clbBir.UseVisualStyleBackColor = true;
            // 
            // clbBirAdvance
            // 
            this.clbBirAdvance.AutoSize = true;
            this.clbBirAdvance.Location = new System.Drawing.Point(120, 50);
            this.clbBirAdvance.Name = "clbBirAdvance";
            this.clbBirAdvance.Size = new System.Drawing.Size(120, 16);
            this.clbBirAdvance.TabIndex = 4;
            this.clbBirAdvance.Text = "提前一天提醒生日";
            this.clbBirAdvance.UseVisualStyleBackColor = true;
            // 
            // clbFest
            // 
            this.clbFest.AutoSize = true;
            this.clbFest.Location = new System.Drawing.Point(270, 50);
            this.clbFest.Name = "clbFest";
            this.clbFest.Size = new System.Drawing.Size(72, 16);
            this.clbFest.TabIndex = 5;
            this.clbFest.Text = "节日提醒";
            this.clbFest.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "提示框显示时间";
            // 
            // npshowtime
            // 
            this.npshowtime.Location = new System.Drawing.Point(108, 77);
            this.npshowtime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.npshowtime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.npshowtime.Name = "npshowtime";
            this.npshowtime.Size = new System.Drawing.Size(50, 21);
            this.npshowtime.TabIndex = 7;
            this.npshowtime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(163, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "秒";
            // 
            // clbisClose
            // 
            this.clbisClose.AutoSize = true;
            this.clbisClose.Location = new System.Drawing.Point(210, 80);
            this.clbisClose.Name = "clbisClose";
            this.clbisClose.Size = new System.Drawing.Size(156, 16);
            this.clbisClose.TabIndex = 9;
            this.clbisClose.Text = "发送完成后关闭发送窗口";
            this.clbisClose.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.selecttreeView);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbZhuFuYu);
            this.groupBox2.Location = new System.Drawing.Point(12, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(396, 210);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "生日祝福短信自动发送";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "发送给以下分组：";
            // 
            // selecttreeView
            // 
            this.selecttreeView.CheckBoxes = true;
            this.selecttreeView.Location = new System.Drawing.Point(15, 38);
            this.selecttreeView.Name = "selecttreeView";
            this.selecttreeView.Size = new System.Drawing.Size(170, 160);
            this.selecttreeView.TabIndex = 1;
            this.selecttreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.selecttreeView_AfterCheck);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "祝福语：";
            // 
            // tbZhuFuYu
            // 
            this.tbZhuFuYu.Location = new System.Drawing.Point(200, 38);
            this.tbZhuFuYu.MaxLength = 255;
            this.tbZhuFuYu.Multiline = true;
            this.tbZhuFuYu.Name = "tbZhuFuYu";
            this.tbZhuFuYu.Size = new System.Drawing.Size(180, 160);
            this.tbZhuFuYu.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 352);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(235, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SystemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 392);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.SystemSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nplBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.npshowtime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox clbBalance;
        private System.Windows.Forms.NumericUpDown nplBalance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox clbBir;
        private System.Windows.Forms.CheckBox clbBirAdvance;
        private System.Windows.Forms.CheckBox clbFest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown npshowtime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox clbisClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TreeView selecttreeView;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbZhuFuYu;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
