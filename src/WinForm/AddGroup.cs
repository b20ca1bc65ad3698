using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 添加通讯录分组：新分组建在 FormJXT.parentID（右击的分组，-1 为根）之下。
    /// </summary>
    public partial class AddGroup : Form
    {
        public AddGroup()
        {
            InitializeComponent();
        }

        private void AddGroup_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string gName = txbGroupName.Text.Trim();
            if (gName == "")
            {
                PopupTip.tipOK("请输入分组名称！");
                txbGroupName.Focus();
                return;
            }
            string msg = fMNote.AddNoteGroup(gName, FormJXT.parentID);
            PopupTip.tipOK(msg);
            //创建成功才关闭，重名时留在窗口重新输入
            if (msg == "创建分组成功！")
                this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
