using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXLETOR.Business
{
    /// <summary>
    /// 通讯录导入的字段匹配表格（列0勾选、列1通讯录标题、列2 Excel标题）。
    /// </summary>
    public class Dgv
    {
        /// <summary>
        /// Excel标题与某个通讯录字段名称相同的行自动勾选并填入该字段，每个字段只匹配一次；其余行不勾选。
        /// </summary>
        public static void dgvMapField2(DataGridView dgv, ComboBox cmbField)
        {
            List<string> used = new List<string>();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv[0, i].Value = false;
                string title = Convert.ToString(dgv[2, i].Value).Trim();
                foreach (object item in cmbField.Items)
                {
                    string caption = cmbField.GetItemText(item);
                    if (caption == title && !used.Contains(caption))
                    {
                        used.Add(caption);
                        dgv[0, i].Value = true;
                        dgv[1, i].Value = caption;
                        break;
                    }
                }
            }
        }
    }
}
