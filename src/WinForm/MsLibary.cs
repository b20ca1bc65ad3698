/*
 * Edits a phrase library made of a group tree and a grid of phrases, and also acts as a picker for
 * the send window. The selected tree node's Tag becomes pid, and every grid reload, add and import
 * passes pid on. The grid's current row fills the content box, which save and add read back. A
 * caller sets the static IsSend to true before opening the form, then reads the static msContent
 * after it closes.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 短语库：分组树、短语列表；从发送窗口打开时（IsSend）选中短语后按"确定"返回 msContent
    /// </summary>
    public partial class MsLibary : Form
    {
        /// <summary>
        /// 由发送窗口打开时为 true，窗口关闭时复位
        /// </summary>
        public static bool IsSend = false;
        /// <summary>
        /// 选中的短语；取消时为空串
        /// </summary>
        public static string msContent = "";
        //当前分组
        private string pid = "-1";

        public MsLibary()
        {
            InitializeComponent();
            // Only the confirm path sets msContent, so closing the picker any other way leaves the
            // caller an empty string.
            msContent = "";
        }

        private void MsLibary_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            library.loadTree(treeViewGroup);
            library.loadDgv(dataGridViewMs, pid);
        }

        private void treeViewGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag holds the group id as text. "-1" marks the root, so the name box stays blank for
            // it and rename and delete refuse it.
            pid = e.Node.Tag.ToString();
            txbGroupName.Text = pid == "-1" ? "" : e.Node.Text;
            txbContent.Text = "";
            library.loadDgv(dataGridViewMs, pid);
        }

        private void dataGridViewMs_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewMs.CurrentRow != null)
            {
                // Column 1 holds the phrase text. Column 0 holds its key, which btnSave_Click
                // passes to Modifyms.
                txbContent.Text = dataGridViewMs.CurrentRow.Cells[1].Value.ToString();
            }
        }

        //保存修改；由发送窗口打开时为"确定"，返回所选短语
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In picker mode the button confirms instead of saving: the trimmed text, even if
            // empty, becomes msContent and nothing is written.
            if (IsSend)
            {
                msContent = txbContent.Text.Trim();
                this.Close();
                return;
            }
            if (dataGridViewMs.CurrentRow == null)
            {
                PopupTip.tipOK("请先选择要修改的短语！");
                return;
            }
            // Writes the trimmed text over the current row, keyed by its column-0 value, then
            // reloads the grid.
            library.Modifyms(dataGridViewMs.CurrentRow.Cells[0].Value.ToString(), txbContent.Text.Trim());
            library.loadDgv(dataGridViewMs, pid);
        }

        //添加短语
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txbContent.Text.Trim() == "")
            {
                PopupTip.tipOK("内容为空不能保存短语库！");
                return;
            }
            // The string AddData returns is shown as the result message.
            PopupTip.tipOK(library.AddData(txbContent.Text.Trim(), pid));
            library.loadDgv(dataGridViewMs, pid);
        }

        //删除短语
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The condition short-circuits, so the confirmation is only asked when at least one
            // row is selected.
            if (dataGridViewMs.SelectedRows.Count > 0 && PopupTip.tipInformation("请确认，是否删除？"))
            {
                library.delSMLibrary(dataGridViewMs);
                library.loadDgv(dataGridViewMs, pid);
            }
        }

        //添加分组
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            if (txbGroupName.Text.Trim() == "")
            {
                PopupTip.tipOK("请输入分组名称！");
                return;
            }
            // The name goes with the current pid, and only the tree is reloaded here.
            PopupTip.tipOK(library.AddGroup(txbGroupName.Text.Trim(), pid));
            library.loadTree(treeViewGroup);
        }

        //分组重命名
        private void btnReName_Click(object sender, EventArgs e)
        {
            if (pid == "-1")
            {
                PopupTip.tipOK("该组不能重命名！");
                return;
            }
            if (txbGroupName.Text.Trim() == "")
            {
                PopupTip.tipOK("请输入分组名称！");
                return;
            }
            // pid must parse as an integer; the "-1" check above keeps the root out.
            PopupTip.tipOK(fMNote.reNameGroup2(txbGroupName.Text.Trim(), Convert.ToInt32(pid)));
            library.loadTree(treeViewGroup);
        }

        //删除分组
        private void btnDelGroup_Click(object sender, EventArgs e)
        {
            if (pid == "-1")
            {
                PopupTip.tipOK("该组不能删除！");
                return;
            }
            if (PopupTip.tipInformation("该组内短语会一并删除，确认删除？"))
            {
                PopupTip.tipOK(library.DelGroup(pid));
                library.loadTree(treeViewGroup);
            }
        }

        //导入短语
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Called with 2 before the file dialog and with 3 after it; the second call runs
            // whether or not a file was picked.
            skinContainer.SkinWindowSet(this.Handle, 2);
            openFileDialogMs.FileName = "";
            openFileDialogMs.Filter = "文本文件(*.txt);Excel文件(*.xls);Excel2007文件(*.xlsx)|*.txt;*.xls;*.xlsx";
            if (openFileDialogMs.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialogMs.FileName;
                // Only a lower-case .txt ending goes to ImportTxtSm2, and every other chosen file
                // goes to ImportExcelSm; both receive pid.
                if (path.EndsWith(".txt"))
                {
                    PopupTip.tipOK(library.ImportTxtSm2(path, pid));
                }
                else
                {
                    PopupTip.tipOK(library.ImportExcelSm(path, pid));
                }
                library.loadDgv(dataGridViewMs, pid);
            }
            skinContainer.SkinWindowSet(this.Handle, 3);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MsLibary_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resetting the static flag returns the next opening to edit mode unless the caller
            // sets it again.
            IsSend = false;
        }
    }
}
