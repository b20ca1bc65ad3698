/*
 * Collects a field, an old value and a new value and passes them to cRepalce.replaceData, which
 * shows its own result tip; cRepalce.loadcmb fills the field list on load.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 替换：把所选字段中等于原内容的值全部改为新内容（所有分组）。
    /// </summary>
    public partial class customReplace : Form
    {
        public customReplace()
        {
            InitializeComponent();
        }

        private void customReplace_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            cRepalce.loadcmb(cmbField);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Whitespace-only old text counts as empty, but the new text may be empty.
            if (txbOld.Text.Trim() == "")
            {
                PopupTip.tipOK("请输入要替换的内容！");
                txbOld.Focus();
                return;
            }
            //replaceData 自己弹出结果提示
            string msg = cRepalce.replaceData(cmbField.SelectedValue.ToString(), txbOld.Text.Trim(), txbNew.Text.Trim());
            // Closes only on this exact success text; any other message keeps the dialog open for
            // another try.
            if (msg == "替换成功！")
                this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
