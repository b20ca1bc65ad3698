/*
 * Reads a new name, rejects a blank one, and renames the group through reNameGroup or reNameGroup2
 * according to FormJXT.intTrueF, showing the returned message.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 分组重命名：重命名 FormJXT.parentID 所指的分组；FormJXT.intTrueF 为 -1 时是通讯录分组，否则是短语分组。
    /// </summary>
    public partial class GroupReName : Form
    {
        public GroupReName()
        {
            InitializeComponent();
        }

        private void GroupReName_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimmed first, so a name of only spaces counts as empty.
            string newName = txbNewName.Text.Trim();
            if (newName == "")
            {
                PopupTip.tipOK("请输入新的分组名称！");
                txbNewName.Focus();
                return;
            }
            string msg;
            if (FormJXT.intTrueF == -1)
                msg = fMNote.reNameGroup(newName, FormJXT.parentID);
            else
                msg = fMNote.reNameGroup2(newName, FormJXT.parentID);
            PopupTip.tipOK(msg);
            // Success is recognised only by this exact message text; any other reply keeps the
            // dialog open for another try.
            if (msg == "重命名成功！")
                this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
