/*
 * Lists an Excel workbook's sheets in a combo box, loads the chosen sheet, shows one grid row per
 * sheet column with a tick cell and a tag cell, then finds the ticked column tagged as mobile
 * phone or client name and cuts it out of the sheet data. getDistinctExcelCol binds a heading
 * table to the grid but returns the sheet rows, which getMobliePhone and getName index by a column
 * position such as the row index getMobilePos or getNamePos found. Failures mostly become false,
 * null or -1.
 */
using System;
using System.Windows.Forms;
using System.Data;
using IXLETOR.Business;

namespace IXLETOR.DALFactory
{
    class ExcelColSelect
    {
        //加载所有的sheet到选项之中
        public static bool loadExcel(CheckBox clbhdr, string path, ComboBox cmbWorkSheet)    //加载Excel
        {
            // Any exception from filling the sheet list, such as an unreadable path, is swallowed
            // and reported only as false.
            try
            {
                string isTitle;
                //判断点击时是否打上了勾，如果打上了勾，则表格的首行为列名
                if (clbhdr.Checked)
                {
                    isTitle = "yes";
                }
                else
                {
                    isTitle = "no";
                }

                sendMs.FillExcelSheet(path, isTitle, cmbWorkSheet); //给combox的下拉框赋值表格的所有sheet名字
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static DataTable Filldgv(DataGridView dgv, bool bd, ComboBox cmbWorkSheet, CheckBox ckbTitle, string ExcelPath)   //DataGridView的维护
        {
            DataTable dt = null;
            try
            {
                // Nothing loads unless a sheet is selected and bd is true; otherwise, or on any
                // exception, the method returns null.
                if (cmbWorkSheet.SelectedIndex != -1 && bd)
                {
                    string sheetName = cmbWorkSheet.SelectedValue.ToString();
                    string isheadName;
                    if (ckbTitle.Checked)
                    {
                        isheadName = "Yes";
                    }
                    else
                    {
                        isheadName = "No";
                    }
                    dt = getDistinctExcelCol(ExcelPath, isheadName, sheetName, dgv);
                }
            }
            catch
            {

            }
            return dt;
        }

        public static DataTable getDistinctExcelCol(string path, string ishead, string sName, DataGridView dgv)  //获取excel去重列名
        {
            try
            {
                // dtB holds the sheet rows and newdb, built from it, is what the grid shows; the
                // caller gets dtB, not the grid table.
                DataTable dtB = Note.getDistinctExcelSheetData(path, ishead, sName);
                DataTable newdb = Note.getExcelHead(dtB, ishead);

                dgv.DataSource = newdb;
                dgv.DefaultCellStyle.BackColor = System.Drawing.Color.White;  //设置单元格的默认颜色

                // Clears the tag cell of each row so no column starts tagged; getMobilePos and
                // getNamePos compare this cell.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv[1, i].Value = "";
                }

                // Locks the tag and third columns so only the tick column stays editable; with
                // fewer columns the whole grid is read-only.
                if (dgv.Columns.Count >= 2)
                {
                    dgv.Columns[2].ReadOnly = true;
                    dgv.Columns[1].ReadOnly = true;
                }
                else
                {
                    dgv.ReadOnly = true;
                }
                return dtB;
            }
            catch (Exception ex)
            {
                PopupTip.tipError(ex.Message);
            }
            return null;
        }
        public static int getMobilePos(DataGridView dgv)//获取选中手机号码列下标
        {
            int num = -1;
            try
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // The tick cell is cast straight to bool, so an empty or non-bool cell throws;
                    // the empty catch then returns -1 with no tip.
                    if ((bool)dgv[0, i].Value && dgv[1, i].Value.ToString() == Constant.MOBILEPHONE)
                    {
                        // The first ticked match wins; later rows with the same tag are ignored.
                        num = i;
                        break;
                    }
                }

                if (num == -1)
                {
                    PopupTip.tipOK("请先设置" + Constant.MOBILEPHONE);
                }
            }
            catch
            { }
            return num;
        }
        public static int getNamePos(DataGridView dgv)      //获取名称列小标
        {
            int num = -1;
            try
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if ((bool)dgv[0, i].Value && dgv[1, i].Value.ToString() == Constant.CLIENTNAME)
                    {
                        num = i;
                        break;
                    }
                }
                if (num == -1)
                {
                    PopupTip.tipOK("请先设置" + Constant.CLIENTNAME);
                }
            }
            catch
            { }
            return num;
        }
        public static DataTable getMobliePhone(int mobliePos, DataTable dataDt)//取出手机号码列
        {
            try
            {
                DataView dv = dataDt.DefaultView;
                // false keeps every row, duplicates included, in a one-column table; a position
                // out of range throws and yields null.
                DataTable dtB = dv.ToTable(false, dataDt.Columns[mobliePos].ColumnName);
                return dtB;
            }
            catch
            {
                return null;
            }
        }
        public static DataTable getName(int namePos, DataTable dataDt)     //按名称去重
        {
            try
            {
                DataView dv = dataDt.DefaultView;
                // true makes the rows distinct: names A, A, B come back as two rows, A and B.
                DataTable dtB = dv.ToTable(true, dataDt.Columns[namePos].ColumnName);
                return dtB;
            }
            catch
            {
                return null;
            }
        }
    }
}
