/*
 * Lets the user open an Excel, Excel 2007 or WPS sheet file, pick a sheet, and import its rows
 * into the chosen address-book group. Opening a file fills cmbSheetName, and filldgv then loads
 * the selected sheet into the grid and keeps its table in myNoteDt, which the import button
 * requires. Every read passes the header flag "Yes", so the first row is always taken as field
 * names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 导入通讯录（模板）：模板第一行是通讯录字段名称（必须有"手机号码"），各列按名称导入所选分组；
    /// 手机号码不合法的行不导入，计入失败条数。
    /// </summary>
    public partial class ExcelMould : Form
    {
        /// <summary>
        /// Set on each successful open and reused by filldgv whenever the sheet selection changes.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Stays false until the first file's sheet list is filled, so sheet-selection events
        /// raised before that do not read a file.
        /// </summary>
        private bool binded;
        /// <summary>
        /// Null until a sheet is loaded; the import button refuses to run while it is null.
        /// </summary>
        private DataTable myNoteDt;

        public ExcelMould()
        {
            InitializeComponent();
        }

        private void ExcelMould_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            ExcelImport.loadGroup(cmbGroup);
            //目标分组取自 FormJXT.GName（右击的分组）
            if (FormJXT.GName != "")
            {
                cmbGroup.Text = "";
                cmbGroup.Text = FormJXT.GName;
            }
        }

        private void btnOpenExcel_Click(object sender, EventArgs e)
        {
            openFileDialogExcel.Filter = "Excel文件(*.xls);Excel2007(*.xlsx);Wps文件(*.et)|*.xls;*.xlsx;*.et;";
            openFileDialogExcel.FileName = "";
            try
            {
                if (openFileDialogExcel.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialogExcel.FileName;
                    sendMs.FillExcelSheet(filePath, "Yes", cmbSheetName);
                    binded = true;
                    filldgv();
                    // Import becomes possible only after a file has been opened.
                    btnImportNote.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("打开Excel文件时出现异常！", ex);
            }
        }

        private void filldgv()
        {
            if (cmbSheetName.SelectedIndex != -1 && binded)
            {
                //没有"手机号码"列的工作单返回 null
                myNoteDt = sendMs.getExcelColMould(filePath, "Yes", cmbSheetName.SelectedValue.ToString(), dataGridView1);
            }
        }

        private void cmbSheetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            filldgv();
        }

        private void btnImportNote_Click(object sender, EventArgs e)
        {
            string gId;
            try
            {
                // With no group selected SelectedValue is null, so ToString throws and the catch
                // shows the tip instead.
                gId = cmbGroup.SelectedValue.ToString();
            }
            catch
            {
                PopupTip.tipOK("您还没有选择分组！");
                return;
            }
            if (myNoteDt == null)
            {
                PopupTip.tipOK("该工作单不是通讯录模板，模板第一行须为通讯录字段名称并包含【" + Constant.MOBILEPHONE + "】！");
                return;
            }
            // The form closes right after the import call returns.
            ExcelImport.ImportNoteMould(dataGridView1, myNoteDt, gId, "Yes");
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
