/*
 * Handles a group of FormJXT events: previewing a multimedia message, exporting or resending short
 * messages, copying contacts into another group, moving group nodes by drag and drop, and a few
 * dialogs and a scrolling label. The preview path extracts a message's files into timestamped
 * folders, finds its .smil entry with ListFiles and hands both paths to MultimsPreview through
 * static fields. Static FormJXT fields such as BoxName, datagridviewCid, transmitContent, tranTel
 * and tranAtTime carry state between these handlers and the helpers they call. Every database step
 * passes a SQL string built in place to DbConnect or fMNote. A group move runs ItemDrag, then
 * DragEnter, then DragDrop.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;

using System.Security.Cryptography;
using IXLETOR.Business;
using IXLETOR.DALFactory;
using System.Data;
using IXLETOR.WinForm;

namespace IXLETOR.WinForm
{
    public partial class FormJXT : Form
    {
        /// <summary>
        /// Runs only when exactly one row of dataGridViewMessage2 is selected. Any exception from
        /// reading the cell, creating folders, extracting or showing the preview goes to
        /// WriteErrLog and is not shown to the user.
        /// </summary>
        private void dataGridViewMessage2_DoubleClick(object sender, EventArgs e)
        {
            // MsgOrPre is reached through the type name on the next line, so it is a static field
            // and both lines set the same value.
            MsgOrPre = 1;
            IXLETOR.WinForm.FormJXT.MsgOrPre = MsgOrPre;
            if (dataGridViewMessage2.SelectedRows.Count == 1)
            {
                string strVts;
                string strBoxName;
                try
                {

                    // The sign comes from the row of CurrentCell, not from SelectedRows. A null
                    // CurrentCell or a null ViceTableSign value throws, and the catch below logs
                    // it.
                    strVts = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["ViceTableSign"].Value.ToString();
                    // BoxName2 is the default box table, and it is kept unless the mailbox column
                    // below names one of four known boxes.
                    strBoxName = BoxName2;

                    // strZipPath is the root folder under the startup path that holds the per-open
                    // strUnZipPath folder.
                    string strZipPath = Application.StartupPath + "\\Zip文件";
                    // Both stamps join Year, Month, Day, Minute and Second with hyphens, leaving
                    // out the hour and any zero padding. At minute 5 and second 7 the name ends in
                    // "-5-7", so opens at the same minute and second of different hours give the
                    // same folder name.
                    string strUnZipPath = Application.StartupPath + "\\Zip文件\\" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second;
                    string destFilrLong = Application.StartupPath + "\\UnZip文件\\" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second;

                    // Only the Zip root and destFilrLong are created here. strUnZipPath is handed
                    // to loadTel without being created first.
                    DirectoryInfo dirZip = new DirectoryInfo(strZipPath);
                    if (!dirZip.Exists)
                    {
                        dirZip.Create();
                    }
                    DirectoryInfo dirUnZip = new DirectoryInfo(destFilrLong);
                    if (!dirUnZip.Exists)
                    {
                        dirUnZip.Create();
                    }
                    // When the sixth column is named 信箱, the row's own 信箱 value picks the box
                    // table. Trim ignores surrounding spaces, and a value outside the four labels
                    // leaves strBoxName as BoxName2.
                    if (dataGridViewMessage2.Columns[5].Name.ToString() == "信箱")
                    {
                        string str2 = dataGridViewMessage2.Rows[dataGridViewMessage2.CurrentCell.RowIndex].Cells["信箱"].Value.ToString();
                        if (str2 != "" && str2.Trim() == "失败箱")
                        {
                            strBoxName = "JXT_MmFailedBox";
                        }
                        else if (str2 != "" && str2.Trim() == "草稿箱")
                        {
                            strBoxName = "JXT_MMDraftBox";
                        }
                        else if (str2 != "" && str2.Trim() == "已发送")
                        {
                            strBoxName = "JXT_MmSentBox";
                        }
                        else if (str2 != "" && str2.Trim() == "发信箱")
                        {
                            strBoxName = "JXT_MmOutBox";
                        }
                    }
                    // loadTel takes the sign, the box table and both folders. The next line
                    // expects the files it extracts to be in destFilrLong.
                    IXLETOR.DALFactory.MMSIndetail.loadTel(strVts, strBoxName, strUnZipPath, destFilrLong);
                    // When destFilrLong holds no .smil entry, urlpath is an empty string and is
                    // still passed to the preview.
                    string urlpath = ListFiles(destFilrLong);
                    // The static fields are set before the dialog is created. strFilePath ends
                    // with a backslash, so file names can be appended to it directly.
                    IXLETOR.WinForm.MultiMs.strSmilPath = urlpath;
                    IXLETOR.WinForm.MultiMs.strFilePath = destFilrLong + "\\";
                    IXLETOR.WinForm.MultimsPreview f = new IXLETOR.WinForm.MultimsPreview();
                    // ShowDialog is modal, so this handler waits here until the preview closes.
                    f.ShowDialog();

                }
                catch (Exception ex)
                {
                    string errMsg = "双击短信箱消息事件异常！";
                    IXLETOR.DALFactory.NoteImport.WriteErrLog(errMsg, ex);
                }
            }
        }

        private void 重新发送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }


        //导出短信箱中一条短信到excel
        private void 导出此条短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ViceTableSign of every selected row in dataGridViewMessage is collected in
            // selection order. With no selection the list is empty and is still passed to the
            // export call.
            ArrayList vtsList = new ArrayList();
            DataGridViewSelectedRowCollection selectedRows = dataGridViewMessage.SelectedRows;//获取已选中行
            for (int i = 0; i < selectedRows.Count; i++)
            {
                vtsList.Add(selectedRows[i].Cells["ViceTableSign"].Value.ToString());
            }

            // The default file name is the date (yyyy-MM-dd) followed by unpadded hour, minute and
            // second. 9:05:07 appends "957".
            saveFileDialogSMBox.FileName = DateTime.Now.ToString("yyyy-MM-dd") + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();

            // The filter comes from Constant.EXCELFILTER. Cancelling the dialog skips the export.
            saveFileDialogSMBox.Filter = Constant.EXCELFILTER;
            if (saveFileDialogSMBox.ShowDialog() == DialogResult.OK)
            {
                // The static FormJXT.BoxName picks the exporter: JXT_SMInBox uses
                // ImportPerSMInNew, and every other box uses ImportPerSMNew.
                if (FormJXT.BoxName == "JXT_SMInBox")
                {
                    NoteBox.ImportPerSMInNew(vtsList, saveFileDialogSMBox.FileName, FormJXT.BoxName);
                }
                else
                {
                    NoteBox.ImportPerSMNew(vtsList, saveFileDialogSMBox.FileName, FormJXT.BoxName);//导出所选中的短信
                }
            }   
        }

        private void notifyIconJXT_DoubleClick(object sender, EventArgs e)
        {
            // Restores the window from the tray icon: the state goes back to Normal, progressOnly
            // is activated, and then the form is shown.
            WindowState = FormWindowState.Normal;
            progressOnly.activeSelf();
            this.Show();
        }

        private void dataGridViewNote_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only an unmodified Delete is matched and
            // swallowed. Shift+Delete and similar combinations still reach the grid.
            if (e.KeyData == Keys.Delete)
            {  //如果有人想删除...  
                e.Handled = true;    //否决响应  
            }
        }

        private void dataGridViewMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule as the note grid: marking a bare Delete as handled stops the grid's own
            // handling of that key.
            if (e.KeyData == Keys.Delete)
            {  //如果有人想删除...  
                e.Handled = true;    //否决响应  
            }
        }

        private void 按时间导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the SelectTime dialog modally with the current BoxName.
            SelectTime frmts = new SelectTime(BoxName);
            frmts.ShowDialog();
        }

        /// <summary>
        /// Copies the contacts selected in dataGridViewNote into the group chosen in the combo box.
        /// It looks up the group id by name, loads the selected contacts, builds one INSERT per
        /// contact whose group column holds the new id, and runs all of them in one
        /// insertRowlibrary2 call. The combo items are then cleared, and the DropDown handler loads
        /// them again.
        /// </summary>
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ArrayList columncaption = new ArrayList();
            ArrayList fieldValues = new ArrayList();
            ArrayList sqlList = new ArrayList();

            string custInformation = "";//自定义信息

            string gname;
            string sex;
            string birthday = "";
            string nation;
            string yddh;
            string ddh;
            string qq;
            string msn;
            string email;
            string remark;
            string address;
            string company;
            string dept;
            string duty;
            string comphone;
            string comfax;
            string comemail;
            string comweb;
            string comaddress;
            string compostcode;
            string birthday2;


            string CustomFieldStr0 = "";
            string CustomFieldStr1 = "";
            string CustomFieldStr2 = "";
            string CustomFieldStr3 = "";
            string CustomFieldStr4 = "";
            string CustomFieldStr5 = "";
            string CustomFieldStr6 = "";
            string CustomFieldStr7 = "";
            string CustomFieldInt0 = "";
            string CustomFieldInt1 = "";
            string CustomFieldInt2 = "";
            string CustomFieldInt3 = "";
            string CustomFieldInt4 = "";
            string CustomFieldInt5 = "";
            string CustomFieldInt6 = "";
            string CustomFieldInt7 = "";
            string CustomFieldDT0 = "";
            string CustomFieldDT1 = "";
            string CustomFieldDT2 = "";
            string CustomFieldDT3 = "";
            string CustomFieldDT4 = "";
            string CustomFieldDT5 = "";
            string CustomFieldDT6 = "";
            string CustomFieldDT7 = "";
            string CustomFieldBL0 = "";
            string CustomFieldBL1 = "";
            string CustomFieldBL2 = "";
            string CustomFieldBL3 = "";
            string CustomFieldBL4 = "";
            string CustomFieldBL5 = "";
            string CustomFieldBL6 = "";
            string CustomFieldBL7 = "";

            // The chosen item's text is the group name and is matched against column 1 of
            // JXT_GroupInfo.
            string selectedGroup = this.toolStripComboBox1.Items[this.toolStripComboBox1.SelectedIndex].ToString();
            // GroupR stays -1 when no name matches. The loop does not stop at a match, so with
            // duplicate names the last one wins: rows (3, "A") and (7, "A") give 7.
            int GroupR = -1;
            int rowcount = 0;
            int count = 0;
            string selectedrow = "";
            // Column 0 is read as the group id and column 1 as the name, by position rather than
            // by column name.
            string customQueryStr = "select * from JXT_GroupInfo ";
            DataTable dttsc = DbConnect.gettable(customQueryStr);
            for (int i = 0; i < dttsc.Rows.Count; i++)
            {
                if (dttsc.Rows[i][1].ToString() == selectedGroup)
                {
                    GroupR = Convert.ToInt32(dttsc.Rows[i][0]);
                }
            }

            // With no current cell, rowcount stays 0, sqlstr stays empty, and an empty query
            // string is passed to gettable.
            if (dataGridViewNote.CurrentCell != null)
            {
                rowcount = dataGridViewNote.SelectedRows.Count;//获得已选择行数
                for (int i = 0; i < rowcount; i++)
                {
                    // Column 0 of each selected row is read as the contact CID. The static
                    // datagridviewCid ends up holding the last one, and the single-row query uses
                    // that value.
                    int rowindex = dataGridViewNote.SelectedRows[i].Index;//显示每一行的行号（已选）
                    FormJXT.datagridviewCid = dataGridViewNote[0, rowindex].Value.ToString();//获取该行对应的通知箱CID
                    selectedrow = selectedrow + FormJXT.datagridviewCid + ",";
                }
            }
            string sqlstr = "";
            // One selected row uses an equality test. Several rows use an IN list: CIDs 12 and 15
            // build "12,15,", which TrimEnd turns into "in (12,15)".
            if (rowcount == 1)
            {
                sqlstr = "select * from JXT_ClientInfo where CID=" + FormJXT.datagridviewCid;
            }
            else if (rowcount > 1)
            {
                sqlstr = "select * from JXT_ClientInfo where CID in (" + selectedrow.TrimEnd(',') + ")";
            }
            DataTable dt = DbConnect.gettable(sqlstr);
            // Builds one INSERT per contact row found. columncaption and fieldValues are refilled
            // from scratch for each contact.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                #region 查询增加的字段
                // Only rows with BasicField=0 are read. They are grouped by AFieldType below in
                // the order text, number, date, yes/no, and that order becomes the column order.
                string sqlfield = string.Format("SELECT CID, Display,AFieldCaption,AFieldType,afieldname  from JXT_CustomFields where BasicField=0");
                DataTable dtField2 = DbConnect.gettable(sqlfield);
                // Every case adds one fieldValues and one value, so columncaption[k] and fieldValues[k]
                // always describe the same field. Custom.getField and the SQL built below rely on
                // this pairing by index.
                DataRow[] select2 = dtField2.Select("AFieldType='文本'");
                // Within each type the order follows DataTable.Select. An afieldname outside the
                // eight listed cases adds neither a caption nor a value.
                for (int j = 0; j < select2.Length; j++)
                {
                    DataRow dr = select2[j];
                    switch (dr["afieldname"].ToString())
                    {
                        case "CustomFieldStr0":
                            CustomFieldStr0 = dt.Rows[i]["CustomFieldStr0"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr0);
                            break;
                        case "CustomFieldStr1":
                            CustomFieldStr1 = dt.Rows[i]["CustomFieldStr1"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr1);
                            break;
                        case "CustomFieldStr2":
                            CustomFieldStr2 = dt.Rows[i]["CustomFieldStr2"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr2);
                            break;
                        case "CustomFieldStr3":
                            CustomFieldStr3 = dt.Rows[i]["CustomFieldStr3"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr3);
                            break;
                        case "CustomFieldStr4":
                            CustomFieldStr4 = dt.Rows[i]["CustomFieldStr4"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr4);
                            break;
                        case "CustomFieldStr5":
                            CustomFieldStr5 = dt.Rows[i]["CustomFieldStr5"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr5);
                            break;
                        case "CustomFieldStr6":
                            CustomFieldStr6 = dt.Rows[i]["CustomFieldStr6"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr6);
                            break;
                        case "CustomFieldStr7":
                            CustomFieldStr7 = dt.Rows[i]["CustomFieldStr7"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldStr7);
                            break;
                    }
                }
                // Numeric custom fields: the value is the column's text form, copied as text.
                DataRow[] select3 = dtField2.Select("AFieldType='数字'");
                for (int j = 0; j < select3.Length; j++)
                {
                    DataRow dr = select3[j];
                    switch (dr["afieldname"].ToString())
                    {
                        case "CustomFieldInt0":
                            CustomFieldInt0 = dt.Rows[i]["CustomFieldInt0"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt0);
                            break;
                        case "CustomFieldInt1":
                            CustomFieldInt1 = dt.Rows[i]["CustomFieldInt1"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt1);
                            break;
                        case "CustomFieldInt2":
                            CustomFieldInt2 = dt.Rows[i]["CustomFieldInt2"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt2);
                            break;
                        case "CustomFieldInt3":
                            CustomFieldInt3 = dt.Rows[i]["CustomFieldInt3"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt3);
                            break;
                        case "CustomFieldInt4":
                            CustomFieldInt4 = dt.Rows[i]["CustomFieldInt4"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt4);
                            break;
                        case "CustomFieldInt5":
                            CustomFieldInt5 = dt.Rows[i]["CustomFieldInt5"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt5);
                            break;
                        case "CustomFieldInt6":
                            CustomFieldInt6 = dt.Rows[i]["CustomFieldInt6"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt6);
                            break;
                        case "CustomFieldInt7":
                            CustomFieldInt7 = dt.Rows[i]["CustomFieldInt7"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldInt7);
                            break;
                    }
                } 
                // Date custom fields are copied as the column's ToString text, so the stored
                // format follows the current culture's date formatting.
                DataRow[] select4 = dtField2.Select("AFieldType='日期'");
                for (int j = 0; j < select4.Length; j++)
                {
                    DataRow dr = select4[j];
                    switch (dr["afieldname"].ToString())
                    {
                        case "CustomFieldDT0":
                            CustomFieldDT0 = dt.Rows[i]["CustomFieldDT0"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT0);
                            break;
                        case "CustomFieldDT1":
                            CustomFieldDT1 = dt.Rows[i]["CustomFieldDT1"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT1);
                            break;
                        case "CustomFieldDT2":
                            CustomFieldDT2 = dt.Rows[i]["CustomFieldDT2"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT2);
                            break;
                        case "CustomFieldDT3":
                            CustomFieldDT3 = dt.Rows[i]["CustomFieldDT3"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT3);
                            break;
                        case "CustomFieldDT4":
                            CustomFieldDT4 = dt.Rows[i]["CustomFieldDT4"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT4);
                            break;
                        case "CustomFieldDT5":
                            CustomFieldDT5 = dt.Rows[i]["CustomFieldDT5"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT5);
                            break;
                        case "CustomFieldDT6":
                            CustomFieldDT6 = dt.Rows[i]["CustomFieldDT6"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT6);
                            break;
                        case "CustomFieldDT7":
                            CustomFieldDT7 = dt.Rows[i]["CustomFieldDT7"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldDT7);
                            break;
                    }
                }  
                // Yes/no custom fields are copied as the column's ToString text.
                DataRow[] select5 = dtField2.Select("AFieldType='是否'");
                for (int j = 0; j < select5.Length; j++)
                {
                    DataRow dr = select5[j];
                    switch (dr["afieldname"].ToString())
                    {
                        case "CustomFieldBL0":
                            CustomFieldBL0 = dt.Rows[i]["CustomFieldBL0"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL0);
                            break;
                        case "CustomFieldBL1":
                            CustomFieldBL1 = dt.Rows[i]["CustomFieldBL1"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL1);
                            break;
                        case "CustomFieldBL2":
                            CustomFieldBL2 = dt.Rows[i]["CustomFieldBL2"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL2);
                            break;
                        case "CustomFieldBL3":
                            CustomFieldBL3 = dt.Rows[i]["CustomFieldBL3"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL3);
                            break;
                        case "CustomFieldBL4":
                            CustomFieldBL4 = dt.Rows[i]["CustomFieldBL4"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL4);
                            break;
                        case "CustomFieldBL5":
                            CustomFieldBL5 = dt.Rows[i]["CustomFieldBL5"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL5);
                            break;
                        case "CustomFieldBL6":
                            CustomFieldBL6 = dt.Rows[i]["CustomFieldBL6"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL6);
                            break;
                        case "CustomFieldBL7":
                            CustomFieldBL7 = dt.Rows[i]["CustomFieldBL7"].ToString();
                            columncaption.Add(dr["AFieldCaption"].ToString());
                            fieldValues.Add(CustomFieldBL7);
                            break;
                    }
                } 
                #endregion
                // The fixed contact columns are read by name from the loaded row. Any column
                // missing from JXT_ClientInfo throws here.
                gname = dt.Rows[i]["ClientName"].ToString();
                sex = dt.Rows[i]["Sex"].ToString();
                // A NULL birthday is copied as empty, which insertRowlibrary2 stores as NULL.
                birthday = Convert.IsDBNull(dt.Rows[i]["Birthday"]) ? "" : dt.Rows[i]["Birthday"].ToString();//为数据库中的NULL做处理
                nation = dt.Rows[i]["ClientNationID"].ToString();//身份证
                yddh = dt.Rows[i]["MobilePhone"].ToString();
                ddh = dt.Rows[i]["TelPhone"].ToString();
                qq = dt.Rows[i]["ClientQQ"].ToString();
                // GroupID is read into selectedrow, but the group column below is filled from
                // GroupR, which puts the copy into the chosen group.
                selectedrow = dt.Rows[i]["GroupID"].ToString();
                msn = dt.Rows[i]["ClientMSN"].ToString();
                email = dt.Rows[i]["ClientEmail"].ToString();
                remark = dt.Rows[i]["Remark"].ToString();
                address = dt.Rows[i]["ClientAddress"].ToString();
                company = dt.Rows[i]["CompanyName"].ToString();
                dept = dt.Rows[i]["ClientDept"].ToString();
                duty = dt.Rows[i]["ClientDuty"].ToString();
                comphone = dt.Rows[i]["CompanyPhone"].ToString();
                comfax = dt.Rows[i]["CompanyFax"].ToString();
                comemail = dt.Rows[i]["CompanyEmail"].ToString();
                comweb = dt.Rows[i]["CompanyWeb"].ToString();
                comaddress = dt.Rows[i]["CompanyAddress"].ToString();
                compostcode = dt.Rows[i]["CompanyPostalCode"].ToString();
                birthday2 = dt.Rows[i]["Lunarbirthday"].ToString();
                // The fixed captions follow the custom ones, each paired with its value. 分组
                // receives GroupR, which is -1 when no group name matched.
                columncaption.Add("姓名");
                fieldValues.Add(gname);
                columncaption.Add("身份证号");
                fieldValues.Add(nation);
                columncaption.Add("手机号码");
                fieldValues.Add(yddh);
                columncaption.Add("QQ号码");
                fieldValues.Add(qq);
                columncaption.Add("分组");
                fieldValues.Add(GroupR);
                columncaption.Add("家庭地址");
                fieldValues.Add(address);
                columncaption.Add("公司名称");
                fieldValues.Add(company);
                columncaption.Add("部门");
                fieldValues.Add(dept);
                columncaption.Add("职务");
                fieldValues.Add(duty);
                columncaption.Add("公司电话");
                fieldValues.Add(comphone);
                columncaption.Add("公司地址");
                fieldValues.Add(comaddress);
                columncaption.Add("备注");
                fieldValues.Add(remark);

                columncaption.Add("性别");
                fieldValues.Add(sex);
                columncaption.Add("出生日期");
                fieldValues.Add(birthday.ToString());
                columncaption.Add("私人电话");
                fieldValues.Add(ddh);
                columncaption.Add("私人MSN");
                fieldValues.Add(msn);
                columncaption.Add("电子邮箱");
                fieldValues.Add(email);
                columncaption.Add("公司传真");
                fieldValues.Add(comfax);
                columncaption.Add("公司邮箱");
                fieldValues.Add(comemail);
                columncaption.Add("公司网址");
                fieldValues.Add(comweb);
                columncaption.Add("公司邮编");
                fieldValues.Add(compostcode);

                columncaption.Add("农历生日");
                fieldValues.Add(birthday2);
                // Custom.getField maps the display captions to column names in the same order.
                // chname[j] pairs with fieldValues[j].
                ArrayList chname = Custom.getField(columncaption);
                int length = chname.Count;
                // The column list and the values list are both driven by length = chname.Count.
                // This assumes getField returns one name per fieldValues.
                string sql = "insert into JXT_ClientInfo (" + chname[0].ToString();
                // Joins the column names with commas after the first one.
                for (int j = 1; j < length; j++)
                {
                    sql = sql + "," + chname[j].ToString();
                }
                // Each value goes through ToDBC and then has its single quotes doubled, and the
                // values are joined with "','". For example, a'b and c give ('a''b','c'). GroupR
                // is written as a quoted string too.
                sql = sql + ") values('" + pulic.ToDBC(fieldValues[0].ToString()).Replace("'", "''");
                for (int j = 1; j < length; j++)
                {
                    sql = sql + "','" + pulic.ToDBC(fieldValues[j].ToString()).Replace("'", "''");
                }
                sql = sql + "')";
                // ToDBC runs once more over the whole statement after escaping, so the SQL
                // keywords and the already escaped values pass through it a second time.
                sql = pulic.ToDBC(sql);
                sqlList.Add(sql);
                // count counts the statements built, that is, the contact rows found, and not the
                // rows actually inserted.
                count++;

                // The lists are reset so the next contact starts with empty, aligned fieldValues and
                // value lists.
                columncaption = new ArrayList();
                fieldValues = new ArrayList();
                chname = new ArrayList();
            }
            // The statements are turned into a string array for the batch call. With nothing
            // selected the array is empty.
            string[] sqlSb = (string[])sqlList.ToArray(typeof(string));
            DbConnect.insertRowlibrary2(sqlSb);
            // The failure figure is rowcount minus count. With 3 selected rows and 2 contacts
            // found, the message reports 2 copied and 1 failed. A failure inside insertRowlibrary2
            // does not change either figure.
            PopupTip.tipOK("复制成功" + count + "条，失败" + (rowcount - count) + "条！");
            contextMenuStripdgvNote.Hide();
            // The items are cleared after use, and the DropDown handler refills them each time the
            // list opens.
            this.toolStripComboBox1.Items.Clear();
        }

        private void toolStripComboBox1_DropDown(object sender, EventArgs e)
        {
            // The items are reloaded on every opening, so groups added since the last opening
            // appear.
            this.toolStripComboBox1.Items.Clear();
            Custom.loadTscb(toolStripComboBox1);
        }

        #region // 移动节点

        /// <summary>
        /// 当鼠标经过treeview控件时候，需要移动的节点
        /// </summary>
        private void treeViewNote_DragDrop(Object sender, DragEventArgs e)
        {
            // 获取节点
            // e.Data.GetData(type)：表示数据的类型
            TreeNode newNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
            // Only a group without child nodes can be moved, and a refused move shows a tip.
            if (newNode.Nodes.Count > 0)
            {
                PopupTip.tipOK("请先移动其子节点！");
                return;
            }
            // ((TreeView)sender).PointToClient 计算 Point 相对于客户端区域左上角的位置。
            Point p = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            //确定到位的节点   TreeView.GetNodeAt获取位于指定的 Point 位置的 TreeNode
            TreeNode TargetNode = treeViewNote.GetNodeAt(p);
            // This Tag check runs after the child check. A Tag that does not parse as an integer
            // throws here.
            if (Convert.ToInt32(newNode.Tag.ToString()) == -1)
            {
                PopupTip.tipOK("该节点不能够移动至其他位置！");
                return;
            }
            // Dropping on empty space, which gives a null node, or on the node's current parent
            // ends the move without a message.
            if (TargetNode == null || newNode.Parent == TargetNode)
            {
                return;
            }
            // Clone():用于创建当前实例的一个副本
            // 克隆要移动的节点
            TreeNode newNodeClone = (TreeNode)newNode.Clone();

            //弹出提示：你确定要拖动移到【xx】目录下吗？ 
            if (MessageBox.Show("您确定要将【" + newNode.Text + "】移动到【" + TargetNode.Text + "】目录下吗？",
               "移动目录", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The names are compared after the user confirms, so dropping onto any node with the
            // same text is refused, not only onto the node itself.
            if (newNode.Text == TargetNode.Text)
            {
                PopupTip.tipOK("操作有误，请重新操作！");
                return;
            }
            //添加成功进行拖拉操作
            TargetNode.Nodes.Insert(TargetNode.Nodes.Count, newNodeClone);
            string sqlGroup = "";
            // A target whose Tag is -1 stands for the top level and is stored as ParentID 0. Any
            // other target's Tag is used as the parent id.
            if (Convert.ToInt32(TargetNode.Tag) == -1)
            {
                sqlGroup = "insert into JXT_GroupInfo (GroupName,ParentID)values('" + newNodeClone.Text.Replace("'", "''") + "','" + 0 + "')";
            }
            else
            {
                sqlGroup = "insert into JXT_GroupInfo (GroupName,ParentID)values('" + newNodeClone.Text.Replace("'", "''") + "','" + TargetNode.Tag + "')";
            }
            try
            {
                // An insert failure is reported and ends the move, so the group stays where it was.
                DbConnect.insertRow(sqlGroup);
            }
            catch (Exception)
            {
                //移动发生错误， 显示出来
                PopupTip.tipOK("系统异常，请重新操作！");
                newNodeClone.Remove();
                return;
            }
            // Order matters here: the clone is selected and the target expanded, then the original
            // node is removed and delNode2 gets its old Tag. Only after that are contacts moved to
            // the new id.
            treeViewNote.SelectedNode = newNodeClone;
            TargetNode.Expand();//展开这个节点
            newNode.Remove();
            fMNote.delNode2(Convert.ToInt32(newNode.Tag));
            // The new group id is found by name and parent (0 for the root, as inserted above). If
            // two sibling groups share that name, the result depends on what SelectGID returns.
            string selectgroup = "select GID from JXT_GroupInfo where GroupName= '" + newNodeClone.Text.Replace("'", "''") + "' and ParentID= " + (Convert.ToInt32(TargetNode.Tag) == -1 ? "0" : TargetNode.Tag);

            // A move is an insert of a new row plus removal of the old one, so the group gets a
            // new id. For example, group 9 moved under 4 becomes a row (name, 4); if SelectGID
            // returns 15, contacts with GroupID 9 are updated to 15.
            int newGid = fMNote.SelectGID(selectgroup);
            string updategroup = "Update JXT_ClientInfo set GroupID = " + newGid + " where GroupID=" + newNode.Tag;
            DbConnect.updatedata(updategroup);
            // The tree is then reloaded from JXT_GroupInfo ordered by GID, which rebuilds it from
            // the table.
            commonOperate.Load("select * from JXT_GroupInfo order by GID asc ", treeViewNote);
        }

        /// <summary>
        /// 拖动的tag放开的效果，此处的效果是鼠标按下时候的效果
        /// </summary>
        private void treeViewNote_DragEnter(Object sender, DragEventArgs e)
        {
            // The Move effect is set without checking the data format, so every drag over the tree
            // shows the move cursor.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// 主要用拖动，主要作用：按住鼠标不放就可以进行拖动
        /// </summary>
        private void treeViewNote_ItemDrag(Object sender, ItemDragEventArgs e)
        {
            // Starts the drag with the dragged TreeNode. The DragDrop handler reads it back by the
            // format name "System.Windows.Forms.TreeNode", the type's full name.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        #endregion

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        //帮助
        private void menuItem16_Click(object sender, EventArgs e)
        {
            // Opens ModifyList.txt through Help.ShowHelp with this form as parent.
            Help.ShowHelp(this, "ModifyList.txt");
        }

        private void menuItem17_Click(object sender, EventArgs e)
        {
            // Opens SystemTemplate as a modal dialog.
            SystemTemplate st = new SystemTemplate();
            st.ShowDialog();
        }

        private void timerRoll_Tick(object sender, EventArgs e)
        {
            // Moves the label 4 pixels left on each tick, and once it is fully off the left side
            // it starts again at panel2's right edge. With a label width of 120 starting at Left
            // 0, tick 31 gives Left -124 and Right -4, so Left is set to panel2.Width.
            labelRoll.Left -= 4;
            if (labelRoll.Right < 0)
            {
                labelRoll.Left = panel2.Width;
            }

        }

        private void labelRoll_Click(object sender, EventArgs e)
        {
            // Clicking the scrolling label opens ChannelDescription modally.
            ChannelDescription cd = new ChannelDescription();
            cd.ShowDialog();
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// 获取指定目录中所有文件列表
        /// </summary>
        public static string ListFiles(string info)
        {
            // Lists only the direct entries of the folder, files and subfolders, without
            // recursing. A missing folder throws.
            string[] strArray = Directory.GetFileSystemEntries(info);
            string urlPath = "";
            foreach (string str in strArray)
            {
                string strExten = Path.GetExtension(str);
                // The extension test is case-sensitive, so ".SMIL" is not matched. When several
                // entries match, the last one in the returned order wins, and with no match the
                // result is "".
                if (strExten == ".smil")
                {
                    urlPath = str;
                }
            }
            return urlPath;
        }

        private void 发送信息ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The user confirms first. The offline check on JLogin.intChb comes after that prompt.
            if (!PopupTip.tipInformation("请确认，是否发送？"))
            {
                return;
            }
            // tranAtTime is shared between sends. Clearing it here means only a valid 定时时间 in this
            // row sets a scheduled time.
            tranAtTime = "";
            string contentTrue = "";
           
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
              
                try
                {
                    // A null CurrentRow or a missing cell throws, and the catch shows the
                    // exception message with 发送失败.
                    int RowsIndex = dataGridViewMessage.CurrentRow.Index;
                    // The row's 条数 value is checked against the balance first. When balanceMsOK
                    // refuses, the handler returns without its own tip.
                    int smcount =Convert.ToInt32(dataGridViewMessage.Rows[RowsIndex].Cells["条数"].Value);

                    if (!IXLETOR.DALFactory.MultiMs.balanceMsOK(smcount))
                    {
                        return;
                    }
                    // Only the last column is checked for the name 信箱. A row whose box value is
                    // 收件箱 cannot be resent.
                    if (dataGridViewMessage.Columns[dataGridViewMessage.Rows[RowsIndex].Cells.Count - 1].Name.ToString() == "信箱" && dataGridViewMessage.Rows[RowsIndex].Cells["信箱"].Value.ToString() == "收件箱")
                    {
                        PopupTip.tipOK("此条为收件箱中记录，不支持直接发送！");
                        return;
                    }
                    // When a signature is set, it is appended in 【】 to the sent text. contentTrue
                    // always keeps the bare content.
                    if (JLogin.ss.Trim() != "")
                    {
                        contentTrue = dataGridViewMessage.Rows[RowsIndex].Cells["短信内容"].Value.ToString();
                        FormJXT.transmitContent = dataGridViewMessage.Rows[RowsIndex].Cells["短信内容"].Value.ToString() + "【" + JLogin.ss.Trim() + "】";
                    }
                    else
                    {
                        contentTrue = dataGridViewMessage.Rows[RowsIndex].Cells["短信内容"].Value.ToString();
                        FormJXT.transmitContent = dataGridViewMessage.Rows[RowsIndex].Cells["短信内容"].Value.ToString();
                    }
                    // The phone number comes from the row's 手机号码 cell and is used by the
                    // single-message and sendManySM paths.
                    FormJXT.tranTel = dataGridViewMessage.Rows[RowsIndex].Cells["手机号码"].Value.ToString();

                    // 定时时间 is copied only when IsValueDate accepts it, so otherwise the cleared
                    // value stays.
                    if (commonOperate.IsValueDate(dataGridViewMessage.Rows[RowsIndex].Cells["定时时间"].Value.ToString()))
                        FormJXT.tranAtTime = dataGridViewMessage.Rows[RowsIndex].Cells["定时时间"].Value.ToString();

                    // 条数 above 1 takes the multi-recipient branch. In both branches the
                    // long-message path is chosen when transmitContent, signature included, is
                    // longer than Constant.smsfeelen: 60 characters plus a 4-character signature
                    // in 【】 give 66.
                    if (Convert.ToInt32(dataGridViewMessage.Rows[RowsIndex].Cells["条数"].Value.ToString()) > 1)//转发多条短信
                    {
                        if (FormJXT.transmitContent.Length > Constant.smsfeelen)//长短信
                        {
                            System.Collections.ArrayList list = new System.Collections.ArrayList();
                            // Numbers are read by the vts field, not by this row's ViceTableSign
                            // cell. A null vts is queried as an empty sign, and quotes are
                            // doubled.
                            DataTable dttsc = DbConnect.gettable("SELECT MobilePhone  from JXT_ViceTableRecord where ViceTableSign='" + (vts ?? "").Replace("'", "''") + "' ");
                            for (int i = 0; i < dttsc.Rows.Count; i++)
                            {
                                list.Add(dttsc.Rows[i][0].ToString());
                            }
                            string[] num1 = (string[])list.ToArray(typeof(string));
                            // tranAtTime and FormJXT.tranAtTime name the same static field, so
                            // both arguments carry the same scheduled time.
                            if (sendMs.sendMessageBoxLong(num1, FormJXT.transmitContent, tranAtTime, this, FormJXT.tranAtTime, contentTrue, CurrentBox, dataGridViewMessage.Rows[RowsIndex].Cells["ViceTableSign"].Value.ToString()))
                            {
                                PopupTip.tipOK("发送成功！");
                            }
                            else
                            {
                                PopupTip.tipOK("发送失败！");
                            }

                        }
                        else
                        {
                            // The short multi-recipient path passes the single tranTel value from
                            // the row, not a list read from the table.
                            if (sendMs.sendManySM(FormJXT.tranTel, FormJXT.transmitContent, contentTrue, tranAtTime, CurrentBox, dataGridViewMessage.Rows[RowsIndex].Cells["ViceTableSign"].Value.ToString()))
                            {
                                PopupTip.tipOK("发送成功！");
                            }
                            else
                            {
                                PopupTip.tipOK("发送失败！");
                            }
                        }
                        // In the multi-recipient branch the grid and context menu are reloaded
                        // whether or not the send succeeded.
                        SMBox.loadData(FormJXT.BoxName, dataGridViewMessage, lblSmPageInfo, numericUpDownPage);
                        //如果菜单项内容改变则重新设置菜单控件。
                        FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
                    }
                    else
                    {

                        // In the single-recipient branch a failed send returns early and skips the
                        // grid, balance and tree refresh.
                        if (FormJXT.transmitContent.Length > Constant.smsfeelen)//长短信
                        {
                            if (sendMs.sendPerSMLong(FormJXT.tranTel, FormJXT.transmitContent, contentTrue, tranAtTime, CurrentBox, dataGridViewMessage.Rows[RowsIndex].Cells["ViceTableSign"].Value.ToString()))
                            {
                                PopupTip.tipOK("发送成功！");
                            }
                            else
                            {
                                PopupTip.tipOK("发送失败！");
                                return;
                            }
                        }
                        else
                        {
                            // Short single messages go through FormMain.sendPerSM. Long ones went
                            // through sendMs.sendPerSMLong above.
                            if (FormMain.sendPerSM(FormJXT.tranTel, FormJXT.transmitContent, contentTrue, tranAtTime, CurrentBox, dataGridViewMessage.Rows[RowsIndex].Cells["ViceTableSign"].Value.ToString()))
                            {
                                PopupTip.tipOK("发送成功！");
                            }
                            else
                            {
                                PopupTip.tipOK("发送失败！");
                                return;
                            }
                        }
                        SMBox.loadData(FormJXT.BoxName, dataGridViewMessage, lblSmPageInfo, numericUpDownPage);
                        //如果菜单项内容改变则重新设置菜单控件。
                        FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
                    }
                    // The balance label and the message tree are refreshed after any send that did
                    // not return early.
                    FormJXT.accountBalance = pulic.getBalance(lblbalance);
                    SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
                }
                catch (Exception eb)
                {
                    
                    // Any exception in the send sequence ends here, and its message is shown in
                    // the failure tip.
                    PopupTip.tipOK("发送失败！\r\n失败信息：" + eb.Message.ToString());
                    return;
                }
            
        }

        private void btnSendMs_Click(object sender, EventArgs e)
        {
            // The offline check runs before the dialog opens.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送短信！");
                return;
            }
            SendMs sendms = new SendMs();
            // SendMs is modal, and the refresh below runs after it closes, whether or not anything
            // was sent.
            sendms.ShowDialog();

            FormJXT.accountBalance = pulic.getBalance(lblbalance);
            SMBox.loadSmTree(treeViewMessage, imageListSM, cmbRegion);
            // Both message date pickers are restyled through skinDtp after the dialog closes.
            DateTimePicker[] dtp1 = new DateTimePicker[] { this.dtpSMBegin, this.dtpSMEnd };
            FormMain.skinDtp(dtp1);
            FormMain.setCMS(dataGridViewMessage, contextMenuStripSendM);
        }
    }
}
