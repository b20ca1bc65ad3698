/*
 * Named views are edited here; each view is a list of field names with a position and a checked
 * flag. On load the combo is filled with view names and the selected view's fields are shown, with
 * fields from Note.getExcelField that the view lacks appended unchecked. Save writes every listed
 * field, checked or not, replacing a same-named view after confirmation, and Delete removes a view
 * but refuses to remove the last one.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 列表显示配置：视图是一组勾选显示的通讯录字段，勾选的字段按列表顺序显示。
    /// </summary>
    public partial class ViewSet : Form
    {
        public ViewSet()
        {
            InitializeComponent();
        }

        private void ViewSet_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            view.cmbNameBind(cmbViewName);
            // Called directly so the checklist is filled at load whether or not binding raised the
            // event.
            cmbViewName_SelectedIndexChanged(sender, e);
        }

        //加载所选视图，视图外的字段接在后面、不勾选
        private void cmbViewName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no item selected, cblFieldBind fills the list and the appending step is
            // skipped.
            if (cmbViewName.SelectedIndex == -1)
            {
                view.cblFieldBind(clbField);
                return;
            }
            view.loadView(cmbViewName.Text, clbField);
            DataTable dt = Note.getExcelField();
            // Fields already in the loaded view are not added twice, so they keep their saved
            // order and check state.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (!clbField.Items.Contains(dt.Rows[i][0].ToString()))
                    clbField.Items.Add(dt.Rows[i][0].ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string vName = cmbViewName.Text.Trim();
            // Text is used rather than SelectedItem, so a newly typed name can be saved as a new
            // view.
            if (vName == "")
            {
                PopupTip.tipOK("请输入视图名称！");
                cmbViewName.Focus();
                return;
            }
            if (clbField.CheckedItems.Count == 0)
            {
                PopupTip.tipOK("请至少选择一个显示字段！");
                return;
            }
            // Overwriting is a delete followed by an add; if the user declines, nothing is
            // changed.
            if (view.checkExist(vName))
            {
                if (!PopupTip.tipInformation("该视图已经存在，是否覆盖？"))
                    return;
                view.delView(vName);
            }
            ArrayList alName = new ArrayList();
            ArrayList alIndex = new ArrayList();
            ArrayList alDisplay = new ArrayList();
            // For items A (checked), B, C (checked) this builds names A,B,C, indexes "1","2","3"
            // and display "True","False","True"; unchecked fields are stored too, keeping their
            // order.
            for (int i = 0; i < clbField.Items.Count; i++)
            {
                alName.Add(clbField.Items[i].ToString());
                alIndex.Add((i + 1).ToString());
                alDisplay.Add(clbField.GetItemChecked(i) ? "True" : "False");
            }
            // Whatever text addView returns is shown to the user unchanged.
            PopupTip.tipOK(view.addView(alName, alIndex, alDisplay, vName));
            view.cmbNameBind(cmbViewName);
            // Rebinding resets the combo, so the saved name is put back into its text.
            cmbViewName.Text = vName;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            string vName = cmbViewName.Text.Trim();
            // A name that is only typed and not yet saved is rejected here.
            if (!view.checkExist(vName))
            {
                PopupTip.tipOK("该视图不存在！");
                return;
            }
            //主界面的列表至少要有一个视图
            if (cmbViewName.Items.Count < 2)
            {
                PopupTip.tipOK("至少要保留一个视图！");
                return;
            }
            if (PopupTip.tipInformation("确认删除视图【" + vName + "】？"))
            {
                string msg = view.delView(vName);
                // "OK" means success; any other returned text is shown as the error.
                if (msg == "OK")
                    PopupTip.tipOK("删除成功！");
                else
                    PopupTip.tipError(msg);
                view.cmbNameBind(cmbViewName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
