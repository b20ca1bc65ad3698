/*
 * Password change dialog that passes the three text boxes to DALFactory.Modifypsw.modifyPwd. On
 * success it copies the new password into both JLogin and Constant.
 */
using System;
using System.Windows.Forms;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public partial class Modifypsw : Form
    {
        public Modifypsw()
        {
            InitializeComponent();
        }

        private void Modifypsw_Load(object sender, EventArgs e)
        {
            IXLETOR.Business.skinContainer.skinAllControl(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 修改成功才关闭，之后的指令用新密码；失败时提示已由modifyPwd给出
            if (IXLETOR.DALFactory.Modifypsw.modifyPwd(txbOldpsw, txbNewpsw, txbdouble))
            {
                // The trimmed text is stored, so any spaces typed around the new password are
                // dropped.
                JLogin.accountPwd = txbNewpsw.Text.Trim();
                IXLETOR.Business.Constant.accountPwd = JLogin.accountPwd;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
