/*
 * Static helpers behind the SMS screens: they fill and edit CheckedListBox recipient lists (typed
 * entry, text-file import, paging through a shared DataSet), work out how many billable message
 * parts a text needs, check that total against the account balance, and send messages through
 * JXTMessageByte, JXTSocket and JXTServerResponse. Every send path builds a request byte array,
 * retries the socket call while no reply comes back, parses the reply, and then stores a record
 * through NoteBox in a sent, outbox or failed box. The paging helpers share the static perds
 * DataSet, so divideDt must run before FillClb reads a page. The two bulk senders store each
 * message in the outbox before sending, then move that stored record to the sent or failed box.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading;
using IXLETOR.Properties;
using IXLETOR.Business;
using IXLETOR.WinForm;

namespace IXLETOR.DALFactory
{
    internal partial class PersonalMS
    {
        /// <summary>
        /// Page store shared by divideDt, which clears and refills it, and FillClb, which reads one
        /// page back by index. Because it is static, it holds the pages of whichever list was
        /// divided last, for every caller and form at once.
        /// </summary>
        private static DataSet perds = new DataSet();
        #region 特色短信
        /// <summary>
        /// 设置长短信信息
        /// </summary>
        /// <param name="lb"></param>
        public static void setLenSmInfo(Label lb)
        {
            // Builds the hint for long messages from two constants: the maximum total length, and
            // the number of characters billed as one message part.
            lb.Text = "长短信总长度" + Constant.longsmsfeelen + "字,每" + Constant.longSmCost + "字计1条短信费用。";
        }
        /// <summary>
        /// 设置短信信息
        /// </summary>
        /// <param name="lb"></param>
        public static void setSmInfo(Label lb)
        {
            // Starting hint shown before anything is typed: zero characters, zero messages, plus
            // the single-part character limit from Constant.smsfeelen.
            lb.Text = "短信内容0字,共0条短信。手机号码接收中文" + Constant.smsfeelen + "字。";
        }

        /// <summary>
        /// 检验添加的手机号码合法性及重复情况
        /// </summary>
        /// <param name="mobilePhone">添加人的手机号码</param>
        /// <param name="clb">插入的目的记录集</param>
        public static String AddTelNum(String mobilePhone, CheckedListBox clb)
        {
            // The result has three states. It is "OK" when the number was added, an error text
            // when the format check fails, and an empty string when the number is valid but
            // already in the list, so callers must not treat "" as an error.
            String resultStr = "";
            // Format validation is delegated to commonOperate.IsTel. Only numbers that pass it
            // reach the duplicate check and the insert.
            if (commonOperate.IsTel(mobilePhone))
            {
                if (!clb.Items.Contains(mobilePhone))
                {
                    resultStr = "OK";
                    // Items.Add throws when the CheckedListBox is bound through DataSource, so the
                    // catch block is the path used for data-bound lists. There the new number has
                    // to go into the bound DataTable instead.
                    try
                    {
                        clb.Items.Add(mobilePhone, true);
                    }
                    catch
                    {
                        // Rebinding a list can lose its check marks. The current state of each
                        // existing row is saved first, in an array one slot longer than the list
                        // so the new row also has a slot.
                        int i = clb.Items.Count;
                        CheckState[] checkStateArray = new CheckState[i + 1];
                        ArrayList itemList = new ArrayList();
                        for (int j = 0; j < i; j++)
                        {
                            checkStateArray[j] = clb.GetItemCheckState(j);
                        }
                        // This path assumes the list is bound to a DataTable. Any other kind of
                        // data source fails the cast.
                        DataTable dt = (DataTable)clb.DataSource;
                        DataRow dr = dt.NewRow();
                        // The number goes into column 0. That is the column the list displays (FF
                        // in the import paths), so the new row shows up like the imported ones.
                        dr[0] = mobilePhone;
                        dt.Rows.Add(dr);

                        // Reassigning DataSource refreshes the list so the added row appears. The
                        // saved check states are reapplied just below.
                        clb.DataSource = dt;
                        // The new row is the last one and starts checked, matching the direct
                        // Items.Add(mobilePhone, true) path. For example, with 3 existing rows the
                        // array has 4 slots and slot 3 gets Checked.
                        checkStateArray[i] = CheckState.Checked;
                        for (int j = 0; j < clb.Items.Count; j++)
                        {
                            clb.SetItemCheckState(j, checkStateArray[j]);
                        }
                    }
                }
            }
            else
            {
                // Only invalid numbers produce this message. A duplicate returns "" without any
                // message.
                resultStr = "手机号码不合法!";
            }
            return resultStr;
        }
        /// <summary>
        /// 添加国际短信接收人
        /// </summary>
        /// <param name="mobilePhone"></param>
        /// <param name="clb"></param>
        public static void AddNationTelNum(String mobilePhone, CheckedListBox clb)
        {
            // International numbers skip IsTel entirely. Only the duplicate check applies, because
            // these numbers need not follow the 11-digit domestic pattern.
            if (!clb.Items.Contains(mobilePhone))
            {
                try
                {
                    clb.Items.Add(mobilePhone, true);
                }
                catch
                {
                    // Fallback for a data-bound list, the same as in AddTelNum. This version does
                    // not save and restore the existing check marks around the rebind.
                    DataTable dt = (DataTable)clb.DataSource;
                    DataRow dr = dt.NewRow();
                    dr[0] = mobilePhone;
                    dt.Rows.Add(dr);
                    clb.DataSource = dt;
                }
            }
        }

        /// <summary>
        /// 导入手机号码
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="clb">清单对象</param>
        public static DataTable ImportTxtTelOld(String filePath, CheckedListBox clb,Panel pnl,NumericUpDown cl, Boolean IsTel, TextBox tb)
        {
            String infor = "";
            String fieldName = "";
            Boolean istell = false;
            DataTable dt1 = new DataTable();//原始结果数据     
            DataTable dt = new DataTable();//原始结果数据
            try
            {
                // The connection goes through the text-file driver, built from the file path by
                // DbConnect.getTxtConnection. The query below names the file itself as the table.
                OleDbConnection connection = DbConnect.getTxtConnection(filePath);

                #region 判断是否存在列名
                // The first line of the file is read directly to learn the header name the text
                // driver will use as the column name. Encoding.Default reads it in the system's
                // ANSI code page. If the file is empty, ReadLine returns null, Trim throws, and
                // the outer catch shows the import-failed popup.
                StreamReader sd = new StreamReader(filePath, System.Text.Encoding.Default);
                fieldName = sd.ReadLine().Trim();
                sd.Close();
                if (fieldName == ""||fieldName==null)
                {
                    // A blank first line leaves no usable header, so the placeholder name NoName
                    // is used in its place.
                    fieldName = "NoName";
                }
                #endregion

                #region 导入txt原始记录集
                // The header text becomes part of the SQL. quoteFieldName wraps it in square
                // brackets and throws for names containing a bracket, and that exception lands in
                // this method's catch.
                String quotedField = quoteFieldName(fieldName);
                // Selects every row whose first-column value is present, reading the file as a
                // table named after its file name within the folder.
                String s = "Select  *  From [" + Path.GetFileName(filePath) + "] where " + quotedField + "  is not  null   ";
                if (IsTel)
                {
                    // When IsTel is set, the Jet LIKE pattern keeps only values of exactly eleven
                    // characters: a leading 1 followed by ten digits. For example, 13912345678
                    // passes, while 1391234567 (ten characters) and 23912345678 do not.
                    s = s + "and " + quotedField + " like '1[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]'  ";
                }                
                OleDbCommand command = new OleDbCommand(s, connection);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                adapter.Fill(dt);                
                #endregion                

                #region 获取有效手机号码
                dt1 = dt;//原始结果数据
                // The first column is renamed FF so the filter, the distinct step, DisplayMember
                // and the paging helpers can all refer to one fixed name, whatever the file's
                // header said.
                dt.Columns[0].ColumnName = "FF";//原始结果列名
                // The filter keeps values of at least 10000000000, the smallest eleven-digit
                // number. It applies whether or not IsTel was set, so short numbers are dropped in
                // both modes.
                DataRow[] drs = dt.Select("FF>=10000000000");//数据过滤；
                // Clone copies only the schema. The filtered rows are then copied in one at a time
                // with ImportRow.
                dt1 = dt.Clone();// 初始化record  
                foreach (DataRow tempDr in drs)
                {
                    dt1.ImportRow(tempDr);//用DataRow对象复制数据
                }
                DataView view = new DataView(dt1);
                String[] fields = { "FF" };//对手机号码去重；
                // ToTable with distinct set to true removes repeated numbers and keeps only the FF
                // column. For example, the rows 13900000001, 13900000001 and 13900000002 become
                // two rows.
                dt1 = view.ToTable(true, fields);
                #endregion

                // The list is unbound before the panel and height change, so the new table
                // replaces the old one cleanly.
                clb.DataSource=null;
                DataSet ds = null;
                // Lists longer than one page are split by divideDt into perds. The pager panel is
                // then shown and the list made shorter to leave room for it. Short lists hide the
                // panel and use the full height.
                if (dt1.Rows.Count > Constant.TELPAGENUM)
                {
                    istell = true;                   
                    ds = divideDt(dt1, cl);
                    pnl.Visible = true;
                    clb.Height = 324;
                }
                else
                {
                    pnl.Visible = false;
                    clb.Height = 356;
                }
                DataTable dtable;
                if (ds == null)
                {
                    dtable = dt1;
                }
                else
                {
                    // With paging on, only the first page is bound. FillClb later swaps in other
                    // pages from perds.
                    dtable = ds.Tables[0];
                }
                

                // FF is set as DisplayMember because the list is bound to DataRow views, not
                // strings. GetItemText therefore returns the phone number.
                clb.DataSource = dtable;
                clb.DisplayMember = "FF";
                if (istell)
                {
                    String dtRowCount = dt1.Rows.Count.ToString();
                    // Inserts a comma every four digits from the right. For example, "123456789"
                    // has length 9, so the first comma goes at index 5, giving "12345,6789". The
                    // next goes at index 1, giving "1,2345,6789". The loop then stops because the
                    // index reaches 0.
                    for (int rowindex = (dtRowCount.Length - 4); rowindex > 0; rowindex = rowindex - 4) dtRowCount = dtRowCount.Insert(rowindex, ",");
                    // The success popup appears only for paged imports. For smaller imports only
                    // the unused infor text is set.
                    PopupTip.tipOK("导入成功！共导入" + dtRowCount + "条记录！");                        
                }
                infor = "导入成功！共导入" + dt1.Rows.Count + "条记录！";
                
            }
            catch (Exception ex)
            {
                // Any failure, including a bad header or a driver error, ends here. The user sees
                // one generic import-failed popup, and the method returns whatever dt1 held at
                // that point.
                infor = ex.Message;
                PopupTip.tipError("系统异常！\r\n导入失败，请重新操作！");
            }
            // Returns the whole filtered, de-duplicated table, not just the first page that was
            // bound.
            return dt1;
        }

        /// <summary>
        /// 将列名作为SQL标识符括起来
        /// </summary>
        /// <param name="name">列名</param>
        /// <returns></returns>
        private static String quoteFieldName(String name)
        {
            // A bracket inside the name would end the [ ] identifier early and change the query,
            // so such names are rejected instead of escaped.
            if (name.IndexOfAny(new char[] { '[', ']' }) >= 0)
            {
                throw new ArgumentException("列名不合法：" + name);
            }
            // The brackets let headers containing spaces or other non-identifier characters work
            // as column names.
            return "[" + name + "]";
        }

        /// <summary>
        /// Merges a text file of numbers into the list using a scratch table in the application
        /// database. First it copies the current list items into Temp, then it appends the file's
        /// first column. Next it deletes later duplicates, keeps only eleven-digit numbers that
        /// start with 1, and rebinds the list to the result in insertion order. The count in the
        /// popup is the growth of the list, not the number of lines in the file.
        /// </summary>
        public static DataTable ImportTxtTel(String filePath, CheckedListBox clb, Panel pnl, NumericUpDown cl, Boolean IsTel, TextBox tb)
        {
            String infor = "";            
            DataTable dt1 = new DataTable();//原始结果数据 
            // The item count is captured before anything changes. It is used afterwards to report
            // how many numbers the import added.
            Int32 dtcount = clb.Items.Count;
            try
            {
                // Uses the application's own database connection, not the text-file connection.
                // The file is reached through the Text ISAM inside the INSERT statement below.
                OleDbConnection connection = DbConnect.getConnection();
                OleDbCommand prepareCommand = new OleDbCommand();
                prepareCommand.Connection = connection;

                connection.Open();

                //先创建表临时表temp;插入数据从txt;将数据对比，将表中已有数据删除 ;返回数据；删除表temp;
                string ExSQL = "Create Table Temp (ID Counter primary key,Tel VarChar(15) WITH COMP)";
                // Temp is a fixed name in a shared database. It must be dropped after every
                // import, otherwise the next CREATE TABLE fails.
                string dropTableSQL = "drop Table Temp";
                // HDR=NO makes the driver treat every line as data and name the first column F1. A
                // header line in the file is read as a row, and the LIKE filter later discards it
                // if it is not a number.
                string InSQL = "insert into Temp(Tel) select  F1  From [Text;HDR=NO;FMT=Delimited;Database=" + Path.GetDirectoryName(filePath) + "].[" + Path.GetFileName(filePath) + "] ";
                // Deletes every copy of a repeated number except the one with the smallest ID. For
                // example, if the list held A (ID 1) and the file added A (ID 5), B (ID 6) and B
                // (ID 7), then IDs 5 and 7 are removed. Existing list entries win because they
                // were inserted first.
                String delSQL = "DELETE  FROM Temp WHERE Tel  in (select Tel  from Temp group by Tel  having count(Tel )>1) and [ID] not in (select min(ID) from Temp group by Tel having count(Tel )>1);";
                //合法手机号码
                String selSQL = "select Tel from Temp where Tel like '1[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]' order by ID";
                                    
                try
                {                    
                    prepareCommand.CommandText = ExSQL;
                    prepareCommand.ExecuteNonQuery();

                    // The OleDb provider binds ? placeholders by position. The name "@Tel" given
                    // below only labels the parameter.
                    string InSQl2 = "insert into Temp(Tel)values(?)";
                    // Existing items are inserted before the file rows so they receive the lowest
                    // IDs. That keeps them first in the result and makes them the surviving copy
                    // when a duplicate is removed.
                    for (int i = 0; i < dtcount; i++)
                    {
                        prepareCommand.CommandText = InSQl2;
                        prepareCommand.Parameters.Clear();
                        // GetItemText returns the displayed text for both plain string items and
                        // data-bound rows, so this works whether or not the list is currently
                        // bound.
                        prepareCommand.Parameters.AddWithValue("@Tel", clb.GetItemText(clb.Items[i]));
                        prepareCommand.ExecuteNonQuery();
                    }
                    // Parameters are cleared so the leftover @Tel parameter is not sent with the
                    // parameterless statements that follow.
                    prepareCommand.Parameters.Clear();
                    prepareCommand.CommandText = InSQL;
                    prepareCommand.ExecuteNonQuery();

                    prepareCommand.CommandText = delSQL;
                    prepareCommand.ExecuteNonQuery();

                    prepareCommand.CommandText = selSQL;                    
                    OleDbDataAdapter adapter = new OleDbDataAdapter(prepareCommand);
                    adapter.Fill(dt1);
                    // Renamed to FF to match the DisplayMember and the paging helpers used
                    // elsewhere.
                    dt1.Columns[0].ColumnName = "FF";
                }
                catch
                {
                    // If any step in the inner block throws, the exception is not rethrown.
                    // Execution continues with dt1 unfilled or only partly filled.
                    prepareCommand.Parameters.Clear();
                    prepareCommand.CommandText = dropTableSQL;
                    prepareCommand.ExecuteNonQuery();
                }
                finally
                {
                    // The finally block drops Temp so the next import can create it again, then
                    // disposes the command and closes the connection.
                    prepareCommand.CommandText = dropTableSQL;
                    prepareCommand.ExecuteNonQuery();
                    prepareCommand.Dispose();
                    connection.Close();
                    connection.Dispose();
                }
                //连接关闭

                clb.DataSource = null;
                // The list is rebound to the merged result. This replaces the previous contents
                // entirely, including any check marks.
                clb.DataSource = dt1;
                clb.DisplayMember = "FF";
                // Reports the growth of the list. For example, 3 existing numbers and 10 resulting
                // rows give 7.
                String jonsnum = Convert.ToString(dt1.Rows.Count - dtcount);
                // Uses the same four-digit comma grouping as ImportTxtTelOld.
                for (int rowindex = (jonsnum.Length - 4); rowindex > 0; rowindex = rowindex - 4) jonsnum = jonsnum.Insert(rowindex, ",");
                PopupTip.tipOK("导入成功！共导入" + jonsnum + "条记录！");
            }
            catch (Exception ex)
            {
                infor = ex.Message;
                PopupTip.tipError("系统异常！\r\n导入失败，请重新操作！");
            }
            return dt1;
        }

        /// <summary>
        /// 填充指定页的手机号码
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="pNum"></param>
        public static void FillClb(CheckedListBox clb, int pNum)
        {
            // pNum indexes perds.Tables directly, so it is zero-based. An index past the last page
            // that divideDt created throws.
            DataTable dt = filterNull(perds.Tables[pNum]);
            /*清掉Filed中的空数据*/
            clb.DataSource = dt;
            clb.DisplayMember = "FF";
        }
        /// <summary>
        /// 去掉DataTable第一个Field为空的数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataTable filterNull(DataTable dt)
        {
            // Keeps rows whose FF is not null. The table must therefore have an FF column, as the
            // tables built by the import helpers do.
            DataRow[] drs = dt.Select(string.Format("FF  is not  null "));
            // Clone gives an empty table with the same schema. Rows are added by value from each
            // row's ItemArray, so the result does not share rows with the source.
            DataTable dtTem = dt.Clone();
            foreach (DataRow dr in drs)
            {
                if (dr.ItemArray.ToString() != "" || dr.ItemArray.ToString() != null)
                    dtTem.Rows.Add(dr.ItemArray);
            }
            return dtTem;
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="dt">数据源</param>
        /// <param name="cl">数控件</param>
        /// <returns>数据集合</returns>
        public static DataSet divideDt(DataTable dt, NumericUpDown cl)
        {
            // The shared page set is emptied first so pages from an earlier list never mix with
            // the new ones.
            perds.Tables.Clear();
            try
            {
                // Page count is the row count divided by Constant.TELPAGENUM, rounded up. For
                // example, with a page size of 1000, 2500 rows give 2 full pages plus 1 partial
                // page, 3 in all.
                Int32 num = dt.Rows.Count / Constant.TELPAGENUM;
                if (dt.Rows.Count % Constant.TELPAGENUM != 0)
                {
                    num = num + 1;
                }
                int j = 0;
                // The page selector's Maximum is set before its Value. Value is reset to 1 so the
                // selector matches the first page, which the caller binds.
                cl.Maximum = num;
                cl.Value = 1;
                // Each page starts as an empty copy of the source schema, so its rows keep the FF
                // column layout.
                DataTable dttemp = dt.Clone();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dttemp.Rows.Add(dt.Rows[i].ItemArray);
                    // A page is complete when the row count so far reaches the next multiple of
                    // the page size. For example, with a page size of 1000, i = 999 meets (0 + 1)
                    // * 1000, the table is stored, and j becomes 1.
                    if ((j + 1) * Constant.TELPAGENUM == (i + 1))
                    {
                        perds.Tables.Add(dttemp);
                        j++;
                        dttemp = new DataTable();
                        // A fresh empty table is started, so the page just stored is never
                        // modified afterwards.
                        dttemp = dt.Clone();
                    }
                }
                // Any remaining rows form a last, shorter page. When the count is an exact
                // multiple, this table is empty and is not added.
                if (dttemp.Rows.Count > 0)
                {
                    perds.Tables.Add(dttemp);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged instead of shown. The caller still receives perds, which may
                // hold only the pages built before the failure.
                String ExStr = "divideDt方法错误！";
                NoteImport.WriteErrLog(ExStr, ex);
            }
            // Returns the static set itself, not a copy. Later calls to divideDt clear the same
            // object the caller holds.
            return perds;
        }
        
        /// <summary>
        /// 格式化excel短信文件
        /// </summary>
        /// <param name="dgv">列名称控件</param>
        /// <param name="path">文件路径</param>
        /// <param name="ishead">设置[HDR=YES]</param>
        /// <param name="sName">工作簿名称</param>
        /// <param name="isLong">短信能否长短信标志</param>
        /// <returns></returns>
        public static string[,] prepareExcelLongView(DataGridView dgv, string path, string ishead, string sName,Boolean isLong)
        {
            // The result has three columns per sheet row: phone number, content and optional send
            // time. It is null for oversized sheets, failed content checks and any exception.
            string[,] mscon = null;
            try
            {
                // Reads the chosen sheet from the Excel file. ishead controls whether the first
                // row is treated as a header.
                DataTable dt = Note.getExcelSheetData(path, ishead, sName);
                // Sheets of more than 500 rows are refused before any parsing, and the user is
                // told the limit.
                if (dt.Rows.Count > 500)
                {
                    PopupTip.tipOK("Excel短信不能超过500条！");
                    return mscon;
                }
                // Rows are sized to the whole sheet, but only valid rows are written, packed from
                // the top. Unused rows at the end stay null, which ExcelPre and the balance
                // helpers have to handle.
                mscon = new string[dt.Rows.Count, 3];
                // -1 means no sheet column has been mapped to that field yet.
                int telRowIndex = -1;
                int contentRowIndex = -1;
                int sendTimeRowIndex = -1;
                // Each row of the mapping grid stands for one sheet column, in the same order:
                // grid row i maps to sheet column i. Cell 0 is a checkbox and cell 1 holds the
                // system field name chosen for that column.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    Boolean checkStatus = false;
                    String rowName = "";
                    try
                    {
                        // Blank cells make the cast or the ToString call throw. Such rows are
                        // treated as unchecked rather than aborting the mapping.
                        checkStatus = (Boolean)dgv[0, i].Value;
                        rowName = dgv[1, i].Value.ToString();
                    }
                    catch
                    {
                        checkStatus = false;
                        rowName = "";
                    }
                    if (checkStatus && rowName != "")
                    {
                        int cRow = i + 1;
                        // A column is mapped by comparing its chosen name with the three
                        // field-name constants. If two rows pick the same field, the later row
                        // wins.
                        if (dgv[1, i].Value.ToString() == Constant.TEL_NAME)
                        {
                            telRowIndex = i;
                        }
                        else if (dgv[1, i].Value.ToString() == Constant.CONTENT_NAME)
                        {
                            contentRowIndex = i;
                        }
                        else if (dgv[1, i].Value.ToString() == Constant.SENDTIME_NAME)
                        {
                            sendTimeRowIndex = i;
                        }
                    }
                }
                // msconCount is the next free output row. It only advances when a sheet row is
                // accepted, so skipped rows leave no gaps.
                Int32 msconCount = 0;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // If no phone or content column was mapped, the index stays -1, indexing with
                    // it throws, and the catch returns null. ExcelOk is the check that both
                    // columns are mapped.
                    if (dt.Rows[j][telRowIndex].ToString() != ""
                        && dt.Rows[j][contentRowIndex].ToString() != ""
                        )
                    {
                        // Rows with a blank or invalid phone number are skipped quietly. Only a
                        // failed content check rejects the whole sheet.
                        if (commonOperate.IsTel(dt.Rows[j][telRowIndex].ToString()))
                        {
                            mscon[msconCount, 0] = dt.Rows[j][telRowIndex].ToString();
                            string sContetn = dt.Rows[j][contentRowIndex].ToString();
                            // A single row whose content fails commonOperate.checkContent makes
                            // the whole result null, so nothing from the sheet is sent.
                            if (!commonOperate.checkContent(sContetn))
                            {
                                return null;
                            }
                            mscon[msconCount, 1] = sContetn;
                            msconCount++;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    // The send-time column is optional. Without it, or with an unusable value,
                    // column 2 stays null, which the senders treat as sending now.
                    if (sendTimeRowIndex != -1)
                    {
                        if (dt.Rows[j][sendTimeRowIndex].ToString() != "")
                        {
                            // TodateTime normalises the cell text. An empty result, or a value
                            // IsValueDate rejects, leaves the time unset instead of failing the
                            // row.
                            string sinfo = commonOperate.TodateTime(dt.Rows[j][sendTimeRowIndex].ToString());
                            if (sinfo != "")
                            {
                                if (commonOperate.IsValueDate(sinfo))
                                {
                                        // Steps back to the row that was just written, fills its
                                        // time, then steps forward again. For example, after
                                        // storing output row 4 the counter is 5; it drops to 4,
                                        // the time is written, and it returns to 5.
                                        msconCount--;
                                        mscon[msconCount, 2] = sinfo;
                                        msconCount++;
                                }
                            }                              
                        }                       
                    }
                }
            }
            catch (Exception ex)
            {
                String ExStr = "prepareExcelLongView方法错误！";
                NoteImport.WriteErrLog(ExStr, ex);
                // Any unexpected error is logged and turned into a null result, so callers only
                // need a null check.
                mscon = null;
                return null;
            }
            // The returned array may end with null rows when some sheet rows were skipped.
            return mscon;
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 全选或者全不选
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="YN"></param>
        public static void AllOrNoSelect(CheckedListBox clb, bool YN)
        {
            // An empty list returns at once. Otherwise every item is set to the same state.
            int i = clb.Items.Count;
            if (i < 1) return;
            for (int j = 0; j < i; j++)
            {
                clb.SetItemChecked(j, YN);
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="clb"></param>
        public static void InvertSelect(CheckedListBox clb)
        {
            // Flips each item's check state one at a time, by index.
            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (clb.GetItemChecked(i))
                {
                    clb.SetItemChecked(i, false);
                }
                else
                {
                    clb.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// 清空checkedlistbox
        /// </summary>
        /// <param name="clb"></param>
        public static void allClear(CheckedListBox clb)
        {
            try
            {
                // DataSource is cleared first because Items.Clear throws on a data-bound list. Any
                // remaining exception is ignored, so the call never fails for the caller.
                clb.DataSource = null;
                clb.Items.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存手机号码到文件并提示
        /// </summary>
        /// <param name="fPath">文件路径</param>
        /// <param name="clb">数据清单</param>
        public static String SaveTel(String fPath, CheckedListBox clb)
        {
            string result = "";
            try
            {
                System.IO.FileStream fs;
                System.IO.StreamWriter sw;
                // FileMode.Create overwrites an existing file of the same name.
                fs = new System.IO.FileStream(fPath, System.IO.FileMode.Create);
                sw = new System.IO.StreamWriter(fs);
                // A header line is written first, so the file has the same layout the text
                // importer reads: one name line, then one number per line.
                sw.WriteLine("手机号码");
                // Only checked items are saved. Each is written with its display text, so
                // data-bound rows produce the number, not the row object.
                for (int i = 0; i < clb.CheckedItems.Count; i++)
                {
                    sw.WriteLine(clb.GetItemText(clb.CheckedItems[i]).ToString());
                }
                // Flushing and closing the writer before the stream makes sure the buffered lines
                // reach the file.
                sw.Flush();
                sw.Close();
                fs.Close();
                result = "保存成功！";
                PopupTip.tipOK("保存成功！");
            }
            catch (Exception ex)
            {
                result = ex.Message;
                PopupTip.tipError("系统异常！\r\n保存失败，请重新操作！");
            }
            return result;
        }

        /// <summary>
        /// 设置event短信发送人
        /// </summary>
        /// <param name="noteStr"></param>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static String strNote(string[] noteStr, CheckedListBox clb)
        {
            String Result = "";
            String tel = "";
            String conName = "";
            String sd = "";
            Int32 itemCount = 0;
            ArrayList telList = new ArrayList();
            ArrayList conNameList = new ArrayList();
            ArrayList addArr = new ArrayList();
            ArrayList clbTag = new ArrayList();
            // A hidden list used only as a lookup set of the phone numbers already checked in clb.
            // It is never shown.
            CheckedListBox chtemp = new CheckedListBox();
            try
            {
                if (clb.Items.Count > 0)
                {
                    // Selecting each checked item and then reading clb.Text yields that item's
                    // display text. As a side effect, the list's selection ends on the last
                    // checked item.
                    foreach (int index in clb.CheckedIndices)
                    {
                        clb.SelectedItem = clb.Items[index];//获取选中项的数据
                        clbTag.Add(clb.Text);
                    }
                }
                for (int p = 0; p < clbTag.Count; p++)
                {
                    String[] strArr = (string[])clbTag.ToArray(typeof(string));
                    // Only the first eleven characters of each checked entry are kept, the phone
                    // part of entries written as number, spaces, name. An entry shorter than
                    // eleven characters throws and ends in the catch.
                    sd = strArr[p].Substring(0, 11);
                    chtemp.Items.Add(sd);
                }
                itemCount = chtemp.Items.Count;
                for (int i = 0; i < noteStr.Length; i++)
                {
                    // Each incoming string is split by position: characters 0 to 10 are the number
                    // and the text from index 14 onward is the name, so three separator characters
                    // are expected between them. For example, "13900000001abcName" yields
                    // "13900000001" and "Name".
                    tel = noteStr[i].Substring(0, 11);
                    conName = noteStr[i].Substring(14);
                    telList.Add(tel);
                    conNameList.Add(conName);
                    String[] strTel = (string[])telList.ToArray(typeof(string)); //把存在ArrayList中的数据转成string数组
                    // New numbers are compared only with the numbers that were checked before the
                    // loop. Two equal numbers inside noteStr are both added.
                    if (!chtemp.Items.Contains(strTel[i]))//检查clb中是否有重复号码
                    {
                        // The entry is rebuilt as the number, three spaces and the name, the same
                        // fixed layout the prefix parsing expects.
                        addArr.Add(tel + "   " + conName);
                        String[] strAdd = (string[])addArr.ToArray(typeof(string));
                        // itemCount becomes the index of the last element in addArr, the entry
                        // just appended, which is then added checked.
                        itemCount = strAdd.Length - 1;
                        clb.Items.Add(strAdd[itemCount], true);
                    }
                }
                // "OK" is the success marker. Errors are logged and reported as a generic
                // system-exception text instead.
                Result = "OK";
            }
            catch(Exception ex)
            {
                String ExStr = "strNote方法错误！";
                NoteImport.WriteErrLog(ExStr, ex);
                Result = "系统异常！";
            }
            return Result;
            
        }

        /// <summary>
        /// 以读松瓜子文件方式设置事件短信接收人
        /// </summary>
        /// <param name="noteStr"></param>
        /// <param name="clb"></param>
        public static void strNote2(string[] noteStr, CheckedListBox clb)
        {
            DataTable dt = new DataTable();
            int i;
            try
            {
                for (i = 0; i < noteStr.Length; i++)
                {
                    // Strings are added checked, skipping any already present. Items.Add throws
                    // when the list is data-bound, which moves execution to the catch.
                    if (!clb.Items.Contains(noteStr[i]))
                        clb.Items.Add(noteStr[i], true);
                }
            }
            catch
            {
                // Data-bound fallback: every incoming string is added as a new row of the bound
                // table without a duplicate check. The table then goes through
                // pulic.removeIllegaleRepeat2 before rebinding.
                DataTable dtnew = (DataTable)clb.DataSource;
                for (i = 0; i < noteStr.Length; i++)
                {
                    DataRow dr = dtnew.NewRow();
                    dr[0] = noteStr[i];
                    dtnew.Rows.Add(dr);
                }
                DataTable dtne2 = pulic.removeIllegaleRepeat2(dtnew);
                clb.DataSource = dtne2;
                // FF is set again because assigning a new DataSource needs the display column to
                // show numbers.
                clb.DisplayMember = "FF";

            }
        }

        /// <summary>
        /// 显示共多少号码及选择个数
        /// </summary>
        /// <param name="clb"></param>
        public static void TotalTel(CheckedListBox clb, Label lb,int i)
        {
            int totalCount = clb.Items.Count;    
            // The extra argument i is added to the checked count, so the label can include
            // recipients that are not in this list.
            int selectedCount = clb.CheckedItems.Count+i;
            lb.Text = "手机号码共" + totalCount + "个\r\n选择共"
                + selectedCount + "个";
        }

        /// <summary>
        /// 短信预览
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="msCount"></param>
        /// <param name="msTelNum"></param>
        /// <param name="msContnet"></param>
        /// <param name="msTime"></param>
        public static void msPreview(ListView lv, string msCount, string[] msTelNum, string[] msContnet, String msTime)
        {
            try
            {
                // For large lists the preview samples numbers instead of showing all of them. The
                // step grows with list size: 1 below 1000, 10 below 10000, 100 below 100000, and
                // 1000 above that. For example, 5000 numbers step by 10, so numbers 0, 10, …, 4990
                // (500 numbers) each get one row per content part.
                int j = 0;
                while (j < msTelNum.Length)
                {
                    // Each sampled number gets one preview row per content part, all sharing the
                    // same count text and time.
                    for (int i = 0; i < msContnet.Length; i++)
                    {
                        ListViewItem lvItem = new ListViewItem(msCount);
                        lvItem.SubItems.Add(msTelNum[j]);
                        lvItem.SubItems.Add(msContnet[i]);
                        lvItem.SubItems.Add(msTime);
                        lv.Items.Add(lvItem);
                    }
                    int telLen = msTelNum.Length;
                    if (telLen < 1000) j++;
                    else if (telLen < 10000) j += 10;
                    else if (telLen < 100000) j += 100;
                    else j += 1000;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取手机号码
        /// </summary>
        /// <returns></returns>
        public static string[] getTelNum(CheckedListBox clb)
        {
            string[] sTelNum;
            ArrayList telNumArray = new ArrayList();
            // Returns the display text of the checked items in CheckedItems order. Bound rows
            // therefore give their FF value.
            for (int i = 0; i < clb.CheckedItems.Count; i++)
            {
                telNumArray.Add(clb.GetItemText(clb.CheckedItems[i]));
            }
            sTelNum = (string[])telNumArray.ToArray(typeof(string));
            return sTelNum;
        }

        /// <summary>
        /// 批量发送短信
        /// </summary>
        /// <param name="telNum"></param>
        /// <param name="content"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static String sendMessage(string[] telNum,string[] content,string atTime, IWin32Window iWin32Window, string standardTime)
        {
            // The sleep time is read from XML settings before the batch starts.
            XmlOperate xml = new XmlOperate();
            xml.readSleepTime();
            string resultStr = "";
            // serialNumber stays 1 for the whole batch and goes into every request.
            Int32 serialNumber = 1;
            long successCount = 0;
            long failCount = 0;
            // ConnectNum is declared once for the whole batch and is not reset per message. The
            // retry budget Constant.CONNECTNUM is therefore shared by all messages in the call.
            int ConnectNum = 1;

            try
            {
                long subSerialNumber = 0;
                //发送前整理手机号码数组
                string[,] tel = telSplit(telNum);
                // One slot per recipient-and-part pair. Both passes advance jishu in the same
                // nested order, so slot k always refers to the same pair in the outbox pass and in
                // the send pass.
                int telLenght = tel.GetLength(0) * content.Length;
                string[] sendFailArray = new string[telLenght];
                int jishu = 0;
                //先将短信保存到记录中，并保存记录标识
                for (int i = 0; i < tel.GetLength(0); i++)
                {
                    for (int j = 0; j < content.Length; j++)
                    {
                        subSerialNumber = Convert.ToInt64(tel[i, 1]);
                        string temp = "";
                        try
                        {
                            try
                            {
                                // An empty standardTime stores the outbox record with blank time
                                // fields. Otherwise the scheduled time and the standard time are
                                // both stored.
                                if (standardTime == "")
                                {
                                    temp = NoteBox.addsend(content[j], tel[i, 0], Constant.SMOUT,"","");
                                }
                                else
                                {
                                    temp = NoteBox.addsend(content[j], tel[i, 0], Constant.SMOUT,atTime, standardTime);
                                }
                                // addsend's return value is kept as the handle of the stored
                                // outbox record unless it equals Constant.sysException. A null
                                // slot later means a new sent or failed record must be created
                                // instead of moving one.
                                if (temp != Constant.sysException) sendFailArray[jishu] = temp;
                            }
                            catch
                            {
                                // If storing throws, the store is tried once more, this time with
                                // the three-argument overload when no standard time is given. A
                                // second failure leaves the try and ends the batch through the
                                // outer catch.
                                if (standardTime == "")
                                {
                                    temp = NoteBox.addsend(content[j], tel[i, 0], Constant.SMOUT);
                                }
                                else
                                {
                                    temp = NoteBox.addsend(content[j], tel[i, 0], Constant.SMOUT, atTime, standardTime);
                                }
                                if (temp != Constant.sysException) sendFailArray[jishu] = temp;
                            }
                        }
                        finally {
                            // Incrementing in finally keeps jishu in step with the loop even when
                            // both store attempts throw, so later slots stay aligned.
                            jishu++;
                        }                     
                        // DoEvents keeps the window responsive during the long outbox pass.
                        Application.DoEvents();
                    }
                }
                //发送短信，并将记录转到已发送或失败
                jishu = 0;
                for (int i = 0; i < tel.GetLength(0); i++)
                {
                    for (int j = 0; j < content.Length; j++)
                    {
                        subSerialNumber = Convert.ToInt64(tel[i, 1]);
                        byte[] srcbyte;
                        byte[] resultByte;
                        // An empty atTime sends at once with subMitsms. Any other value builds a
                        // scheduled request with subMitschsms.
                        if (atTime == "")
                        {
                            srcbyte = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, serialNumber, content[j], subSerialNumber, tel[i, 0]);
                        }
                        else
                        {
                            srcbyte = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, serialNumber, content[j], atTime, subSerialNumber, tel[i, 0]);
                        }
                        // Each request waits for the reply identified by Constant.SMRESP. A null
                        // result means no reply arrived.
                        resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                        // Retries every 10 seconds while there is no reply and budget remains. For
                        // example, with CONNECTNUM 3 and ConnectNum starting at 1, the loop runs
                        // at ConnectNum 1 and 2, giving two retries and 20 seconds of waiting.
                        // Later messages then get no retries.
                        while(resultByte==null && Constant.CONNECTNUM-ConnectNum>0)
                        {
                            Thread.Sleep(10000);
                            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                            ConnectNum++;
                        }
                        // The parsed status decides which box the message ends in. Only
                        // Constant.successOk counts as success.
                        resultStr = JXTServerResponse.subMitsms_resp(resultByte);
                        string addSended;

                        if (resultStr == Constant.successOk)
                        {
                            // Success and failure totals grow by the value parsed from telSplit's
                            // second column, not by one per message.
                            successCount = successCount + subSerialNumber;

                            try
                            {
                                // If the outbox pass stored a record, AddandDel moves it to the
                                // sent box. Otherwise a new sent record is created with the same
                                // time rules as the outbox pass.
                                if (sendFailArray[jishu] != null)
                                    addSended = NoteBox.AddandDel(Constant.SMSent, sendFailArray[jishu]);
                                else
                                {
                                    if (standardTime == "")
                                        addSended = NoteBox.addsend(content[j], tel[i, 0], Constant.SMSent);
                                    else
                                        addSended = NoteBox.addsend(content[j], tel[i, 0], Constant.SMSent, atTime, standardTime);
                                }
                            }
                            catch
                            {
                                if (sendFailArray[jishu] != null)
                                    addSended = NoteBox.AddandDel(Constant.SMSent, sendFailArray[jishu]);
                                else
                                {
                                    if (standardTime == "")
                                        addSended = NoteBox.addsend(content[j], tel[i, 0], Constant.SMSent);
                                    else
                                        addSended = NoteBox.addsend(content[j], tel[i, 0], Constant.SMSent, atTime, standardTime);
                                }
                            }

                            // When recording the sent message returns Constant.sysException, the
                            // success is written to the log through saveBlog instead.
                            if (addSended== Constant.sysException)
                            {
                                NoteBox.saveBlog("发送成功", tel[i, 0], content[j], WinForm.JLogin.accountName);
                            }
                            
                        }
                        else
                        {
                            failCount = failCount + subSerialNumber;

                            try
                            {

                                // On failure, a stored outbox record is moved to the failed box.
                                // Without one, a new failed record is created.
                                if (sendFailArray[jishu] != null)
                                    addSended = NoteBox.AddandDel(Constant.SMFAIL, sendFailArray[jishu]);
                                else
                                {
                                    if (standardTime == "")
                                        NoteBox.addsend(content[j], tel[i, 0], Constant.SMFAIL);
                                    else
                                        NoteBox.addsend(content[j], tel[i, 0], Constant.SMFAIL, atTime, standardTime);
                                }
                            }
                            catch
                            {
                                if (standardTime == "")
                                    NoteBox.addsend(content[j], tel[i, 0], Constant.SMFAIL);
                                else
                                    NoteBox.addsend(content[j], tel[i, 0], Constant.SMFAIL, atTime, standardTime);
                            }
                        }
                        jishu++;
                        Application.DoEvents();                      
                    }
                    // After all parts for one recipient, the thread sleeps for Constant.msSleep
                    // before the next recipient, spacing out the requests.
                    Thread.Sleep(Constant.msSleep);
                }
                // The charge shown equals the success total, so each successful part counts as one
                // billed message.
                resultStr = "短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                    + "条，扣费" + successCount.ToString() + "条。";
            }
            catch(Exception ex)
            {
                String ExStr = "个性短信sendMessage方法错误！";
                NoteImport.WriteErrLog(ExStr, ex);

                // On an unexpected error, the message reports how many had succeeded before the
                // error.
                resultStr = "系统异常！\r\n短信已发送：" + successCount.ToString() + "条。";
            }
            finally
            {
                // The popup is shown from finally, so the user sees either the summary or the
                // error text, owned by the given window.
                PopupTip.tipOK(iWin32Window,resultStr);
            }
            //业务控制层操作方法弹出框，返回值一个用于消息提示，一个用于界面操作，更灵活

            return resultStr;
        }


        /// <summary>
        /// 长短信发送
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="content"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static String sendLongMessage(string[] tel, string[] content, string atTime, IWin32Window iWin32Window, string standardTime)
        {
            string resultStr = "";
            Int64 successCount = 0;
            Int64 failCount = 0;
            Int64 tocount = tel.Length;
            Int32 serialNumber = 1;
            int connectNum = 1;
            

            try
            {
                // Only content[0] is sent, and it must fit within Constant.longsmsfeelen. Longer
                // text returns at once with a message, before any record is stored or any popup is
                // shown.
                if (content[0].Length > Constant.longsmsfeelen)
                {
                    resultStr = "短信内容过长，不能超出" + Constant.longsmsfeelen + "字！";
                    return resultStr;
                }
                Int32 smCount = 1;
                string[,] telunique = telSplit(tel);
                long subSerialNumber = 0;

                // One outbox handle per telSplit row, indexed by lenUnique. The send pass reads
                // the same index.
                string[] sendfail = new string[telunique.GetLength(0)];                
                long lenUnique = 0;
                //先存短信到记录中，并保存失败数组信息
                while (lenUnique < telunique.GetLength(0))
                {
                    // Rows whose second column is null are skipped in both passes, so the indexes
                    // still line up.
                    if (telunique[lenUnique, 1] != null)
                    {

                        try
                        {
                            string addsendLong;
                            if (standardTime == "")
                                addsendLong = NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMOUT);
                            else
                                addsendLong = NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMOUT, atTime, standardTime);
                            // As in sendMessage, a handle is kept unless addsend returned
                            // Constant.sysException, and a failed store is tried once more in the
                            // catch.
                            if (addsendLong != Constant.sysException) sendfail[lenUnique] = addsendLong;
                        }
                        catch {
                            string addsendLong;
                            if (standardTime == "")
                                addsendLong= NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMOUT);
                            else
                                addsendLong= NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMOUT, atTime, standardTime);
                            if (addsendLong != Constant.sysException) sendfail[lenUnique] = addsendLong;
                        }
                        Application.DoEvents();
                    }
                    
                    lenUnique++;
                }
                //发送长短信
                lenUnique = 0;
                while (lenUnique < telunique.GetLength(0))
                {
                    if (telunique[lenUnique, 1] != null)
                    {
                        // The second column of each row is used as the sub serial number in the
                        // request and as the amount added to the totals.
                        subSerialNumber = Convert.ToInt64(telunique[lenUnique, 1]);
                        byte[] srcbyte;
                        if (atTime == "")
                        {
                            srcbyte = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, serialNumber, content[0], subSerialNumber, telunique[lenUnique, 0]);
                        }
                        else
                        {
                            srcbyte = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, content[0], atTime, subSerialNumber, telunique[lenUnique, 0]);
                        }
                        byte[] resultByte;
                        // The first attempt waits for the Constant.LONGSMRESP reply. Retries wait
                        // 10 seconds each and share connectNum across the whole batch, as in
                        // sendMessage.
                        resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.LONGSMRESP);
                        while (resultByte == null && Constant.CONNECTNUM - connectNum > 0)
                        {
                            Thread.Sleep(10000);
                            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                            connectNum++;
                        }
                        string resultString = JXTServerResponse.subLongSm_resp(resultByte);
                        string addSended;
                        if (resultString == Constant.successOk)
                        {
                            // Parts per message is the length divided by Constant.longSmCost,
                            // rounded up, with a minimum of one. For example, with a part length
                            // of 60, 150 characters give 2 remainder 30, so 3. Empty content would
                            // give 0 and becomes 1.
                            smCount = content[0].Length / Constant.longSmCost;
                            if (content[0].Length % Constant.longSmCost != 0)
                                smCount = smCount + 1;
                            if (smCount == 0) smCount = 1;
                            successCount = successCount + subSerialNumber;                            
                            
                            try
                            {
                                if (sendfail[lenUnique] != null)
                                    addSended = NoteBox.AddandDel(Constant.SMSent, sendfail[lenUnique]);
                                else
                                {
                                    if (standardTime == "")
                                        addSended = NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMSent);
                                    else
                                        addSended = NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMSent, atTime, standardTime);
                                }
                            }
                            catch
                            {
                                if (sendfail[lenUnique] != null)
                                    addSended = NoteBox.AddandDel(Constant.SMSent, sendfail[lenUnique]);
                                else
                                {
                                    if (standardTime == "")
                                        addSended = NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMSent);
                                    else
                                        addSended = NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMSent, atTime, standardTime);
                                }
                            }
                            // Any result other than Constant.okStr from recording the sent message
                            // makes saveBlog log the success.
                            if (addSended != Constant.okStr)
                            {
                                NoteBox.saveBlog("发送成功", telunique[lenUnique, 0], content[0], WinForm.JLogin.accountName);
                            }

                        }
                        else
                        {
                            // A failed send adds to failCount and moves the stored record, or a
                            // new one, to the failed box. Return values are not checked here.
                            failCount = failCount + subSerialNumber;
                            try
                            {
                                if (sendfail[lenUnique] != null)
                                    NoteBox.AddandDel(Constant.SMFAIL,sendfail[lenUnique]);
                                else
                                {
                                    if (standardTime == "")
                                        NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMFAIL);
                                    else
                                        NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMFAIL, atTime, standardTime);
                                }
                            }
                            catch
                            {
                                if (sendfail[lenUnique] != null)
                                    NoteBox.AddandDel(Constant.SMFAIL, sendfail[lenUnique]);
                                else
                                {
                                    if (standardTime == "")
                                        NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMFAIL);
                                    else
                                        NoteBox.addsend(content[0], telunique[lenUnique, 0], Constant.SMFAIL, atTime, standardTime);
                                }
                            }

                        }
                        Application.DoEvents();
                    }

                    lenUnique++;
                }
                // Everyone receives the same text, so the charge is the success total times the
                // part count of content[0].
                resultStr = "长短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                    + "条，扣费" + (successCount*smCount).ToString() + "条。";
                // The summary popup is shown only when the loop finishes. The catch shows an error
                // popup with the success total reached so far.
                PopupTip.tipOK(iWin32Window,resultStr);
            }
            catch(Exception ex)
            {
                String ExStr = "个性短信sendLongMessage方法错误！";
                resultStr = "系统异常！\r\n长短信发送出现错误，请重新操作！";
                PopupTip.tipError(iWin32Window, resultStr + "\r\n已发送:" + successCount.ToString() + "条。");
                NoteImport.WriteErrLog(ExStr, ex);
            }
            return resultStr;
        }

        /// <summary>
        /// 生成前缀短信内容
        /// </summary>
        /// <param name="Content"></param>
        /// <returns></returns>
        public static string[] msContnt(string Content, string ft)
        {
            string[] MSArray;
            try
            {
                // Text within Constant.smsfeelen is returned as a single part unchanged, with no
                // prefix.
                if (Content.Length > Constant.smsfeelen)
                {
                    //短信标题
                    int s = 0;                    
                    // Every part carries the prefix ft, so each part holds smsfeelen minus the
                    // prefix length of content. For example, with a limit of 70 and the prefix
                    // "(N)", 67 characters fit. A prefix as long as the limit leaves 0, the
                    // division throws, and the catch path is taken.
                    Int32 count = ft.Length;
                    int msNum2 = Constant.smsfeelen - count;
                    //N表示第几条短信
                    Int32 num = Content.Length / msNum2;
                    if (Content.Length % msNum2 != 0)
                    {
                        num = num + 1;                        
                    }
                    MSArray = new string[num];
                    for (int i = 0; i < num; i++)
                    {
                        s = i + 1;
                        // Every "N" in the prefix becomes the 1-based part number. The room per
                        // part was computed from the prefix before this replacement.
                        string tooo = ft.Replace("N", s.ToString());
                        Int32 yy = i + 1;
                        if (i == num - 1)
                        {
                            // The last part takes whatever remains instead of a full slice, so
                            // Substring never runs past the end.
                            MSArray[i] = tooo + Content.Substring(i * msNum2, Content.Length - i * msNum2);
                        }
                        else
                        {
                            MSArray[i] = tooo + Content.Substring(i * msNum2, msNum2);
                        }
                    }
                }
                else
                {
                    MSArray = new string[1];
                    MSArray[0] = Content;
                }
            }
            catch (Exception ex)
            {
                // On error, a one-element array holding a system-exception text is returned and
                // the error is logged.
                MSArray = new string[1];
                MSArray[0] = "系统异常！";
                String ExStr = "个性短信msContnt方法错误";
                NoteImport.WriteErrLog(ExStr, ex);
            }
            return MSArray;
        }

        /// <summary>
        /// 内容提示
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="content"></param>
        /// <param name="ft"></param>
        /// <param name="islong"></param>
        /// <returns>短信条数</returns>
        public static Int32 contentTip(Label lb, string content, string ft,Boolean islong)
        {
            Int32 msCount = 0;
            Int32 msLen = Convert.ToInt32(Constant.smsfeelen);
            Int32 longMsLen = Convert.ToInt32(Constant.longSmCost);
            try
            {
                // Content is trimmed first, so leading and trailing spaces are not counted or
                // billed.
                content = content.Trim();
                double temp;
                String outResult;
                string[] outArray;
                if (islong)
                {
                    if (content.Length > longMsLen)
                    {
                        // The part count is derived from the quotient rounded to two decimals. The
                        // integer part is taken, plus one when any decimal part remains. For
                        // example, 130 / 67 = 1.94 gives "1.94", so 2 parts. 134 / 67 = 2.0 prints
                        // as "2" with no decimal part, so also 2.
                        temp = Math.Round((double)(content.Length) / (double)longMsLen, 2);
                        outResult = temp.ToString();
                        outArray = outResult.Split('.');
                        msCount=Convert.ToInt32(outArray[0]);
                        if (outArray.Length != 1) msCount++;
                        lb.Text = "短信内容" + (content.Length).ToString() + "字,共" + msCount.ToString() + "条短信。手机号码接收中文" +
                           Constant.SMSFEELEN + "字。";
                    }
                    else
                    {
                        // Text within the long-message part length counts as exactly one message.
                        msCount = 1;
                        lb.Text = "短信内容" + (content.Length).ToString() + "字,共1条短信。手机号码接收中文" +
                           Constant.SMSFEELEN + "字。";
                    }
                }
                else
                {
                    if (content.Length > msLen)
                    {
                        // Regular messages use the same prefix-adjusted room as msContnt: the
                        // limit minus the prefix length.
                        int ftlen = ft.Length;
                        Int32 msNumber = msLen - ftlen;
                        Int32 msNum = content.Length;
                        temp = Math.Round((double)(msNum) / (double)(msNumber), 2);
                        outResult = temp.ToString();
                        outArray = outResult.Split('.');
                        msCount = Convert.ToInt32(outArray[0]);
                        if (outArray.Length != 1) msCount++;
                        // The label shows the trimmed length and the computed part count.
                        lb.Text = "短信内容" + (content.Length).ToString() + "字,共" + msCount.ToString() + "条短信。手机号码接收中文" +
                           Constant.SMSFEELEN + "字。";
                    }
                    else
                    {
                        msCount = 1;
                        lb.Text = "短信内容" + (content.Length).ToString() + "字,共1条短信。手机号码接收中文" +
                           Constant.SMSFEELEN + "字。";
                    }
                }

            }
            catch
            {

            }
            // Returns 0 when an exception was caught, because msCount is only set on the normal
            // paths.
            return msCount;
        }

        /// <summary>
        /// 检查余额是否满足批量发送消息
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="content"></param>
        /// <param name="ft"></param>
        /// <param name="clb"></param>
        /// <param name="ckblong"></param>
        /// <returns></returns>
        public static Boolean balanceOK(Label lb, string content, string ft, CheckedListBox clb, CheckBox ckblong)
        {
            // contentTip also rewrites the label as a side effect. Its part count times the number
            // of checked recipients is the amount the balance must cover.
            int msCountPre = contentTip(lb, content, ft, ckblong.Checked);
            int msCount = clb.CheckedItems.Count;
            long sendCount = msCountPre * msCount;
            return balanceOk(sendCount);
        }

        /// <summary>
        /// 短信余额是否足够发送个性短信
        /// </summary>
        /// <param name="telNum"></param>
        /// <param name="msCon"></param>
        /// <returns></returns>
        public static Boolean msBalanceOK(string[] telNum,string[] msCon)
        {
            // Every recipient receives every content element, so the needed balance is recipients
            // times elements.
            long sendCount = telNum.Length * msCon.Length;
            return balanceOk(sendCount);
        }

        /// <summary>
        /// 长短信余额是否足够发送长短信
        /// </summary>
        /// <param name="telnum"></param>
        /// <param name="mscon"></param>
        /// <returns></returns>
        public static Boolean longMsBalanceOk(string[] telnum,string[] mscon)
        {
            Int32 longSmCostCount = Convert.ToInt32(Constant.longSmCost);
            Int32 msconCount;
            // Parts are the length of mscon[0] divided by Constant.longSmCost, rounded up. For
            // example, 130 characters at 60 per part give 2 remainder 10, so 3 parts, times the
            // number of recipients.
            msconCount = mscon[0].Length / longSmCostCount;
            if (mscon[0].Length % longSmCostCount != 0)
            {
                msconCount++;
            }
            long sendCount = telnum.Length * msconCount;
            return balanceOk(sendCount);
        }

        /// <summary>
        /// 余额是否满足发送Count条短信
        /// </summary>
        /// <param name="msCount"></param>
        /// <returns></returns>
        public static Boolean balanceOk(long msCount)
        {
            List<String> balanceInfo = new List<string>();
            // The balance arrives as text in the first element of pulic.getBalance's list.
            balanceInfo = pulic.getBalance();
            long balance = 0;
            try
            {
                // If that text is not a number, it is shown to the user as an error message and
                // the check fails.
                balance = long.Parse(balanceInfo[0]);
            }
            catch
            {
                PopupTip.tipError(balanceInfo[0]);
                return false;
            }

            // A count equal to the balance is still allowed. Only a count above it is refused.
            if (msCount > balance)
            {
                PopupTip.tipOK("账户余额不足！");
                return false;
            }
            else 
            { 
                return true;
            }
        }

        /// <summary>
        /// datetime格式化
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static DataTable dataSetDateFormat(DataTable dt, string format)
        {
            // Builds a copy of the table in which every DateTime column becomes a string column
            // holding the date in the given format. Other columns keep their type and values.
            string outCome = "";
            DataTable result = new DataTable();
            DataRow newDR;
            DataColumn newColumn;
            for (int g = 0; g < dt.Columns.Count; g++)
            {
                newColumn = new DataColumn();
                newColumn.Caption = dt.Columns[g].Caption;
                newColumn.ColumnName = dt.Columns[g].ColumnName;
                // Columns are compared by type name. A DateTime column gets a string column of the
                // same name and caption in the copy.
                if (dt.Columns[g].DataType.ToString() == Type.GetType("System.DateTime").ToString())
                    newColumn.DataType = Type.GetType("System.String");
                else
                    newColumn.DataType = dt.Columns[g].DataType;
                result.Columns.Add(newColumn);
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                newDR = result.NewRow();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Columns[j].DataType.ToString() == Type.GetType("System.DateTime").ToString())
                    {
                        string tempd = dt.Rows[i][j].ToString();
                        // Empty values, and values whose text contains "0001" (such as
                        // DateTime.MinValue), become an empty string instead of a formatted date.
                        if (tempd == "" || tempd.IndexOf("0001") >= 0)
                        {
                            newDR[j] = "";
                        }
                        else
                        {
                            DateTime dttemp = new DateTime();
                            // The value is turned into text and parsed back with
                            // Convert.ToDateTime, which uses the current culture, and then
                            // formatted. For example, "yyyy-MM-dd" gives text like 2000-01-31.
                            dttemp = Convert.ToDateTime(tempd);
                            outCome = dttemp.ToString(format);
                            newDR[j] = outCome;
                        }
                    }
                    else
                    {
                        newDR[j] = dt.Rows[i][j];
                    }
                }
                result.Rows.Add(newDR);
            }
            return result;
        }
   
        /// <summary>
        /// 设置短信内容和手机号码
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="txbContent"></param>
        /// <returns></returns>
        public static string[,] getmsContent(CheckedListBox clb, string txbContent)
        {
            string[,] sendMsContent = null;
            try
            {
                int selNum = clb.CheckedItems.Count;
                // Selections above Constant.personExcelSMCount are refused with
                // Constant.personExcelSMStr, and the method returns null.
                if (selNum > Constant.personExcelSMCount)
                {
                    PopupTip.tipOK(Constant.personExcelSMStr);
                    return sendMsContent;
                }
                // One output row per checked recipient, with the number in column 0 and the final
                // text in column 1.
                sendMsContent = new string[selNum, 2];
                ArrayList list = new ArrayList();
                // Placeholders are written as <%label%>. Without both markers the same text is
                // sent to everyone.
                if (txbContent.Contains("<%") && txbContent.Contains("%>"))
                {
                    // Splitting on '>' leaves each placeholder at the end of a piece. For example,
                    // "A<%x%>B<%y%>" splits into "A<%x%", "B<%y%" and "". The text between "<%"
                    // and "%" is then requested from each piece, and empty results are dropped.
                    string[] contentArry = txbContent.Split('>');
                    for (int i = 0; i < contentArry.Length; i++)
                    {
                        string tempVal = commonOperate.GetValue(contentArry[i], "<%", "%");
                        if (tempVal != "")
                        {
                            list.Add(tempVal);
                        }
                    }
                    String[] strf = (string[])list.ToArray(typeof(string));
                    // Note.getField turns the labels into column names. Position j in strfield
                    // matches position j in strf, which the replacement loop depends on.
                    String[] strfield = Note.getField(strf);
                    String fieldStr = "select " + strfield[0];
                    for (int i = 1; i < strfield.Length; i++) {
                        fieldStr = fieldStr + "," + strfield[i];
                    }
                    // The number is appended inside the quotes of this WHERE clause, one query per
                    // recipient.
                    fieldStr = fieldStr + " from JXT_ClientInfo where MobilePhone='";
                    string telo = "";
                    for (int i = 0; i < selNum; i++)
                    {
                        // The number comes from CheckedItems by position, so it lines up with the
                        // selection.
                        string tel=clb.GetItemText(clb.CheckedItems[i]);
                        // Single quotes in the number are doubled so they stay inside the SQL
                        // string literal.
                        telo = tel.Replace("'", "''") + "\' ";                        
                        DataTable dt = DbConnect.gettable(fieldStr + telo);
                        // Date columns are turned into yyyy-MM-dd strings before being put into
                        // the text.
                        DataTable dt1 = dataSetDateFormat(dt, "yyyy-MM-dd");
                        string contentTemp=txbContent;
                        for (int j = 0; j < strfield.Length; j++)
                        {
                            // Only the first matching client row is used. If no client row
                            // matches, Rows[0] throws and the empty catch returns the array filled
                            // up to that recipient.
                            if (dt1.Rows[0][j].ToString() == "")
                            {
                                // An empty field replaces the placeholder with its label plus "未知"
                                // (unknown) instead of leaving the placeholder in the text.
                                contentTemp = contentTemp.Replace("<%" + strf[j].ToString() + "%>", strf[j].ToString() + "未知");
                            }
                            else
                            {
                                // Three labels are handled specially. 姓 (surname) takes the first
                                // character of the trimmed name. 名 (given name) takes the rest. 性别
                                // (gender) becomes 先生 (Mr) for 男 (male) and 女士 (Ms) otherwise.
                                // Every other label takes the field value as it is.
                                if (strf[j].ToString() == "姓") contentTemp = contentTemp.Replace("<%" + strf[j].ToString() + "%>", dt1.Rows[0][j].ToString().Trim().Substring(0, 1));
                                else if (strf[j].ToString() == "名") contentTemp = contentTemp.Replace("<%" + strf[j].ToString() + "%>", dt1.Rows[0][j].ToString().Trim().Substring(1));
                                else if (strf[j].ToString() == "性别") contentTemp = contentTemp.Replace("<%" + strf[j].ToString() + "%>", dt1.Rows[0][j].ToString().Trim() == "男" ? "先生" : "女士");
                                else contentTemp = contentTemp.Replace("<%" + strf[j].ToString() + "%>", dt1.Rows[0][j].ToString());
                            }
                        }
                        // One failed content check returns null for the whole batch, so a single
                        // bad personalised text blocks all sending.
                        if (commonOperate.checkContent(contentTemp))
                        {
                            sendMsContent[i, 0] = tel;
                            sendMsContent[i, 1] = contentTemp;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < selNum; i++)
                    {
                        // Without placeholders the same text is checked for each recipient and
                        // copied into every row.
                        if (commonOperate.checkContent(txbContent))
                        {
                            sendMsContent[i, 0] = clb.GetItemText(clb.CheckedItems[i]);
                            sendMsContent[i, 1] = txbContent;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch
            {
            }
            // Errors are ignored by the empty catch. The array may come back partly filled, with
            // null rows after the failure point.
            return sendMsContent;
        }       

        /// <summary>
        /// 个性短信预览
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="ft"></param>
        /// <param name="telContent"></param>
        /// <param name="atTime"></param>
        /// <param name="mCount"></param>
        /// <param name="isLong"></param>
        public static void personMsPrepare(ListView lv, string ft, String[,] telContent, string atTime, string mCount,Boolean isLong)
        {
            try
            {
                for (int i = 0; i < telContent.GetLength(0); i++)
                {
                    ListViewItem lvItem;
                    //长短信或者排除内容前缀字数
                    if (isLong)
                    {
                        // Long messages are previewed as one row each, without splitting.
                        lvItem = new ListViewItem(mCount);
                        lvItem.SubItems.Add(telContent[i, 0]);
                        lvItem.SubItems.Add(telContent[i, 1]);
                        lvItem.SubItems.Add(atTime);
                        lv.Items.Add(lvItem);
                    }
                    else
                    {
                        // Regular messages over 70 characters are split for the preview, with 70
                        // minus the prefix length characters per part.
                        if (telContent[i, 1].Length > 70)
                        {
                            string s = telContent[i, 1];
                            //短信标题
                            int j = 0;
                            int ftlen = ft.Length;
                            int msLen = 70 - ftlen;
                            int contentLen = s.Length;
                            // The preview part count comes from the quotient rounded to one
                            // decimal: integer part plus one. For example, 150 characters at 67
                            // per part give 2.2, so 3 parts.
                            double temp = Math.Round((double)(contentLen) / (double)(msLen), 1);
                            string outcome = temp.ToString();
                            string[] array = outcome.Split('.');
                            int count = Convert.ToInt32(array[0]);
                            count++;
                            //N表示第几条短信
                            string[] msArray = new string[count];
                            for (int k = 0; k < count; k++)
                            {
                                j = k + 1;
                                // Each part gets the prefix with "N" replaced by its 1-based
                                // number, as in msContnt.
                                string tooo = ft.Replace("N", j.ToString());
                                Int32 yy = k + 1;
                                if (k == count - 1)
                                {
                                    // The last preview part takes the remaining characters.
                                    msArray[k] = tooo + s.Substring(k * msLen, contentLen - k * msLen);
                                }
                                else
                                {
                                    msArray[k] = tooo + s.Substring(k * msLen, msLen);
                                }
                                // One preview row per part, each carrying the number, the part
                                // text and the time.
                                lvItem = new ListViewItem(mCount);
                                lvItem.SubItems.Add(telContent[i, 0]);
                                lvItem.SubItems.Add(msArray[k]);
                                lvItem.SubItems.Add(atTime);
                                lv.Items.Add(lvItem);
                            }
                        }
                        else
                        {
                            lvItem = new ListViewItem(mCount);
                            lvItem.SubItems.Add(telContent[i, 0]);
                            lvItem.SubItems.Add(telContent[i, 1]);
                            lvItem.SubItems.Add(atTime);
                            lv.Items.Add(lvItem);
                        }
                    }
                }
            }
            catch
            {
            }
        }          

        /// <summary>
        /// excel短信预览
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="ft"></param>
        /// <param name="telContent"></param>
        /// <param name="mCount"></param>
        /// <param name="islong"></param>
        public static void ExcelPre(ListView lv, string ft, string[,] telContent, string mCount,Boolean islong)
        {
            try
            {
                for (int i = 0; i < telContent.GetLength(0); i++)
                {
                    //非null数据
                    if (telContent[i, 0] != "" && telContent[i, 0] != null)
                    {
                        ListViewItem lvItem;
                        if (islong)
                        {
                            lvItem = new ListViewItem(mCount);
                            lvItem.SubItems.Add(telContent[i, 0]);
                            lvItem.SubItems.Add(telContent[i, 1]);
                            // The third column, the per-row send time, fills the time cell. It may
                            // be null when the sheet had no time.
                            lvItem.SubItems.Add(telContent[i, 2]);
                            lv.Items.Add(lvItem);
                        }
                        else
                        {
                            // Splitting uses Constant.smsfeelen as the limit here, instead of a
                            // fixed 70.
                            if (telContent[i, 1].Length > Convert.ToInt32(Constant.smsfeelen))
                            {
                                //短信序号
                                int j = 0;
                                string s = telContent[i, 1];
                                //短信标题
                                int ftlen = ft.Length;
                                int msLen = Convert.ToInt32(Constant.smsfeelen) - ftlen;
                                int contentLen = s.Length;
                                // Same count rule as personMsPrepare: the quotient rounded to one
                                // decimal, integer part plus one.
                                double temp = Math.Round((double)(contentLen) / (double)(msLen), 1);
                                string outcome = temp.ToString();
                                string[] array = outcome.Split('.');
                                int count = Convert.ToInt32(array[0]);
                                count++;
                                //N表示第几条短信
                                string[] msArray = new string[count];
                                for (int k = 0; k < count; k++)
                                {
                                    j = k + 1;
                                    string tooo = ft.Replace("N", j.ToString());
                                    Int32 yy = k + 1;
                                    if (k == count - 1)
                                    {
                                        msArray[k] = tooo + s.Substring(k * msLen, contentLen - k * msLen);
                                    }
                                    else
                                    {
                                        msArray[k] = tooo + s.Substring(k * msLen, msLen);
                                    }
                                    lvItem = new ListViewItem(mCount);
                                    lvItem.SubItems.Add(telContent[i, 0]);
                                    lvItem.SubItems.Add(msArray[k]);
                                    lvItem.SubItems.Add(telContent[i, 2]);
                                    lv.Items.Add(lvItem);
                                }
                            }
                            else
                            {
                                lvItem = new ListViewItem(mCount);
                                lvItem.SubItems.Add(telContent[i, 0]);
                                lvItem.SubItems.Add(telContent[i, 1]);
                                lvItem.SubItems.Add(telContent[i, 2]);
                                lv.Items.Add(lvItem);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 早会晚会
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="tel"></param>
        /// <param name="con"></param>
        /// <param name="atTime"></param>
        /// <param name="mCount"></param>
        public static void SMSMPre(ListView lv, string[] tel, string con, string atTime, string mCount)
        {
            // Every number gets one row with the same content and time.
            for (int i = 0; i < tel.Length; i++)
            {
                ListViewItem lvItem = new ListViewItem(mCount);
                lvItem.SubItems.Add(tel[i]);
                lvItem.SubItems.Add(con);
                lvItem.SubItems.Add(atTime);
                lv.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// excel信息格式正确
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static String ExcelOk(DataGridView dgv)
        {
            String result = "";
            try
            {
                ArrayList spArray = new ArrayList();
                int rowIndex = 0;
                while (rowIndex < dgv.Rows.Count)
                {
                    // Rows with an empty checkbox cell are treated as unchecked. They are skipped
                    // without checking their field name.
                    if (dgv.Rows[rowIndex].Cells[0].Value==null)
                    {
                    }
                    else
                    {
                        if ((bool)dgv.Rows[rowIndex].Cells[0].Value == false)
                        {
                            rowIndex++;
                            continue;
                        }
                        if ((bool)dgv.Rows[rowIndex].Cells[0].Value == true)
                        {
                            // A checked row with an empty field name fails at once with a message.
                            // A null name makes ToString throw, and the catch reports the missing
                            // phone or content field.
                            if (dgv.Rows[rowIndex].Cells[1].Value.ToString() != "")
                            {
                                spArray.Add(dgv.Rows[rowIndex].Cells[1].Value.ToString());
                            }
                            else
                            {
                                result = "选择项未设置系统字段！";
                                return result;
                            }
                        }
                    }
                    rowIndex++;
                }
                // The phone and content fields must both be mapped. The send-time field is
                // optional.
                if (spArray.Contains(Constant.TEL_NAME) && spArray.Contains(Constant.CONTENT_NAME))
                {
                    result = "OK";
                }
                else {
                    result = "必须设置" + Constant.TEL_NAME + "和" + Constant.CONTENT_NAME + "!";
                }
            }
            catch
            {
                result = "必须设置" + Constant.TEL_NAME + "和" + Constant.CONTENT_NAME + "!";
            }
            return result;
        }

        /// <summary>
        /// 个性短信发送
        /// </summary>
        /// <param name="telcon"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static bool sendPersonMs(string[,] telcon, string atTime, string ft, string standardTime)
        {
            bool result = false;
            string resultStr="";
            string tel = "";
            string con = "";
            string tel2="";
            string[] msContnet;
            Int64 successCount = 0;
            Int64 failCount = 0;
            try
            {
                for (int i = 0; i < telcon.GetLength(0); i++)
                {
                    tel = telcon[i, 0];
                    con = telcon[i, 1];
                    // Only the first eleven characters of each entry are sent to, so entries like
                    // "number   name" work. A shorter entry throws and ends the batch.
                    tel2 = tel.Substring(0, 11);
                    // The text is split into prefixed parts exactly as PersonMsBalance counted
                    // them. Each part is sent and counted separately.
                    msContnet = msContnt(con,ft);
                    for (int j = 0; j < msContnet.Length; j++)
                    {
                        // Passing an empty box name means a failed part is only counted, not
                        // stored in any box.
                        if (sendPerSM(tel2, msContnet[j], atTime,"","",standardTime))
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                }
                resultStr = "短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                    + "条，扣费" + successCount.ToString() + "条。";
                result = true;
            }
            catch (Exception ex)
            {
                resultStr = "系统异常,短信发送出现错误！\r\n短信已发送" + successCount.ToString() + "条！";
                result = false;
                String ExStr = "sendPersonMs方法错误！";
                NoteImport.WriteErrLog(ExStr, ex);
            }
            // The result popup is shown on success and on error alike.
            PopupTip.tipOK(resultStr);
            return result;
        }

        /// <summary>
        /// 个性短信余额
        /// </summary>
        /// <param name="telcon"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static Boolean PersonMsBalance(string[,] telcon,string ft)
        {
            long rowCount = telcon.GetLength(0);
            long countResult = 0;

            for (int i = 0; i < rowCount; i++)
            {
                string con = telcon[i, 1];
                // Uses the same msContnt split as sendPersonMs, so the balance check covers the
                // same number of parts that will be sent.
                string[] msContnet = msContnt(con, ft);
                countResult = countResult + msContnet.Length;
            }
            return balanceOk(countResult);

        }

        /// <summary>
        /// 个性长短信发送
        /// </summary>
        /// <param name="telcon"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static Boolean sendPersonLongMs(string[,] telcon, string atTime, string standardTime)
        {
            Boolean result = false;
            string resultStr="";
            Int64 rowCount = telcon.GetLength(0);
            string[] tel = new string[rowCount];
            string[] con = new string[rowCount];
            Int64 successCount = 0;
            Int64 failCount = 0;
            Int64 smCountResult = 0;

            
            try
            {
                for (int i = 0; i < rowCount; i++)
                {
                    tel[i] = telcon[i, 0];
                    con[i] = telcon[i, 1];
                }
                for (int i = 0; i < tel.Length; i++)
                {
                    // The billed parts per row are the length divided by Constant.longSmCost,
                    // rounded up. They are added to the charge only when the send succeeds.
                    int smsCount = con[i].Length / Constant.longSmCost;
                    if (con[i].Length % Constant.longSmCost != 0) smsCount++;
                   
                    // sendperlongpeo sends one long message and stores it as sent, outbox or
                    // failed.
                    if (sendperlongpeo(tel[i], con[i], atTime, standardTime))
                    {
                        smCountResult = smCountResult + smsCount;
                        successCount++;
                    }
                    else
                    {
                        failCount++;
                    }
                }
                // Success and failure counts are per message. The charge is the sum of the billed
                // parts.
                resultStr = "短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                    + "条，扣费" + smCountResult.ToString() + "条。";
                result = true;
            }
            catch(Exception ex)
            {
                String ExStr = "sendPersonLongMs方法错误！";
                resultStr = "系统异常，短信发送出现错误！\r\n短信已发送" + successCount.ToString() + "条！";
                result = false;
                NoteImport.WriteErrLog(ExStr, ex);
            }
            PopupTip.tipOK(resultStr);
            return result;
        }

        /// <summary>
        /// 个性长短信长度
        /// </summary>
        /// <param name="telcon"></param>
        /// <returns></returns>
        public static Boolean PersonLongMsBalance(string[,] telcon)
        {
            long rowCount = telcon.GetLength(0);
            // The array is used only for its length, which equals the number of rows.
            string[] con = new string[rowCount];
            long countResult = 0;

            for (int i = 0; i < con.Length; i++)
            {
                String msg;
                long tempLen = telcon[i,1].Length;
                // The first over-length row stops the check with a message, and the method returns
                // false without asking for the balance.
                if (tempLen > Constant.longsmsfeelen)
                {
                    msg = "短信内容过长，不能超出" + Constant.longsmsfeelen + "字！";
                    PopupTip.tipOK(msg);
                    return false;
                }
                // Parts here are the length divided by Constant.LONFMSLENTH, rounded up. For
                // example, 130 characters at 60 per part give 3.
                long smsCount = tempLen / Constant.LONFMSLENTH;
                if (tempLen % Constant.LONFMSLENTH != 0)
                {
                    smsCount++;
                }
                countResult = countResult + smsCount;
            }
            return balanceOk(countResult);


        }

        /// <summary>
        /// 单条实时短信发送
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="con"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static bool sendPerSM(string tel, string con, string atTime,string frombox,string vts,string standardTime)
        {
            // fromMessageBox is true only when frombox names a box other than inbox or sent, which
            // marks a resend of a stored message that should be processed rather than added again.
            Boolean fromMessageBox=false;
            if (frombox == Constant.SMIn || frombox == Constant.SMSent)
            {
                fromMessageBox = false;
            }
            else if(frombox == "") 
            {
                fromMessageBox = false;
            }
            else
            {
                fromMessageBox= true;
            }
            bool result = false;
            byte[] srcbyte = null;
            if (atTime == "")
            {
                // Single sends use 1 for both the serial and the sub serial number.
                srcbyte = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                srcbyte = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, atTime,1, tel);
            }
            byte[] resultByte;
            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
            // The first attempt counts as attempt 1, so at most CONNECTNUM - 1 retries follow,
            // each after a 10-second wait.
            int ConnectNum = 0;
            ConnectNum++;
            while (resultByte == null && Constant.CONNECTNUM - ConnectNum > 0)
            {
                Thread.Sleep(10000);
                resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                ConnectNum++;
            }
            // The reply is parsed with subLongSm_resp, the same parser the long-message paths use.
            string resultString = JXTServerResponse.subLongSm_resp(resultByte);
            if (resultString == Constant.successOk)
            {
                result = true;
                string addsended;
                try
                {
                    // A resend from another box goes through AddSendedDeal with its identifier
                    // vts. Other sends get a new sent record.
                    if (fromMessageBox)
                        addsended = NoteBox.AddSendedDeal(con, Constant.SMSent, "", frombox, vts, standardTime,1);
                    else
                    {
                        if (standardTime == "")
                            addsended = NoteBox.addsend(con, tel, Constant.SMSent);
                        else
                            addsended = NoteBox.addsend(con, tel, Constant.SMSent, atTime, standardTime);
                    }
                }
                catch
                {
                    if (atTime == "")
                        addsended = NoteBox.addsend(con, tel, Constant.SMSent);
                    else
                        addsended = NoteBox.addsend(con, tel, Constant.SMSent, atTime, standardTime);
                }
                // Any result other than Constant.okStr makes saveBlog log the successful send.
                if (addsended != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", con, tel, WinForm.JLogin.accountName);
                }

            }
            else if (resultString == Constant.networkException)
            {
                result = false;
                if (frombox != "")
               {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMOUT);
                    else
                        NoteBox.addsend(con, tel, Constant.SMOUT, atTime, standardTime);
                }
            }
            else
            {
                // Any other failure goes to the failed box, again only when frombox is non-empty.
                result = false;
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMFAIL);
                    else
                        NoteBox.addsend(con, tel, Constant.SMFAIL, atTime, standardTime);
                }
             }
            return result;
        }

        /// <summary>
        /// 长短信发送
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="con"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static bool sendPerSMLong(string tel, string con, string atTime, string frombox, string vts,string standardTime)
        {
            // Same flow as sendPerSM, except that the request is built as a long message. The box
            // handling matches.
            Boolean fromMessageBox = false;
            if (frombox == Constant.SMIn || frombox == Constant.SMSent)
            {
                fromMessageBox = false;
            }
            else if (frombox == "")
            {
                fromMessageBox = false;
            }
            else
            {
                fromMessageBox = true;
            }
            bool result = false;
            byte[] srcbyte;
            byte[] resultByte;
            if (atTime == "")
            {
                // Long requests use subLongMitsms or, with a time, subLongMitschsms, with serial
                // and sub serial 1.
                srcbyte = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                srcbyte = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, atTime, 1, tel);
            }
            // The reply is awaited with Constant.SMRESP and retried up to CONNECTNUM - 1 times, 10
            // seconds apart.
            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
            int ConnectNum = 0;
            ConnectNum++;
            while (resultByte == null && Constant.CONNECTNUM - ConnectNum > 0)
            {
                Thread.Sleep(10000);
                resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                ConnectNum++;
            }
            string resultString = JXTServerResponse.subLongSm_resp(resultByte);
            if (resultString == Constant.successOk)
            {
                result = true;
                string addsended;
                try
                {
                    // Resends from another box go through AddSendedDeal. Other sends add a new
                    // sent record, with or without the standard time.
                    if (fromMessageBox)
                        addsended = NoteBox.AddSendedDeal(con, Constant.SMSent, "", frombox, vts, standardTime,1);
                    else
                    {
                        if (standardTime == "")
                            addsended = NoteBox.addsend(con, tel, Constant.SMSent);
                        else
                            addsended = NoteBox.addsend(con, tel, Constant.SMSent, atTime, standardTime);
                    }
                }
                catch
                {
                    if (standardTime == "")
                        addsended = NoteBox.addsend(con, tel, Constant.SMSent);
                    else
                        addsended = NoteBox.addsend(con, tel, Constant.SMSent, atTime, standardTime);
                }
                if (addsended != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", con, tel, WinForm.JLogin.accountName);
                }

            }
            else if (resultString == Constant.networkException)
            {
                result = false;
                // Failure records are written only when frombox is non-empty: network errors go to
                // the outbox, other errors to the failed box.
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMOUT);
                    else
                        NoteBox.addsend(con, tel, Constant.SMOUT, atTime, standardTime);
                }
            }
            else
            {
                result = false;
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMFAIL);
                    else
                        NoteBox.addsend(con, tel, Constant.SMFAIL, atTime, standardTime);
                }
            }
            return result;
        }

        /// <summary>
        /// 发送多人短信
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="con"></param>
        /// <param name="atTime"></param>
        /// <param name="frombox"></param>
        /// <param name="vts"></param>
        /// <returns></returns>
        public static bool sendManySM(string tel, string con, string atTime,string frombox,string vts)
        {
            // The tel argument is replaced by the numbers stored under vts, so the caller's value
            // is not sent.
            Boolean fromMessageBox = false;
            if (frombox == Constant.SMIn || frombox == Constant.SMSent)
            {
                fromMessageBox = false;
            }
            else if (frombox == "")
            {
                fromMessageBox = false;
            }
            else
            {
                fromMessageBox = true;
            }
            bool result = false;
            byte[] srcbyte;
            byte[] resultByte;
            // Loads every number recorded under the identifier vts. A null vts is treated as
            // empty, and quotes are doubled for the SQL literal.
            DataTable dt = DbConnect.gettable("SELECT MobilePhone  from JXT_ViceTableRecord where ViceTableSign='" + (vts ?? "").Replace("'", "''") + "' ");
            // The first row is read directly, so an identifier with no rows throws.
            tel = dt.Rows[0][0].ToString();
            int manycount = dt.Rows.Count;
            // The numbers are joined with commas. For example, three rows give "A,B,C", and all of
            // them go out in one request.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                tel = tel + "," + dt.Rows[i][0].ToString();
            }
            if (atTime == "")
            {
                srcbyte = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                srcbyte = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, atTime, 1, tel);
            }
            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
            int ConnectNum = 0;
            ConnectNum++;

            while (resultByte == null && Constant.CONNECTNUM - ConnectNum > 0)
            {
                Thread.Sleep(10000);
                resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                ConnectNum++;
            }
            string resultString = JXTServerResponse.subLongSm_resp(resultByte);
            string addsended;
            if (resultString == Constant.successOk)
            {
                result = true;
                try
                {
                    // A resend from another box is recorded with AddSendedDealS, which receives
                    // the recipient count. Otherwise the joined list is stored as one sent record.
                    if (fromMessageBox)
                        addsended = NoteBox.AddSendedDealS(con, manycount, Constant.SMSent, "", frombox, vts);
                    else
                        addsended = NoteBox.addsend(con, tel, Constant.SMSent, atTime);
                }
                catch
                {
                    if (fromMessageBox)
                        addsended = NoteBox.AddSendedDealS(con, manycount, Constant.SMSent, "", frombox, vts);
                    else
                        addsended = NoteBox.addsend(con, tel, Constant.SMSent);
                }
                if (addsended != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", con, tel, WinForm.JLogin.accountName);
                }
            }
            else if (resultString == Constant.networkException)
            {
                result = false;
                if (frombox != "")
                {
                    NoteBox.addsend(con, tel, Constant.SMOUT);
                }
            }
            else
            {
                result = false;
                // Failures are stored in the failed box unless no box name was given or the
                // message already came from the failed box.
                if (frombox != "" && frombox != Constant.SMFAIL)
                {
                    NoteBox.addsend(con, tel, Constant.SMFAIL);
                }

            }
            return result;
        }
        /// <summary>
        /// 发送单个短信模板
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="con"></param>
        /// <param name="atTime"></param>
        /// <param name="smcode"></param>
        /// <param name="frombox"></param>
        /// <param name="vts"></param>
        /// <returns></returns>
        public static bool sendPerSMSM(string tel, string con, string atTime,string smcode,string frombox,string vts)
        {
            Boolean fromMessageBox = false;
            // This path uses the template boxes, so the inbox and sent check uses the SMSM
            // constants.
            if (frombox == Constant.SMSMSent || frombox == Constant.SMSMIn)
            {
                fromMessageBox = false;
            }
            else if (frombox == "")
            {
                fromMessageBox = false;
            }
            else
            {
                fromMessageBox = true;
            }
            bool result = false;
            // The template name is turned into its numeric code. The code takes the serial-number
            // position of the request.
            int smCode = getsmCodebyName(smcode);
            byte[] srcbyte;
            byte[] resultByte;
            if (atTime == "")
            {
                srcbyte = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, smCode, con, 1, tel);
            }
            else
            {
                srcbyte = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd,smCode, con, atTime, 1, tel);
            }
            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
            int ConnectNum = 0;
            ConnectNum++;
            while (resultByte == null && Constant.CONNECTNUM - ConnectNum > 0)
            {
                Thread.Sleep(10000);
                resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                ConnectNum++;
            }
            string resultString = JXTServerResponse.subLongSm_resp(resultByte);
            if (resultString == Constant.successOk)
            {
                result = true;
                string addsended;
                try
                {
                    // Resends from another box use AddSendedSMDealed with vts and the box name.
                    // Other sends use AddSendedSM. Both store the template code as text.
                    if(fromMessageBox)  
                        addsended = NoteBox.AddSendedSMDealed(con, tel, Constant.SMSMSent, atTime, smCode.ToString(), vts, frombox);
                    else
                        addsended = NoteBox.AddSendedSM(con, tel, Constant.SMSMSent, atTime, smCode.ToString());
                }
                catch
                {
                    if (fromMessageBox)
                        addsended = NoteBox.AddSendedSMDealed(con, tel, Constant.SMSMSent, atTime, smCode.ToString(), vts, frombox);
                    else
                        addsended = NoteBox.AddSendedSM(con, tel, Constant.SMSMSent, atTime, smCode.ToString());
                }
                if (addsended != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", con, tel, WinForm.JLogin.accountName);
                }
            }
            else if (frombox == "" && resultString == Constant.networkException)
            {
                result = false;
                NoteBox.AddSendedSM(con, tel, Constant.SMSMOUT, atTime, smCode.ToString());
            }
            else if (frombox == "")
            {
                result = false;
                NoteBox.AddSendedSM(con, tel, Constant.SMSMFAIL, atTime, smCode.ToString());
            }
            return result;
        }
        /// <summary>
        /// sm通过name获取code
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int getsmCodebyName(string name)
        {
            // Looks up the code whose SLanguage equals the name. Null is treated as empty and
            // quotes are doubled. No match makes Rows[0] throw, and non-numeric text makes
            // Convert.ToInt32 throw.
            DataTable dt = DbConnect.gettable("SELECT SCode FROM JXT_SMSMessageCode where SLanguage='" + (name ?? "").Replace("'", "''") + "' ");
            return Convert.ToInt32(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// 发送单条长短信
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="con"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static bool sendperlongpeo(string tel, string con, string atTime, string standardTime)
        {
            // Unlike sendPerSM, this path stores a record in every outcome: sent, outbox on
            // network error, or failed.
            bool success;
            byte[] srcbyte;
            if (atTime == "")
            {
                srcbyte = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                srcbyte = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, atTime, 1, tel);
            }
            byte[] resultByte;
            // Waits for the Constant.SMRESP reply and retries up to CONNECTNUM - 1 times, 10
            // seconds apart.
            resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
            int ConnectNum = 0;
            ConnectNum++;
            while (resultByte == null && Constant.CONNECTNUM - ConnectNum > 0)
            {
                Thread.Sleep(10000);
                resultByte = JXTSocket.getJXTsocket(srcbyte, Constant.SMRESP);
                ConnectNum++;
            }
            string resultString = JXTServerResponse.subLongSm_resp(resultByte);
            if (resultString == Constant.successOk)
            {
                success = true;
                // Success is stored in the sent box, with the scheduled and standard time when a
                // standard time is given.
                if (standardTime == "")
                    NoteBox.addsend(con, tel, Constant.SMSent);
                else
                    NoteBox.addsend(con, tel, Constant.SMSent, atTime, standardTime);
            }
            else if (resultString == Constant.networkException)
            {
                success = false;
                // Storing the outbox record is tried twice, the second time in the catch, so a
                // single store error does not throw out of the method.
                try
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMOUT);
                    else
                        NoteBox.addsend(con, tel, Constant.SMOUT, atTime, standardTime);
                }
                catch
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMOUT);
                    else
                        NoteBox.addsend(con, tel, Constant.SMOUT, atTime, standardTime);
                }
            }
            else
            {
                // Other failures go to the failed box. The overload is chosen by atTime here.
                success = false;
                if (atTime == "")
                    NoteBox.addsend(con, tel, Constant.SMFAIL);
                else
                    NoteBox.addsend(con, tel, Constant.SMFAIL, atTime, standardTime);
            }
            return success;
        }

        /// <summary>
        /// excel短信发送
        /// </summary>
        /// <param name="telconTime"></param>
        /// <returns></returns>
        public static String sendExcelMs(string[,] telconTime, string ft)
        {
            string resultStr="";
            string tel = "";
            string con = "";
            string time="";
            string[] msContnet;
            Int64 successCount = 0;
            Int64 failCount = 0;
            try
            {
                for (int i = 0; i < telconTime.GetLength(0); i++)
                {
                    tel = telconTime[i, 0];
                    con = telconTime[i, 1];
                    // A null time cell means sending now. Otherwise the text is normalised with
                    // TodateTime.
                    if (telconTime[i, 2] == null)
                    {
                        time = "";
                    }
                    else
                    {
                        time = telconTime[i, 2];
                        time = commonOperate.TodateTime(time);
                    }
                    // Each row is split into prefixed parts with msContnt, matching
                    // ExcelMsBalance.
                    msContnet = msContnt(con, ft);
                    for (int j = 0; j < msContnet.Length; j++)
                    {
                        // A part whose send throws is neither a success nor a failure. The empty
                        // catch skips it and the loop goes on.
                        try
                        {
                            // The normalised time goes in as both the scheduled time and the
                            // standard time. The empty box name means failures are not stored.
                            if (sendPerSM(tel, msContnet[j], time,"","",time))
                            {
                                successCount++;
                            }
                            else
                            {
                                failCount++;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // The charge equals the number of successful parts.
                resultStr = "短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                    + "条，扣费" + successCount.ToString() + "条。";
            }
            catch
            {
                resultStr = "短信发送出现错误！\r\n短信已发送" + successCount.ToString() + "条！";
            }
            PopupTip.tipOK(resultStr);
            return resultStr;
        }

        /// <summary>
        /// excel长短信发送
        /// </summary>
        /// <param name="telconTime"></param>
        /// <returns></returns>
        public static String sendExcelMsLong(string[,] telconTime)
        {
            // resultStr stays null unless some row was too long. The closing summary uses that to
            // decide whether to add a failure reason.
            string resultStr=null;
            string tel = "";
            string con = "";
            string time="";
            Int64 successCount = 0;
            Int64 failCount = 0;
            Int64 msCount = 0;
            try
            {
                for (int i = 0; i < telconTime.GetLength(0); i++)
                {
                    tel = telconTime[i, 0];
                    con = telconTime[i, 1];
                    // Rows over Constant.longsmsfeelen are skipped, not counted as failures. Only
                    // the message from the last such row is kept.
                    if (con.Length > Constant.longsmsfeelen)
                    {
                        resultStr = "长短信超过"+Constant.longsmsfeelen+"字，发送失败！";
                        continue;
                    }
                    if (telconTime[i, 2] == null)
                    {
                        time = "";
                    }
                    else
                    {
                        time = telconTime[i, 2];
                        time = commonOperate.TodateTime(time);
                    }
                    try
                    {
                        // The normalised time goes in as both the scheduled and the standard time,
                        // and the empty box name means failures are not stored.
                        if (sendPerSMLong(tel, con, time, "", "", time))
                        {
                            successCount++;
                            int temp_length = Convert.ToInt32(Constant.longSmCost);
                            // Charge per successful row is the length divided by
                            // Constant.longSmCost, rounded up, when the text is longer than one
                            // part, and 1 otherwise. For example, 130 characters at 60 per part
                            // add 3.
                            if (con.Length > temp_length)
                            {
                                int tempCount=con.Length/temp_length;
                                if ((con.Length % temp_length) != 0)
                                {
                                    tempCount++;
                                }
                                msCount = msCount + tempCount;
                            } else msCount++;

                            
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                    catch
                    {
                    }
                }
                // The failure reason is appended only when some row was skipped for length.
                if (resultStr == null)
                {
                    resultStr = "短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                        + "条，扣费" + msCount.ToString() + "条。";
                }
                else
                {
                    resultStr = "短信发送完毕！成功" + successCount.ToString() + "条，失败" + failCount.ToString()
                        + "条，扣费" + msCount.ToString() + "条。\r\n失败原因：" + resultStr;
                }
            }
            catch
            {
                resultStr = "系统异常，短信发送出现错误！\r\n短信已发送" + successCount.ToString() + "条，扣费" + msCount.ToString() + "条。";
            }
            PopupTip.tipOK(resultStr);
            return resultStr;
        }

        /// <summary>
        /// excel长短信余额
        /// </summary>
        /// <param name="telconTime"></param>
        /// <returns></returns>
        public static Boolean ExcelMsLongBalance(string[,] telconTime)
        {
            // Uses the same charge rule as sendExcelMsLong: parts rounded up for long rows, 1 for
            // others.
            long countResult = 0;
            int smCount = Convert.ToInt32(Constant.longSmCost);
            for (int i = 0; i < telconTime.GetLength(0); i++)
            {
                // Rows with null content, such as the unused trailing rows of the Excel array,
                // throw inside the try and are left out of the total.
                try
                {
                    if (telconTime[i, 1].ToString().Length > smCount)
                    {
                        int tempCount=telconTime[i, 1].ToString().Length / smCount;
                        if ((telconTime[i, 1].ToString().Length % smCount) != 0)
                        {
                            tempCount++;
                        }
                        countResult = countResult + tempCount;
                    }
                    else countResult++;
                }
                catch
                {
                }
            }
            return balanceOk(countResult);
        }

        /// <summary>
        /// excel余额
        /// </summary>
        /// <param name="telconTime"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static Boolean ExcelMsBalance(string[,] telconTime,string ft)
        {
            string con = "";            
            string[] msContnet;
            long countResult = 0;

            for (int i = 0; i < telconTime.GetLength(0); i++)
            {
                // Each row's parts come from msContnt, the same split that sendExcelMs sends.
                con = telconTime[i, 1];
                msContnet = msContnt(con,ft);
                countResult = countResult + msContnet.Length;
            }
            return balanceOk(countResult);
        }

        /// <summary>
        /// 保存excel到草稿箱
        /// </summary>
        /// <param name="telcon"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static string saveExcelDraft(string[,] telcon,string ft)
        {
            int successCount = 0;
            int failCount = 0;
            String result = "";

            try
            {
                string[] msContnet;
                for (int i = 0; i < telcon.GetLength(0); i++)
                {
                    // Each row is split into prefixed parts, and each part becomes its own draft.
                    msContnet = msContnt(telcon[i, 1],ft);

                    for (int j = 0; j < msContnet.Length; j++)
                    {
                        // The row's time cell goes in both time arguments of the draft record.
                        result = NoteBox.AddSendedPer(msContnet[j], telcon[i, 0], Constant.SMDRAFT, telcon[i, 2], telcon[i, 2]);
                        // Only Constant.okStr counts as a saved draft. Any other result is counted
                        // as a failure.
                        if (result == Constant.okStr)
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                }
                result = "保存草稿完毕！ 成功" + successCount + "条，失败" + failCount + "条！";
            }
            catch
            {
                // An exception ends the loop, and the counts are replaced by a single failure
                // message.
                result = "系统异常，保存草稿失败！";
            }

            PopupTip.tipOK(result);
            return result;
        }

        /// <summary>
        /// 添加生日提醒号码
        /// </summary>
        /// <param name="bDt"></param>
        /// <param name="clb"></param>
        public static void birthTip(DataTable bDt,CheckedListBox clb)
        {
            for (int i = 0; i < bDt.Rows.Count; i++)
            {
                // The first column of each row is added checked. The list must not be data-bound,
                // because Items.Add throws then and nothing here catches it.
                clb.Items.Add(bDt.Rows[i][0], true);
            }
        }


        /// <summary>
        /// 添加接收短信手机号码
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="dt"></param>
        /// <param name="isTel"></param>
        public static void ExcelMobilePhonebind(CheckedListBox clb,DataTable dt, Boolean isTel)
        {
        }

        #endregion
    }
}
