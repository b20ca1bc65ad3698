/*
 * Shows an account's SMS and MMS balance when the form loads, by sending a balance request with
 * the name and password given to the constructor and parsing the reply.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 充值记录查询：以传入的账户向网关查询充值后的可用余额
    /// </summary>
    public partial class RechargeRecord : Form
    {
        private string name;
        private string pwd;

        public RechargeRecord(string name, string pwd)
        {
            InitializeComponent();
            this.name = name;
            this.pwd = pwd;
        }

        private void RechargeRecord_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            lblAccount.Text = "账户：" + name;
            byte[] reByte = JXTSocket.getJXTsocket(JXTMessageByte.getBalance(name, pwd), 38);
            string[] balance = JXTServerResponse.getbalance_resp(reByte).Split('|');
            // A reply of two '|'-separated parts is read as SMS and MMS amounts, divided by 10 and
            // 50 and truncated. For example, "125|300" shows 12 and 6. Any other reply shows its
            // first part as it is.
            if (balance.Length == 2)
            {
                lblSms.Text = "短信余额：" + (int)(double.Parse(balance[0]) / 10) + "条";
                lblMms.Text = "彩信余额：" + (int)(double.Parse(balance[1]) / 50) + "条";
            }
            else
            {
                lblSms.Text = balance[0];
                lblMms.Text = "";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
