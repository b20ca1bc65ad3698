/*
 * Shows the phone-number segments read by xmlop in a grid, lets the user add and delete them, and
 * on save checks each one, writes the table back through xmlop and hands the list to FormJXT.arr.
 * dtSection is the grid's data source, so add, delete and save all act on the same table.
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
    /// 号段管理：查看、增删手机号段，保存后立即用于号码校验
    /// </summary>
    public partial class SectionForm : Form
    {
        private XmlOperate xmlop = new XmlOperate();
        private DataTable dtSection;

        public SectionForm()
        {
            InitializeComponent();
        }

        private void SectionForm_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            dtSection = xmlop.getSectionNo();
            dataGridViewSection.DataSource = dtSection;
        }

        // New segments are typed in the box: the grid's own new row fails under Mono's DataGridView.
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtSection.Text.Trim() == "")
                return;
            dtSection.Rows.Add(txtSection.Text.Trim());
            txtSection.Clear();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewSection.SelectedRows)
            {
                // Delete drops a row still in the Added state at once; a loaded row is only marked
                // Deleted, and Select() leaves it out at save.
                if (!row.IsNewRow)
                    ((DataRowView)row.DataBoundItem).Row.Delete();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value is in dtSection before the loop
            // reads it.
            dataGridViewSection.EndEdit();
            ArrayList arr = new ArrayList();
            foreach (DataRow dr in dtSection.Select())
            {
                string no = dr["号段名称"].ToString().Trim();
                if (no == "")
                    continue;
                // A 1 followed by two or three digits: 139 and 1390 pass, 13 and 13900 fail. The
                // first bad value stops the save, so nothing is written.
                if (!System.Text.RegularExpressions.Regex.IsMatch(no, @"^1\d{2,3}$"))
                {
                    PopupTip.tipOK("号段格式不正确：" + no);
                    return;
                }
                arr.Add(no);
            }
            xmlop.saveSectionNo(dtSection);
            FormJXT.arr = arr;
            PopupTip.tipOK("保存成功！");
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
