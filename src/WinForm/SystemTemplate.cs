/*
 * Signature templates are listed in a grid and edited one at a time. Clicking a row copies its id,
 * title, content and default flag into the edit fields and into tid, and the buttons save, delete
 * or set default through smsTemplate. Every change ends in loadTp, which reloads the grid and
 * resets the fields, so tid is empty again afterwards.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 系统签名：签名模板的新建、修改、删除和设为默认
    /// </summary>
    public partial class SystemTemplate : Form
    {
        //当前编辑的模板编号，新建时为空
        private string tid = "";

        public SystemTemplate()
        {
            InitializeComponent();
        }

        private void SystemTemplate_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            loadTp();
        }

        private void loadTp()
        {
            // ClearSelection runs after the reload so no row looks selected while newTp blanks the
            // fields, which keeps the grid and the edit fields in agreement.
            smsTemplate.loadSmsTpDgv(dataGridViewTp);
            dataGridViewTp.ClearSelection();
            newTp();
        }

        private void newTp()
        {
            tid = "";
            txbTitle.Text = "";
            txbContent.Text = "";
            ckbDefault.Checked = false;
        }

        private void dataGridViewTp_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, and indexing Rows with it would
            // throw.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridViewTp.Rows[e.RowIndex];
            tid = row.Cells[0].Value.ToString();
            txbTitle.Text = row.Cells[1].Value.ToString();
            txbContent.Text = row.Cells[2].Value.ToString();
            // The box is checked only when the cell holds a bool that is true; DBNull or any other
            // value leaves it unchecked.
            ckbDefault.Checked = row.Cells[3].Value is bool && (bool)row.Cells[3].Value;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            dataGridViewTp.ClearSelection();
            newTp();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txbTitle.Text.Trim() == "")
            {
                PopupTip.tipOK("请输入签名名称！");
                return;
            }
            // The fourth argument marks an edit. A clicked row sets tid, so the save targets that
            // id; after New, tid is "" and a new template is saved. Title and content are trimmed
            // before saving.
            smsTemplate.saveSmsTp(txbTitle.Text.Trim(), txbContent.Text.Trim(), ckbDefault.Checked, tid != "", tid);
            loadTp();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (tid == "")
            {
                PopupTip.tipOK("请先选择签名！");
                return;
            }
            // Nothing is deleted unless the user confirms; on cancel, tid and the fields stay as
            // they were.
            if (PopupTip.tipInformation("请确认，是否删除？"))
            {
                smsTemplate.delTp(tid);
                loadTp();
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (tid == "")
            {
                PopupTip.tipOK("请先选择签名！");
                return;
            }
            smsTemplate.setDefaultTp(tid);
            loadTp();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
