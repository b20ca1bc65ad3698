/*
 * Loads and saves one row of notification settings in table JXT_SystemSet and moves the values
 * between that row and WinForms controls. InitionSet fills the controls from the first row and
 * re-checks tree nodes through NodesTag. SaveSet reads the controls back, collects checked node
 * tags through GetTreeView and writes a single UPDATE. GetTreeView collects its result in the
 * static field s, so s must be reset before each call. GetGroepID separately maps comma-separated
 * group names to the ids in the first column of JXT_GroupInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace IXLETOR.DALFactory
{
   internal class SystemSet
    {
        /// <summary>
        /// 初始化系统设置
        /// </summary>
        public static void InitionSet(CheckBox clbBalance, NumericUpDown nplBalance, CheckBox clbBir, CheckBox clbFest, CheckBox clbisClose, NumericUpDown npshowtime, CheckBox clbBirAdvance, TreeView selectTreeView, TextBox tb)
        {
            // Any failure is only logged, and controls set before the failing step keep their new
            // values; an empty table fails at Rows[0].
            try
            {
                // Only the first row is read, and its columns are taken by position (1 balance
                // flag, 2 balance number, 3 birthday, 4 festival, 7 close, 8 show time, 9 birthday
                // advance, 10 tag list, 11 text).
                string sql = "SELECT * FROM JXT_SystemSet ";
                DataTable dt = DbConnect.gettable(sql);
                clbBalance.Checked = (bool)dt.Rows[0][1];
                nplBalance.Value = int.Parse(dt.Rows[0][2].ToString());
                clbBir.Checked = (bool)dt.Rows[0][3];
                clbFest.Checked = (bool)dt.Rows[0][4];
                clbisClose.Checked = (bool)dt.Rows[0][7];
                npshowtime.Value = Convert.ToDecimal(dt.Rows[0][8]);
                // Column 10 holds comma-separated node tags, as written by SaveSet; a failure
                // while checking nodes also skips the birthday-advance box and text box below.
                if (Convert.ToString(dt.Rows[0][10]) != "")
                {
                    string sst = Convert.ToString(dt.Rows[0][10]);
                    NodesTag(selectTreeView.Nodes[0], sst);
                }
                clbBirAdvance.Checked = (bool)dt.Rows[0][9];
                tb.Text = dt.Rows[0][11].ToString();
            }
            catch (Exception er)
            {
                string msg = "初始化系统设置InitionSet方法错误！";
                NoteImport.WriteErrLog(msg, er);
            }

        }


        /// <summary>
        /// 反选树
        /// </summary>
        public static void NodesTag(TreeNode tn, string str1)
        {
            // Each piece is trimmed before it is compared, so "3, 5" matches tags "3" and "5".
            string[] strarry = str1.Split(',');

            // Only descendants one to three levels below tn are compared; tn itself is never
            // checked. Nodes whose tag is not listed are left as they are, never unchecked.
            if (tn.Nodes.Count > 0)
            {
                for (int i = 0; i < strarry.Length; i++)
                {
                    for (int j = 0; j < tn.Nodes.Count; j++)
                    {
                        for (int k = 0; k < tn.Nodes[j].Nodes.Count; k++)
                        {
                            string tagdata = strarry[i].Trim();
                            string node = tn.Nodes[j].Nodes[k].Tag.ToString();
                            if (tagdata == node)
                            {
                                tn.Nodes[j].Nodes[k].Checked = true;
                            }

                            for (int z = 0; z < tn.Nodes[j].Nodes[k].Nodes.Count; z++)
                            {
                                string Child_Node = tn.Nodes[j].Nodes[k].Nodes[z].Tag.ToString();
                                if (tagdata == Child_Node)
                                {
                                    tn.Nodes[j].Nodes[k].Nodes[z].Checked = true;
                                }
                            }

                            if ((tn.Nodes[j].Nodes[k].Tag.ToString()) != null)
                            {
                                string node1 = null;
                                node1 = tn.Nodes[j].Nodes[k].Tag.ToString();
                                if (tagdata == node1)
                                {
                                    tn.Nodes[j].Nodes[k].Checked = true;
                                }
                            }
                        }

                        if ((tn.Nodes[j].Tag.ToString()) != null)
                        {
                            string tagdata = strarry[i].Trim();
                            string node1 = tn.Nodes[j].Tag.ToString();
                            if (tagdata == node1)
                            {
                                tn.Nodes[j].Checked = true;
                            }
                        }
                    }
                }

            }

        }


        /// <summary>
        /// 保存系统设置
        /// </summary>
        public static string SaveSet(CheckBox clbBalance, NumericUpDown nplBalance, CheckBox clbBir, CheckBox clbFest, CheckBox clbisClose, NumericUpDown nplShowtime, CheckBox clbAdvance, TreeView SelectTreeView, TextBox tb)
        {
            string msg = "";
            try
            {

                // Each flag is written as "-1" when its box is checked and as "0" otherwise.
                string b = "0";
                string c = "0";
                string d = "0";
                string e = "0";
                string f = "0";
                string notetip = "";
                List<string> ss = new List<string>();
                string groupidstr = null;
                string groupidtv = null;
                if (clbBalance.Checked)
                {
                    b = "-1";
                }
                string balanceNum = nplBalance.Value.ToString();


                if (clbBir.Checked)
                {
                    c = "-1";
                }
                if (clbFest.Checked)
                {
                    d = "-1";
                }
                if (clbisClose.Checked)
                {
                    e = "-1";
                }
                if (tb.Text != null && tb.Text != "")
                {
                    notetip = tb.Text;
                }
                if (clbAdvance.Checked)
                {
                    f = "-1";
                }

                int count = SelectTreeView.GetNodeCount(true);//节点总数
                // GetTreeView appends to the static s, so it is cleared first; otherwise tags from
                // an earlier save would be written again.
                s = null;
                groupidtv = null;
                ss.Clear();
                ss = GetTreeView(SelectTreeView.Nodes);
                // ss[0] is null when no node is checked. Otherwise it ends in a comma, as in
                // "1,5," which becomes "1,5".
                if (ss[0] != null)
                {
                    groupidstr = ss[0];
                    groupidstr = groupidstr.TrimEnd(',');//选择组ID 用逗号分隔
                }
                else
                {
                    groupidstr = "";
                }

                string tvgroup = groupidstr;
                // A greeting is required only when at least one node is checked; the method
                // returns here without writing anything.
                if ((groupidstr != "") && (notetip == ""))
                {
                    return (msg = "请输入祝福语！");//当选择班级不为空时，祝福语必须填写！当为空时，可以不填写！
                }
                string showTime = nplShowtime.Value.ToString();


                // The statement has no WHERE clause, so every row of the table is updated. Text
                // values have single quotes doubled, and the same id list is written to both
                // IsAutomatic and GroupID.
                string str = "update JXT_SystemSet set IsBalanceNotify=" + b + ",BalanceNum=" + balanceNum + ",IsBirthNotify=" + c + ",IsFestival=" + d + ",isClose=" + e + ",showTime=" + showTime + ",IsBirthAdvance=" + f + ",IsAutomatic=' " + groupidstr.Replace("'", "''") + "',ZhuFuYu='" + notetip.Replace("'", "''") + "',GroupID='" + tvgroup.Replace("'", "''") + "'";
                DbConnect.updatedata(str);

                msg = "保存成功！";
            }
            catch (Exception er)
            {
                msg = "系统异常，保存失败！\r\n请重新保存！";
                string msg1 = "保存系统设置SaveSet错误！";
                NoteImport.WriteErrLog(msg1, er);
            }
            return msg;
        }

        /// <summary>
        /// 通过组名获取编号
        /// </summary>
        public static string GetGroepID(string Group)
        {
            string str = null;
            DataTable dt = new DataTable();
            string[] tvGroup = new string[5];
            // Names are wrapped in double quotes with embedded quotes doubled. For "A,B", tempstr
            // becomes "A","B", and removing the last comma gives ... In ("A","B")).
            tvGroup = Group.Split(',');
            string sql = "select * from JXT_GroupInfo where ((JXT_GroupInfo.GroupName) In (";
            string tempstr = "";
            for (int i = 0; i < tvGroup.Length; i++)
            {
                string ss = tvGroup[i].Replace("\"", "\"\"");
                tempstr += ("\"" + ss + "\"" + ",");
            }
            tempstr = sql + tempstr.Substring(0, tempstr.Length - 1);
            tempstr += "))";

            dt = DbConnect.gettable(tempstr);

            // Returns the first column of each matching row joined by commas, or null when nothing
            // matches.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    str += (dt.Rows[i][0] + ",");
                }
                str = str.TrimEnd(',');
            }
            return str;
        }

        //保存选中树 节点权限
        public static List<string> GetTreeView(TreeNodeCollection notes)//先跍历之前选中的节点
        {
            // Each checked node in this collection, and each checked direct child, adds its tag
            // followed by a comma. Recursion covers deeper levels, so every checked node at any
            // depth is added once.
            foreach (TreeNode note in notes)
            {
                if (note.Checked)
                {
                    s = s + note.Tag + ",";
                }
                if (note.Nodes.Count > 0)//判断 有无子节点
                {
                    for (int i = 0; i < note.Nodes.Count; i++)
                    {
                        if (note.Nodes[i].Checked)
                        {
                            s = s + note.Nodes[i].Tag + ",";
                            if (note.Nodes[i].Nodes.Count > 0)
                            {
                                // The list returned by the recursive call is discarded; the tags
                                // reach the caller only through s.
                                GetTreeView(note.Nodes[i].Nodes);
                            }
                        }
                        else
                        {
                            if (note.Nodes[i].Nodes.Count > 0)//判断 有无孙子节点
                            {
                                GetTreeView(note.Nodes[i].Nodes);
                            }
                        }
                    }
                }
            }
            // The returned list always has one element, the whole of s, which is null if nothing
            // was checked since s was last reset.
            List<string> AddSt = new List<string>();
            AddSt.Add(s);
            return AddSt;
        }

        /// <summary>
        /// Shared by all callers, and it keeps its value between calls until a caller resets it.
        /// </summary>
        public static string s = null;
    }
}
