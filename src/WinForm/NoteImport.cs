/*
 * Exports the contacts of one group, or of every listed group, with the checked fields to a text
 * or Excel file chosen in a save dialog. Each group is queried with the same field list, and the
 * results are merged into one table before writing. checkedFields and the static wrappers are also
 * called from NoteImportMany.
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
    /// 导出通讯录：所选分组（"全部"为所有联系人）的勾选字段导出为 Excel 或文本文件。
    /// 窗体代码按 NoteImport 这个名字调用的 SavetxtNote、WriteErrLog 转给 DALFactory.NoteImport。
    /// </summary>
    public partial class NoteImport : Form
    {
        /// <summary>
        /// 右键菜单导出时的分组名称，作为默认文件名
        /// </summary>
        public static string GroupName = "";

        public NoteImport()
        {
            InitializeComponent();
        }

        public static string SavetxtNote(string fPath, DataTable dt)
        {
            return IXLETOR.DALFactory.NoteImport.SavetxtNote(fPath, dt);
        }

        public static void WriteErrLog(string errTitle, Exception ex)
        {
            IXLETOR.DALFactory.NoteImport.WriteErrLog(errTitle, ex);
        }

        private void NoteImport_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            //分组按 FormJXT.GName 预选
            IXLETOR.DALFactory.NoteImport.loadcmb(checkedListBoxImport, comboBoxGroup);
        }

        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            sendMs.AllOrNoSelect(checkedListBoxImport, checkBoxAll.Checked);
        }

        /// <summary>
        /// 勾选的字段名称；"分组"放在最后，Note.dtNote 按最后一列取分组名称
        /// </summary>
        internal static string[] checkedFields(CheckedListBox clb)
        {
            // Collects the captions of the checked rows in list order, except the group field,
            // which is held back and appended last. For example, checking Name, Group and Phone
            // gives [Name, Phone, Group].
            ArrayList al = new ArrayList();
            string group = null;
            foreach (DataRowView drv in clb.CheckedItems)
            {
                if (drv["AFieldName"].ToString() == Constant.GROUPIDNAME)
                    group = drv["AFieldCaption"].ToString();
                else
                    al.Add(drv["AFieldCaption"].ToString());
            }
            if (group != null)
                al.Add(group);
            return (string[])al.ToArray(typeof(string));
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string[] fields = checkedFields(checkedListBoxImport);
            // An empty field list stops the export before any query runs or any dialog opens.
            if (fields.Length == 0)
            {
                PopupTip.tipOK("请选择要导出的字段！");
                return;
            }
            string gid = comboBoxGroup.SelectedValue.ToString();
            DataTable dt = null;
            //"全部"逐组导出，其中 -1 为未分组的联系人
            foreach (DataRowView drv in comboBoxGroup.Items)
            {
                // A selected value of "-1" lets every combo item through, so all groups are
                // queried. Any other value keeps only the item whose first column equals it; for
                // example, "3" exports just that one group.
                if (gid != "-1" && drv[0].ToString() != gid)
                    continue;
                DataTable part = Note.dtNote(fields, drv[0].ToString());
                // The first group's table becomes the accumulator, and each later table is merged
                // into it, giving one table for the whole export.
                if (dt == null)
                    dt = part;
                else
                    dt.Merge(part);
            }
            saveFileDialog1.Filter = rbTxt.Checked ? "文本文件 (*.txt)|*.txt" : "Excel 工作簿 (*.xls)|*.xls";
            saveFileDialog1.FileName = GroupName;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                if (rbTxt.Checked)
                {
                    //失败时 SavetxtNote 自己提示
                    if (SavetxtNote(saveFileDialog1.FileName, dt) != "")
                        return;
                }
                else
                    IXLETOR.DALFactory.NoteImport.SaveExcelOne(dt, "", saveFileDialog1.FileName, comboBoxGroup.Text);
                // The count is the row total of the merged table, and this line is reached only
                // when the chosen writer did not report failure.
                PopupTip.tipOK("导出成功！共导出" + dt.Rows.Count + "条！");
            }
            catch (Exception ex)
            {
                // Write errors are logged through the DALFactory forwarder and reported to the
                // user with a generic failure tip.
                WriteErrLog("导出通讯录出错！", ex);
                PopupTip.tipError("系统异常！\r\n导出失败，请重新操作！");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
