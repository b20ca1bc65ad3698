/*
 * Duplicate contacts are found by the chosen field within the chosen group. Both combos are filled
 * by cRepalce, and their SelectedValue plus the keep() mode go to fiterSelect for the preview and
 * to fiterData for the deletion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 过滤：按所选字段找出分组（"全部"为所有联系人）中的重复联系人，预览后删除，每组重复只留一条。
    /// </summary>
    public partial class customFilter : Form
    {
        public customFilter()
        {
            InitializeComponent();
        }

        private void customFilter_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            cRepalce.loadcmb(cmbField);
            cRepalce.loadGroupName(cmbGroup);
        }

        // "new" 删除后录入的重复记录（保留最早的一条），其他值删除先录入的
        private string keep()
        {
            return rbNew.Checked ? "new" : "old";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Both combos use DropDownList style, so a value comes from the bound list; the label
            // reports the preview's row count.
            DataTable dt = cRepalce.fiterSelect(cmbField.SelectedValue.ToString(), keep(), cmbGroup.SelectedValue.ToString());
            dataGridView1.DataSource = dt;
            lblCount.Text = "共" + dt.Rows.Count.ToString() + "条重复记录";
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (PopupTip.tipInformation("重复的联系人将被删除，确认过滤？"))
            {
                //fiterData 自己弹出结果提示
                cRepalce.fiterData(cmbField.SelectedValue.ToString(), keep(), cmbGroup.SelectedValue.ToString());
                // Runs the preview again with the same field, mode and group, so the grid and
                // count show what is left after deletion.
                btnSelect_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
