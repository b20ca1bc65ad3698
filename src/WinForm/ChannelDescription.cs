/*
 * Read-only notice dialog: after skinning its controls on load, it copies FormJXT.strNotice into
 * the text box once, so later changes to that field don't show while it is open.
 */
using System;
using System.Windows.Forms;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 点击滚动字幕后显示的公告详情
    /// </summary>
    public partial class ChannelDescription : Form
    {
        public ChannelDescription()
        {
            InitializeComponent();
        }

        private void ChannelDescription_Load(object sender, EventArgs e)
        {
            IXLETOR.Business.skinContainer.skinAllControl(this);
            txbNotice.Text = FormJXT.strNotice;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
