/*
 * Edits one text value in a modal dialog and returns the result through static fields that the
 * caller reads after the dialog closes. Cancel or closing the window leaves blModfiy false.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 修改号码列表中的一条信息：确定后 blModfiy 为 true，strNewInformation 为新内容
    /// </summary>
    public partial class ModifyInformation : Form
    {
        public static bool blModfiy = false;
        public static string strNewInformation = "";

        public ModifyInformation(string strSourceInformation)
        {
            InitializeComponent();
            // The fields are static and outlive earlier dialogs, so they are cleared here to stop
            // a stale result from leaking into this one.
            blModfiy = false;
            strNewInformation = "";
            txbInformation.Text = strSourceInformation;
        }

        private void ModifyInformation_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txbInformation.Text.Trim() == "")
            {
                PopupTip.tipOK("内容不能为空！");
                return;
            }
            // A whitespace-only entry is rejected, but an accepted value is stored untrimmed.
            strNewInformation = txbInformation.Text;
            blModfiy = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
