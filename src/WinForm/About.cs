using System;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 关于：版本、公司、网址、电话、邮箱由 DALFactory.About.setAboutInfo 填入。
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            IXLETOR.DALFactory.About.setAboutInfo(lbVersion, lbcompany, lkbwebsite, lbPhone, lbemail);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
