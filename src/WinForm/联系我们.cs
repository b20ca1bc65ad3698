/*
 * Lets a user leave a message. On load the skin is applied to the form. Send passes the four text
 * boxes themselves, not their text, to SendEmail.sendMessage, and Cancel only closes the form.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 联系我们：留言由 SendEmail.sendMessage 发往客服邮箱(Constant.toAddress)。
    /// </summary>
    public partial class 联系我们 : Form
    {
        public 联系我们()
        {
            InitializeComponent();
        }

        private void 联系我们_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SendEmail.sendMessage(txbName, txbTel, txbSubject, txbBody);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
