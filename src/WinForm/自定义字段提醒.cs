/*
 * Adds one reminder tied to a date field. On load the combo box is filled from field.getDate,
 * showing AFieldCaption and keeping CID as the selected value. OK sends the CID, the two ignore
 * flags, the trimmed content and the open-form flag to field.InsertCustom.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 添加自定义提醒：选一个日期型自定义字段，写入提醒内容；由 field.InsertCustom 保存，
    /// 之后在"自定义提醒管理"(customNotifyM)里修改。
    /// </summary>
    public partial class 自定义字段提醒 : Form
    {
        public 自定义字段提醒()
        {
            InitializeComponent();
        }

        private void 自定义字段提醒_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            cmbField.DataSource = field.getDate();
            cmbField.DisplayMember = "AFieldCaption";
            cmbField.ValueMember = "CID";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when getDate returns no rows, so the dialog cannot save
            // without a date field to attach to.
            if (cmbField.SelectedValue == null)
            {
                PopupTip.tipOK("请选择日期字段！");
                return;
            }
            if (tbContent.Text.Trim() == "")
            {
                PopupTip.tipOK("提醒内容不能为空！");
                return;
            }
            // 是否项按 customNotifyM 的写法：选中为 -1，不选为 0
            string isok = field.InsertCustom(cmbField.SelectedValue.ToString(), chkYear.Checked ? "-1" : "0", chkMonth.Checked ? "-1" : "0", tbContent.Text.Trim(), chkViewForm.Checked ? "-1" : "0");
            // Only the exact reply "OK" counts as success and closes the dialog. Any other reply
            // is shown as the message and the dialog stays open for another try.
            if (isok == "OK")
            {
                PopupTip.tipOK("添加成功！");
                this.Close();
            }
            else
            {
                PopupTip.tipOK(isok);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
