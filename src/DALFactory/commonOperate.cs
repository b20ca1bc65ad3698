/*
 * Checks input strings against regex patterns from Constant, normalizes date strings, builds a
 * group TreeView from a database table and screens text against a word list file. IsTel uses
 * checkReg2, which accepts a comma-separated list and also checks each number's prefix against
 * FormJXT.arr through IsBeginNum. The other Is* checks use checkReg, which is a single IsMatch
 * call. checkContent and checkContentName share the static strBlacName, which holds the dictionary
 * word found by the last check.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IXLETOR.Business;
using System.Text.RegularExpressions;
using IXLETOR.WinForm;
using System.IO;

namespace IXLETOR.DALFactory
{
    class commonOperate
    {
        /// <summary>
        /// Cleared at the start of each content check. It then holds the matching dictionary word:
        /// the first match for checkContent and the last match for checkContentName.
        /// </summary>
        public static string strBlacName = "";//非法名称
        /// <summary>
        /// Accepts one number or several separated by commas. Each number must match
        /// Constant.Telpattern and have a prefix listed in FormJXT.arr.
        /// </summary>
        public static bool IsTel(string telNum)
        {
            bool istel;
            string s_reg = Constant.Telpattern;
            istel = checkReg2(telNum, s_reg);
            return istel;
        }

        public static bool IsIdentify(string iden)
        {
            bool isIden;
            string s_reg = Constant.Indenpattern;
            isIden = checkReg(iden, s_reg);
            return isIden;
        }

        public static bool IsPhone(string phone)
        {
            bool isPho;
            string s_reg = Constant.Phonepattern;
            isPho = checkReg(phone, s_reg);
            return isPho;
        }

        public static bool IsQQ(string qq)
        {
            bool isQQ;
            string s_reg = Constant.QQpattern;
            isQQ = checkReg(qq, s_reg);
            return isQQ;
        }

        public static bool IsEmail(string em)
        {
            bool isEm;
            string s_reg = Constant.Emailpattern;
            isEm = checkReg(em, s_reg);
            return isEm;
        }

        public static bool IsCode(string code)
        {
            bool iscod;
            string s_reg = Constant.Codepattern;
            iscod = checkReg(code, s_reg);
            return iscod;
        }

        /// <summary>
        /// Removes the 上午 or 下午 marker and returns the parsed value as DateTime.ToString(), or an
        /// empty string if parsing fails.
        /// </summary>
        public static string TodateTime(string dt)
        {
            string str = "";
            try
            {
                if (dt.Contains("上午"))
                {
                    dt = dt.Replace("上午", "");
                }
                else if (dt.Contains("下午"))
                {
                    dt = dt.Replace("下午", "");
                    DateTime dt2 = Convert.ToDateTime(dt);
                    // Adds 12 to afternoon hours below 12. For example, "下午3:05:00" parses as 3:05
                    // and becomes hour 15. Hour 12 stays 12.
                    int hour = dt2.Hour < 12 ? dt2.Hour + 12 : dt2.Hour;
                    dt = dt2.ToShortDateString() + " " + hour + ":" + dt2.Minute + ":" + dt2.Second;
                }
                // The value is parsed, rebuilt from its date and time parts, and parsed again, so
                // that both branches end in the same format.
                DateTime a = Convert.ToDateTime(dt);
                dt = a.ToShortDateString() + " " + a.Hour + ":" + a.Minute + ":" + a.Second;
                DateTime res = Convert.ToDateTime(dt);
                str = res.ToString();
            }
            catch
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// True only when the date is strictly in the future and ts.Days is at most 365. Days is
        /// whole days truncated, so a date 365.9 days ahead still passes.
        /// </summary>
        public static bool IsValueDate(string dateStr)
        {
            bool isValDate = false;
            try
            {
                DateTime dts = Convert.ToDateTime(dateStr);
                DateTime dtn = DateTime.Now;
                TimeSpan ts = dts - dtn;
                if (ts.TotalMinutes > 0 && ts.Days <= 365)
                {
                    isValDate = true;
                }
                else
                {
                    isValDate = false;
                }
            }
            catch
            {
                isValDate = false;
            }
            return isValDate;
        }

        /// <summary>
        /// Splits cStr on commas and skips empty pieces. Any piece that fails the pattern or the
        /// prefix check makes the result false. An empty string, or one made only of commas,
        /// returns true.
        /// </summary>
        public static bool checkReg2(string cStr, string s_reg)
        {
            int error = 0;
            bool isPho = false;
            Regex re = new Regex(s_reg);
            foreach (string t in cStr.Split(new Char[] { ',' }))
            {
                if (t.Length > 0)
                {
                    if (re.IsMatch(t))//校验格式
                    {
                        if (IsBeginNum(t))//校验开头字段
                        {
                            isPho = true;
                        }
                        else
                        {
                            isPho = false;
                            error = -1;
                        }
                    }
                    else
                    {
                        isPho = false;
                        error = -1;
                    }
                }
            }
            if (error == -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The input must have at least four characters, or Substring throws. Three four-character
        /// prefixes are looked up in FormJXT.arr as a whole. For every other number, only its first
        /// three characters are looked up.
        /// </summary>
        public static bool IsBeginNum(string str1)
        {
            bool ret = false;
            string str2 = str1.Substring(0, 4);
            if (str2 == "1700" || str2 == "1705" || str2 == "1709")
            {
                if (FormJXT.arr.Contains(str2))
                    ret = true;
                else
                    ret = false;
            }
            else
            {
                if (FormJXT.arr.Contains(str1.Substring(0, 3)))
                    ret = true;
                else
                    ret = false;
            }
            return ret;

        }

        /// <summary>
        /// Returns Regex.IsMatch, which matches anywhere in the string unless the pattern is
        /// anchored.
        /// </summary>
        public static bool checkReg(string cStr, string s_reg)
        {
            bool ret;
            Regex re;
            re = new Regex(s_reg);
            if (re.IsMatch(cStr))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// ttreeview
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="tv"></param>
        public static void Load(String sql, TreeView tv)
        {
            try
            {
                tv.Nodes.Clear();
                DataTable dt = DbConnect.gettable(sql);
                //对数据表进行排序,根据父节点排序
                DataView dv = new DataView(dt);
                dv.Sort = "ParentID ASC";
                dt = dv.ToTable();
                //先添加根节点
                TreeNode tn01 = new TreeNode();
                tn01.Text = "全部";
                tn01.Tag = "-1";
                tv.Nodes.Add(tn01);
                // The loop walks the rows sorted by ParentID. A child row that still comes before
                // its parent is placed under no node and is dropped.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //只有是一级节点的，以全部为父节点
                    if (dt.Rows[i][2].ToString() == "0")
                    {
                        TreeNode tn_child = new TreeNode();
                        tn_child.Text = dt.Rows[i][1].ToString();
                        tn_child.Tag = dt.Rows[i][0].ToString();
                        tn01.Nodes.Add(tn_child);
                    }//不是根的按照reportid进行添加
                    else
                    {
                        // A non-top-level row is offered to each top-level subtree in turn,
                        // stopping at the first one where addSon attaches it.
                        for (int j = 0; j < tv.Nodes[0].Nodes.Count; j++)
                        {
                            string ss1 = dt.Rows[i][1].ToString();
                            string ss2 = dt.Rows[i][2].ToString();
                            string ss3 = dt.Rows[i][0].ToString();
                            if (addSon(tv, tv.Nodes[0].Nodes[j], ss1, ss2, ss3) == true)
                            {
                                break;
                            }

                        }
                    }
                }
                tv.SelectedNode = tn01;
                // The tree is expanded unless library.intLoad is -1. The flag is then reset to 0,
                // so the next load expands again.
                if (library.intLoad != -1)
                    tn01.ExpandAll();
                library.intLoad = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 成员函数
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="tn"></param>
        /// <param name="nText"></param>
        /// <param name="ntag"></param>
        /// <param name="ttag"></param>
        /// <returns></returns>
        private static bool addSon(TreeView tv, TreeNode tn, String nText, String ntag, String ttag)
        {
            Boolean res = false;
            TreeNode cnode = new TreeNode();
            if (tn.Tag.ToString() == ntag)
            {
                cnode = tn;
            }
            else
            {
                if (tn.Nodes.Count != 0)
                {
                    // When more than one direct child has the parent tag, the loop does not stop,
                    // so the last of them receives the new node. Only non-matching children are
                    // searched recursively.
                    for (int k = 0; k < tn.Nodes.Count; k++)
                    {
                        if (tn.Nodes[k].Tag.ToString() == ntag)
                        {
                            cnode = tn.Nodes[k];
                        }
                        else
                        {
                            if (tn.Nodes[k].Nodes.Count > 0)
                            {
                                if (addSon(tv, tn.Nodes[k], nText, ntag, ttag) == true)
                                {
                                    res = true;
                                    return res;
                                }

                            }
                        }
                    }

                }
            }
            // A new TreeNode has empty Text, so this test means that a parent was found. A
            // matching parent whose own text is empty counts as not found.
            if (cnode.Text != "")
            {
                TreeNode tn1 = new TreeNode();
                tn1.Text = nText;
                tn1.Tag = ttag;
                cnode.Nodes.Add(tn1);
                res = true;
            }
            return res;
        }

        /// <summary>
        /// 过滤重复
        /// </summary>
        /// <param name="clb"></param>
        public static void fiterRepeat(CheckedListBox clb)
        {
            ArrayList strS1 = new ArrayList();
            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (IsTel(clb.Items[i].ToString()))
                {
                    if (strS1.Contains(clb.Items[i].ToString()))
                    {
                        clb.Items.RemoveAt(i);
                        i--;
                        continue;
                    }
                    else
                        strS1.Add(clb.Items[i].ToString());
                }
                else
                {
                    clb.Items.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// 取字符串之间的
        /// </summary>
        /// <param name="str"></param>
        /// <param name="s"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string GetValue(string str, string s, string e)
        {
            Regex rg = new Regex("(?<=(" + s + "))[.\\s\\S]*?(?=(" + e + "))",
             RegexOptions.Multiline | RegexOptions.Singleline);
            return rg.Match(str).Value;
        }

        /// <summary>
        /// 筛选特殊词
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static bool checkContent(string content)
        {
            bool errFlag = true;
            strBlacName = "";//清空
            FileInfo fo = fileLocation.getBlackDic();
            // The reader is created outside the try, so a missing dictionary file throws to the
            // caller. Errors raised while reading are swallowed, and the result so far is
            // returned.
            StreamReader sr = new StreamReader(fo.FullName, System.Text.Encoding.Default);
            try
            {
                while (sr.Peek() != -1)
                {
                    string sr1 = sr.ReadLine();
                    if (content.Contains(sr1))
                    {
                        errFlag = false;
                        strBlacName = sr1;
                        PopupTip.tipError("内容有非法字符'" + sr1 + "',请在提示的字符间加特殊符号或空格隔开。");
                        break;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                sr.Close();
                sr.Dispose();
            }
            return errFlag;
        }

        /// <summary>
        /// 筛选联系人名称中的特殊词
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static bool checkContentName(string content)
        {
            bool errFlag = true;
            strBlacName = "";//清空
            FileInfo fo = fileLocation.getBlackDic();
            StreamReader sr = new StreamReader(fo.FullName, System.Text.Encoding.Default);
            try
            {
                while (sr.Peek() != -1)
                {
                    string sr1 = sr.ReadLine();
                    if (content.Contains(sr1))
                    {
                        errFlag = false;
                        strBlacName = sr1;
                        PopupTip.tipError("联系人列表中有非法字符'" + sr1 + "'，请双击左边列表对其修改");
                    }
                    else
                        continue;
                }
            }
            catch
            {
            }
            finally
            {
                sr.Close();
                sr.Dispose();
            }
            return errFlag;
        }
    }
}
