/*
 * Maps columns of an Excel sheet to the system fields for phone number, message text and send
 * time, then previews, sends or saves the messages as drafts. Opening a file fills the sheet list,
 * and filldgv reloads the column grid whenever the sheet or the header-row setting changes; moving
 * between grid cells shows cmbField so a field can be assigned to a column. Each action first runs
 * prepareExcelMs, which checks the grid through sendMs.ExcelOk and fills the static fields that
 * the preview window and the send and draft calls read. Long-message mode and page numbering are
 * offered as alternatives, chosen at load from Constant.longsmsfeelen.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// Excel短信：把工作单的列对应到手机号码、短信内容、发送时间后预览、发送或存草稿。
    /// 预览窗口（msType 3）读取下列静态字段。
    /// </summary>
    public partial class ExcelMs : Form
    {
        //页码格式
        public static string ft = "";
        //[号码, 内容, 定时时间]
        public static string[,] telContent;
        /// <summary>
        /// Set to "1" each time preparation succeeds.
        /// </summary>
        public static string msCount = "";
        /// <summary>
        /// Copied from ckbLongMs on each preparation; it selects the long-message path in both
        /// preparation and sending.
        /// </summary>
        public static bool isLong;

        private string filePath = "";
        /// <summary>
        /// Cleared before FillExcelSheet and set after it, so selection events raised while the
        /// sheet list is refilled skip filldgv; the grid is then loaded once explicitly.
        /// </summary>
        private bool binded;

        public ExcelMs()
        {
            InitializeComponent();
        }

        private void ExcelMs_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            skinContainer.skinDgv(dataGridView1);
            cmbField.Items.AddRange(new object[] { Constant.TEL_NAME, Constant.CONTENT_NAME, Constant.SENDTIME_NAME });
            // Preselects the first page format, so ft is not empty when page numbering is checked
            // without choosing a format.
            comboBoxPage.Text = comboBoxPage.Items[0].ToString();
            //长短信模式与加入页码二选一
            if (Constant.longsmsfeelen > 0)
            {
                ckbLongMs.Enabled = true;
                ckbPage.Enabled = false;
            }
            else
            {
                ckbLongMs.Enabled = false;
                ckbPage.Enabled = true;
            }
        }

        private string getHdr()
        {
            // Every sheet read uses this flag, which is why toggling checkBoxTitle reloads the
            // grid.
            return checkBoxTitle.Checked ? "Yes" : "No";
        }

        private void btnOpenExcel_Click(object sender, EventArgs e)
        {
            // The matching call after the dialog runs even when opening throws, because the catch
            // swallows the exception.
            skinContainer.SkinWindowSet(this.Handle, 2);
            openFileDialogExcel.Filter = "Excel文件(*.xls);Excel2007(*.xlsx);Wps文件(*.et)|*.xls;*.xlsx;*.et;";
            openFileDialogExcel.FileName = "";
            try
            {
                if (openFileDialogExcel.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialogExcel.FileName;
                    binded = false;
                    sendMs.FillExcelSheet(filePath, getHdr(), cmbSheetName);
                    binded = true;
                    filldgv();
                }
            }
            catch (Exception ex)
            {
                DALFactory.NoteImport.WriteErrLog("打开Excel文件时出现异常！", ex);
            }
            skinContainer.SkinWindowSet(this.Handle, 3);
        }

        private void filldgv()
        {
            if (cmbSheetName.SelectedIndex != -1 && binded)
            {
                sendMs.getExcelCol(filePath, getHdr(), cmbSheetName.SelectedValue.ToString(), dataGridView1);
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // After each reload every column's select box is unchecked, so no selection
                    // carries over from the previous sheet or header setting.
                    dataGridView1[0, i].Value = false;
                }
            }
        }

        private void cmbSheetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            filldgv();
        }

        private void checkBoxTitle_CheckedChanged(object sender, EventArgs e)
        {
            filldgv();
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            ExcelColSelect.showFieldBox(dataGridView1, cmbField);
        }

        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExcelColSelect.setField(dataGridView1, cmbField, "系统字段不能重复！");
        }

        private void ckbPage_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxPage.Enabled = ckbPage.Checked;
        }

        //准备发送数据
        private bool prepareExcelMs()
        {
            if (filePath == "" || cmbSheetName.SelectedIndex == -1)
            {
                PopupTip.tipOK("请先打开Excel文件！");
                return false;
            }
            // Commits a pending checkbox edit so ExcelOk sees the grid's current state.
            dataGridView1.EndEdit();
            string ok = sendMs.ExcelOk(dataGridView1);
            if (ok != "OK")
            {
                PopupTip.tipOK(ok);
                return false;
            }
            // ft is empty when page numbering is off, and the send and draft calls receive it as
            // is.
            ft = ckbPage.Checked ? comboBoxPage.Text : "";
            isLong = ckbLongMs.Checked;
            string sheet = cmbSheetName.SelectedValue.ToString();
            if (isLong)
            {
                // The long-message view always receives true as its last argument, while the
                // normal view gets the page-numbering choice.
                telContent = sendMs.prepareExcelLongView(dataGridView1, filePath, getHdr(), sheet, true);
            }
            else
            {
                telContent = sendMs.prepareExcelView(dataGridView1, filePath, getHdr(), sheet, ckbPage.Checked);
            }
            // A null result aborts the action; telContent is left null in that case.
            if (telContent == null)
                return false;
            msCount = "1";
            return true;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (prepareExcelMs())
            {
                MessagePreview msPreview = new MessagePreview();
                MessagePreview.msType = 3;//Excel短信预览
                msPreview.ShowDialog();
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Only sending is blocked offline; preview and draft still work.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            if (!prepareExcelMs())
                return;
            this.Cursor = Cursors.WaitCursor;
            bool sent = false;
            if (isLong)
            {
                // Sending happens only after the balance check passes; otherwise sent stays false
                // and the form stays open.
                if (sendMs.ExcelMsLongBalance(telContent))
                {
                    sendMs.sendExcelMsLong(telContent);
                    sent = true;
                }
            }
            else
            {
                if (sendMs.ExcelMsBalance(telContent, ft))
                {
                    sendMs.sendExcelMs(telContent, ft);
                    sent = true;
                }
            }
            this.Cursor = Cursors.Arrow;
            // The form closes only after a send was made and Constant.isClose is set.
            if (sent && Constant.isClose)
                this.Close();
        }

        private void btnDraft_Click(object sender, EventArgs e)
        {
            if (prepareExcelMs())
            {
                sendMs.saveExcelDraft(telContent, ft);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled stops the grid's default Delete handling from removing
            // column rows.
            if (e.KeyData == Keys.Delete)
                e.Handled = true;
        }
    }
}
