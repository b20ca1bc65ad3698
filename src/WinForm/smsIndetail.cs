/*
 * On load and on a blank search, the static viceSign and tname go with the grid, info label and
 * content box to DALFactory.smsIndetail.loadTel; a non-blank trimmed number goes to searchTel
 * instead.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 短信详细：一条信箱记录的全部接收号码和内容；viceSign、tname 由调用方在打开前设置
    /// </summary>
    public partial class smsIndetail : Form
    {
        /// <summary>
        /// Static: set both before each opening, or the previous values are reused.
        /// </summary>
        public static string viceSign = "";
        public static string tname = "";

        public smsIndetail()
        {
            InitializeComponent();
        }

        private void smsIndetail_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            // DALFactory is qualified because the bare name smsIndetail would bind to this form
            // class.
            DALFactory.smsIndetail.loadTel(viceSign, dataGridViewTel, tname, lblInfo, txbContent);
        }

        //按号码查找
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txbTel.Text.Trim() == "")
            {
                DALFactory.smsIndetail.loadTel(viceSign, dataGridViewTel, tname, lblInfo, txbContent);
            }
            else
            {
                DALFactory.smsIndetail.searchTel(viceSign, dataGridViewTel, tname, lblInfo, txbContent, txbTel.Text.Trim());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
