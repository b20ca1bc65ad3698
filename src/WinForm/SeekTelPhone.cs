/*
 * A dialog that pulls 11-character phone numbers out of pasted text and hands them to the caller
 * through the public StrTel array. btnTran_Click scans the text and writes the matches,
 * comma-separated, into txtTel2 and the match count into lblCount. btnAddTel_Click splits txtTel2
 * on commas into StrTel and closes the form, while btnClose sets StrTel to null and closes. The
 * caller therefore reads StrTel after the form closes, and null means nothing was added. Each
 * keystroke in the paste box is passed through pulic.AlltoHalf.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Serialization;
using IXLETOR.Business;
using IXLETOR.DALFactory;
namespace IXLETOR.WinForm
{
    public partial class SeekTelPhone : Form
    {
        private XmlOperate xmlop = new XmlOperate();

        public SeekTelPhone()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 指定分隔符组号码
        /// </summary>
        public string[] StrTel;//采用回调，可将信息传到主窗体列表，进行添加
        //转换按钮过滤号码
        private void btnTran_Click(object sender, EventArgs e)
        {
            txtTel.Clear();
            string str = txtContent.Text.ToString();
            // An empty paste box is rejected before any scan.
            if (str.Length == 0)
            {
                PopupTip.tipOK("粘帖内容为空，不能转换！");
                return;
            }
            //处理文件小于12位，不用去真正过滤号码，只做初步判断
            if (str.Length < 12)
            {
                // Text shorter than 12 characters is judged as a whole instead of scanned. It
                // counts as one number only if IsBeginNum and IsTel both accept the full string.
                if (commonOperate.IsBeginNum(str) && commonOperate.IsTel(str))
                {
                    txtTel.Text = str;
                    txtTel2.Text = str;
                    lblCount.Text = "转换出1个手机号码！";
                    return;
                }
                else
                {
                    lblCount.Text = "过滤出0个号码";
                    PopupTip.tipOK("没有转换出任何手机号码！");
                    return;
                }
                
            }
            
            int count1, count2;
            ArrayList al = new ArrayList();//野生号码组
            ArrayList al2 = new ArrayList();//标准号码组
            //该函数可以过滤出所有独立的11位数字
            //采用的逻辑是：从检测到的一个符合要求的号码开始，向后逐个比对，只要符合要求，就会继续后移11位，
            //直到一堆digit中不含符合条件的数字了，就可以一组读出来，这样就可以去掉重复了。
            for (int i = 0; i <= str.Length - 11; i++)
            {
                string s2;
                // Takes the 11-character window that starts at position i.
                s2 = str.Substring(i, 11);
                // A window that passes both checks is taken as a number. A repeated number at a
                // different position is added again.
                if (s2 != ""&&commonOperate.IsTel(s2)&&commonOperate.IsBeginNum(s2))
                {
                    al2.Add(s2);//增加号码
                    // Matches never overlap. For example, 22 valid digits in a row give two
                    // numbers, starting at positions 0 and 11, while a window that fails the
                    // checks advances by one character.
                    i = i + 10;//后移10位，外层加1才是11位

                }
            }
            System.Text.StringBuilder sbr = new System.Text.StringBuilder();
            System.Text.StringBuilder sbr2 = new System.Text.StringBuilder();
            for (int i = 0; i < al.Count; i++)
            {
                sbr.Append(al[i] + ",");
            }
            //把处理的号码显示在最下面的textbox中
            for (int i = 0; i < al2.Count; i++)
            {
                sbr2.Append(al2[i] + ",");
            }
            txtTel.Text = sbr.ToString().TrimEnd(',').ToString();
            // TrimEnd drops the trailing comma, so the later Split(',') yields no empty entry.
            txtTel2.Text = sbr2.ToString().TrimEnd(',').ToString();
            count1 = al.Count;
            count2 = al2.Count;
            // Zero matches leave txtTel2 empty and show the zero count along with a tip.
            if (count2 == 0)
            {
                lblCount.Text = "过滤出" + count2 + "个号码";
                PopupTip.tipOK("没有转换出任何手机号码！");
                return;
            }
            lblCount.Text = "过滤出" + count2 + "个号码";
        }

        //清空表达中的符号↓
        private void btnClearDown_Click(object sender, EventArgs e)
        {
            // An empty txtTel2 makes btnAddTel_Click refuse to add.
            txtTel2.Clear(); 
        }
        //清空粘帖内容↑
        private void btnClearUP_Click(object sender, EventArgs e)
        {
            txtContent.Clear();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            StrTel = null;
            this.Close();
        }
        //添加号码按钮，采用回调的方式，把手机号码传到窗体上
        private void btnAddTel_Click(object sender, EventArgs e)
        {
            // StrTel is reset first, so a refused add leaves it null for the caller.
            StrTel = null;//清空数据
            // txtTel2 is read-only, so its text comes only from btnTran_Click and is split on the
            // same comma separator written there.
            string sIt = txtTel2.Text.ToString();
            if (sIt.Length == 0)
            {
                PopupTip.tipOK("请先选择所需要添加的数据！");
                return;
            }
            else
                StrTel = sIt.ToString().Split(',');
            this.Close();
            return;
        }

        private void txtContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            //转换成半角
            pulic.AlltoHalf(e);
        }

        //初始化窗体
        private void SeekTelPhone_Load(object sender, EventArgs e)
        {
           //不显示手机号提取
            txtTel.Visible = false;
            // Hides the unused controls and clears every box, the count and StrTel on each load.
            label2.Visible = false;
            radioButton1.Visible = false;
            radioButton2.Visible = false;
            txtContent.Text = "";
            txtTel.Text = "";
            txtTel2.Text = "";
            lblCount.Text = "一共过滤出0个手机号码！";
            StrTel = null;
        }

        /// <summary>
        /// Together with radioButton2_CheckedChanged, this keeps the two radio buttons exclusive:
        /// unchecking one checks the other, and checking one unchecks the other.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked == false)
            {
                radioButton2.Checked = true;
            }
            else
            {
                radioButton2.Checked = false;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked == false)
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton1.Checked = false;
            }
        }
    }
}
