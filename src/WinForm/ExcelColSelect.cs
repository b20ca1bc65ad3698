/*
 * Lets the user mark which column of an Excel sheet holds mobile numbers. ExcelPath must be set
 * before showing; load fills the sheet list, then the grid, with every row unticked. A combo box
 * floated over column 1 of a ticked row labels that row as the phone field. OK extracts that
 * column into myDt and, when opened from SendMs, adds the numbers to its list and recounts them;
 * closing clears SendMs.IsLeading.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 选择 Excel 中的手机号码列：确定后 myDt 为号码列；由发送短信窗口打开时号码直接加入其号码列表
    /// </summary>
    public partial class ExcelColSelect : Form
    {
        /// <summary>
        /// Excel 文件路径，由调用方在显示前设置
        /// </summary>
        public static string ExcelPath = "";
        /// <summary>
        /// 选中的手机号码列；未确定时为 null
        /// </summary>
        public DataTable myDt = null;
        private SendMs ownerSendMs = null;
        /// <summary>
        /// Sheet data from the last Filldgv call; OK does nothing while it is null.
        /// </summary>
        private DataTable dataDt = null;
        /// <summary>
        /// False while loadExcel refills the sheet list, and the title checkbox handler ignores
        /// changes then, so loadSheet cannot re-enter itself.
        /// </summary>
        private bool binded = false;

        public ExcelColSelect()
        {
            InitializeComponent();
        }

        public ExcelColSelect(SendMs owner)
            : this()
        {
            ownerSendMs = owner;
        }

        private void ExcelColSelect_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            skinContainer.skinDgv(dataGridView1);
            // This is the only entry, and setField refuses a value another row already holds, so
            // only one row can become the phone field.
            cmbField.Items.Add(Constant.MOBILEPHONE);
            loadSheet();
        }

        private void loadSheet()
        {
            binded = false;
            DALFactory.ExcelColSelect.loadExcel(checkBoxTitle, ExcelPath, cmbSheetName);
            binded = true;
            filldgv();
        }

        private void filldgv()
        {
            dataDt = DALFactory.ExcelColSelect.Filldgv(dataGridView1, binded, cmbSheetName, checkBoxTitle, ExcelPath);
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Column 0 holds the tick, and showFieldBox casts it to bool, so a null here would
                // land in its catch.
                dataGridView1[0, i].Value = false;
            }
        }

        private void checkBoxTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (binded)
            {
                loadSheet();
            }
        }

        private void cmbSheetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            filldgv();
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            showFieldBox(dataGridView1, cmbField);
        }

        /// <summary>
        /// 勾选行的第二列上显示字段下拉框，其余位置隐藏它（ExcelMs 也用）
        /// </summary>
        internal static void showFieldBox(DataGridView dataGridView1, ComboBox cmbField)
        {
            try
            {
                // No current cell or a null tick throws here, and the catch then just hides the
                // box.
                int cIndex = dataGridView1.CurrentCell.ColumnIndex;
                int rIndex = dataGridView1.CurrentCell.RowIndex;
                if (cIndex == 1 && (bool)dataGridView1[0, rIndex].Value)
                {
                    // The rectangle is relative to the grid, so the grid's Left and Top are added:
                    // a grid at (8,40) with the cell at (120,22) puts the box at (128,62).
                    Rectangle rec = dataGridView1.GetCellDisplayRectangle(cIndex, rIndex, false);
                    cmbField.Left = dataGridView1.Left + rec.Left;
                    cmbField.Top = dataGridView1.Top + rec.Top;
                    cmbField.Width = rec.Width;
                    cmbField.Visible = true;
                    cmbField.BringToFront();
                }
                else
                {
                    cmbField.Visible = false;
                }
            }
            catch
            {
                cmbField.Visible = false;
            }
        }

        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            setField(dataGridView1, cmbField, "字段不能重复！");
        }

        /// <summary>
        /// 把下拉框选的字段写入当前行；已被其他行选用时提示 repeated（ExcelMs 也用）
        /// </summary>
        internal static void setField(DataGridView dataGridView1, ComboBox cmbField, string repeated)
        {
            if (dataGridView1.CurrentCell == null || cmbField.SelectedIndex == -1)
                return;
            int rowIndex = dataGridView1.CurrentCell.RowIndex;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // A match on another row shows the tip and leaves the current row unchanged.
                if (i != rowIndex && cmbField.Text == dataGridView1[1, i].Value.ToString())
                {
                    PopupTip.tipOK(repeated);
                    return;
                }
            }
            dataGridView1[1, rowIndex].Value = cmbField.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a tick still in edit so getMobilePos reads the latest state.
            dataGridView1.EndEdit();
            int pos = DALFactory.ExcelColSelect.getMobilePos(dataGridView1);
            // A -1 from getMobilePos or missing sheet data leaves the dialog open with myDt still
            // null.
            if (pos == -1 || dataDt == null)
                return;
            myDt = DALFactory.ExcelColSelect.getMobliePhone(pos, dataDt);
            if (myDt != null && ownerSendMs != null)
            {
                sendMs.ExcelMobilePhonebind(ownerSendMs.checkedListBoxPhone, myDt, true);
                sendMs.TotalTel(ownerSendMs.checkedListBoxPhone, ownerSendMs.lbltelStatus, 0);
            }
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExcelColSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 号码导入结束，下次进度窗口显示发送标题
            SendMs.IsLeading = false;
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is marked handled, while the grid keeps its default AllowUserToDeleteRows.
            if (e.KeyData == Keys.Delete)
                e.Handled = true;
        }
    }
}
