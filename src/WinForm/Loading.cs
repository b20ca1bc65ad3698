/*
 * Its only behaviour is the cancel button, which clears the shared sendMs.isSend flag without
 * closing the window.
 */
using System;
using System.Windows.Forms;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 进度提示窗口：发送或导入时由调用方显示，完成后由调用方关闭
    /// </summary>
    public partial class Loading : Form
    {
        public Loading()
        {
            InitializeComponent();
        }

        //取消发送
        private void btnCancle_Click(object sender, EventArgs e)
        {
            sendMs.isSend = false;
        }
    }
}
