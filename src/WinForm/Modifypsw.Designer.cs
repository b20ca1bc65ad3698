namespace IXLETOR.WinForm
{
    partial class Modifypsw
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
            this.lblOldpsw = new System.Windows.Forms.Label();
            this.lblNewpsw = new System.Windows.Forms.Label();
            this.lbldouble = new System.Windows.Forms.Label();
            this.txbOldpsw = new System.Windows.Forms.TextBox();
            this.txbNewpsw = new System.Windows.Forms.TextBox();
            this.txbdouble = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOldpsw
            // 
            this.lblOldpsw.AutoSize = true;
            this.lblOldpsw.Location = new System.Drawing.Point(22, 25);
            this.lblOldpsw.Name = "lblOldpsw";
            this.lblOldpsw.Size = new System.Drawing.Size(53, 12);
            this.lblOldpsw.TabIndex = 0;
            this.lblOldpsw.Text = "原密码:";
            // 
            // lblNewpsw
            // 
            this.lblNewpsw.AutoSize = true;
            this.lblNewpsw.Location = new System.Drawing.Point(22, 59);
            this.lblNewpsw.Name = "lblNewpsw";
            this.lblNewpsw.Size = new System.Drawing.Size(53, 12);
            this.lblNewpsw.TabIndex = 2;
            this.lblNewpsw.Text = "新密码:";
            // 
            // lbldouble
            // 
            this.lbldouble.AutoSize = true;
            this.lbldouble.Location = new System.Drawing.Point(22, 93);
            this.lbldouble.Name = "lbldouble";
            this.lbldouble.Size = new System.Drawing.Size(65, 12);
            this.lbldouble.TabIndex = 4;
            this.lbldouble.Text = "确认新密码:";
            // 
            // txbOldpsw
            // 
            this.txbOldpsw.Location = new System.Drawing.Point(97, 21);
            this.txbOldpsw.Name = "txbOldpsw";
            this.txbOldpsw.PasswordChar = '*';
            this.txbOldpsw.Size = new System.Drawing.Size(140, 21);
            this.txbOldpsw.TabIndex = 1;
            // 
            // txbNewpsw
            // 
            this.txbNewpsw.Location = new System.Drawing.Point(97, 55);
            this.txbNewpsw.Name = "txbNewpsw";
            this.txbNewpsw.PasswordChar = '*';
            this.txbNewpsw.Size = new System.Drawing.Size(140, 21);
            this.txbNewpsw.TabIndex = 3;
            // 
            // txbdouble
            // 
            this.txbdouble.Location = new System.Drawing.Point(97, 89);
            this.txbdouble.Name = "txbdouble";
            this.txbdouble.PasswordChar = '*';
            this.txbdouble.Size = new System.Drawing.Size(140, 21);
            this.txbdouble.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(48, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(148, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Modifypsw
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(270, 175);
            this.Controls.Add(this.lblOldpsw);
            this.Controls.Add(this.txbOldpsw);
            this.Controls.Add(this.lblNewpsw);
            this.Controls.Add(this.txbNewpsw);
            this.Controls.Add(this.lbldouble);
            this.Controls.Add(this.txbdouble);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Modifypsw";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.Modifypsw_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblOldpsw;
        private System.Windows.Forms.Label lblNewpsw;
        private System.Windows.Forms.Label lbldouble;
        private System.Windows.Forms.TextBox txbOldpsw;
        private System.Windows.Forms.TextBox txbNewpsw;
        private System.Windows.Forms.TextBox txbdouble;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
