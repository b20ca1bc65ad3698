/*
 * Edits the field table in a grid and writes it back. On load, field.getadp supplies an
 * OleDbDataAdapter and field.getFielddt fills a DataTable from it, which the grid shows through a
 * BindingSource. Save checks every modified row, then hands that same table to the same adapter,
 * so both are kept in fields between load and save.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 自定义字段管理：在表格里修改自定义字段的名称和是否显示，保存写回字段表。
    /// </summary>
    public partial class 自定义字段管理 : Form
    {
        private OleDbDataAdapter adp;
        private DataTable fieldDt;

        public 自定义字段管理()
        {
            InitializeComponent();
        }

        private void 自定义字段管理_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            adp = field.getadp();
            fieldDt = field.getFielddt(dataGridView1, adp);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both EndEdit calls push the cell still being edited into its DataRow first. Without
            // them that last change would not yet be Modified, would skip the checks below and
            // would miss the Update.
            dataGridView1.EndEdit();
            ((BindingSource)dataGridView1.DataSource).EndEdit();
            foreach (DataRow dr in fieldDt.Rows)
            {
                // Unchanged rows need no check. One bad caption returns before Update, so nothing
                // at all is saved until every modified row passes.
                if (dr.RowState != DataRowState.Modified)
                    continue;
                //列2为字段名称
                string caption = dr[2].ToString().Trim();
                if (caption == "")
                {
                    PopupTip.tipOK("字段名称不能为空！");
                    return;
                }
                // checkFName runs only when the caption differs from its original value. A row
                // that keeps its own name, or only changes spacing around it, is not reported as a
                // clash with itself.
                if (caption != dr[2, DataRowVersion.Original].ToString().Trim() && field.checkFName(caption))
                {
                    PopupTip.tipOK("字段名称【" + caption + "】已经存在！");
                    return;
                }
            }
            try
            {
                adp.Update(fieldDt);
                PopupTip.tipOK("保存成功！");
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("自定义字段保存出错！", ex);
                PopupTip.tipError("系统异常！\r\n保存失败，请重新操作！");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
