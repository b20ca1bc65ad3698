/*
 * Exports to an .xls file the records of one message box whose send time falls in the picked date
 * range. The box table name comes from the constructor, by default FormJXT.BoxName2. A name
 * starting with JXT_MM is queried here in getImportTimeMM and written by NoteImport.SaveExcelMM,
 * while any other name goes to NoteBox for both the query and the write.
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
    /// 按时间导出：把一个短信箱或彩信箱在所选日期范围内的记录导出为 Excel
    /// </summary>
    public partial class SelectTime : Form
    {
        //要导出的信箱表名
        private string boxName;

        /// <summary>
        /// 彩信箱：信箱名取自 FormJXT.BoxName2
        /// </summary>
        public SelectTime()
            : this(FormJXT.BoxName2)
        {
        }

        public SelectTime(string box)
        {
            InitializeComponent();
            boxName = box;
        }

        private void SelectTime_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            skinContainer.skinDTP(dtpBegin);
            skinContainer.skinDTP(dtpEnd);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (boxName == null || boxName == "")
            {
                PopupTip.tipOK("请先选择信箱！");
                return;
            }
            DateTime from = dtpBegin.Value.Date;
            // The end is pushed to the last second of its day, so picking the same day twice gives
            // 00:00:00 to 23:59:59 of that day. from exceeds to only when the start day is after
            // the end day.
            DateTime to = dtpEnd.Value.Date.AddDays(1).AddSeconds(-1);
            if (from > to)
            {
                PopupTip.tipOK("开始时间不能大于结束时间！");
                return;
            }
            bool isMM = boxName.StartsWith("JXT_MM", StringComparison.OrdinalIgnoreCase);
            DataTable dt = isMM ? getImportTimeMM(boxName, from, to) : NoteBox.getImportTimeSM(boxName, from, to);
            // getImportTimeMM returns null when its query throws.
            if (dt == null)
            {
                PopupTip.tipOK("暂无记录可导出！");
                return;
            }
            // Clears a name left from an earlier showing of the dialog.
            saveFileDialogTime.FileName = "";
            saveFileDialogTime.Filter = "Excel 工作簿 (*.xls)|*.xls";
            if (saveFileDialogTime.ShowDialog() == DialogResult.OK)
            {
                if (isMM)
                {
                    DALFactory.NoteImport.SaveExcelMM(dt, "", saveFileDialogTime.FileName, "sheet1");
                    PopupTip.tipOK("导出记录完毕！共导出" + dt.Rows.Count.ToString() + "条记录！");
                }
                else
                {
                    NoteBox.ImportSM(dt, saveFileDialogTime.FileName);
                }
                // The form closes only after a file was chosen; cancelling the dialog leaves it
                // open.
                this.Close();
            }
        }

        //彩信箱按时间查询
        private static DataTable getImportTimeMM(string box, DateTime dtFrom, DateTime dtTo)
        {
            // The two ? markers are positional: OleDb binds parameters in the order they are
            // added, so dtFrom must be added first. BETWEEN includes both ends.
            string sql = "SELECT b.MobilePhone as 手机号码, a.MsTitle as 彩信标题, a.SendTime as 发送时间 from " + box +
                " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.SendTime between ? and ?";
            OleDbConnection conn = DbConnect.getConnection();
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Parameters.Add("?", OleDbType.Date).Value = dtFrom;
                cmd.Parameters.Add("?", OleDbType.Date).Value = dtTo;
                DataTable dt = new DataTable();
                new OleDbDataAdapter(cmd).Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                DALFactory.NoteImport.WriteErrLog("彩信按时间导出查询出错！", ex);
                return null;
            }
            finally
            {
                // Runs on success and on error alike, after the return value is set.
                conn.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
