/*
 * Static helpers behind the SMS and MMS screens: they fill CheckedListBox number lists from typed
 * input, text files, Excel sheets and name lists, preview messages into ListViews, estimate fees
 * and check the balance, then submit through JXTMessageByte and JXTSocket and file each message
 * with NoteBox. List items are keyed by their first 11 characters, so most methods cut item text
 * with Substring(0, 11). Bulk sends filter numbers against JXT_Black, group them with telSplit,
 * write outbox records first, then move each record to the sent or fail box after submission. The
 * static isSend flag is read by the send loops, and myds holds divideDt's pages for FillClb.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.IO;
using IXLETOR.Business; using IXLETOR.WinForm;
using System.Drawing;
namespace IXLETOR.DALFactory
{
    /// <summary> 短信类
    /// 
    /// </summary>
    partial class sendMs
    {
        /// <summary>
        /// Page tables produced by divideDt, one DataTable per page of imported numbers; FillClb
        /// binds page pNum from here. Being static, it is shared by every caller and cleared at the
        /// start of each divideDt call, so an earlier page set is lost as soon as another import
        /// pages its data.
        /// </summary>
        static DataSet myds = new DataSet();//用于储存分页数据
        /// <summary>
        /// Read by the bulk send loops before each group or entry; while it is false the remaining
        /// work is skipped. Most bulk senders set it back to true on exit so the next run starts
        /// enabled. Several single-number senders declare a local isSend that hides this field
        /// inside their own bodies.
        /// </summary>
        public static bool isSend = true;//用于 取消
        /// <summary>
        /// Cleared at the start of getmsContent and BirgetmsContent, then set to the last merged
        /// message text, or to the unmerged text when the content has no &lt;% %&gt; placeholders.
        /// </summary>
        public static string MsgTrue = "";//用于 保存的真实短信
        /// <summary>
        /// Also cleared by getmsContent and BirgetmsContent, and filled from
        /// commonOperate.strBlacName when commonOperate.checkContentName rejects a merged text, so
        /// a caller that receives null can read which content was refused.
        /// </summary>
        public static string strBlacName = "";
        #region 填充
        #region "§§短信内容长度说明信息§§"
        /// <summary>
        /// 短信内容长度说明信息
        /// </summary>
        /// <param name="lb"></param>
        public static void setLenSmInfo(Label lb)
        {
            // Built only from Constant.LONGSMSLEN, the total length allowed for a long message,
            // and Constant.longsmsfeelen, the characters billed as one message; the label is
            // rewritten on every call.
            lb.Text = "长短信总长度" + Constant.LONGSMSLEN.ToString() + "字,每" + Constant.longsmsfeelen.ToString() + "字计1条短信费用。";

        }

        /// <summary>
        /// 短信内容长度说明信息
        /// </summary>
        /// <param name="lb"></param>
        public static void setSmInfo(Label lb)
        {
            // Resets the counter label to zero characters and zero messages, the same state
            // contentTip shows for empty content, followed by Constant.SMSFEELEN as the
            // per-message character count.
            lb.Text = "短信内容0字,共0条短信。手机号码接收中文"+Constant.SMSFEELEN+"字。";


        }
        #endregion


        #region "§§添加手机号码0 重复添加1 号码不合法2§§"

        /// <summary>
        /// 添加一个号码至短信号码箱
        /// </summary>
        /// <param name="mobilePhone"></param>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static string AddTelNum(string mobilePhone, CheckedListBox clb)
        {
            // Returns "OK" when the number is added, the invalid-number text when
            // commonOperate.IsTel rejects it, and an empty string when it is already among the
            // checked entries. Only checked items take part in the duplicate test, so an unchecked
            // entry holding the same number does not block a second copy.
            string ifadd = "";
            string temp = "";
            ArrayList al = new ArrayList();
            CheckedListBox clb1 = new CheckedListBox();
            // The trimmed input is padded below; that padded form is what gets compared and added
            // to an unbound list, while the bound-list fallback stores the raw argument instead.
            string mobilePhone1 = mobilePhone.ToString().Trim();
            // Pads to 11 characters, but the count uses the untrimmed length: an 11-character
            // number gets no padding, a 10-character one gets one trailing space, and input with
            // surrounding spaces gets less padding than its trimmed length would need.
            for (int i = 0; i < 11 - mobilePhone.ToString().Length; i++)
            {
                mobilePhone1 += " ";
            }
            if (clb.Items.Count > 0)
            {
                // Setting SelectedItem and then reading clb.Text is how each checked item's text
                // is obtained; as a side effect the list's selection moves, leaving the last
                // checked item selected.
                foreach (int indexChecked in clb.CheckedIndices)
                {
                    clb.SelectedItem = clb.Items[indexChecked];
                    al.Add(clb.Text);
                }
            }
            for (int j = 0; j < al.Count; j++)
            {
                string[] lbValues = (string[])al.ToArray(typeof(string));
                // Keeps only the first 11 characters of each checked text, which must therefore be
                // at least 11 characters long; nothing in this method catches the exception
                // Substring would throw.
                temp = lbValues[j].Substring(0, 11);
                clb1.Items.Add(temp);
            }
            // Validity is judged on the raw argument, not on the padded copy that is compared and
            // stored.
            if (commonOperate.IsTel(mobilePhone))
            {
                if (!clb1.Items.Contains(mobilePhone1))
                {
                    ifadd = "OK";
                    // Items.Add throws when the list is bound through DataSource, since WinForms
                    // does not allow editing Items while a data source is set; the catch then adds
                    // the number to the bound DataTable instead.
                    try
                    {
                        clb.Items.Add(mobilePhone1, true);
                    }
                    catch
                    {
                        // Rebinding DataSource resets check marks, so the states of the existing
                        // ci items are saved first, in an array with one spare slot for the new
                        // row, which is appended last and marked Checked.
                        int ci = clb.Items.Count;
                        CheckState[] cs = new CheckState[ci + 1];
                        ArrayList alTemp=new ArrayList();
                        for (int k = 0; k < ci; k++)
                        {
                            cs[k] = clb.GetItemCheckState(k);
                        }
                        // Assumes DataSource is a DataTable whose first column receives the
                        // number; any other source type makes this cast throw out of the method.
                        DataTable dt = (DataTable)clb.DataSource;
                        DataRow dr = dt.NewRow();
                        dr[0] = mobilePhone;
                        dt.Rows.Add(dr);
                        clb.DataSource = dt;
                        cs[ci] = CheckState.Checked;
                        // Restores the saved states by position; this relies on the rebound list
                        // showing the old rows in their old order with the new row at index ci.
                        for (int j = 0; j < clb.Items.Count; j++)
                        {
                            clb.SetItemCheckState(j, cs[j]);
                        }
                    }

                }
            }
            else
            {
                ifadd = "手机号码不合法!";
            }

            // ifadd is still empty when the number was valid but already checked, so an empty
            // string tells the caller it was a duplicate.
            return ifadd;
        }

        /// <summary>
        /// Variant that validates with a pattern of 11 characters starting with 1 and ending in
        /// nine digits, plus commonOperate.IsBeginNum, and places a new number at the top of the
        /// list, checked. Duplicates are again sought only among checked items, by their first 11
        /// characters.
        /// </summary>
        public static string AddTelNumNew(string mobilePhone, CheckedListBox clb)
        {
            string ifadd = "";
            CheckedListBox clb1 = new CheckedListBox();
            ArrayList al = new ArrayList();
            // Only trimmed here, not padded, so the number must already be exactly 11 characters
            // long to match the pattern.
            string mobilePhone1 = mobilePhone.ToString().Trim();
            for (int j = 0; j < clb.Items.Count; j++)
            {
                if (clb.GetItemChecked(j))
                {
                    al.Add(clb.GetItemText(clb.Items[j]).Substring(0, 11));
                }
            }

            if (System.Text.RegularExpressions.Regex.IsMatch(mobilePhone1, @"^(1[0,1,2,3,4,5,6,7,8,9])\d{9}$") && commonOperate.IsBeginNum(mobilePhone1))
            {
                // al holds 11-character prefixes of checked items, so an exact match with the
                // trimmed input marks a duplicate and nothing is added.
                if (!al.Contains(mobilePhone1))
                {
                    // Inserting at index 0 puts the newest number first, which is why the check
                    // mark is then set on index 0.
                    clb.Items.Insert(0, mobilePhone1);
                    clb.SetItemChecked(0, true);
                }
            }
            else
            {
                // The rejected path and the normal path both return an empty string; whether a
                // number was added shows only in clb.
                return "";
            }

            return ifadd;
        }

        //批量加入
        public static void AddNationTelNum(string mobilePhone, CheckedListBox clb)
        {

            // Batch variant with no validation: the number is added checked unless an equal item
            // is present. Contains compares whole item objects, not 11-character prefixes, so a
            // padded copy of the same number counts as a different item.
            if (!clb.Items.Contains(mobilePhone))
            {
                // For a data-bound list Items.Add throws, and the number is appended as a new row
                // of the bound DataTable; rebinding the table is what makes it appear in the list.
                try
                {
                    clb.Items.Add(mobilePhone, true);
                }
                catch
                {
                    DataTable dt = (DataTable)clb.DataSource;
                    DataRow dr = dt.NewRow();
                    dr[0] = mobilePhone;
                    dt.Rows.Add(dr);
                    clb.DataSource = dt;
                }
            }

        }
        //导入txt
        public static DataTable ImportTxtTelOld(string filePath, CheckedListBox clb, Panel pnl, NumericUpDown cl, bool IsTel, TextBox tb)
        {
            // Reads a text file through the OleDb text driver with its first line as the column
            // name, optionally keeps values matching the LIKE pattern, renames the first column to
            // FF, keeps values comparing at least 13000000000, removes duplicates and binds the
            // result to clb, paged through divideDt when it exceeds Constant.TELPAGENUM. Returns
            // the distinct table, which is empty if anything failed before it was built.
            string rev = "";
            string tele = "";
            bool isPageNum = false;
            DataTable bf = new DataTable();
            DataTable mydt = new DataTable();//获取txt表

            try
            {
                // The connection comes from DbConnect.getTxtConnection for this file; the adapter
                // opens and closes it itself during Fill.
                OleDbConnection con = DbConnect.getTxtConnection(filePath);

                // The first line is read separately because the SQL needs the header text as the
                // column name. An empty file makes ReadLine return null and Trim throw, which
                // lands in the catch below.
                StreamReader objReader = new StreamReader(filePath, System.Text.Encoding.Default);
                tele = objReader.ReadLine().Trim();
                objReader.Close();
                if (tele == "" || tele == null)
                {
                    // A blank header line is replaced by NoName, which then serves as the column
                    // name in the query.
                    tele = "NoName";
                }
                // Doubling ] escapes a closing bracket inside the bracketed file and column names.
                // Only rows whose header column is non-null are read.
                string sqlComm1 = "Select  *  From [" + Path.GetFileName(filePath).Replace("]", "]]") + "] where [" + tele.Replace("]", "]]") + "]  is not  null   ";
                if (IsTel)
                {
                    // With IsTel set, the Jet LIKE pattern keeps 11-character values that start
                    // with 1, continue with a character from the bracket list and end in nine
                    // digits.
                    sqlComm1 += "and [" + tele.Replace("]", "]]") + "] like '1[3,5,8][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]'  ";
                }
                OleDbCommand cmd = new OleDbCommand(sqlComm1, con);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(bf);
                mydt = bf;
                // Renaming the first column to FF lets the Select expression below, the distinct
                // step and DisplayMember all refer to it, whatever the header text was.
                bf.Columns[0].ColumnName = "FF";
                // Rows whose FF compares below 13000000000, or is null, are dropped; the
                // comparison follows the column type the text driver inferred from the file.
                DataRow[] dr = bf.Select("FF>=13000000000");
                // Cloning gives an empty table with the same schema, into which ImportRow copies
                // the kept rows with their values.
                mydt = bf.Clone();
                foreach (DataRow dr1 in dr)
                {
                    mydt.ImportRow(dr1);
                }
                DataView myDataView = new DataView(mydt);
                string[] strTableNames = new string[] { "FF" };
                // ToTable with distinct set to true keeps one row per FF value, so a number
                // repeated in the file appears once.
                mydt = myDataView.ToTable(true, strTableNames);
                // Unbinding first makes the list drop its old source before the new table is
                // assigned.
                clb.DataSource = null;
                DataSet ds = null;
                // Above Constant.TELPAGENUM rows only the first page from divideDt is shown; the
                // paging panel becomes visible and the list shrinks to 324 pixels to make room,
                // otherwise it is 356 and the panel hidden.
                if (mydt.Rows.Count > Constant.TELPAGENUM)
                {
                    isPageNum = true;
                    ds = divideDt(mydt, cl);
                    pnl.Visible = true;
                    clb.Height = 324;
                }
                else
                {
                    pnl.Visible = false;
                    clb.Height = 356;
                }
                DataTable tempDt;
                if (ds == null)
                {
                    tempDt = mydt;
                }
                else
                {
                    // With paging, only page 0 is bound here; the other pages wait in myds until
                    // FillClb binds them.
                    tempDt = ds.Tables[0];
                }
                clb.DataSource = tempDt;
                clb.DisplayMember = "FF";
                if (isPageNum)
                {
                    string mot = mydt.Rows.Count.ToString();
                    // Groups the count in blocks of four from the right: 12345678 becomes
                    // 1234,5678 and 123456 becomes 12,3456. Inserting from the right end keeps the
                    // earlier insert positions valid.
                    for (int x = mot.Length - 4; x > 0; x -= 4) mot = mot.Insert(x, ",");
                    PopupTip.tipOK("导入成功！共导入" + mot + "条记录！");
                }
                // rev stays inside this method; the caller gets the table, and the user sees the
                // popup only when paging was used.
                rev = "导入成功！共导入" + mydt.Rows.Count + "条记录！";
            }
            catch (Exception ex)
            {
                // Any failure, whether a missing file, an empty file, a bad header or a driver
                // error, is reported by one generic popup; ex.Message goes only into rev.
                rev = ex.Message;
                PopupTip.tipError("系统异常！\r\n导入失败，请重新操作！");
            }
            return mydt;
        }
        /// <summary>
        /// Scans every line of a text file for 11-character windows whose first three characters
        /// are in FormJXT.arr and that fit the number pattern, drops numbers already in clb and
        /// repeats within the file through AllRepeat, and appends the rest, checked. The returned
        /// string stays empty; success and failure reach the user only through PopupTip.
        /// </summary>
        public static string ImportTxtTel(string filePath, CheckedListBox clb, Panel pnl, NumericUpDown cl, bool IsTel, TextBox tb)
        {

            string rev = "";
            DataTable bf = new DataTable();
            DataTable temp = new DataTable();
            temp.Columns.Add("FF");
            DataTable dt = new DataTable();
            string[] strSave;
            ArrayList tel2 = new ArrayList();
            // num is the item count before this import; items from this index on are the ones
            // appended by this call and are checked below.
            int num = clb.Items.Count;
            string resultStr = "";
            try
            {
                FileInfo fi = new FileInfo(filePath);
                StreamReader objReader = new StreamReader(fi.FullName, System.Text.Encoding.Default);
                // Peek returns -1 at the end of the stream, which ends the loop.
                while (objReader.Peek() != -1)
                {
                    string line = objReader.ReadLine();
                    // Slides an 11-character window one position at a time, so a 12-character line
                    // is tested at offsets 0 and 1 and a line shorter than 11 characters
                    // contributes nothing. Numbers packed together or separated by any characters
                    // are all found, and overlapping windows are tested too.
                    for (int i = 0; i <= line.Length - 11; i++)
                    {
                        string tel = line.Substring(i, 11);
                        // FormJXT.arr serves as the set of accepted three-character prefixes; only
                        // windows that pass it reach the pattern test.
                        if (tel != "" && FormJXT.arr.Contains(tel.Substring(0, 3)))
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(tel, @"^(1[0,1,2,3,4,5,6,7,8,9])\d{9}$"))
                            {
                                DataRow r2;
                                r2 = temp.NewRow();
                                r2[0] = tel;
                                temp.Rows.Add(r2);
                            }
                        }
                    }
                }
                objReader.Close();
                // dt and bf take temp's single FF column; dt is then filled with the texts already
                // shown in clb so AllRepeat can exclude them.
                dt = temp.Clone();
                bf = temp.Clone();
                int p = clb.Items.Count;
                for (int i = 0; i < p; i++)
                {
                    DataRow r3;
                    r3 = dt.NewRow();
                    // Every existing item must have at least 11 characters, since AllRepeat cuts
                    // each one to its first 11.
                    r3[0] = clb.GetItemText(clb.Items[i]);
                    dt.Rows.Add(r3);
                }
                // AllRepeat returns the file's numbers minus those already listed, each number
                // once; its order follows HashSet enumeration, which is not defined, so the file
                // order is not kept.
                bf = AllRepeat(temp, dt);
                for (int i = 0; i < bf.Rows.Count; i++)
                {
                    tel2.Add(bf.Rows[i][0]);
                }
                strSave = (string[])tel2.ToArray(typeof(string));
                // BeginUpdate and EndUpdate keep the list from repainting once for each of the
                // possibly many added items.
                clb.BeginUpdate();
                // AddRange on a data-bound list throws, which the catch below reports as a failed
                // import.
                clb.Items.AddRange(strSave);
                for (int i = num; i < clb.Items.Count; i++)
                    clb.SetItemChecked(i, true);
                clb.EndUpdate();
                clb.DisplayMember = "FF";
                // The count shown is the number of items actually added, after existing and
                // repeated numbers were removed.
                PopupTip.tipOK("导入成功！共导入" + bf.Rows.Count + "条记录！");
            }
            catch (Exception es)
            {
                rev = es.Message;
                PopupTip.tipError("系统异常！\r\n导入失败，请重新操作！");
            }
            // The returned string is empty on every path; the outcome is shown only by the popups.
            return resultStr;
        }
        /// <summary>
        ///  导入彩信txt
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="clb"></param>
        /// <param name="pnl"></param>
        /// <param name="cl"></param>
        /// <param name="IsTel"></param>
        /// <returns></returns>
        public static DataTable ImportMMTxtTel(string filePath, CheckedListBox clb, Panel pnl, NumericUpDown cl, bool IsTel)
        {
            // Same scan and merge as ImportTxtTel for the MMS screen, except that windows are
            // checked only against the FormJXT.arr prefixes and not against the number pattern.
            // Returns bf, the table of numbers actually added.
            string rev = "";
            DataTable bf = new DataTable();
            DataTable temp = new DataTable();

            temp.Columns.Add("FF");
            DataTable dt = new DataTable();
            string[] strSave;

            ArrayList tel2 = new ArrayList();

            int num = clb.Items.Count;
            try
            {


                FileInfo fi = new FileInfo(filePath);
                StreamReader objReader = new StreamReader(fi.FullName, System.Text.Encoding.Default);
                while (objReader.Peek() != -1)
                {
                    string line = objReader.ReadLine();
                    for (int i = 0; i <= line.Length - 11; i++)
                    {
                        string tel = line.Substring(i, 11);
                        // Only the prefix is tested here; no pattern test follows as it does in
                        // ImportTxtTel.
                        if (tel != "" && FormJXT.arr.Contains(tel.Substring(0, 3)))
                        {
                            DataRow r2;
                            r2 = temp.NewRow();
                            r2[0] = tel;
                            temp.Rows.Add(r2);
                        }
                    }
                }

                objReader.Close();


                dt = temp.Clone();
                bf = temp.Clone();

                int p = clb.Items.Count;
                for (int i = 0; i < p; i++)
                {
                    DataRow r;
                    r = dt.NewRow();
                    r[0] = clb.GetItemText(clb.Items[i]);
                    dt.Rows.Add(r);
                }
                // Existing items and repeats are removed exactly as in ImportTxtTel, and the
                // remaining numbers are what bf holds.
                bf = AllRepeat(temp, dt);
                for (int i = 0; i < bf.Rows.Count; i++)
                {
                    tel2.Add(bf.Rows[i][0]);
                }
                strSave = (string[])tel2.ToArray(typeof(string));
                clb.BeginUpdate();
                clb.Items.AddRange(strSave);
                for (int i = num; i < clb.Items.Count; i++)
                    clb.SetItemChecked(i, true);
                clb.EndUpdate();
                clb.DisplayMember = "FF";
                PopupTip.tipOK("导入成功！共导入" + bf.Rows.Count + "条记录！");
            }
            catch (Exception ex)
            {
                rev = ex.Message;
                PopupTip.tipError("系统异常！\r\n导入失败，请重新操作！");
            }
            // Returned whether or not the import succeeded; after an early failure it is still the
            // empty table created at the top.
            return bf;
        }
        public static void ImportAll(string filePath, CheckedListBox clb, Panel pnl, NumericUpDown cl)
        {
        }
        #endregion

        #region 绑定显示 "§§将DataSet内容绑定至CLB§§"
        /// <summary>
        /// 将DataSet内容绑定至CLB
        /// </summary>
        /// <param name="clb"></param>
        public static void FillClb(CheckedListBox clb, int pNum)
        {
            // Binds page pNum, counted from 0, of the pages divideDt left in myds, after
            // filterNull drops rows with a null FF. divideDt must have run first; an index beyond
            // the page count throws to the caller.
            DataTable dt = filterNull(myds.Tables[pNum]);
            clb.DataSource = dt;
            clb.DisplayMember = "FF";
        }

        #endregion

        #endregion

        #region "§§过滤绑定手机号各的空值§§"

        //过滤空数据
        /// <summary>
        /// 过滤绑定手机号各的空值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataTable filterNull(DataTable dt)
        {
            // Keeps rows whose FF column is not null, copying their values into a clone of dt, so
            // the result shares no rows with dt. dt must have a column named FF or the Select
            // expression throws.
            DataRow[] dr = dt.Select(String.Format("FF  is not  null "));
            DataTable dt2 = dt.Clone();
            foreach (DataRow dr1 in dr)
            {
                if (dr1.ItemArray.ToString() != "" || dr1.ItemArray.ToString() != null)
                    dt2.Rows.Add(dr1.ItemArray);
            }
            return dt2;
        }

        #endregion

        #region "§§分割导入的文本数据§§"
        /// <summary>
        /// 分割导入的文本数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static DataSet divideDt(DataTable dt, NumericUpDown cl)
        {
            // Splits dt into pages of Constant.TELPAGENUM rows stored in myds and sets the page
            // selector cl to run from 1 to the page count, starting at 1. Clearing first discards
            // the pages of any earlier import.
            myds.Tables.Clear();
            try
            {
                // Page count is the ceiling of rows over page size: 2500 rows with a page size of
                // 1000 give 2, plus 1 for the remainder, so 3 pages of 1000, 1000 and 500 rows.
                int div = dt.Rows.Count / Constant.TELPAGENUM;
                if (dt.Rows.Count % Constant.TELPAGENUM != 0)
                {
                    div++;
                }
                int index = 0;
                // Maximum is set before Value so that 1 lies within range. An empty table gives a
                // Maximum of 0; setting Value to 1 then throws, and the empty catch returns myds
                // with no pages.
                cl.Maximum = div;
                cl.Value = 1;
                DataTable t1 = dt.Clone();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ItemArray copies the values, so page tables do not share rows with dt.
                    t1.Rows.Add(dt.Rows[i].ItemArray);
                    // A page table is added to myds each time exactly TELPAGENUM rows have been
                    // copied, or at the last row, and a fresh clone of the schema then starts the
                    // next page.
                    if ((index + 1) * Constant.TELPAGENUM == (i + 1) || i + 1 == dt.Rows.Count)
                    {
                        // The filled table itself goes into myds and t1 then refers to a fresh
                        // clone, so no two pages share a table.
                        myds.Tables.Add(t1);
                        index++;
                        t1 = new DataTable();
                        t1 = dt.Clone();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // Returns the static set itself, not a copy, so the caller's reference is emptied by
            // the next divideDt call.
            return myds;
        }
        #endregion

        #region "§§导入Excel文件裹的字段§§"
        /// <summary>
        /// 导入Excel文件裹的字段
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static string ImportExcelTel(string filePath, CheckedListBox clb)
        {
            // Reads every sheet of the workbook with a header row, selecting distinct rows whose
            // F1 matches the 11-digit LIKE pattern, and replaces clb's contents with the numbers
            // found, checked. Returns the success text, or an empty string after a failure shown
            // by a popup.
            string rev = "";
            try
            {
                DataTable am = new DataTable();
                DataTable dt = Note.getExcelSheet(filePath, "yes");//根据excel名得到表名
                OleDbConnection con = DbConnect.getExcelConnection(filePath, "yes");
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = con;
                string sqlComm1 = "";
                // One query per sheet name from Note.getExcelSheet, with closing brackets doubled
                // inside the bracketed name.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sqlComm1 = "Select distinct * from [" + dt.Rows[i]["TABLE_NAME"].ToString().Replace("]", "]]") + "] where F1  like '1[3,5,8][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]'";
                    cmd.CommandText = sqlComm1;
                    OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                    // am is reused across sheets and Fill appends, so after each sheet it holds
                    // every row found so far; clearing clb and re-adding all of am leaves the
                    // numbers of every sheet in the list after the last one. Distinct works per
                    // sheet, so a number on two sheets appears twice.
                    da.Fill(am);
                    clb.Items.Clear();
                    for (int j = 0; j < am.Rows.Count; j++)
                    {
                        // Column 0 of am is the sheet's first column; its text is added as a plain
                        // string item, which requires clb not to be data-bound.
                        clb.Items.Add(am.Rows[j][0].ToString(), true);
                    }
                }



                rev = "导入成功！";
                PopupTip.tipOK("导入成功！");
            }
            catch (Exception ex)
            {
                PopupTip.tipError("系统异常！\r\n导入失败，请重新操作！");
            }
            return rev;
        }
        #endregion

        #region "§§读取Excel裹的数据绑定至dgv§§"
        /// <summary>
        /// 读取Excel裹的数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="ishead"></param>
        /// <param name="sName"></param>
        /// <param name="dgv"></param>
        public static DataTable getExcelCol(string path, string ishead, string sName, DataGridView dgv)
        {
            // Loads sheet sName through Note.getExcelSheetData, binds the header description from
            // Note.getExcelHead to the grid so the user can map sheet columns to system fields,
            // and returns the full sheet data; null after a logged failure.
            try
            {
                DataTable dtExcwl = Note.getExcelSheetData(path, ishead, sName);
                DataTable dt1 = Note.getExcelHead(dtExcwl, ishead);
                dgv.DataSource = dt1;
                //初始化颜色
                dgv.DefaultCellStyle.BackColor = Color.White;
                //重置勾选
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // Column 1 holds the system field chosen for each sheet column; clearing it on
                    // every load keeps a mapping from a previous sheet from carrying over.
                    // prepareExcelView and ExcelOk read column 0 as the check flag and column 1 as
                    // this mapping.
                    dgv[1, i].Value = "";
                }
                // Columns 1 and 2 are made read-only so only column 0 stays editable; a grid with
                // fewer columns is locked as a whole.
                if (dgv.Columns.Count >= 2)
                {
                    dgv.Columns[2].ReadOnly = true;
                    dgv.Columns[1].ReadOnly = true;
                }
                else
                {
                    dgv.ReadOnly = true;
                }
                // The caller gets the sheet data itself, not the bound header table dt1.
                return dtExcwl;
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("getExcelCol事件异常", ex);
            }

            return null;
        }
        #endregion
        #region "§§读取Excel裹的数据绑定至dgv§§"
        /// <summary>
        /// Template import: finds the column titled 手机号码 (mobile number), deletes rows whose
        /// trimmed non-empty value fails Custom.IsTel, then binds the sheet itself to the grid and
        /// returns it. Returns null when the sheet has no rows, no such column exists or loading
        /// fails; rows whose number cell is empty are kept.
        /// </summary>
        public static DataTable getExcelColMould(string path, string ishead, string sName, DataGridView dgv)
        {
            try
            {
                DataTable dtExcwl = Note.getExcelSheetData(path, ishead, sName);
                DataTable dt1 = Note.getExcelHead(dtExcwl, ishead);

                if (dtExcwl.Rows.Count > 0)
                {
                    for (int i = 0; i < dtExcwl.Columns.Count; i++)
                    {
                        if (dtExcwl.Columns[i].ColumnName == "手机号码")
                        {
                            for (int j = 0; j < dtExcwl.Rows.Count; j++)
                            {
                                string strPhone = dtExcwl.Rows[j][i].ToString();
                                if (strPhone != "")
                                {
                                    string strPhoneNew = strPhone.Trim().ToString();
                                    if (!Custom.IsTel(strPhoneNew))
                                    {
                                        // Only non-empty values are tested; a failing row is
                                        // deleted from the table before it is bound and returned.
                                        dtExcwl.Rows[j].Delete();
                                    }
                                }
                            }
                            // Binding happens at the first matching column and the method returns
                            // right after, so only the first column named 手机号码 is checked.
                            dgv.DataSource = dtExcwl;
                            //初始化颜色
                            dgv.DefaultCellStyle.BackColor = Color.White;
                            // Column 2 exists only from three sheet columns on; a two-column
                            // template (姓名, 手机号码) is shown as it is.
                            if (dgv.Columns.Count > 2)
                            {
                                dgv.Columns[2].ReadOnly = true;
                                dgv.Columns[1].ReadOnly = true;
                            }
                            else
                            {
                                dgv.ReadOnly = true;
                            }
                            return dtExcwl;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("getExcelCol事件异常", ex);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// 读取Excel短信内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isHead"></param>
        /// <param name="sName"></param>
        /// <param name="dgv"></param>
        public static void ImportExcelSm(string filePath, string isHead, string sName, DataGridView dgv)
        {
            // Reads the whole sheet sName, with isHead passed to the connection, into a new table
            // bound to the grid. Any failure is ignored, leaving the grid as it was.
            try
            {
                OleDbConnection con = DbConnect.getExcelConnection(filePath, isHead);
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = con;
                string sqlComm1 = "";
                DataTable myDt = new DataTable();
                // Closing brackets in the sheet name are doubled so the bracketed name cannot end
                // early.
                sqlComm1 = "Select * from [" + sName.Replace("]", "]]") + "] ";
                cmd.CommandText = sqlComm1;
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(myDt);
                //绑定至dgv
                dgv.DataSource = myDt;
                //初始化颜色
                dgv.DefaultCellStyle.BackColor = Color.White;
            }
            catch
            {
            }
        }

        #region "§§根据选择的设置字段获取相应的Excel列§§"
        /// <summary>
        /// 根据选择的设置字段获取相应的Excel列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="path"></param>
        /// <param name="ishead"></param>
        /// <param name="sName"></param>
        /// <param name="blSelect"></param>
        /// <returns></returns>
        public static string[,] prepareExcelView(DataGridView dgv, string path, string ishead, string sName, bool blSelect)
        {
            // Builds an array of number, message and optional send time from the sheet, using the
            // grid rows the user checked and mapped to the number, content and send-time fields. A
            // number cell may hold several numbers; each becomes its own entry with the row's
            // content. Returns null when more than 500 numbers are found, when long content needs
            // long or paged mode, when a content fails the check, or on any exception.
            string[,] telCon = null;
            string msgtrue = "";
            int msgCount = 0;//长信息
            try
            {
                ArrayList excelStr = new ArrayList();
                DataTable temDt = Note.getExcelSheetData(path, ishead, sName);
                // row1, row2 and row3 are sheet column indexes for number, content and send time;
                // grid row i stands for sheet column i. -1 means not mapped, and an unmapped
                // number or content column makes the indexing below throw into the outer catch,
                // giving null.
                int row1 = -1, row2 = -1, row3 = -1;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    bool blResult = false;
                    string strValue = "";
                    try
                    {
                        // A check cell that is null or not a bool, or a null field cell, makes
                        // this throw; the row is then treated as unchecked.
                        blResult = (bool)dgv[0, i].Value;
                        strValue = dgv[1, i].Value.ToString();
                    }
                    catch
                    {
                        blResult = false;
                        strValue = "";
                    }
                    // If two checked rows map to the same field, the later one wins.
                    if (blResult && strValue != "")
                    {
                        int z = i + 1;
                        if (dgv[1, i].Value.ToString() == Constant.TEL_NAME)
                        {
                            row1 = i;
                        }
                        else if (dgv[1, i].Value.ToString() == Constant.CONTENT_NAME)
                        {
                            row2 = i;
                        }
                        else if (dgv[1, i].Value.ToString() == Constant.SENDTIME_NAME)
                        {
                            row3 = i;
                        }
                    }
                }
                // First pass only counts numbers, so the array can be sized exactly before any
                // entry is written.
                for (int i = 0; i < temDt.Rows.Count; i++)
                {
                    // Same 11-character sliding window as ImportTxtTel: a cell holding two numbers
                    // separated by one comma is 23 characters and is tested at offsets 0 to 12,
                    // the two numbers sitting at offsets 0 and 12. Only the FormJXT.arr prefix
                    // decides which windows count.
                    for (int strTel = 0; strTel <= temDt.Rows[i][row1].ToString().Length - 11; strTel++)
                    {
                        string telTemp = temDt.Rows[i][row1].ToString().Substring(strTel, 11);
                        if (telTemp != "" )
                        {
                            if (FormJXT.arr.Contains(telTemp.Substring(0, 3)))
                            {
                                excelStr.Add(telTemp);
                            }
                        }
                    }
                }
                // The 500 limit counts numbers found, not sheet rows.
                if (excelStr.Count > 500)
                {
                    PopupTip.tipOK("Excel短信不能超过500条！");
                    return telCon;
                }
                // Column 0 is the number, column 1 the message and column 2 the send time, left
                // null when none applies.
                telCon = new string[excelStr.Count, 3];
                int j1 = 0;
                for (int i = 0; i < temDt.Rows.Count; i++)
                {
                    ArrayList telTel = new ArrayList();
                    // Re-scans each cell with the same rule, so exactly as many entries are
                    // produced as were counted and j1 stays inside the array.
                    for (int strTel = 0; strTel <= temDt.Rows[i][row1].ToString().Length - 11; strTel++)
                    {
                        string telTemp = temDt.Rows[i][row1].ToString().Substring(strTel, 11);
                        if (telTemp != "")
                        {
                            if (FormJXT.arr.Contains(telTemp.Substring(0, 3)))
                            {
                                telTel.Add(telTemp);
                            }
                        }
                    }
                    if (telTel.Count > 0)
                    {
                        for (int i2 = 0; i2 < telTel.Count; i2++)
                        {
                            telCon[j1, 0] = telTel[i2].ToString();
                            // When JLogin.ss is non-empty after trimming, its trimmed text is
                            // appended inside 【】 to every message, so the length test below
                            // includes it.
                            if (WinForm.JLogin.ss.Trim().Length == 0)
                            {
                                msgtrue = temDt.Rows[i][row2].ToString();
                            }
                            else
                            {
                                msgtrue = temDt.Rows[i][row2].ToString() + "【" + WinForm.JLogin.ss.Trim() + "】";
                            }
                            // msgCount rises only right before a return, so in effect this test
                            // applies to every entry.
                            if (msgCount == 0)
                            {
                                // blSelect false means neither long nor paged mode is active;
                                // content longer than Constant.smsfeelen then stops the whole
                                // preparation. The popup asks for long mode when
                                // Constant.longsmsfeelen is positive, otherwise for paged mode.
                                if (!blSelect)
                                {
                                    if (msgtrue.Trim().Length > Constant.smsfeelen)
                                    {
                                        msgCount++;
                                        if (Constant.longsmsfeelen > 0)
                                        {
                                            PopupTip.tipOK("Excel短信含有长短信，请先勾选长短信模式！");
                                            return null;
                                        }
                                        else
                                        {
                                            PopupTip.tipOK("Excel短信含有长短信，请先勾选分页码模式！");
                                            return null;
                                        }
                                    }
                                }
                            }
                            // One content failing commonOperate.checkContent rejects the whole
                            // sheet, returning null.
                            if (!commonOperate.checkContent(msgtrue))
                            {
                                return null;
                            }
                            telCon[j1, 1] = msgtrue;
                            // A send time is stored only when a time column is mapped, its cell is
                            // non-empty and commonOperate.TodateTime returns a non-empty text;
                            // otherwise column 2 stays null, which sendExcelMs treats as sending
                            // at once.
                            if (row3 != -1)
                            {
                                if (temDt.Rows[i][row3].ToString() != "")
                                {
                                    string tempStr = commonOperate.TodateTime(temDt.Rows[i][row3].ToString());
                                    if (tempStr != "")
                                    {
                                        telCon[j1, 2] = tempStr;
                                    }
                                }
                            }
                            j1++;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return telCon;
        }
        /// <summary>
        /// Long-message variant: one entry per sheet row, rejecting more than 500 rows. A row is
        /// used only if its number and content cells are non-empty and the whole number cell passes
        /// commonOperate.IsTel; accepted rows are packed to the front, so unused trailing entries
        /// stay null, which ExcelPre and sendExcelMsLong skip. No JLogin.ss text is appended here.
        /// </summary>
        public static string[,] prepareExcelLongView(DataGridView dgv, string path, string ishead, string sName, bool isLong)
        {
            string[,] telCon = null;
            try
            {

                DataTable temDt = Note.getExcelSheetData(path, ishead, sName);
                // This limit counts sheet rows, whereas prepareExcelView counts numbers found.
                if (temDt.Rows.Count > 500)
                {
                    PopupTip.tipOK("Excel短信不能超过500条！");
                    return telCon;
                }
                // Sized for every row; j below counts how many entries were actually filled.
                telCon = new string[temDt.Rows.Count, 3];
                int row1 = -1, row2 = -1, row3 = -1;

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    bool blResult = false;
                    string strValue = "";
                    try
                    {
                        blResult = (bool)dgv[0, i].Value;
                        strValue = dgv[1, i].Value.ToString();
                    }
                    catch
                    {
                        blResult = false;
                        strValue = "";
                    }
                    if (blResult && strValue != "")
                    {
                        int z = i + 1;
                        if (dgv[1, i].Value.ToString() == Constant.TEL_NAME)
                        {
                            row1 = i;
                        }
                        else if (dgv[1, i].Value.ToString() == Constant.CONTENT_NAME)
                        {
                            row2 = i;
                        }
                        else if (dgv[1, i].Value.ToString() == Constant.SENDTIME_NAME)
                        {
                            row3 = i;
                        }
                    }
                }
                int j = 0;
                for (int i = 0; i < temDt.Rows.Count; i++)
                {
                    // Rows missing a number or content are skipped silently, but an accepted row
                    // whose content fails commonOperate.checkContent still returns null for the
                    // whole sheet.
                    if (temDt.Rows[i][row1].ToString() != "" && temDt.Rows[i][row2].ToString() != "")
                    {
                        if (commonOperate.IsTel(temDt.Rows[i][row1].ToString()))
                        {
                            telCon[j, 0] = temDt.Rows[i][row1].ToString();
                            string strTemp1 = temDt.Rows[i][row2].ToString();

                            if (!commonOperate.checkContent(strTemp1)) { return null; }

                            telCon[j, 1] = strTemp1;
                            j++;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    // A row whose number was refused has no entry, so its time is skipped too.
                    if (row3 != -1 && commonOperate.IsTel(temDt.Rows[i][row1].ToString()))
                    {
                        if (temDt.Rows[i][row3].ToString() != "")
                        {
                            string sendTime = commonOperate.TodateTime(temDt.Rows[i][row3].ToString());
                            if (sendTime != "")
                            {
                                if (commonOperate.IsValueDate(sendTime))
                                {
                                    // j was advanced after the entry was stored, so it is stepped
                                    // back to write the time onto that same entry and then
                                    // restored. The converted time must also pass
                                    // commonOperate.IsValueDate.
                                    j--;
                                    telCon[j, 2] = sendTime;
                                    j++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return telCon;
        }
        #endregion

        #region"§§绑定Excle Sheet名§§"
        /// <summary>
        /// 绑定Excle Sheet名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isHead"></param>
        /// <param name="cmb"></param>
        public static void FillExcelSheet(string filePath, string isHead, ComboBox cmb)
        {
            // Binds the workbook's sheet names from Note.getExcelSheet to the combo box, with
            // TABLE_NAME both as shown text and as value, so SelectedValue is the sheet name to
            // pass on as sName. Failures are logged and the combo keeps its previous contents.
            try
            {
                DataTable dt = Note.getExcelSheet(filePath, isHead);//根据excel名得到表名
                cmb.DataSource = dt;
                cmb.DisplayMember = "TABLE_NAME";
                cmb.ValueMember = "TABLE_NAME";
            }
            catch (Exception ex)
            {
                string ms = "填充 ExcelSheet";
                NoteImport.WriteErrLog(ms, ex);
            }
        }

        #endregion

        #region "§§全选/取消全选§§"
        /// <summary>
        /// 全选/取消全选
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="YN"></param>
        public static void AllOrNoSelect(CheckedListBox clb, bool YN)
        {
            // Sets every item to the state YN; an empty list returns at once. Each SetItemChecked
            // raises the list's ItemCheck event.
            int i = clb.Items.Count;
            if (i < 1) return;
            for (int j = 0; j < i; j++)
            {
                clb.SetItemChecked(j, YN);
            }
        }

        #endregion

        #region "§§反选§§"
        /// <summary> 
        /// 反选
        /// </summary>
        /// <param name="clb"></param>
        public static void InvertSelect(CheckedListBox clb)
        {
            // Flips each item's check mark in place, one item at a time, so each change raises
            // ItemCheck.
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

        #endregion

        #region "§§清除所有手机号码§§"
        /// <summary>
        /// 清除所有手机号码
        /// </summary>
        /// <param name="clb"></param>
        public static void allClear(CheckedListBox clb)
        {
            try
            {
                // The data source is dropped before clearing because Items cannot be changed while
                // DataSource is set. Any exception is ignored.
                clb.DataSource = null;
                clb.Items.Clear();
            }
            catch { }
        }
        #endregion

        #region"§§保存选择的手机号码§§"
        /// <summary>
        /// 保存选择的手机号码
        /// </summary>
        /// <param name="fPath"></param>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static string SaveTel(string fPath, CheckedListBox clb)
        {
            // Writes a header line followed by the display text of each checked item, one per
            // line, replacing any existing file at fPath. StreamWriter without an explicit
            // encoding writes UTF-8 without a byte-order mark. Returns the success text or the
            // exception message, with a popup in both cases.
            string rev = "";
            try
            {
                FileStream fs = new FileStream(fPath, FileMode.Create);
                StreamWriter f2 = new StreamWriter(fs);
                // The header is four characters, so ImportTxtTel's 11-character scan finds nothing
                // in it when the file is read back.
                f2.WriteLine("手机号码");
                for (int i = 0; i < clb.CheckedItems.Count; i++)
                {
                    f2.WriteLine(clb.GetItemText(clb.CheckedItems[i]).ToString());
                }
                f2.Flush();
                f2.Close();
                fs.Close();
                rev = "保存成功！";
                PopupTip.tipOK("保存成功！");

            }
            catch (Exception ex)
            {
                rev = ex.Message;
                PopupTip.tipError("系统异常！\r\n保存失败，请重新操作！");
            }
            return rev;
        }
        #endregion

        #region "§§获取选择名称§§"
        /// <summary>
        /// 获取选择名称
        /// </summary>
        /// <param name="noteStr"></param>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static string strNote(string[] noteStr, CheckedListBox clb)
        {
            // Adds entries of noteStr, each laid out as an 11-character number, three separator
            // characters and a name, as checked items of number, three spaces, name. An entry is
            // added only when its number passes Custom.IsTel and is not among the checked items or
            // earlier in this batch. Returns OK, or the error text when anything throws, in which
            // case nothing is added.
            string notestr = "";
            string strNotes = "";
            string pString = "";
            string cString = "";
            string[] lbValue;
            ArrayList alNotes = new ArrayList();
            ArrayList alTel = new ArrayList();
            ArrayList alReturn = new ArrayList();
            ArrayList alAllTel = new ArrayList();

            CheckedListBox cbg = new CheckedListBox();
            int i = clb.Items.Count;
            try
            {
                if (clb.Items.Count > 0)
                {
                    // Reads checked texts through the selection, as AddTelNum does, which moves
                    // the list's selection.
                    foreach (int indexChecked in clb.CheckedIndices)
                    {
                        clb.SelectedItem = clb.Items[indexChecked];
                        alAllTel.Add(clb.Text);
                    }
                }
                for (int j = 0; j < alAllTel.Count; j++)
                {
                    lbValue = (string[])alAllTel.ToArray(typeof(string));
                    // cbg is an unseen list used only as a lookup of 11-character numbers already
                    // taken; each accepted number is added to it as well, so a repeat later in
                    // noteStr is skipped.
                    cString = lbValue[j].Substring(0, 11);
                    cbg.Items.Add(cString);
                }
                for (int j = 0; j < noteStr.Length; j++)
                {
                    pString = noteStr[j].Substring(0, 11);
                    // An entry of exactly 14 characters yields an empty name; a shorter one
                    // throws, and the catch returns the error text before any item is added.
                    cString = noteStr[j].Substring(14);
                    alNotes.Add(pString);
                    if (Custom.IsTel(pString))
                    {
                        if (!cbg.Items.Contains(alNotes[j]))
                        {
                            // Example: 11 digits, a tab and two spaces, then AB becomes the same
                            // 11 digits, three spaces and AB; whatever the three separator
                            // characters were, they come out as spaces.
                            alReturn.Add(pString + "   " + cString);
                            cbg.Items.Add(pString);
                        }
                    }
                }
                string[] strSave = (string[])alReturn.ToArray(typeof(string));
                clb.BeginUpdate();
                clb.Items.AddRange(strSave);
                // i holds the item count from before this call, so only the appended items are
                // checked.
                for (int y = i; y < clb.Items.Count; y++)
                    clb.SetItemChecked(y, true);
                clb.EndUpdate();
                notestr = "OK";
            }
            catch (Exception ex)
            {
                notestr = "系统异常！";
            }
            return notestr;
        }
        /// <summary>
        /// Adds each whole entry of noteStr, checked, unless an equal item exists. On a data-bound
        /// list Items.Add throws; the catch then appends every entry as a row of the bound table,
        /// passes the table to pulic.removeIllegaleRepeat2 and binds what it returns with
        /// DisplayMember FF.
        /// </summary>
        public static void strNote2(string[] noteStr, CheckedListBox clb)
        {
            DataTable strNotes = new DataTable();
            int j;
            try
            {
                for (j = 0; j < noteStr.Length; j++)
                {
                    if (!clb.Items.Contains(noteStr[j]))
                        clb.Items.Add(noteStr[j], true) ;
                }
            }
            catch (Exception ex)
            {
                // Assumes DataSource is a DataTable whose first column takes the entry text.
                DataTable dt = (DataTable)clb.DataSource;
                for (j = 0; j < noteStr.Length; j++)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = noteStr[j];
                    dt.Rows.Add(dr);
                }
                DataTable dt2 = pulic.removeIllegaleRepeat2(dt);
                clb.DataSource = dt2;
                clb.DisplayMember = "FF";
               
            }
        }

        /// <summary>
        /// Set-based variant: the distinct entries of noteStr minus the first 11 characters of each
        /// checked item are appended, checked. Entries are compared whole, so they must be bare
        /// 11-character numbers to match an existing item; the order follows HashSet enumeration.
        /// Returns OK or the error text.
        /// </summary>
        public static string strNote3(string[] noteStr, CheckedListBox clb)
        {
            string notestr = "";
            string pString = "";
            string[] lbValue;
            ArrayList alNotes = new ArrayList();
            ArrayList alTel = new ArrayList();
            ArrayList alReturn = new ArrayList();
            ArrayList alAllTel = new ArrayList();
            ArrayList alDisplay = new ArrayList();
            CheckedListBox cbg = new CheckedListBox();
            int clbNum = clb.Items.Count;
            try
            {
                HashSet<string> hashSet1 = new HashSet<string>();
                HashSet<string> hashSet2 = new HashSet<string>();

                for (int i = 0; i < clb.Items.Count; i++)
                {
                    if (clb.GetItemChecked(i))
                    {
                        // A checked item shorter than 11 characters makes Substring throw, ending
                        // in the error result with nothing added.
                        hashSet1.Add(clb.GetItemText(clb.Items[i]).Substring(0, 11));
                    }
                }

                for (int j = 0; j < noteStr.Length; j++)
                {
                    pString = noteStr[j].ToString();

                    hashSet2.Add(pString);
                }

                // ExceptWith removes every number already checked; repeats inside noteStr already
                // collapsed when they were added to the set.
                hashSet2.ExceptWith(hashSet1);

                alDisplay = ArrayListDisplaySet(hashSet2,alDisplay);
                string[] strSave = (string[])alDisplay.ToArray(typeof(string));
                clb.BeginUpdate();
                clb.Items.AddRange(strSave);
                for (int y = clbNum; y < clb.Items.Count; y++)
                    clb.SetItemChecked(y, true);
                clb.EndUpdate();
                notestr = "OK";
            }
            catch (Exception ex)
            {
                notestr = "系统异常！";
            }
            return notestr;
        }
        /// <summary>
        /// Same parsing and duplicate rules as strNote, for large batches: Application.DoEvents
        /// runs at every thousandth entry so the window keeps responding while the loop runs.
        /// </summary>
        public static string strNote4(string[] noteStr, CheckedListBox clb)
        {
            string notestr = "";
            string strNotes = "";
            string pString = "";
            string cString = "";
            string[] lbValue;
            ArrayList alNotes = new ArrayList();
            ArrayList alTel = new ArrayList();
            ArrayList alReturn = new ArrayList();
            ArrayList alAllTel = new ArrayList();



            CheckedListBox cbg = new CheckedListBox();
            int i = clb.Items.Count;
            try
            {
                if (clb.Items.Count > 0)
                {
                    foreach (int indexChecked in clb.CheckedIndices)
                    {
                        clb.SelectedItem = clb.Items[indexChecked];
                        alAllTel.Add(clb.Text);
                    }
                }
                for (int j = 0; j < alAllTel.Count; j++)
                {
                    lbValue = (string[])alAllTel.ToArray(typeof(string));
                    cString = lbValue[j].Substring(0, 11);
                    cbg.Items.Add(cString);
                }
                for (int j = 0; j < noteStr.Length; j++)
                {
                    pString = noteStr[j].Substring(0, 11);
                    cString = noteStr[j].Substring(14);
                    alNotes.Add(pString);
                    if (Custom.IsTel(pString))
                    {
                        if (!cbg.Items.Contains(alNotes[j]))
                        {
                            alReturn.Add(pString + "   " + cString);
                            cbg.Items.Add(pString);
                        }
                        // Reached only for entries that pass Custom.IsTel, so DoEvents runs at
                        // index 0, 1000, 2000 and so on when those entries are valid. DoEvents
                        // lets other UI events run in the middle of this loop.
                        if (j % 1000 == 0)
                        {
                            Application.DoEvents();  
                        }
                    }
                }
                string[] strSave = (string[])alReturn.ToArray(typeof(string));
                clb.BeginUpdate();
                clb.Items.AddRange(strSave);
                for (int y = i; y < clb.Items.Count; y++)
                    clb.SetItemChecked(y, true);
                clb.EndUpdate();
                notestr = "OK";
            }
            catch (Exception ex)
            {
                notestr = "系统异常！";
            }
            return notestr;
        }
        #endregion

        #region"§§显示手机号码总共/选择数§§"
        /// <summary>
        /// 显示手机号码总共/选择数
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="lb"></param>
        /// <param name="i"></param>
        public static void TotalTel(CheckedListBox clb, Label lb, int i)
        {
            // Shows the total item count and the checked count plus i. i lets a caller correct for
            // a check change the list has not applied yet; 0 shows the count as it stands.
            int TotalCount = clb.Items.Count;
            int Count = clb.CheckedItems.Count + i;
            lb.Text = "手机号码共" + TotalCount.ToString() + "个\r\n选择共" + Count.ToString() + "个";
        }
        #endregion

        #region "§§短信预览§§"
        /// <summary>
        /// 短信预览
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="msCount"></param>
        /// <param name="msTelNum"></param>
        /// <param name="msContnet"></param>
        /// <param name="msTime"></param>
        public static void msPreview(ListView lv, string msCount, string[] msTelNum, string[] msContnet, string msTime)
        {
            // Adds preview rows of count, number, content page and time: one row per sampled
            // number for every page in msContnet. Numbers are sampled: every number below 1000 in
            // total, every 10th below 10000, every 100th below 100000, else every 1000th. With
            // 2500 numbers and 2 pages, numbers 0, 10, …, 2490 give 250 × 2 = 500 rows.
            try
            {
                for (int i = 0; i < msTelNum.Length; )
                {
                    for (int j = 0; j < msContnet.Length; j++)
                    {
                        ListViewItem lvi = new ListViewItem(msCount);
                        lvi.SubItems.Add(msTelNum[i]);
                        lvi.SubItems.Add(msContnet[j]);
                        lvi.SubItems.Add(msTime);
                        lv.Items.Add(lvi);
                    }
                    int vv = msTelNum.Length;
                    if (vv < 1000)
                    {
                        i++;
                    }
                    else if (vv < 10000)
                    {
                        i = i + 10;
                    }
                    else if (vv < 100000)
                    {
                        i = i + 100;
                    }
                    else
                    {
                        i = i + 1000;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region "§§获取选择的手机号码§§"
        /// <summary>
        /// 获取选择的手机号码
        /// </summary>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static string[] getTelNum(CheckedListBox clb)
        {
            // Returns the display text of each checked item in checked order, untrimmed, so padded
            // entries from AddTelNum keep their trailing spaces; the senders cut them to 11
            // characters.
            string[] telNum;
            ArrayList alTelNum = new ArrayList();
            for (int i = 0; i < clb.CheckedItems.Count; i++)
            {
                alTelNum.Add(clb.GetItemText(clb.CheckedItems[i]));
            }
            telNum = (string[])alTelNum.ToArray(typeof(string));
            return telNum;
        }
        #endregion

        #region "§§保存短信到草稿箱§§"
        /// <summary>
        ///   保存短信到草稿箱
        /// </summary>
        /// <param name="telNum"></param>
        /// <param name="content"></param>
        /// <param name="atTime"></param>
        /// <param name="iWin32Window"></param>
        /// <param name="standardTime"></param>
        /// <param name="contentTrue"></param>
        /// <returns></returns>
        public static string SaveMessage(string[] telNum, string[] content, string atTime, IWin32Window iWin32Window, string standardTime, string[] contentTrue)
        {
            // Saves drafts: numbers are cut to 11 characters and trimmed, grouped by telSplit, and
            // for each group one record per element of contentTrue is written with NoteBox.addsend
            // into Constant.SMDRAFT, scheduled when standardTime is non-empty. Returns an empty
            // string on success or the error text; the popup adds a low-balance note when
            // SendMs.IsBalanceShort is set.
            string[] telTrue;
            ArrayList al = new ArrayList();
            for (int i = 0; i < telNum.Length; i++)
            {
                // Every entry must be at least 11 characters; Substring here, outside the try,
                // would throw to the caller.
                string temp = telNum[i].Substring(0, 11).Trim();
                al.Add(temp);
            }
            telTrue = (string[])al.ToArray(typeof(string));
            XmlOperate xo = new XmlOperate();
            xo.readSleepTime();
            string result = "";
            try
            {
                // telSplit returns one row per group: column 0 is passed as the numbers argument
                // and column 1 is read as that group's message count.
                string[,] telSplits = telSplit(telTrue);
                // tel is sized groups × content.Length but filled by the contentTrue loop, so
                // content and contentTrue are expected to hold the same number of pages.
                int length = telSplits.GetLength(0) * content.Length;
                string[] tel = new string[length];
                int k = 0;
                long msCount = 0;
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    for (int j = 0; j < contentTrue.Length; j++)
                    {
                        msCount = Convert.ToInt64(telSplits[i, 1]);
                        string longStr = "";
                        try
                        {
                            if (standardTime == "")
                            {
                                // An empty standardTime saves an immediate record with both time
                                // arguments empty; otherwise atTime and standardTime are passed
                                // on.
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMDRAFT, "", "");
                            }
                            else
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMDRAFT, atTime, standardTime);
                            }
                            if (longStr != Constant.sysException)
                                tel[k] = longStr;
                        }
                        catch
                        {
                            // A failed write is retried once with the same arguments; a second
                            // failure escapes to the outer catch and the result becomes the error
                            // text.
                            if (standardTime == "")
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMDRAFT, "", "");
                            }
                            else
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMDRAFT, atTime, standardTime);
                            }
                            if (longStr != Constant.sysException)
                                tel[k] = longStr;
                        }
                        finally
                        {
                            // k advances in finally, so each group-and-page position keeps its own
                            // slot in tel even when a write fails.
                            k++;
                        }
                        // DoEvents after each record keeps the window responsive during long
                        // saves.
                        Application.DoEvents();
                    }
                }
                k = 0;
                if (SendMs.IsBalanceShort)
                {
                    PopupTip.tipOK(iWin32Window, "保存至草稿箱成功！友情提醒：您的账户余额不足，请及时充值！（该操作不扣费）");
                }  
                else
                {
                    PopupTip.tipOK(iWin32Window, "保存至草稿箱成功 ！");
                }
                // The flag is cleared after the popup so the low-balance note appears only once.
                SendMs.IsBalanceShort = false;
            }
            catch (Exception e)
            {
                result = "系统异常 ！";
            }
            return result;
        }

        /// <summary>
        /// Long-message draft save: the whole content is written once per group, with the same
        /// cutting, grouping, single retry and popup rules as SaveMessage.
        /// </summary>
        public static string SaveLongMessage(string[] telNum, string content, string atTime, IWin32Window iWin32Window, string standardTime)
        {
            #region 值
            string[] telTrue;
            ArrayList al = new ArrayList();
            for (int i = 0; i < telNum.Length; i++)
            {
                string temp = telNum[i].Substring(0, 11).Trim();
                al.Add(temp);
            }
            telTrue = (string[])al.ToArray(typeof(string));
            XmlOperate xo = new XmlOperate();
            xo.readSleepTime();
            string result = "";
            #endregion
            try
            {
                string[,] telSplits = telSplit(telTrue);
                int length = telSplits.GetLength(0) * content.Length;
                string[] tel = new string[length];
                int k = 0;
                long  msCount=0;
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {

                    // The group's count column is parsed per group; a value that is not a whole
                    // number throws into the outer catch.
                    msCount = Convert.ToInt64( telSplits[i, 1]);
                    string longStr = "";
                    try
                    {
                        if (standardTime == "")
                        {
                            longStr = NoteBox.addsend(content, telSplits[i, 0], Constant.SMDRAFT, "", "");
                        }
                        else
                        {
                            longStr = NoteBox.addsend(content, telSplits[i, 0], Constant.SMDRAFT, atTime, standardTime);
                        }
                        if (longStr != Constant.sysException)
                            tel[k] = longStr;
                    }
                    catch
                    {
                        if (standardTime == "")
                        {
                            longStr = NoteBox.addsend(content, telSplits[i, 0], Constant.SMDRAFT, "", "");
                        }
                        else
                        {
                            longStr = NoteBox.addsend(content, telSplits[i, 0], Constant.SMDRAFT, atTime, standardTime);
                        }
                        if (longStr != Constant.sysException)
                            tel[k] = longStr;
                    }
                    finally
                    {
                        k++;
                    }
                    Application.DoEvents();

                }
                k = 0;
                if (SendMs.IsBalanceShort)
                {
                    PopupTip.tipOK(iWin32Window, "保存至草稿箱成功！友情提醒：您的账户余额不足，请及时充值！（该操作不扣费）");
                }
                else
                {
                    PopupTip.tipOK(iWin32Window, "保存至草稿箱成功 ！");
                }
                SendMs.IsBalanceShort = false;
            }
            catch (Exception e)
            {
                result = "系统异常 ！";
            }
            return result;
        }

        /// <summary>
        /// 保存个性短信到草稿箱
        /// </summary>
        /// <param name="telcon"></param>
        /// <param name="atTime"></param>
        /// <param name="ft"></param>
        /// <param name="iWin32Window"></param>
        /// <param name="standardTime"></param>
        /// <param name="telconTrue"></param>
        /// <returns></returns>
        public static string SaveMessagePerson(string[,] telcon, string atTime, string ft, IWin32Window iWin32Window, string standardTime, string[,] telconTrue)
        {
            // Saves personalised drafts entry by entry: the number is telcon's column 0 cut to 11
            // characters and trimmed, and the saved text is telconTrue's column 1 at the same
            // index, so telconTrue needs at least as many rows as telcon. NoteBox.AddSendedPer is
            // tried first; if it throws, NoteBox.addsend writes the record instead.
            string resualt = "";
            string entry = "";
            string text = "";
            string conTrue = "";
            string tel = "";
            int k = 0;
            try
            {
                for (int i = 0; i < telcon.GetLength(0); i++)
                {
                    entry = telcon[i, 0];
                    text = telcon[i, 1];
                    conTrue = telconTrue[i, 1];

                    tel = entry.Substring(0, 11).Trim();

                    string resultTemp = "";
                    try
                    {
                        if (standardTime == "")
                        {
                            resultTemp = NoteBox.AddSendedPer(conTrue, tel, Constant.SMDRAFT, "", "");
                        }
                        else
                        {
                            resultTemp = NoteBox.AddSendedPer(conTrue, tel, Constant.SMDRAFT, atTime, standardTime);
                        }
                    }
                    catch
                    {
                        if (standardTime == "")
                        {
                            resultTemp = NoteBox.addsend(conTrue, tel, Constant.SMDRAFT, "", "");
                        }
                        else
                        {
                            resultTemp = NoteBox.addsend(conTrue, tel, Constant.SMDRAFT, atTime, standardTime);
                        }
                    }
                    finally
                    {
                        k++;
                    }
                    Application.DoEvents();
                }
                // Reads personalMs.IsBalanceShort, the personalised screen's flag, and clears it
                // after the popup.
                if (personalMs.IsBalanceShort)
                {
                    PopupTip.tipOK(iWin32Window, "保存至草稿箱成功！友情提醒：您的账户余额不足，请及时充值！（该操作不扣费）");
                }
                else
                {
                    PopupTip.tipOK(iWin32Window, "保存至草稿箱成功 ！");
                }
                personalMs.IsBalanceShort = false;
            }
            catch (Exception ex)
            {
                resualt = "系统异常 ！";
            }
            return resualt;
        }
        #endregion

        #region "§§短信发送§§"
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="telNum"></param>
        /// <param name="content"></param>
        /// <param name="atTime"></param>
        /// <param name="iWin32Window"></param>
        /// <returns></returns>
        public static string sendMessage(string[] telNum, string[] content, string atTime, IWin32Window iWin32Window, string standardTime, string[] contentTrue)
        {
            // Bulk send of short messages. After blacklist filtering, numbers are grouped with
            // telSplit; a first pass writes an outbox record per group and page, a second submits
            // each page and moves its record to the sent or fail box. Summary counts use the
            // groups' message counts from telSplit. The summary is shown in a popup and finally
            // then clears result, so the method returns an empty string once sending started.
            int t = 0;
            int m = 0;
            string[] telTrue;
            ArrayList alj = new ArrayList();
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            // JXT_Black is read once per call; each number is then compared with every blacklist
            // row.
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int i = 0; i < telNum.Length; i++)
            {
                int TelValue = 0;
                // Cut to 11 characters with all spaces removed, so a number padded by AddTelNum
                // matches its blacklist entry; every entry must have at least 11 characters.
                string temporary = telNum[i].Substring(0, 11);
                temporary = temporary.Replace(" ", "");
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == temporary)
                    {
                        TelValue++;
                    }
                }
                if (temporary.Length==0)
                {
                    m++;
                }
                // Numbers that are blank after removing spaces or that equal any blacklist row are
                // left out of telTrue; t is the figure reported as blacklist-filtered in the
                // summary.
                if (TelValue == 0 && temporary.Length != 0)
                {

                    alj.Add(temporary);
                }
                else
                {
                    t -= m;
                    t++;
                }
            }
            telTrue = (string[])alj.ToArray(typeof(string));
            // With no number left, nothing is sent or recorded and the blacklist message is
            // returned.
            if (telTrue.Length == 0)
            {
                PopupTip.tipOK("您选择的手机号码不正确或均被被列入黑名单！");//没有有效号码
                string strError = "您选择的手机号码均被列入黑名单！";
                return strError;
            }
            #region 值
            XmlOperate xo = new XmlOperate();
            xo.readSleepTime();
            bool retry = true;
            string result = "";
            int sendType = 1;

            long sucCount = 0;
            long failCount = 0;
            long outBoxCount = 0;
            byte[] sendBytes;
            byte[] recvBytes;
            string[,] telSplits;
            #endregion
            try
            {
                long msCount = 0;
                telSplits = telSplit(telTrue);
                string strRev = "";

                int length = telSplits.GetLength(0) * content.Length;
                string[] tel = new string[length];
                int k = 0;

                // First pass: an outbox record per group and page, so every message is on file
                // before any is submitted. tel[k] keeps what NoteBox.addsend returned, or stays
                // null when the write reported Constant.sysException.
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    for (int j = 0; j < contentTrue.Length; j++)
                    {

                        msCount = Convert.ToInt64(telSplits[i, 1]);
                        string longStr = "";
                        try
                        {
                            if (standardTime == "")
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, "", "");
                            }
                            else
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, atTime, standardTime);
                            }
                            if (longStr != Constant.sysException)
                                tel[k] = longStr;
                        }
                        catch
                        {
                            if (standardTime == "")
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, "", "");
                            }
                            else
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, atTime, standardTime);
                            }
                            if (longStr != Constant.sysException)
                                tel[k] = longStr;
                        }
                        finally
                        {
                            k++;
                        }
                        Application.DoEvents();

                    }

                }

                // speak starts as the reachable value 连接, so no ping happens until a submission
                // gets no reply.
                string speak = "连接";
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    msCount = Convert.ToInt64(telSplits[i, 1]);
                    int connectNum = 0;
                    string longStr = "";
                    // The send pass walks tel in the same group-then-page order as the outbox
                    // pass, from this group's first page, so a group left early does not shift
                    // the next group's records.
                    k = i * content.Length;

                    // A group is sent only if its first page's outbox record exists; otherwise its
                    // count goes to outBoxCount, reported as not operated. While isSend is false a
                    // group is neither sent nor counted.
                    if (tel[k] != null)
                    {
                        if (isSend)
                        {
                            for (int j = 0; j < content.Length; j++)
                            {

                                // After a submission gets no reply, speak becomes 无法连接 and the
                                // next page first pings Constant.DOMAIN, up to Constant.CONNECTNUM
                                // times per group, until the reply is 连接. When a group reaches its
                                // third ping, retry becomes false, and from then on every
                                // remaining page of every group goes to the fail box without being
                                // submitted.
                                if (retry)
                                {
                                    while (speak != "连接" && Constant.CONNECTNUM - connectNum > 0)
                                    {
                                        speak = JXTSocket.CmdPing(Constant.DOMAIN);
                                        connectNum++;
                                        if (connectNum == 3)
                                        {
                                            retry = false;
                                        }
                                    }
                                }
                                if (!retry)
                                {
                                    retry = false;
                                    longStr = "";
                                    // A page not submitted adds the group's full count to
                                    // failCount, as does each failed submission below.
                                    failCount = failCount + msCount;

                                    try
                                    {
                                        // The outbox record is moved to the fail box when it
                                        // exists; otherwise a new fail record is written, keeping
                                        // atTime but not standardTime.
                                        if (tel[k] != null)
                                            longStr = NoteBox.AddandDel(Constant.SMFAIL, tel[k]);
                                        else
                                        {
                                            if (standardTime == "")
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                            else
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                        }
                                    }
                                    catch
                                    {
                                        if (standardTime == "")
                                            NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                        else
                                            NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                    }
                                }
                                else
                                {
                                    if (standardTime == "")
                                    {
                                        // Immediate submission when standardTime is empty,
                                        // scheduled for atTime otherwise; sendType 1 and the group
                                        // count travel with the content page, and trailing commas
                                        // are trimmed from the group's numbers.
                                        sendBytes = JXTMessageByte.subMitsms(WinForm.JLogin.accountName,
                                                                              WinForm.JLogin.accountPwd, sendType,
                                                                              content[j], msCount,
                                                                              telSplits[i, 0].TrimEnd(','));
                                    }
                                    else
                                    {
                                        sendBytes = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName,
                                                                                WinForm.JLogin.accountPwd, sendType,
                                                                                content[j], atTime,
                                                                                msCount, telSplits[i, 0].TrimEnd(','));
                                    }
                                    // A null reply marks the connection as lost for the ping loop;
                                    // it is still passed to subMitsms_resp, whose result decides
                                    // the branch below.
                                    recvBytes = JXTSocket.getJXTsocket(sendBytes, Constant.SMRESP);
                                    if (recvBytes == null)
                                    {
                                        speak = "无法连接";
                                    }

                                    strRev = JXTServerResponse.subMitsms_resp(recvBytes);
                                    longStr = "";

                                    // Insufficient balance leaves only this group's page loop; the
                                    // group loop goes on, so later groups are still submitted and
                                    // may show the same popup.
                                    if (strRev == Constant.balanceLack)
                                    {
                                        PopupTip.tipOK("提交短信余额不足！");
                                        break;
                                    }
                                    else if (strRev == Constant.successOk)
                                    {
                                        // Success adds the group's count; the outbox record moves
                                        // to the sent box, or a new sent record is written when
                                        // none exists. If that write returns
                                        // Constant.sysException, NoteBox.saveBlog logs the
                                        // message.
                                        sucCount = sucCount + msCount;

                                        try
                                        {
                                            if (tel[k] != null)
                                                longStr = NoteBox.AddandDel(Constant.SMSent, tel[k]);
                                            else
                                            {
                                                if (standardTime == "")
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, "", "");
                                                }
                                                else
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, atTime, standardTime);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // A failed move is retried once, with the same choice
                                            // between moving the record and writing a new one.
                                            if (tel[k] != null)
                                                longStr = NoteBox.AddandDel(Constant.SMSent, tel[k]);
                                            else
                                            {
                                                if (standardTime == "")
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, "", "");
                                                }
                                                else
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, atTime, standardTime);
                                                }
                                            }
                                        }

                                        if (longStr == Constant.sysException)
                                        {
                                            NoteBox.saveBlog("信息存储失败！", telSplits[i, 0], contentTrue[j], WinForm.JLogin.accountName);
                                        }
                                    }
                                    else
                                    {
                                        // Any other reply counts as a failure: the group's count
                                        // is added and the record moved to, or written into, the
                                        // fail box.
                                        failCount = failCount + msCount;
                                        try
                                        {
                                            if (tel[k] != null)
                                                longStr = NoteBox.AddandDel(Constant.SMFAIL, tel[k]);
                                            else
                                            {
                                                if (standardTime == "")
                                                    NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                                else
                                                    NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                            }
                                        }
                                        catch
                                        {
                                            if (standardTime == "")
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                            else
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                        }
                                    }
                                }
                                // k moves to the next page's slot whether the page succeeded,
                                // failed or was never submitted.
                                k++;

                                Application.DoEvents();
                            }
                        }
                    }
                    else
                    {
                        outBoxCount = outBoxCount + msCount;
                    }
                    // Constant.msSleep pauses after each group, including groups that were
                    // skipped.
                    System.Threading.Thread.Sleep(Constant.msSleep);
                }
                // Successes, failures and not-operated groups are all given in message counts,
                // together with the blacklist figure t; the charged count equals the successes.
                string resultTemp = "短信发送完毕！成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条，未操作" + outBoxCount + "条，黑名单过滤" + t + "条，扣费" + sucCount.ToString() + "条。";
                result = resultTemp;
            }
            catch (Exception e)
            {
                // On an exception only the success count so far is reported, and the error is
                // written to the log.
                result = "系统异常！\r\n短信已发送：" + sucCount.ToString() + "条。";
                string log = ("系统异常！(短信发送方法)");
                NoteImport.WriteErrLog(log, e);
            }
            finally
            {
                // finally shows the result, sets isSend back to true and clears the locals, result
                // included, so the value returned below is empty.
                PopupTip.tipOK(iWin32Window, result);
                t = 0;
                m = 0;
                result = "";
                sendType = 1;
                sucCount = 0;
                failCount = 0;
                outBoxCount = 0;
                sendBytes = null;
                recvBytes = null;
                telSplits = null;
                telTrue = null;
                isSend = true;
            }
            return result;
        }
        /// <summary>
        /// 定时发送生日祝福短信
        /// </summary>
        /// <param name="telNum"></param>
        /// <param name="content"></param>
        /// <param name="atTime"></param>
        /// <returns></returns>
        public static string zdsendMessage(string[] telNum, string[] content, string atTime, string standardTime, string[] contentTrue)
        {
            // Same two-pass send as sendMessage for scheduled birthday greetings, without popups:
            // an empty number list returns the blacklist message silently, insufficient balance
            // breaks without a tip, and the summary or error text is returned. isSend is not reset
            // here.
            int t = 0;
            int n = 0;
            string[] telTrue;
            ArrayList alj = new ArrayList();
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int i = 0; i < telNum.Length; i++)
            {
                int TelValue = 0;
                string temporary = telNum[i].Substring(0, 11);
                temporary = temporary.Replace(" ", "");
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == temporary)
                    {
                        TelValue++;
                    }
                }
                if (temporary.Length == 0)
                {
                    n++;
                }
                if (TelValue == 0 && temporary.Length != 0)
                {
                    alj.Add(temporary);
                }
                else
                {
                    t -= n;
                    t++;
                }
            }
            telTrue = (string[])alj.ToArray(typeof(string));
            if (telTrue.Length == 0)
            {
                string strError = "您选择的手机号码均被列入黑名单！";
                return strError;
            }
            #region 值
            XmlOperate xo = new XmlOperate();
            xo.readSleepTime();
            bool retry = true;
            string result = "";
            int sendType = 1;

            long sucCount = 0;
            long failCount = 0;
            long outBoxCount = 0;
            byte[] sendBytes;
            byte[] recvBytes;
            string[,] telSplits;
            #endregion
            try
            {
                long msCount = 0;
                telSplits = telSplit(telTrue);
                string strRev = "";

                int length = telSplits.GetLength(0) * content.Length;
                string[] tel = new string[length];
                int k = 0;

                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    for (int j = 0; j < contentTrue.Length; j++)
                    {

                        msCount = Convert.ToInt64(telSplits[i, 1]);
                        string longStr = "";
                        try
                        {
                            if (standardTime == "")
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, "", "");
                            }
                            else
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, atTime, standardTime);
                            }
                            if (longStr != Constant.sysException)
                                tel[k] = longStr;
                        }
                        catch
                        {
                            if (standardTime == "")
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, "", "");
                            }
                            else
                            {
                                longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMOUT, atTime, standardTime);
                            }
                            if (longStr != Constant.sysException)
                                tel[k] = longStr;
                        }
                        finally
                        {
                            k++;
                        }
                        Application.DoEvents();

                    }

                }

                string speak = "连接";
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    msCount = Convert.ToInt64(telSplits[i, 1]);
                    int connectNum = 0;
                    string longStr = "";
                    // k starts at this group's first slot, as in sendMessage, so a group left
                    // early does not shift the next group's records.
                    k = i * content.Length;

                    if (tel[k] != null)
                    {
                        if (isSend)
                        {
                            for (int j = 0; j < content.Length; j++)
                            {

                                // The ping-and-give-up rule matches sendMessage: after a group's
                                // third ping, retry stays false for the rest of the call and pages
                                // go straight to the fail box.
                                if (retry)
                                {
                                    while (speak != "连接" && Constant.CONNECTNUM - connectNum > 0)
                                    {
                                        speak = JXTSocket.CmdPing(Constant.DOMAIN);
                                        connectNum++;
                                        if (connectNum == 3)
                                        {
                                            retry = false;
                                        }
                                    }
                                }
                                if (!retry)
                                {
                                    retry = false;
                                    longStr = "";
                                    failCount = failCount + msCount;

                                    try
                                    {
                                        if (tel[k] != null)
                                            longStr = NoteBox.AddandDel(Constant.SMFAIL, tel[k]);
                                        else
                                        {
                                            if (standardTime == "")
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                            else
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                        }
                                    }
                                    catch
                                    {
                                        if (standardTime == "")
                                            NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                        else
                                            NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                    }
                                }
                                else
                                {
                                    if (standardTime == "")
                                    {
                                        sendBytes = JXTMessageByte.subMitsms(WinForm.JLogin.accountName,
                                                                              WinForm.JLogin.accountPwd, sendType,
                                                                              content[j], msCount,
                                                                              telSplits[i, 0].TrimEnd(','));
                                    }
                                    else
                                    {
                                        sendBytes = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName,
                                                                                WinForm.JLogin.accountPwd, sendType,
                                                                                content[j], atTime,
                                                                                msCount, telSplits[i, 0].TrimEnd(','));
                                    }
                                    
                                    recvBytes = JXTSocket.getJXTsocket(sendBytes, Constant.SMRESP);
                                    if (recvBytes == null)
                                    {
                                        speak = "无法连接";
                                    }

                                    strRev = JXTServerResponse.subMitsms_resp(recvBytes);
                                    longStr = "";

                                    // Insufficient balance leaves this group's page loop silently;
                                    // later groups are still tried.
                                    if (strRev == Constant.balanceLack)
                                    {
                                        break;
                                    }
                                    else if (strRev == Constant.successOk)
                                    {
                                        sucCount = sucCount + msCount;

                                        try
                                        {
                                            if (tel[k] != null)
                                                longStr = NoteBox.AddandDel(Constant.SMSent, tel[k]);
                                            else
                                            {
                                                if (standardTime == "")
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, "", "");
                                                }
                                                else
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, atTime, standardTime);
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            if (tel[k] != null)
                                                longStr = NoteBox.AddandDel(Constant.SMSent, tel[k]);
                                            else
                                            {
                                                if (standardTime == "")
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, "", "");
                                                }
                                                else
                                                {
                                                    longStr = NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMSent, atTime, standardTime);
                                                }
                                            }
                                        }

                                        if (longStr == Constant.sysException)
                                        {
                                            // When storing a successful send returns
                                            // Constant.sysException, NoteBox.saveBlog records the
                                            // message instead.
                                            NoteBox.saveBlog("发送成功", telSplits[i, 0], contentTrue[j], WinForm.JLogin.accountName);
                                        }
                                    }
                                    else
                                    {
                                        failCount = failCount + msCount;
                                        try
                                        {
                                            if (tel[k] != null)
                                                longStr = NoteBox.AddandDel(Constant.SMFAIL, tel[k]);
                                            else
                                            {
                                                if (standardTime == "")
                                                    NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                                else
                                                    NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                            }
                                        }
                                        catch
                                        {
                                            if (standardTime == "")
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, "", "");
                                            else
                                                NoteBox.addsend(contentTrue[j], telSplits[i, 0], Constant.SMFAIL, atTime, "");
                                        }
                                    }
                                }
                                k++;

                                Application.DoEvents();
                            }
                        }
                    }
                    else
                    {
                        // A group without an outbox record for its first page is counted as not
                        // operated.
                        outBoxCount = outBoxCount + msCount;
                    }
                    System.Threading.Thread.Sleep(Constant.msSleep);
                }
                string resultTemp = "短信发送完毕！成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条，未操作" + outBoxCount + "条，黑名单过滤" + t + "条，扣费" + sucCount.ToString() + "条。";
                result = resultTemp;
            }
            catch (Exception e)
            {
                result = "系统异常！\r\n短信已发送：" + sucCount.ToString() + "条。";
                string log = ("系统异常！(自动发送生日祝福短信方法)");
                NoteImport.WriteErrLog(log, e);
            }
            // Unlike sendMessage, the summary or error text is returned directly, and no popup is
            // shown.
            return result;
        }

        #endregion
        #region "§§生日祝福发送短信§§"
        /// <summary>
        /// Sends personalised birthday messages one number at a time: the number is telcon's column
        /// 0 cut to 11 characters and trimmed; the text and telconTrue's stored text are both split
        /// into pages by msContnt with ft, and page j of each is passed to sendPerSM. Returns true
        /// unless an exception occurred; the counts stay local. isSend is set back to true at the
        /// end.
        /// </summary>
        public static bool birgexingsendMs(string[,] telcon, string atTime, string ft,  string standardTime, string[,] telconTrue)
        {

            bool result = false;
            string resultTemp = "";
            string entry = "";
            string text = "";
            string conTrue = "";
            string tel = "";
            string[] con, conA;
            long sucCount = 0;
            long failCount = 0;
            int m = 0;
            try
            {
                for (int i = 0; i < telcon.GetLength(0); i++)
                {
                    if (isSend)
                    {
                        entry = telcon[i, 0];
                        text = telcon[i, 1];
                        conTrue = telconTrue[i, 1];

                        tel = entry.Substring(0, 11).Trim();

                        // con and conA are indexed together, so both texts must split into the
                        // same number of pages; if conA has fewer, the index throws and the method
                        // returns false.
                        con = msContnt(text, ft);
                        conA = msContnt(conTrue, ft);

                        for (int j = 0; j < con.Length; j++)
                        {
                                int TelValue = 0;
                                // The blacklist table is queried again for every page of every
                                // entry.
                                string selectBlackTel = ("select BlacPhone from JXT_Black");
                                DataTable blackTel = DbConnect.gettable(selectBlackTel);
                                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                                {
                                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == tel)
                                    {
                                        TelValue++;
                                    }
                                }
                                if (TelValue == 0)
                                {
                                    if (tel.Length != 0)
                                    {
                                        // frombox is empty, so sendPerSM stores a sent record on
                                        // success but keeps no outbox or fail record when the send
                                        // fails.
                                        if (sendPerSM(tel, con[j], atTime, "", "", standardTime, conA[j]))
                                        {
                                            sucCount++;
                                        }
                                        else
                                        {
                                            failCount++;
                                        }
                                    }
                                    else
                                    {
                                        // A blank number counts as failed without any send
                                        // attempt.
                                        failCount++;
                                    }
                                }
                                else
                                {
                                    m++;
                                }
                        }
                    }

                }
                result = true;
            }

            catch (Exception e)
            {
                resultTemp = "系统异常,生日祝福短信发送出现错误！\r\n短信已发送" + sucCount.ToString() + "条！";
                result = false;
            }
            isSend = true;
            return result;
        }
        #endregion
        #region "§§发送长信息§§"
        /// <summary>
        /// 发送长信息
        /// </summary>
        /// <param name="tel"></param>
        /// <param name="content"></param>
        /// <param name="atTime"></param>
        /// <param name="iWin32Window"></param>
        /// <returns></returns>
        public static string sendLongMessage(string[] tel, string[] content, string atTime, IWin32Window iWin32Window, string standardTime, string[] contentTrue)
        {
            // Bulk long-message send: blacklist filtering as in sendMessage, then per telSplit
            // group an outbox record with contentTrue[0] and a submission of content[0], each
            // record moved to sent or fail afterwards. Only element 0 of content and contentTrue
            // is used. The charged figure is successes times the page count. A completed run
            // returns an empty string because finally clears result.
            int t = 0;
            int n = 0;
            string[] telTrue;
            ArrayList alj = new ArrayList();
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int i = 0; i < tel.Length; i++)
            {
                int TelValue = 0;
                string temporary = tel[i].Substring(0, 11);
                temporary = temporary.Replace(" ", "");
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == temporary)
                    {
                        TelValue++;
                    }
                }
                if (temporary.Length == 0)
                {
                    n++;
                }
                if (TelValue == 0 && temporary.Length != 0)
                {
                    alj.Add(temporary);
                }
                else
                {
                    t -= n;
                    t++;
                }
            }
            telTrue = (string[])alj.ToArray(typeof(string));
            if (telTrue.Length == 0)
            {
                PopupTip.tipOK("您选择的手机号码不正确或被列入黑名单！");
                string strError = "您选择的手机号码均被列入黑名单！";
                return strError;
            }
            #region 值
            string result = "";
            long sucCount = 0;
            long failCount = 0;
            long outBoxCount = 0;
            long telCount = (long)tel.Length;
            int sendType = 1;
            string[,] telSplits;
            int connectNum = 1;
            #endregion
            try
            {
                // Returned before any record is written; the message survives finally because
                // return captures the value before finally clears the local.
                if (content[0].Length > Constant.longsmslen)
                {
                    result = "短信内容过长，不能超出" + Constant.longsmslen + "字！";
                    return result;
                }
                int packet = 1;
                telSplits = telSplit(telTrue);
                long msCount = 0;
                // tel2 has one slot per group for what the outbox write returned; null marks a
                // group with no outbox record.
                string[] tel2 = new string[telSplits.GetLength(0)];
                long k = 0;
                while (k < telSplits.GetLength(0))
                {
                    // Groups passed while isSend is false get no outbox record, so the second pass
                    // counts them as not operated.
                    if (isSend)
                    {
                        string telnum = telSplits[k, 1];

                        // A null count column marks a row of telSplits without a group; such rows
                        // are skipped in both passes.
                        if (telnum != null)
                        {
                            string longStr = "";
                            try
                            {
                                if (standardTime == "")
                                    longStr = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMOUT, "", "");
                                else
                                    longStr = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMOUT, atTime, standardTime);
                                if (longStr != Constant.sysException)
                                    tel2[k] = longStr;
                            }
                            catch
                            {
                                if (standardTime == "")
                                    longStr = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMOUT, "", "");
                                else
                                    longStr = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMOUT, atTime, standardTime);
                                if (longStr != Constant.sysException)
                                    tel2[k] = longStr;
                            }
                            Application.DoEvents();
                        }
                    }
                    k++;
                }
                k = 0;
                while (k < telSplits.GetLength(0))
                {
                    string telnum = telSplits[k, 1];

                    if (telnum != null)
                    {
                        msCount = Convert.ToInt64(telnum);
                        if (tel2[k] != null)
                        {
                            if (isSend)
                            {

                                byte[] bytSend;
                                // The submission is scheduled when atTime is non-empty, while the
                                // records below choose by standardTime.
                                if (atTime == "")
                                {
                                    bytSend = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName,
                                                                            WinForm.JLogin.accountPwd, sendType, content[0],
                                                                            msCount, telSplits[k, 0]);
                                }
                                else
                                {
                                    bytSend = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName,
                                                                              WinForm.JLogin.accountPwd, 1, content[0],
                                                                              atTime,
                                                                              msCount, telSplits[k, 0]);
                                }
                                byte[] bytRev = JXTSocket.getJXTsocket(bytSend, Constant.LONGSMRESP);
                                // Retries wait 10 seconds each; connectNum starts at 1 and is
                                // shared by all groups, so the whole call allows at most
                                // Constant.CONNECTNUM − 1 retries in total.
                                while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
                                {
                                    System.Threading.Thread.Sleep(10000);
                                    bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                                    connectNum++;
                                }
                                string strRev = JXTServerResponse.subLongSm_resp(bytRev);

                                if (strRev == Constant.successOk)
                                {

                                    // Page count is the ceiling of the content length over
                                    // Constant.longsmsfeelen, at least 1: 150 characters with a
                                    // fee length of 60 give 2 plus 1 for the remainder, so 3. The
                                    // summary charges this figure for every success.
                                    packet = content[0].Length / Constant.longsmsfeelen;
                                    if (content[0].Length % Constant.longsmsfeelen != 0)
                                        packet++;
                                    if (packet == 0)
                                        packet = 1;
                                    sucCount += msCount;
                                    string longsms = "";
                                    try
                                    {
                                        if (tel2[k] != null)
                                            longsms = NoteBox.AddandDel(Constant.SMSent, tel2[k]);
                                        else
                                        {
                                            if (standardTime == "")
                                                longsms = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMSent, "", "");
                                            else
                                                longsms = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMSent, atTime, standardTime);
                                        }
                                    }
                                    catch
                                    {
                                        if (tel2[k] != null)
                                            longsms = NoteBox.AddandDel(Constant.SMSent, tel2[k]);
                                        else
                                        {
                                            if (standardTime == "")
                                                longsms = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMSent, "", "");
                                            else
                                                longsms = NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMSent, atTime, standardTime);
                                        }
                                    }
                                    // Here the log entry is written whenever the sent-box write
                                    // does not return Constant.okStr.
                                    if (longsms != Constant.okStr)
                                    {
                                        NoteBox.saveBlog("发送成功", telSplits[k, 0], content[0], WinForm.JLogin.accountName);
                                    }
                                }
                                else
                                {
                                    // A failure moves the record, or writes a new one, to the fail
                                    // box, keeping atTime but not standardTime.
                                    failCount += msCount;
                                    try
                                    {
                                        if (tel2[k] != null)
                                            NoteBox.AddandDel(Constant.SMFAIL, tel2[k]);
                                        else
                                        {
                                            if (standardTime == "")
                                                NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMFAIL, "", "");
                                            else
                                                NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMFAIL, atTime, "");
                                        }
                                    }
                                    catch
                                    {
                                        if (tel2[k] != null)
                                            NoteBox.AddandDel(Constant.SMFAIL, tel2[k]);
                                        else
                                        {
                                            if (standardTime == "")
                                                NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMFAIL, "", "");
                                            else
                                                NoteBox.addsend(contentTrue[0], telSplits[k, 0], Constant.SMFAIL, atTime, "");
                                        }
                                    }
                                }
                                Application.DoEvents();
                            }
                        }
                        else
                            outBoxCount += msCount;
                    }
                    k++;
                }
                result = "长短信发送完毕！成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条，未操作" + outBoxCount + "条，黑名单过滤" + t + "条，扣费" + (sucCount * packet).ToString() + "条。";
                PopupTip.tipOK(iWin32Window, result);

            }
            catch (Exception e)
            {
                result = "系统异常！\r\n长短信发送出现错误，请重新操作！";
                PopupTip.tipError(iWin32Window, result + "\r\n已发送:" + sucCount.ToString() + "条。");
            }
            finally
            {
                // finally sets isSend back to true and clears result, so a completed run returns
                // an empty string.
                isSend = true;
                t = 0;
                n = 0;
                result = "";
                sucCount = 0;
                failCount = 0;
                outBoxCount = 0;
                telCount = 0;
                sendType = 1;
                telSplits = null;
                connectNum = 1;
            }
            return result;
        }

        /// <summary>
        /// 保存彩信到草稿箱
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="telNum"></param>
        /// <param name="btCon"></param>
        /// <param name="atTime"></param>
        /// <param name="iWin32Window"></param>
        /// <param name="standardTime"></param>
        /// <returns></returns>
        public static string SaveMuMessage(string strName, string[] telNum, byte[] btCon, string atTime, IWin32Window iWin32Window, string standardTime)
        {
            // Saves MMS drafts: blacklist filtering as in sendMessage, then one NoteBox.addMSsend
            // record in Constant.MMDRAFT per telSplit group, with the name strName and the content
            // bytes btCon. Returns the success text, or an empty string after a logged failure; no
            // popup is shown on success.
            int t = 0;
            int n = 0;
            string result = "";
            string[] telTrue;
            ArrayList alj = new ArrayList();
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int i = 0; i < telNum.Length; i++)
            {
                int TelValue = 0;
                string temporary = telNum[i].Substring(0, 11);
                temporary = temporary.Replace(" ", "");
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == temporary)
                    {
                        TelValue++;
                    }
                }
                if (temporary.Length == 0)
                {
                    n++;
                }
                if (TelValue == 0 && temporary.Length != 0)
                {
                    alj.Add(temporary);
                }
                else
                {
                    t -= n;
                    t++;
                }
            }
            telTrue = (string[])alj.ToArray(typeof(string));
            if (telTrue.Length == 0)
            {
                PopupTip.tipOK("您选择的手机号码不正确或均被被列入黑名单！");
                string strError = "您选择的手机号码均被列入黑名单！";
                return strError;
            }
            XmlOperate xo = new XmlOperate();
            xo.readSleepTime();
            try
            {
                long msCount = 0;
                string[,] telSplits = telSplit(telTrue);
                string[] tel = new string[telSplits.GetLength(0)];
                int k = 0;
                // Each write is retried once when it throws; a second failure ends the loop in the
                // outer catch.
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    msCount = Convert.ToInt64(telSplits[i, 1]);
                    string longStr = "";
                    try
                    {
                        if (standardTime == "")
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMDRAFT, "", "");
                        else
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMDRAFT, atTime, standardTime);
                        if (longStr != Constant.sysException)
                            tel[k] = longStr;
                    }
                    catch
                    {
                        if (standardTime == "")
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMDRAFT, "", "");
                        else
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMDRAFT, atTime, standardTime);
                        if (longStr != Constant.sysException)
                            tel[k] = longStr;
                    }
                    finally
                    {
                        k++;
                    }
                    Application.DoEvents();
                }
                result = "保存至草稿箱成功！";
            }
            catch (Exception e)
            {
                string log = "保存至彩信草稿箱失败！";
                NoteImport.WriteErrLog(log, e);
            }
            return result;
        }

        /// <summary>
        /// 发送彩信
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="telNum"></param>
        /// <param name="btCon"></param>
        /// <param name="atTime"></param>
        /// <param name="iWin32Window"></param>
        /// <param name="standardTime"></param>
        /// <returns></returns>
        public static string sendMuMessage(string strName, string[] telNum, byte[] btCon, string atTime, IWin32Window iWin32Window, string standardTime)
        {
            // Bulk MMS send: blacklist filtering, an outbox record per group in Constant.MMOUT,
            // then per group a submission of strName and btCon, immediate or scheduled by
            // standardTime, with the record moved to the MMS sent or fail box. Insufficient
            // balance stops the whole loop and replaces the summary. The result is shown,
            // returned, and isSend reset to true.
            int t = 0;
            int n = 0;
            int balanceState = 0;
            string[] telTrue;
            ArrayList alj = new ArrayList();
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int i = 0; i < telNum.Length; i++)
            {
                int TelValue = 0;
                string temporary = telNum[i].Substring(0, 11);
                temporary = temporary.Replace(" ", "");
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == temporary)
                    {
                        TelValue++;
                    }
                }
                if (temporary.Length == 0)
                {
                    n++;
                }
                if (TelValue == 0 && temporary.Length != 0)
                {
                    alj.Add(temporary);
                }
                else
                {
                    t -= n;
                    t++;
                }
            }
            telTrue = (string[])alj.ToArray(typeof(string));
            if (telTrue.Length == 0)
            {
                PopupTip.tipOK("您选择的手机号码不正确或均被被列入黑名单！");
                string strError = "您选择的手机号码均被列入黑名单！";
                return strError;
            }
            #region 值
            XmlOperate xo = new XmlOperate();
            xo.readSleepTime();
            string result = "";
            long sucCount = 0;
            long failCount = 0;
            byte[] sendBytes;
            byte[] recvBytes;
            string[,] telSplits;
            int connectNum = 0;
            #endregion
            try
            {
                long msCount = 0;
                telSplits = telSplit(telTrue);
                string strRev = "";
                string[] tel = new string[telSplits.GetLength(0)];
                int k = 0;
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    msCount = Convert.ToInt64(telSplits[i, 1]);
                    string longStr = "";
                    try
                    {
                        if (standardTime == "")
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMOUT, "", "");
                        else
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMOUT, atTime, standardTime);
                        if (longStr != Constant.sysException)
                            tel[k] = longStr;
                    }
                    catch
                    {
                        if (standardTime == "")
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMOUT, "", "");
                        else
                            longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMOUT, atTime, standardTime);
                        if (longStr != Constant.sysException)
                            tel[k] = longStr;
                    }
                    finally
                    {
                        k++;
                    }
                    Application.DoEvents();
                }
                k = 0;
                for (int i = 0; i < telSplits.GetLength(0); i++)
                {
                    // Groups reached while isSend is false are skipped entirely and not counted;
                    // the pause after each group still happens.
                    if (isSend)
                    {
                        msCount = Convert.ToInt64(telSplits[i, 1]);
                        if (standardTime == "")
                            sendBytes = JXTMessageByte.subMSMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, strName, btCon, msCount, telSplits[i, 0]);
                        else
                            sendBytes = JXTMessageByte.subMSMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, strName, btCon, atTime, msCount, telSplits[i, 0]);
                        recvBytes = JXTSocket.getJXTsocket(sendBytes, Constant.SMRESP);
                        // With no reply, each retry waits 10 seconds and pings Constant.DOMAIN
                        // first, resending only when the ping gives 连接. connectNum starts at 0 and
                        // is shared across groups, so the whole call has at most
                        // Constant.CONNECTNUM retries.
                        while (recvBytes == null && Constant.CONNECTNUM - connectNum > 0)
                        {
                            System.Threading.Thread.Sleep(10000);
                            string speak = JXTSocket.CmdPing(Constant.DOMAIN);
                            if (speak == "连接")
                                recvBytes = JXTSocket.getJXTsocket(sendBytes, Constant.SMRESP);
                            else
                                recvBytes = null;
                            connectNum++;
                        }
                        strRev = JXTServerResponse.subMitsms_resp(recvBytes);
                        string longStr = "";
                        // Here break leaves the group loop itself, so no later group is tried, and
                        // balanceState switches the result to the top-up message.
                        if (strRev == Constant.balanceLack)
                        {
                            balanceState = -1;
                            break;
                        }
                        if (strRev == Constant.successOk)
                        {
                            sucCount += msCount;
                            try
                            {
                                // The outbox record is moved with NoteBox.AddandDelMMS, which also
                                // receives btCon; without a record a new sent record is written.
                                if (tel[k] != null)
                                    longStr = NoteBox.AddandDelMMS(Constant.MMSent, tel[k], btCon);
                                else if (standardTime == "")
                                    longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMSent, "", "");
                                else
                                    longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMSent, atTime, standardTime);
                            }
                            catch
                            {
                                if (tel[k] != null)
                                    longStr = NoteBox.AddandDelMMS(Constant.MMSent, tel[k], btCon);
                                else if (standardTime == "")
                                    longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMSent, "", "");
                                else
                                    longStr = NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMSent, atTime, standardTime);
                            }
                        }
                        else
                        {
                            failCount += msCount;
                            try
                            {
                                if (tel[k] != null)
                                    longStr = NoteBox.AddandDelMMS(Constant.MMFAIL, tel[k], btCon);
                                else if (standardTime == "")
                                    NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMFAIL, "", "");
                                else
                                    NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMFAIL, atTime, "");
                            }
                            catch
                            {
                                if (standardTime == "")
                                    NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMFAIL, "", "");
                                else
                                    NoteBox.addMSsend(strName, btCon, telSplits[i, 0], Constant.MMFAIL, atTime, "");
                            }
                        }
                        k++;
                        Application.DoEvents();
                    }
                    System.Threading.Thread.Sleep(Constant.msSleep);
                }
                if (balanceState == -1)
                {
                    result = "提交彩信余额不足，请及时充值！";
                }
                else
                {
                    result = "彩信发送完毕！成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条，黑名单过滤" + t + "条，扣费" + sucCount.ToString() + "条。";
                }
            }
            catch (Exception e)
            {
                result = "系统异常！\r\n彩信已发送：" + sucCount.ToString() + "条。";
            }
            finally
            {
                PopupTip.tipOK(iWin32Window, result);
            }
            isSend = true;
            return result;
        }

        /// <summary>
        /// Sends one long message to a single number and records it. isBoxNULL is true when frombox
        /// names a box other than SMIn, SMSent or empty; a success is then recorded with
        /// AddSendedDeal using frombox and vts, otherwise with a new sent record. A blacklisted
        /// number gets a popup and false. Network failures go to the outbox and other failures to
        /// the fail box, only when frombox is non-empty.
        /// </summary>
        public static bool sendPerSMLong(string tel, string con, string contrue, string standardTime, string frombox, string vts)
        {
            bool isBoxNULL;
            if (frombox == Constant.SMIn ||  //收件箱
                frombox == Constant.SMSent)  //发件箱
            {
                isBoxNULL = false;
            }
            else if (frombox == "")
            {
                isBoxNULL = false;
            }
            else
            {
                isBoxNULL = true;
            }

            // This local hides the static isSend field and holds only this method's result.
            bool isSend = false;

            byte[] bytSend;
            byte[] bytRev;
            int connectNum = 0;


            int TelValue = 0;
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
            {
                if (blackTel.Rows[SelectBlackPhone][0].ToString() == tel)
                {
                    TelValue++;
                }
            }
            if (TelValue > 0)
            {
                PopupTip.tipOK("您所发送的手机号码不正确或被列入黑名单！");
                return false;
            }

            if (standardTime == "")
            {
                bytSend = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                // standardTime is parsed and reformatted as yyyyMMddHHmmss for a scheduled
                // submission; a value that cannot be parsed throws to the caller.
                bytSend = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, Convert.ToDateTime(standardTime).ToString("yyyyMMddHHmmss"), 1, tel);
            }
            // connectNum starts at 0 and the first attempt is not counted, so up to
            // Constant.CONNECTNUM retries follow it, 3 seconds apart.
            bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
            while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
            {
                System.Threading.Thread.Sleep(3000);
                bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                connectNum++;
            }
            string svr_resp = JXTServerResponse.subLongSm_resp(bytRev);
            if (svr_resp == Constant.successOk)
            {
                isSend = true;
                string longsms;
                try
                {
                    if (isBoxNULL)
                    {
                        longsms = NoteBox.AddSendedDeal(con, Constant.SMSent, "", frombox, vts, standardTime, 1);
                    }
                    else
                    {
                        if (standardTime == "")
                            longsms = NoteBox.addsend(con, tel, Constant.SMSent, "", "");
                        else
                            longsms = NoteBox.addsend(con, tel, Constant.SMSent, standardTime, standardTime);
                    }
                }
                catch
                {
                    if (standardTime == "")
                        longsms = NoteBox.addsend(con, tel, Constant.SMSent, "", "");
                    else
                        longsms = NoteBox.addsend(con, tel, Constant.SMSent, standardTime, standardTime);
                }
                // Any result other than Constant.okStr from the sent-box write is logged with
                // NoteBox.saveBlog.
                if (longsms != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", tel, con, WinForm.JLogin.accountName);
                }
            }
            else if (svr_resp == Constant.networkException)
            {
                isSend = false;
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMOUT, "", "");
                    else
                        NoteBox.addsend(con, tel, Constant.SMOUT, standardTime, standardTime);

                }
            }
            else
            {
                isSend = false;
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(con, tel, Constant.SMFAIL, "", "");
                    else
                        NoteBox.addsend(con, tel, Constant.SMFAIL, standardTime, "");
                }
            }
            return isSend;
        }

        /// <summary>
        /// Long-message resend to a set of numbers: blacklist filtering as in sendMessage, then one
        /// long submission per telSplit group with that group's count, recorded as in
        /// sendPerSMLong. The return value is the outcome of the last group submitted, since isOk
        /// is overwritten by each group. Content over Constant.longsmslen returns false before
        /// anything is sent.
        /// </summary>
        public static bool sendMessageBoxLong(string[] tel, string content, string atTime, IWin32Window iWin32Window, string standardTime, string contentTrue, string frombox, string vts)
        {
            bool isBoxNULL;
            bool isOk = false;
            if (frombox == Constant.SMIn ||  //收件箱
                frombox == Constant.SMSent)  //发件箱
            {
                isBoxNULL = false;
            }
            else if (frombox == "")
            {
                isBoxNULL = false;
            }
            else
            {
                isBoxNULL = true;
            }
            int t = 0;
            int n = 0;
            string[] telTrue;
            ArrayList alj = new ArrayList();
            string selectBlackTel = ("select BlacPhone from JXT_Black");
            DataTable blackTel = DbConnect.gettable(selectBlackTel);
            for (int i = 0; i < tel.Length; i++)
            {
                int TelValue = 0;
                string temporary = tel[i].Substring(0, 11);
                temporary = temporary.Replace(" ", "");
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString() == temporary)
                    {
                        TelValue++;
                    }
                }
                if (temporary.Length == 0)
                {
                    n++;
                }
                if (TelValue == 0 && temporary.Length != 0)
                {
                    alj.Add(temporary);
                }
                else
                {
                    t -= n;
                    t++;
                }
            }
            telTrue = (string[])alj.ToArray(typeof(string));
            if (telTrue.Length == 0)
            {
                PopupTip.tipOK("您所发送的手机号码不正确或被列入黑名单！");
                return false;
            }
            string result = "";

            long msCount = (long)tel.Length;
            int sendType = 1;
            string[,] telSplits;
            int connectNum = 1;

            try
            {
                if (content.Length > Constant.longsmslen)
                {
                    result = "短信内容过长，不能超出" + Constant.longsmslen + "字！";
                    return false;
                }
                telSplits = telSplit(telTrue);
                byte[] bytSend;
                byte[] bytRev;
                int sendCount = 0;

                int k = 0;
                while (k < telSplits.GetLength(0))
                {
                    string strSendTel = telSplits[k, 1];

                    if (strSendTel != null)
                    {
                        // The group's count column is parsed as int here and passed as the message
                        // count of the submission.
                        sendCount = Convert.ToInt32(strSendTel);
                        if (atTime == "")
                        {
                            bytSend = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName,
                                                                    WinForm.JLogin.accountPwd, sendType, content,
                                                                    sendCount, telSplits[k, 0]);
                        }
                        else
                        {
                            // atTime is reformatted to yyyyMMddHHmmss for scheduled sends; the
                            // records still choose by standardTime.
                            bytSend = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName,
                                                                      WinForm.JLogin.accountPwd, 1, content, Convert.ToDateTime(atTime).ToString("yyyyMMddHHmmss"),
                                                                      sendCount, telSplits[k, 0]);
                        }
                        bytRev = JXTSocket.getJXTsocket(bytSend, Constant.LONGSMRESP);
                        // connectNum starts at 1 and is shared by all groups, so the call allows
                        // Constant.CONNECTNUM − 1 retries in total, 10 seconds apart.
                        while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
                        {
                            System.Threading.Thread.Sleep(10000);
                            bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                            connectNum++;
                        }
                        string strRev = JXTServerResponse.subLongSm_resp(bytRev);

                        if (strRev == Constant.successOk)
                        {
                            isOk = true;
                            string longStr;
                            try
                            {
                                if (isBoxNULL)
                                {
                                    // With isBoxNULL the send is recorded through AddSendedDeal
                                    // with frombox, vts and the group count; if recording throws,
                                    // the catch writes a plain sent record instead.
                                    longStr = NoteBox.AddSendedDeal(contentTrue, Constant.SMSent, "", frombox, vts, standardTime, sendCount);
                                }
                                else
                                {
                                    if (standardTime == "")
                                        longStr = NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMSent, "", "");
                                    else
                                        longStr = NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMSent, atTime, standardTime);
                                }
                            }
                            catch
                            {
                                if (standardTime == "")
                                    longStr = NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMSent, "", "");
                                else
                                    longStr = NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMSent, atTime, standardTime);
                            }
                        }
                        else if (strRev == Constant.networkException)
                        {
                            isOk = false;
                            if (frombox != "")
                            {
                                if (standardTime == "")
                                    NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMOUT, "", "");
                                else
                                    NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMOUT, atTime, standardTime);
                            }
                        }
                        else
                        {
                            isOk = false;
                            if (frombox != "")
                            {
                                if (standardTime == "")
                                    NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMFAIL, "", "");
                                else
                                    NoteBox.addsend(contentTrue, telSplits[k, 0], Constant.SMFAIL, atTime, "");
                            }
                        }
                    }
                    k++;
                }
            }
            catch (Exception e)
            {
                result = "系统异常！\r\n长短信发送出现错误，请重新操作！";
            }
            finally
            {
                // finally sets the static isSend back to true for the next run.
                isSend = true;
                t = 0;
                n = 0;
                msCount = 0;
                sendType = 1;
                telSplits = null;
                connectNum = 1;
            }
            return isOk;
        }
        /// <summary>
        /// Sends one message to every number recorded for vts in JXT_ViceTableRecord, skipping
        /// blacklisted ones, as a single submission: a long submission when con exceeds
        /// Constant.smsfeelen, a normal one otherwise. The tel argument is replaced by the
        /// comma-joined list built here, and conBox is the text stored in the records. Returns
        /// whether the server reported success.
        /// </summary>
        public static bool sendManySM(string tel, string con, string conBox, string atTime, string frombox, string vts)
        {
            int t = 0;
            bool isBoxNULL;
            if (frombox == Constant.SMIn ||  //收件箱
                frombox == Constant.SMSent)  //发件箱
            {
                isBoxNULL = false;
            }
            else if (frombox == "")
            {
                isBoxNULL = false;
            }
            else
            {
                isBoxNULL = true;
            }
            bool isSend = false;
            byte[] bytSend;
            byte[] bytRev;
            // Single quotes in vts are doubled so the value stays inside the SQL string literal.
            DataTable dt = DbConnect.gettable("SELECT MobilePhone  from JXT_ViceTableRecord where ViceTableSign='" + vts.Replace("'", "''") + "' ");
            tel = "";
            // m is the number of recorded numbers, blacklisted ones included; it is what
            // AddSendedDealS receives as the count.
            int m = dt.Rows.Count;
            for (int ii = 0; ii < dt.Rows.Count; ii++)
            {
                t = 0;
                // The blacklist is queried again for each recorded number and compared after
                // trimming both sides.
                string selectBlackTel = ("select BlacPhone from JXT_Black");
                DataTable blackTel = DbConnect.gettable(selectBlackTel);
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString().Trim() == dt.Rows[ii][0].ToString().Trim())
                    {
                        t++;
                    }
                }
                if (t == 0)
                {
                    // Building with a leading comma and trimming both ends afterwards gives
                    // n1,n2,n3 with no stray separators.
                    tel = tel + "," + dt.Rows[ii][0].ToString();
                }
            }
            tel = tel.TrimStart(',');
            tel = tel.TrimEnd(',');
            if (con.Length > Constant.smsfeelen)
            {
                if (atTime == "")
                {
                    // The message count argument is 1 whatever the number of recipients in tel.
                    bytSend = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
                }
                else
                {
                    bytSend = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, Convert.ToDateTime(atTime).ToString("yyyyMMddHHmmss"), 1, tel);
                }
            }
            else
            {
                if (atTime == "")
                {
                    bytSend = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
                }
                else
                {
                    bytSend = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, Convert.ToDateTime(atTime).ToString("yyyyMMddHHmmss"), 1, tel);
                }
            }
            // Both long and normal submissions wait for Constant.SMRESP; retries follow 10 seconds
            // apart, up to Constant.CONNECTNUM of them.
            bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
            int connectNum = 0;
            while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
            {
                System.Threading.Thread.Sleep(10000);
                bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                connectNum++;
            }
            string strRev = JXTServerResponse.subMitsms_resp(bytRev);
            if (strRev == Constant.successOk)
            {
                isSend = true;
                string result;
                try
                {
                    // With isBoxNULL set, AddSendedDealS records the send against frombox and vts
                    // instead of writing a plain sent record.
                    if (isBoxNULL)
                    {
                        result = NoteBox.AddSendedDealS(conBox, m, Constant.SMSent, "", frombox, vts, "");
                    }
                    else
                    {
                        // This plain record keeps atTime; if the call throws, the catch writes it
                        // again without a time.
                        result = NoteBox.addsend(conBox, tel, Constant.SMSent, atTime, "");
                    }
                }
                catch
                {
                    if (isBoxNULL)
                    {
                        result = NoteBox.AddSendedDealS(conBox, m, Constant.SMSent, "", frombox, vts, "");
                    }
                    else
                    {
                        result = NoteBox.addsend(conBox, tel, Constant.SMSent, "", "");
                    }
                }
                if (result != Constant.okStr)
                {
                    NoteBox.saveBlog("信息存储失败！", tel, conBox, WinForm.JLogin.accountName);
                }
            }
            else if (strRev == Constant.networkException)
            {
                isSend = false;
                if (frombox != "")
                {
                    NoteBox.addsend(conBox, tel, Constant.SMOUT, "", "");
                }
            }
            else
            {
                isSend = false;
                // No fail record is written when frombox is empty or already the fail box, so a
                // failed resend from the fail box adds no second copy there.
                if (frombox != "" && frombox != Constant.SMFAIL)
                {
                    NoteBox.addsend(conBox, tel, Constant.SMFAIL, "", "");
                }
            }
            return isSend;
        }
        /// <summary>
        /// Sends one template message: the code from getsmCodebyName(smcode) goes where the other
        /// senders pass type 1. Records go to SMSMSent, SMSMOUT and SMSMFAIL; outbox and fail
        /// records are written only when frombox is empty, and success uses AddSendedSMDealed when
        /// frombox names another box.
        /// </summary>
        public static bool sendPerSMSM(string tel, string con, string atTime,string smcode, string frombox, string vts)
        {
            bool isBoxNULL;
            if (frombox == Constant.SMSMSent ||
                frombox == Constant.SMSMIn)
            {
                isBoxNULL = false;
            }
            else if (frombox == "")
            {
                isBoxNULL = false;
            }
            else
            {
                isBoxNULL = true;
            }

            bool isSend = false;
            // The template lookup runs before anything is submitted, so an unknown name throws
            // before any send.
            int iSmCode = getsmCodebyName(smcode);
            byte[] bytSend;
            byte[] bytRev;
            int connectNum = 0;


            if (atTime == "")
            {
                bytSend = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, iSmCode, con, 1, tel);
            }
            else
            {
                bytSend = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, iSmCode, con, atTime, 1, tel);
            }
            bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
            // The first attempt is counted here, so the total number of attempts is
            // Constant.CONNECTNUM; sendPerSM, which does not count it, allows one more. With a
            // value of 3 that is 3 attempts here and 4 there.
            connectNum++;
            while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
            {
                System.Threading.Thread.Sleep(10000);
                bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                connectNum++;
            }
            string svr_resp = JXTServerResponse.subLongSm_resp(bytRev);
            if (svr_resp == Constant.successOk)
            {
                isSend = true;
                string longsms;
                try
                {
                    if (isBoxNULL)
                    {
                        longsms = NoteBox.AddSendedSMDealed(con, tel, Constant.SMSMSent, atTime, iSmCode.ToString(), vts, frombox);
                    }
                    else
                    {
                        longsms = NoteBox.AddSendedSM(con, tel, Constant.SMSMSent, atTime, iSmCode.ToString());
                    }
                }
                catch
                {
                    if (isBoxNULL)
                    {
                        longsms = NoteBox.AddSendedSMDealed(con, tel, Constant.SMSMSent, atTime, iSmCode.ToString(), vts, frombox);
                    }
                    else
                    {
                        longsms = NoteBox.AddSendedSM(con, tel, Constant.SMSMSent, atTime, iSmCode.ToString());
                    }
                }

                if (longsms != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", tel, con, WinForm.JLogin.accountName);
                }
            }
            else if (frombox == ""&&svr_resp == Constant.networkException)
            {
                isSend = false;
                NoteBox.AddSendedSM(con, tel, Constant.SMSMOUT, atTime, iSmCode.ToString());
            }
            else if (frombox == "")
            {
                isSend = false;
                NoteBox.AddSendedSM(con, tel, Constant.SMSMFAIL, atTime, iSmCode.ToString());
            }
            return isSend;
        }
        /// <summary>
        /// MMS counterpart of sendManySM: the numbers recorded for vts, minus blacklisted ones,
        /// receive strName and btCon in one submission; the result is recorded in the MMS boxes,
        /// through AddSendedDealMM when isBoxNULL is set.
        /// </summary>
        public static bool sendManyMM(string strName, string tel, byte[] btCon, string atTime, string frombox, string vts)
        {
            int t = 0;
            bool isBoxNULL;
            if (frombox == Constant.MMIn ||  //收件箱
                frombox == Constant.MMSent)  //发件箱
            {
                isBoxNULL = false;
            }
            else if (frombox == "")
            {
                isBoxNULL = false;
            }
            else
            {
                isBoxNULL = true;
            }
            bool isSend = false;
            byte[] bytSend;
            byte[] bytRev;
            // Single quotes in vts are doubled for the SQL literal; the tel argument is
            // overwritten with the list built from these rows.
            DataTable dt = DbConnect.gettable("SELECT MobilePhone  from JXT_ViceTableRecord where ViceTableSign='" + vts.Replace("'", "''") + "' ");
            tel = "";
            int m = dt.Rows.Count;
            for (int ii = 0; ii < dt.Rows.Count; ii++)
            {
                t = 0;
                string selectBlackTel = ("select BlacPhone from JXT_Black");
                DataTable blackTel = DbConnect.gettable(selectBlackTel);
                for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                {
                    if (blackTel.Rows[SelectBlackPhone][0].ToString().Trim() == dt.Rows[ii][0].ToString().Trim())
                    {
                        t++;
                    }
                }
                if (t == 0)
                {
                    tel = tel + "," + dt.Rows[ii][0].ToString();
                }
            }
            tel = tel.TrimStart(',');
            tel = tel.TrimEnd(',');
            if (atTime == "")
            {
                bytSend = JXTMessageByte.subMSMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, strName, btCon, 1, tel);

            }
            else
            {
                bytSend = JXTMessageByte.subMSMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, strName, btCon, atTime, 1, tel);

            }
            bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
            int connectNum = 0;
            while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
            {
                System.Threading.Thread.Sleep(10000);
                bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                connectNum++;
            }
            string strRev = JXTServerResponse.subMitsms_resp(bytRev);
            if (strRev == Constant.successOk)
            {
                isSend = true;
                string result;
                try
                {
                    if (isBoxNULL)
                    {
                        result = NoteBox.AddSendedDealMM(strName, btCon, m, Constant.MMSent, "", frombox, vts, "");
                    }
                    else
                    {
                        result = NoteBox.addMSsend(strName, btCon, tel, Constant.MMSent, "", "");
                    }
                }
                catch
                {
                    if (isBoxNULL)
                    {
                        result = NoteBox.AddSendedDealMM(strName, btCon, m, Constant.MMSent, "", frombox, vts, "");
                    }
                    else
                    {
                        result = NoteBox.addMSsend(strName, btCon, tel, Constant.MMSent, "", "");
                    }
                }
                if (result != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", tel, strName, WinForm.JLogin.accountName);
                }
            }
            else if (strRev == Constant.networkException)
            {
                isSend = false;
                if (frombox != "")
                {
                    NoteBox.addMSsend(strName, btCon, tel, Constant.MMOUT, "", "");
                }
            }
            else
            {
                isSend = false;
                // As in sendManySM, no fail record is added when frombox is empty or already the
                // MMS fail box.
                if (frombox != "" && frombox != Constant.MMFAIL)
                {
                    NoteBox.addMSsend(strName, btCon, tel, Constant.MMFAIL, "", "");
                }
            }
            return isSend;
        }
        #endregion
        #region "§§模板短信§§"
        public static int getsmCodebyName(string name)
        {
            // Looks up the template code whose SLanguage equals name, with quotes doubled for the
            // SQL literal. A name with no row makes Rows[0] throw to the caller, and a code that
            // is not a whole number makes ToInt32 throw.
            DataTable dt = DbConnect.gettable("SELECT SCode FROM JXT_SMSMessageCode where SLanguage='" + name.Replace("'", "''") + "' ");
            return System.Convert.ToInt32(dt.Rows[0][0].ToString());
        }
        #endregion

        #region"根据个性短息发送长短信"
        /// <summary>
        /// Sends one personalised long message and records conTrue: sent on success, outbox on a
        /// network exception, fail otherwise. The submission and the fail record choose by atTime,
        /// the sent and outbox records by standardTime. Returns whether the server reported
        /// success.
        /// </summary>
        public static bool sendperlongpeo(string tel, string con, string atTime, string standardTime, string conTrue)
        {
            bool isSend;

            byte[] bytSend;

            if (atTime == "")
            {
                bytSend = JXTMessageByte.subLongMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                bytSend = JXTMessageByte.subLongMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, atTime, 1, tel);
            }
            byte[] bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
            int connectNum = 0;
            // Up to Constant.CONNECTNUM retries follow the first attempt, 10 seconds apart.
            while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
            {
                System.Threading.Thread.Sleep(10000);
                bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                connectNum++;
            }
            string svr_resp = JXTServerResponse.subLongSm_resp(bytRev);
            if (svr_resp == Constant.successOk)
            {
                isSend = true;
                if (standardTime == "")
                    NoteBox.addsend(conTrue, tel, Constant.SMSent, "", "");
                else
                    NoteBox.addsend(conTrue, tel, Constant.SMSent, atTime, standardTime);
            }
            else if (svr_resp == Constant.networkException)
            {
                isSend = false;
                // The outbox write is retried once if it throws.
                try
                {
                    if (standardTime == "")
                        NoteBox.addsend(conTrue, tel, Constant.SMOUT, "", "");
                    else
                        NoteBox.addsend(conTrue, tel, Constant.SMOUT, atTime, standardTime);
                }
                catch
                {
                    if (standardTime == "")
                        NoteBox.addsend(conTrue, tel, Constant.SMOUT, "", "");
                    else
                        NoteBox.addsend(conTrue, tel, Constant.SMOUT, atTime, standardTime);
                }
            }
            else
            {
                isSend = false;
                if (atTime == "")
                    NoteBox.addsend(conTrue, tel, Constant.SMFAIL, "", "");
                else
                    NoteBox.addsend(conTrue, tel, Constant.SMFAIL, atTime, "");
            }
            return isSend;
        }
        #endregion
        #region "§§调用excel发送短信§§"
        /// <summary>
        /// 调用excel发送短信
        /// </summary>
        /// <param name="telconTime"></param>
        /// <returns></returns>
        public static string sendExcelMs(string[,] telconTime,string ft)
        {
            // Sends rows prepared by prepareExcelView: for each non-blacklisted number the content
            // is split into pages by msContnt with ft, and each page goes through sendPerSM,
            // scheduled when the row has a convertible time. Shows and returns a summary of
            // successes, failures and blacklist hits.
            string result = "";
            string tel;
            string content = "";
            string tTime;
            long suc = 0;
            long fai = 0;
            bool isBlackSM = false;
            int TelValue = 0;
            try
            {
                for (int i = 0; i < telconTime.GetLength(0); i++)
                {
                    tel = telconTime[i, 0];
                    content = telconTime[i, 1];
                    isBlackSM = false;

                    ArrayList alj = new ArrayList();
                    string selectBlackTel = ("select BlacPhone from JXT_Black");
                    // The blacklist is queried once per row; TelValue rises for every blacklist
                    // row equal to the number, so it counts matches rather than distinct rows.
                    DataTable blackTel = DbConnect.gettable(selectBlackTel);
                    for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                    {
                        if (blackTel.Rows[SelectBlackPhone][0].ToString() == tel)
                        {
                            isBlackSM = true;
                            TelValue++;
                        }
                    }
                    if (!isBlackSM)
                    {
                        if (telconTime[i, 2] == null)
                            tTime = "";
                        else
                        {
                            tTime = telconTime[i, 2];
                            // The stored time is converted again with commonOperate.TodateTime
                            // before use.
                            tTime = commonOperate.TodateTime(tTime);
                        }
                        string[] strContent = msContnt(content, ft);
                        for (int j = 0; j < strContent.Length; j++)
                        {
                            // An exception while sending a page is ignored, so that page counts
                            // neither as a success nor as a failure.
                            try
                            {
                                // The page is passed as both message and stored text and tTime as
                                // both times; with frombox empty, sendPerSM keeps no record of a
                                // failed page.
                                if (sendPerSM(tel, strContent[j], tTime,"", "", tTime, strContent[j]))
                                {
                                    suc++;
                                }
                                else
                                {
                                    fai++;
                                }
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }
                }
                string resultTemp = "短信发送完毕！成功" + suc.ToString() + "条，失败" + fai.ToString() + "条，黑名单过滤" + TelValue.ToString() + "条，扣费" + suc.ToString() + "条。";
                result = resultTemp;

            }
            catch (Exception e)
            {
                result = "短信发送出现错误！\r\n短信已发送" + suc.ToString() + "条！";
            }
            PopupTip.tipOK(result);

            return result;
        }
        /// <summary>
        /// 调用excel发送长条短信
        /// </summary>
        /// <param name="telconTime"></param>
        /// <returns></returns>
        public static string sendExcelMsLong(string[,] telconTime)
        {
            // Sends rows prepared by prepareExcelLongView one by one through sendPerSMLong,
            // skipping blacklisted numbers and null entries. Content over Constant.longsmslen is
            // not sent, and the last such message is added to the summary as the failure reason.
            // The charged figure f adds each success's page count.
            string result = null;
            string resultTemp = "";
            string tel;
            string content = "";
            string tTime;
            long suc = 0;
            long fai = 0;
            bool isBlackSM = false;
            int f = 0;
            int m = 0;
            try
            {
                int j = 0;
                while (j < telconTime.GetLength(0))
                {
                    tel = telconTime[j, 0];
                    content = telconTime[j, 1];
                    isBlackSM = false;
                    ArrayList alj = new ArrayList();
                        string selectBlackTel = ("select BlacPhone from JXT_Black");
                        DataTable blackTel = DbConnect.gettable(selectBlackTel);
                        for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                        {
                            if (blackTel.Rows[SelectBlackPhone][0].ToString() == tel)
                            {
                                isBlackSM = true;
                                m++;
                            }
                        }
                        // Rows whose number or content is null, such as unused trailing entries,
                        // are skipped after the blacklist check.
                        if (!isBlackSM && tel != null && content != null)
                        {
                            if (content.Length > Constant.longsmslen)
                            {
                                result = "长短信超过" + Constant.longsmslen + "字，发送失败！";
                            }
                            else
                            {
                                if (telconTime[j, 2] == null)
                                    tTime = "";
                                else
                                {
                                    tTime = telconTime[j, 2];
                                    tTime = commonOperate.TodateTime(tTime);
                                }
                                try
                                {
                                    if (sendPerSMLong(tel, content, content, tTime, "", ""))
                                    {
                                        suc++;
                                        // Page count for charging is the ceiling of the length
                                        // over Constant.longsmsfeelen, at least 1: 130 characters
                                        // with a fee length of 60 give 2 plus 1, so 3; 50
                                        // characters give 1.
                                        int di = Constant.longsmsfeelen;
                                        if (content.Length > di)
                                        {
                                            int dc = content.Length / di;
                                            if (content.Length % di != 0)
                                            {
                                                dc++;
                                            }
                                            if (dc > 1)
                                            {
                                                f += dc;
                                            }
                                            else
                                            {
                                                f += 1;
                                            }
                                        }
                                        else
                                        {
                                            f += 1;
                                        }
                                    }
                                    else
                                    {
                                        fai++;
                                    }
                                }
                                catch { }
                            }
                        }
                    j++;
                }

                // result is still null only when no row was too long, so no failure reason is
                // added.
                if (result == null)
                {
                    resultTemp = "短信发送完毕！成功" + suc.ToString() + "条，失败" + fai.ToString() + "条，扣费" + f.ToString() + "条。";
                    result = resultTemp;
                }
                else
                {
                    resultTemp = "短信发送完毕！成功" + suc.ToString() + "条，失败" + fai.ToString() + "条，扣费" + f.ToString() + "条。\r\n失败原因：" + result;
                    result = resultTemp;
                }
            }
            catch (Exception e)
            {
                result = "系统异常，短信发送出现错误！\r\n短信已发送" + suc.ToString() + "条，扣费" + f.ToString() + "条。";
            }
            PopupTip.tipOK(result);
            return result;
        }

        /// <summary>
        /// Excel短信余额
        /// </summary>
        /// <param name="telconTime"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static bool ExcelMsBalance(string[,] telconTime, string ft)
        {
            // Totals the pages msContnt would produce with ft for every row's content and checks
            // that many messages against the balance.
            string content = "";
            string[] strContent;
            long msCount = 0;
            for (int i = 0; i < telconTime.GetLength(0); i++)
            {
                content = telconTime[i, 1];
                strContent = msContnt(content, ft);
                msCount += strContent.Length;
            }
            return balanceOk(msCount);
        }

        /// <summary>
        /// Excel长短信余额
        /// </summary>
        /// <param name="telconTime"></param>
        /// <returns></returns>
        public static bool ExcelMsLongBalance(string[,] telconTime)
        {
            // Totals, per row, the ceiling of the content length over Constant.longSmCost, at
            // least 1, and checks the sum with balanceOk. With a cost length of 60, 130 characters
            // count 3 and 40 count 1. A row whose content is null throws on ToString and is
            // skipped by the empty catch.
            long msCount = 0;
            int feelen = Constant.longSmCost;
            for (int i = 0; i < telconTime.GetLength(0); i++)
            {
                try
                {
                    int length = telconTime[i, 1].ToString().Length;
                    if (length > feelen)
                    {
                        int sendCount = length / feelen;
                        if (length % feelen != 0)
                        {
                            sendCount++;
                        }
                        msCount += sendCount;
                    }
                    else
                    {
                        msCount++;
                    }
                }
                catch { }
            }
            return balanceOk(msCount);
        }

        #endregion

        #region "§§测试余额§§"

        /// <summary>
        /// Splits Content into pages when it is longer than Constant.smsfeelen, each page prefixed
        /// with ft after every N in ft is replaced by the page number; shorter content comes back
        /// as one unprefixed page. The length of ft as written is taken from each page's capacity.
        /// </summary>
        public static string[] msContnt(string Content, string ft)
        {
            string[] conAy;
            try
            {
                if (Content.Length > Constant.smsfeelen)
                {
                    int oo = 0;
                    int ftlen = ft.Length;
                    // Worked example: with a limit of 70 and ft (N) of 3 characters the capacity
                    // is 67; 150 characters give 150/67 = 2 remainder 16, so 3 pages: (1) plus
                    // characters 0–66, (2) plus 67–133, (3) plus 134–149.
                    int contentlen = Constant.smsfeelen - ftlen;
                    int dd = Content.Length / contentlen;
                    if (Content.Length % contentlen != 0) dd++;
                    conAy = new string[dd];
                    for (int j = 0; j < dd; j++)
                    {
                        oo = j + 1;
                        string str1 = ft.Replace("N", oo.ToString());
                        int ss = j + 1;
                        if (j == dd - 1)
                        {
                            // The last page takes whatever is left, so it may be shorter than the
                            // others.
                            conAy[j] = str1 + Content.Substring(j * contentlen, Content.Length - j * contentlen);
                        }
                        else
                        {
                            conAy[j] = str1 + Content.Substring(j * contentlen, contentlen);
                        }
                    }
                }
                else
                {
                    conAy = new string[1];
                    conAy[0] = Content;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as null content or an ft at least as long as
                // Constant.smsfeelen making the page size zero or negative, yields a single page
                // holding the error text.
                conAy = new string[1];
                conAy[0] = "系统异常！";
            }
            return conAy;
        }//长信息拆信一条信息
        /// <summary>
        /// 检测短信内容
        /// </summary>
        /// <param name="lb">调用的contentTip</param>
        /// <param name="content">短信内容</param>
        /// <param name="ft">分页码</param>
        /// <param name="islong">是否长短信</param>
        /// <returns></returns>
        public static int contentTip(Label lb, string content, string ft, bool islong)
        {
            // Writes the character and message count for content to lb and returns the number of
            // billed messages. Content is trimmed first; long mode bills by Constant.longsmsfeelen
            // per message, normal mode by Constant.smsfeelen minus ft's length per page once
            // content exceeds Constant.smsfeelen. Empty content shows and returns 0.
            int feeNum = 0;
            int smlen = Constant.smsfeelen;
            int longlen = Constant.longsmsfeelen;


            try
            {
                //发送内容过滤掉首末的空格
                content = content.Trim();
                if (islong)
                {
                    if (content.Length > longlen)
                    {
                        // Ceiling through text: the quotient rounded to two decimals is split at
                        // the decimal point, and any fractional part adds one. 150 characters over
                        // 60 give 2.5, so 2 plus 1 is 3; 120 give exactly 2, so 2.
                        double d = Math.Round((double)content.Length / (double)longlen, 2);
                        string s = d.ToString();
                        string[] s1 = s.Split('.');
                        feeNum = Convert.ToInt32(s1[0]);
                        if (s1.Length != 1) feeNum++;
                        lb.Text = "短信内容" + content.Length.ToString() + "字,共1条短信,按" + feeNum.ToString() + "条计费。";
                    }
                    else
                    {
                        if (content.Length == 0)
                        {
                            lb.Text = "短信内容" + content.Length.ToString() + "字,共0条短信,按" + feeNum.ToString() + "条计费。";
                        }
                        else
                        {
                            feeNum = 1;
                            lb.Text = "短信内容" + content.Length.ToString() + "字,共1条短信,按" + feeNum.ToString() + "条计费。";
                        }
                    }
                }
                else
                {
                    if (content.Length > smlen)
                    {
                        // Page capacity subtracts ft's length, as msContnt does: 150 characters
                        // with a limit of 70 and a three-character ft give 150/67 ≈ 2.24, so 3
                        // messages.
                        int ftlen = ft.Length;
                        int contentlen = smlen - ftlen;
                        int length = content.Length;
                        double d = Math.Round((double)length / (double)contentlen, 2);
                        string s = d.ToString();
                        string[] s1 = s.Split('.');

                        feeNum = Convert.ToInt32(s1[0]);
                        if (s1.Length != 1) feeNum++;
                        lb.Text = "短信内容" + content.Length.ToString() + "字,共" + feeNum.ToString() + "条短信。手机号码接收中文" + Constant.smsfeelen+"字。";
                    }
                    else
                    {
                        if (content.Length == 0)
                        {
                            lb.Text = "短信内容" + content.Length.ToString() + "字,共0条短信。手机号码接收中文" + Constant.smsfeelen + "字。";
                        }
                        else
                        {
                            feeNum = 1;
                            lb.Text = "短信内容" + content.Length.ToString() + "字,共1条短信。手机号码接收中文" + Constant.smsfeelen + "字。";
                        }
                    }
                }
            }
            catch { }
            // If anything throws, the label keeps its earlier text and feeNum is returned as
            // computed so far.
            return feeNum;
        }
        /// <summary>
        /// 检查余额是否足够
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="content"></param>
        /// <param name="clb"></param>
        /// <returns></returns>
        public static bool balanceOK(Label lb, string content, string ft, CheckedListBox clb, CheckBox ckblong)
        {
            // Estimates the cost of sending the typed content to every checked number: JLogin.ss
            // text is appended in 【】 as prepareExcelView does, contentTip gives the billed
            // messages per number and updates lb, and the product goes to balanceOk.
            string msc = "";
            if (WinForm.JLogin.ss.Trim().Length == 0)
            {
                msc = content;
            }
            else
            {
                msc = content + "【" + WinForm.JLogin.ss.Trim() + "】";
            }
            int conLength = contentTip(lb, msc, ft, ckblong.Checked);
            // Only checked items count: 3 billed messages to 200 checked numbers asks balanceOk
            // for 600.
            int selectNum = clb.CheckedItems.Count;
            long msCount = conLength * selectNum;
            return balanceOk(msCount);
        }
        /// <summary>
        /// 批量发送短信检查余额
        /// </summary>
        /// <param name="telNum"></param>
        /// <param name="msCon"></param>
        /// <returns></returns>
        public static bool msBalanceOK(string[] telNum, string[] msCon)
        {
            // Cost is numbers times pages, one billed message per page per number.
            long conLength = telNum.Length * msCon.Length;
            return balanceOk(conLength);
        }
        /// <summary>
        /// 长短信发送短信余额
        /// </summary>
        /// <param name="telnum"></param>
        /// <param name="mscon"></param>
        /// <returns></returns>
        public static bool longMsBalanceOk(string[] telnum, string[] mscon)
        {
            // Cost per number is the ceiling of the first content's length over
            // Constant.longSmCost: 130 characters with a cost length of 60 give 3, so 200 numbers
            // need 600. Empty content gives 0.
            int feelen = Constant.longSmCost;
            int sendCount = mscon[0].Length / feelen;
            if (mscon[0].Length % feelen != 0)
            {
                sendCount++;
            }
            long msCount = (long)telnum.Length * sendCount;
            return balanceOk(msCount);
        }
        /// <summary>
        /// 检查余额是否足够
        /// </summary>
        /// <param name="msCount"></param>
        /// <returns></returns>
        public static bool balanceOk(long msCount)
        {
            // Compares msCount with the balance from pulic.getBalance, whose first element is
            // parsed and integer-divided by 10, so 1234 gives 123. A first element that does not
            // parse is shown as an error and yields false. When either screen's IsSaveDraft flag
            // is set, both flags are cleared and a shortage returns false without the top-up
            // popup; otherwise the popup shows the needed and available amounts.
            List<string> balanceInfo = new List<string>();
            if (SendMs.IsSaveDraft || personalMs.IsSaveDraft)
            {
                SendMs.IsSaveDraft = false;
                personalMs.IsSaveDraft = false;
                balanceInfo = pulic.getBalance();
                long balance = 0;
                try
                {
                    balance = long.Parse(balanceInfo[0]) / 10;
                }
                catch
                {
                    PopupTip.tipError(balanceInfo[0]);
                    return false;
                }
                if (msCount > balance)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                balanceInfo = pulic.getBalance();
                long balance = 0;
                try
                {
                    balance = long.Parse(balanceInfo[0]) / 10;
                }
                catch
                {
                    PopupTip.tipError(balanceInfo[0]);
                    return false;
                }
                if (msCount > balance)
                {
                    PopupTip.tipOK("您本次实际发送" + msCount + "条，余额为" + balance + "，账户余额不足，请及时充值！");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #region"§§个性短信预览§§"

        /// <summary>
        /// 转换日期格式
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static DataTable dataSetDateFormat(DataTable dt, string format)
        {
            // Returns a copy of dt in which every DateTime column becomes a string column
            // formatted with format; other columns and values are copied unchanged. Empty dates,
            // and dates whose text contains 0001, become empty strings.
            string formStr = "";
            DataTable nDt = new DataTable();
            //▲创建表结构···
            DataColumn dc;
            DataRow dr;
            //▲创建列
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                dc = new DataColumn();
                dc.Caption = dt.Columns[i].Caption;
                dc.ColumnName = dt.Columns[i].ColumnName;
                // Types are compared by their full names; only DateTime columns change type.
                if (dt.Columns[i].DataType.ToString() == typeof(DateTime).ToString()) dc.DataType = typeof(string);
                else dc.DataType = dt.Columns[i].DataType;

                nDt.Columns.Add(dc);
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //▲创建行
                dr = nDt.NewRow();

                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Columns[j].DataType.ToString() == typeof(DateTime).ToString())
                    {
                        string dataTemp = dt.Rows[i][j].ToString();
                        if (dataTemp == "" || dataTemp.IndexOf(@"0001") >= 0)
                        {
                            dr[j] = "";
                        }
                        else
                        {
                            DateTime datetime = new DateTime();
                            // The value's text is parsed back with Convert.ToDateTime, which
                            // follows the current culture, before being formatted.
                            datetime = Convert.ToDateTime(dataTemp);
                            formStr = datetime.ToString(format);
                            dr[j] = formStr;
                        }
                    }
                    else
                    {
                        dr[j] = dt.Rows[i][j];
                    }
                }
                nDt.Rows.Add(dr);
            }

            return nDt;
        }
        public static string[,] getmsContent(CheckedListBox clb, string txbContent)
        {
            // Builds the personalised message for each checked item, returning rows of item text
            // and merged message, or null when too many items are checked or a merged text fails
            // commonOperate.checkContentName. Placeholders <%field%> are filled from the client
            // record whose MobilePhone contains the item's number; 姓, 名 and 姓名 come from the item
            // text instead. MsgTrue ends holding the last merged text.
            MsgTrue = "";
            strBlacName = "";
            string[,] flo = null;
            try
            {
                int ill = clb.CheckedItems.Count;
                // More than Constant.personExcelSMCount checked items shows
                // Constant.personExcelSMStr and returns null.
                if (ill > Constant.personExcelSMCount)
                {
                    PopupTip.tipOK(Constant.personExcelSMStr);
                    return flo;
                }
                flo = new string[ill, 2];
                ArrayList strSMContent = new ArrayList();

                if (txbContent.Contains("<%") && txbContent.Contains("%>"))
                {
                    // Splitting at > leaves pieces like text<%field%; each piece is passed to
                    // commonOperate.GetValue with the markers <% and %, and every non-empty result
                    // is taken as a field name. A field used twice is listed twice.
                    string[] temp1 = txbContent.Split('>');
                    for (int i = 0; i < temp1.Length; i++)
                    {
                        string strTemp = commonOperate.GetValue(temp1[i], "<%", "%");
                        if (strTemp != "")
                        {
                            strSMContent.Add(strTemp);
                        }
                    }
                    // Note.getField supplies the column list of the query; strSMContent[j] and
                    // myComlume[j] are read as a pair below, so the two must line up one to one.
                    string[] myComlume = Note.getField((string[])strSMContent.ToArray(typeof(string)));
                    string sqlcom = "select " + myComlume[0];
                    for (int i = 1; i < myComlume.Length; i++)
                    {
                        sqlcom = sqlcom + "," + myComlume[i];
                    }
                    // MobilePhone LIKE '%number%' matches any record containing the number; only
                    // the first returned row is used.
                    sqlcom += " from JXT_ClientInfo where MobilePhone Like '%";
                    string sqlMsg = "";
                    for (int i = 0; i < ill; i++)
                    {
                        string xing = "";
                        string ming = "";
                        string mcTemp = "";
                        string tempCan = clb.CheckedItems[i].ToString();
                        // Item layout: 11 characters of number, then an optional name. With the
                        // number, two spaces and ABC, 姓 (surname) is A, 名 (given name) BC and 姓名
                        // ABC; 名 is filled only when the whole item is longer than 15 characters,
                        // else it is empty.
                        string temptel = tempCan.Substring(0, 11).ToString().Trim();
                        if (tempCan.Length > 11)
                        {
                            string mcTemp1 = tempCan.Substring(11).ToString().Trim();
                            if (mcTemp1.Length > 0)
                            {
                                xing = mcTemp1.Substring(0, 1).ToString().Trim();
                            }
                            else
                            {
                                xing = "";
                            }
                            if (tempCan.Length > 15)
                            {
                                ming = mcTemp1.Substring(1).ToString().Trim();
                                mcTemp = mcTemp1;
                            }
                            else
                            {
                                ming = "";
                                mcTemp = mcTemp1;
                            }
                        }
                        else {
                            xing = "";
                            ming = "";
                            mcTemp = "";
                        }
                        // Quotes in the number are doubled before it goes into the LIKE literal.
                        sqlMsg = temptel.Replace("'", "''") + "%' ";
                        DataTable mydt = DbConnect.gettable(sqlcom + sqlMsg);
                        // This local myds hides the static page set; dates come back as yyyy-MM-dd
                        // strings.
                        DataTable myds = dataSetDateFormat(mydt, "yyyy-MM-dd");
                        // A number no client has gets an empty row, so its placeholders are
                        // removed as for empty values.
                        if (myds.Rows.Count == 0) myds.Rows.Add(myds.NewRow());
                        string sqltempCan = txbContent;
                        for (int j = 0; j < myComlume.Length; j++)
                        {
                            // An empty field value removes its placeholder, except for 姓, 名 and
                            // 姓名, which take the item-text parts regardless of what the query
                            // returned.
                            if (myds.Rows[0][j].ToString() == "" && strSMContent[j].ToString() !="姓" && strSMContent[j].ToString() != "名" && strSMContent[j].ToString() != "姓名")
                            {
                                sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", "");
                            }
                            else
                            {
                                if (strSMContent[j].ToString() == "姓")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", xing);
                                else if (strSMContent[j].ToString() == "名")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", ming);
                                else if (strSMContent[j].ToString() == "性别")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", myds.Rows[0][j].ToString().Trim() == "男" ? "先生" : "女士");
                                else if (strSMContent[j].ToString() == "姓名")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", mcTemp);
                                else
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", myds.Rows[0][j].ToString());
                            }
                        }
                        // The first merged text that commonOperate.checkContentName rejects stops
                        // the whole run: strBlacName is copied for the caller and null is
                        // returned.
                        if (commonOperate.checkContentName(sqltempCan))
                        {
                            flo[i, 0] = tempCan;
                            flo[i, 1] = sqltempCan;
                        }
                        else
                        {
                            strBlacName = commonOperate.strBlacName;
                            return null;
                        }
                        MsgTrue = sqltempCan;
                    }
                }
                else
                {
                    // Without placeholders every checked item gets the same text, checked once per
                    // item.
                    for (int i = 0; i < ill; i++)
                    {
                        if (commonOperate.checkContentName(txbContent))
                        {
                            flo[i, 0] = clb.CheckedItems[i].ToString();
                            flo[i, 1] = txbContent;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    MsgTrue = txbContent.ToString();
                }
            }
            catch { }
            // The empty catch returns flo as filled so far, which may be null or hold unfilled
            // rows.
            return flo;
        }

        /// <summary>
        /// 双生日确认处理数组
        /// </summary>
        /// <param name="Number"></param>
        /// <param name="Content"></param>
        /// <returns></returns>
        public static string[,] BirgetmsContent(string[] Number, string Content)
        {
            // Birthday variant of getmsContent working on Number entries. An entry is number,name
            // or several numbers then one name, n1,n2,…,name; the latter produces one output row
            // per number, each ni,name with the same merged text. Returns null without a popup
            // when the row count exceeds Constant.personExcelSMCount, or when checkContentName
            // rejects a text.
            MsgTrue = "";
            strBlacName = "";
            string[,] flo = null;
            int need = 0;
            for (int i = 0; i < Number.Length; i++)
            {
                string[] num = Number[i].Split(',');
                if (num.Length > 2)
                {
                    // An entry of k comma-separated parts yields k − 1 rows, so k − 2 extra beyond
                    // its own slot when k > 2: A,B,N adds 1, making room for its two rows.
                    need += num.Length - 2;//计算数组应该长度
                }
                       
            }
            try
            {

                int TrueLength = Number.Length + need;
                if (TrueLength > Constant.personExcelSMCount)
                {
                    return flo;
                }
                flo = new string[TrueLength, 2];
                ArrayList strSMContent = new ArrayList();

                if (Content.Contains("<%") && Content.Contains("%>"))
                {
                    string[] temp1 = Content.Split('>');
                    for (int i = 0; i < temp1.Length; i++)
                    {
                        string strTemp = commonOperate.GetValue(temp1[i], "<%", "%");
                        if (strTemp != "")
                        {
                            strSMContent.Add(strTemp);
                        }
                    }
                    string[] myComlume = Note.getField((string[])strSMContent.ToArray(typeof(string)));
                    string sqlcom = "select " + myComlume[0];
                    for (int i = 1; i < myComlume.Length; i++)
                    {
                        sqlcom = sqlcom + "," + myComlume[i];
                    }
                    sqlcom += " from JXT_ClientInfo where MobilePhone Like '%";
                    string sqlMsg = "";
                    for (int i = 0; i < Number.Length; i++)
                    {
                        int oldLength = 0;
                        string xing = "";
                        string ming = "";
                        string mcTemp = "";
                        string tempCan = Number[i].ToString();
                        string temptel = tempCan.Substring(0, 11).ToString().Trim();
                        if (tempCan.Length > 11)
                        {
                            string[] tempPhone = tempCan.Split(',');
                            if (tempPhone.Length > 2)
                            {
                                // For several numbers the LIKE pattern becomes the comma-joined
                                // list n1,n2, matching a record that contains that exact sequence.
                                // The name is the last part: its first character is 姓, the rest 名,
                                // the whole 姓名.
                                temptel = null;
                                int tempValue = tempPhone.Length;
                                string tempCandi = tempPhone[tempValue - 1].ToString().Trim();
                                for (int i2 = 0; i2 < tempPhone.Length - 1; i2++)
                                {
                                    temptel += tempPhone[i2].ToString().Trim() + ",";
                                    xing = tempPhone[tempValue - 1].Substring(0, 1).ToString().Trim();
                                }
                                temptel = temptel.TrimEnd(',').ToString();
                                ming = tempCandi.Substring(1).ToString().Trim();
                                mcTemp = tempCandi;
                            }
                            else
                            {
                                // For number,name the text after the 11 digits starts with the
                                // comma, so 姓 is the character at index 1 and 名 starts at index 2:
                                // number,ABC gives A, BC and ABC.
                                string mcTemp1 = tempCan.Substring(11).ToString().Trim();
                                xing = mcTemp1.Substring(1, 1).ToString().Trim();
                                if (tempCan.Length >= 14)
                                {
                                    ming = mcTemp1.Substring(2).ToString().Trim();
                                    mcTemp = mcTemp1;
                                    mcTemp = mcTemp1.TrimStart(',');
                                }
                                else
                                {
                                    ming = "";
                                    mcTemp = mcTemp1.TrimStart(',');
                                }
                            }
                        }
                        else
                        {
                            xing = "";
                            ming = "";
                            mcTemp = "";
                        }
                        sqlMsg = temptel.Replace("'", "''") + "%' ";
                        DataTable mydt = DbConnect.gettable(sqlcom + sqlMsg);
                        DataTable myds = dataSetDateFormat(mydt, "yyyy-MM-dd");
                        string sqltempCan = Content;
                        for (int j = 0; j < myComlume.Length; j++)
                        {
                            if (myds.Rows[0][j].ToString() == "" && strSMContent[j].ToString() != "姓" && strSMContent[j].ToString() != "名" && strSMContent[j].ToString() != "姓名")
                            {
                                sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", "");
                            }
                            else
                            {
                                if (strSMContent[j].ToString() == "姓")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", xing);
                                else if (strSMContent[j].ToString() == "名")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", ming);
                                else if (strSMContent[j].ToString() == "性别")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", myds.Rows[0][j].ToString().Trim() == "男" ? "先生" : "女士");
                                else if (strSMContent[j].ToString() == "姓名")
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", mcTemp);
                                else
                                    sqltempCan = sqltempCan.Replace("<%" + strSMContent[j].ToString() + "%>", myds.Rows[0][j].ToString());
                            }
                        }
                        if (commonOperate.checkContentName(sqltempCan))
                        {
                            string[] num4 = tempCan.Split(',');
                            int num5 = num4.Length;
                            // The first free output row is found by counting filled rows up to the
                            // first null, since earlier entries may each have produced several
                            // rows.
                            for (int i2 = 0; i2 < TrueLength; i2++)
                            {
                                if (flo[i2, 0] != null)
                                {
                                    string forTemp = flo[i2, 0].ToString();
                                    if (forTemp.Length != 0)
                                    {
                                        oldLength++;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (num5 > 2)
                            {
                                // Rows pair each number with the name: A,B,N gives A,N and B,N,
                                // both with the same merged text.
                                for (int i1 = 0; i1 < num5 - 1; i1++)
                                {
                                    flo[oldLength + i1, 0] = num4[i1] + "," + num4[num5 - 1];
                                    flo[oldLength + i1, 1] = sqltempCan; 
                                }
                            }
                            else
                            {
                                flo[oldLength, 0] = tempCan;
                                flo[oldLength, 1] = sqltempCan;
                            }
                        }
                        else
                        {
                            strBlacName = commonOperate.strBlacName;
                            return null;
                        }
                        MsgTrue = sqltempCan;
                    }
                }
                else
                {
                    // Without placeholders each entry is copied unchanged; rows beyond
                    // Number.Length stay null.
                    for (int i = 0; i < Number.Length; i++)
                    {
                        if (commonOperate.checkContentName(Content))
                        {
                            flo[i, 0] = Number[i].ToString();
                            flo[i, 1] = Content;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    MsgTrue = Content.ToString();
                }
            }
            catch { }
            return flo;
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
        public static void personMsPrepare(ListView lv, string ft, string[,] telContent, string atTime, string mCount, bool isLong)
        {
            // Adds personalised preview rows: in long mode one row per entry, otherwise entries
            // longer than 70 characters are shown page by page with the ft prefix, each page
            // holding 70 minus ft's length characters, and shorter ones as one row. Exceptions
            // stop the preview silently.
            try
            {
                for (int i = 0; i < telContent.GetLength(0); i++)
                {
                    if (isLong)
                    {
                        ListViewItem lvi = new ListViewItem(mCount);
                        lvi.SubItems.Add(telContent[i, 0]);
                        lvi.SubItems.Add(telContent[i, 1]);
                        lvi.SubItems.Add(atTime);
                        lv.Items.Add(lvi);
                    }
                    else
                    {
                        if (telContent[i, 1].Length > 70)
                        {
                            string contentTemp = telContent[i, 1];
                            int k = 0;
                            int ftlen = ft.Length;
                            int contentlen = 70 - ftlen;
                            int length = contentTemp.Length;
                            // Page count is the integer part of the quotient rounded to one
                            // decimal, plus one: 150 characters with a three-character ft give
                            // 150/67 ≈ 2.2, so 3 pages.
                            double y = Math.Round((double)length / (double)contentlen, 1);
                            string s = y.ToString();
                            string[] s1 = s.Split('.');

                            int contents = Convert.ToInt32(s1[0]);
                            contents++;
                            string[] content = new string[contents];
                            for (int j = 0; j < contents; j++)
                            {
                                k = j + 1;
                                string t = ft.Replace("N", k.ToString());
                                int ss = j + 1;
                                if (j == contents - 1)
                                {
                                    content[j] = t + contentTemp.Substring(j * contentlen, length - j * contentlen);
                                }
                                else
                                {
                                    content[j] = t + contentTemp.Substring(j * contentlen, contentlen);
                                }
                                ListViewItem lvi = new ListViewItem(mCount);
                                lvi.SubItems.Add(telContent[i, 0]);
                                lvi.SubItems.Add(content[j]);
                                lvi.SubItems.Add(atTime);
                                lv.Items.Add(lvi);
                            }
                        }
                        else
                        {
                            ListViewItem lvi = new ListViewItem(mCount);
                            lvi.SubItems.Add(telContent[i, 0]);
                            lvi.SubItems.Add(telContent[i, 1]);
                            lvi.SubItems.Add(atTime);
                            lv.Items.Add(lvi);
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// 导入Excel发送短信预览
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="ft"></param>
        /// <param name="telContent"></param>
        /// <param name="mCount"></param>
        /// <param name="islong"></param>
        public static void ExcelPre(ListView lv, string ft, string[,] telContent, string mCount, bool islong)
        {
            // Preview for Excel rows: entries with an empty or null number are skipped; long mode
            // shows each row whole with its time, otherwise content longer than Constant.smsfeelen
            // is paged as in personMsPrepare, each page shown with the row's time.
            try
            {

                for (int i = 0; i < telContent.GetLength(0); i++)
                {
                    if (telContent[i, 0] != "" && telContent[i, 0] != null)
                    {
                        if (islong)
                        {
                            ListViewItem lvi = new ListViewItem(mCount);
                            lvi.SubItems.Add(telContent[i, 0]);
                            lvi.SubItems.Add(telContent[i, 1]);
                            lvi.SubItems.Add(telContent[i, 2]);
                            lv.Items.Add(lvi);
                        }
                        else
                        {
                            if (telContent[i, 1].Length > Constant.smsfeelen)
                            {
                                int j1 = 0;
                                string contentTemp = telContent[i, 1];

                                int ftlen = ft.Length;
                                int contentlen = Constant.smsfeelen - ftlen;
                                int length = contentTemp.Length;
                                double y = Math.Round((double)length / (double)contentlen, 1);
                                string ss = y.ToString();
                                string[] s1 = ss.Split('.');

                                int contents = Convert.ToInt32(s1[0]);
                                contents++;
                                string[] content = new string[contents];
                                for (int j = 0; j < contents; j++)
                                {

                                    j1 = j + 1;

                                    string t = ft.Replace("N", j1.ToString());

                                    int ss1 = j + 1;
                                    if (j == contents - 1)
                                    {
                                        content[j] = t + contentTemp.Substring(j * contentlen, length - j * contentlen);
                                    }
                                    else
                                    {
                                        content[j] = t + contentTemp.Substring(j * contentlen, contentlen);
                                    }
                                    ListViewItem lvi = new ListViewItem(mCount);
                                    lvi.SubItems.Add(telContent[i, 0]);
                                    lvi.SubItems.Add(content[j]);
                                    lvi.SubItems.Add(telContent[i, 2]);
                                    lv.Items.Add(lvi);
                                }
                            }
                            else
                            {
                                ListViewItem lvi = new ListViewItem(mCount);
                                lvi.SubItems.Add(telContent[i, 0]);
                                lvi.SubItems.Add(telContent[i, 1]);
                                lvi.SubItems.Add(telContent[i, 2]);
                                lv.Items.Add(lvi);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Template preview: one row per number, all with the same content and time.
        /// </summary>
        public static void SMSMPre(ListView lv, string[] tel, string con, string atTime, string mCount)
        {
            for (int i = 0; i < tel.Length; i++)
            {
                ListViewItem lvi = new ListViewItem(mCount);
                lvi.SubItems.Add(tel[i]);
                lvi.SubItems.Add(con);
                lvi.SubItems.Add(atTime);
                lv.Items.Add(lvi);
            }
        }
        /// <summary>
        /// 检查Excel字段是否勾选
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static string ExcelOk(DataGridView dgv)
        {
            // Checks the mapping grid before an Excel send: returns OK when the checked rows
            // include both the number and content fields, an error text when a checked row has no
            // field chosen, and the missing-field message otherwise. Rows whose check cell is null
            // are skipped; a null field cell throws and also yields the missing-field message.
            string result = "";
            ArrayList resultStr;
            try
            {
                resultStr = new ArrayList();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (dgv.Rows[i].Cells[0].Value == null) { continue; }
                    if (!(bool)dgv.Rows[i].Cells[0].Value)
                    {
                        continue;
                    }
                    if ((bool)dgv.Rows[i].Cells[0].Value)
                    {
                        if (dgv.Rows[i].Cells[1].Value.ToString() != "")
                        {
                            resultStr.Add(dgv.Rows[i].Cells[1].Value.ToString());
                        }
                        else
                        {
                            result = "选择项未设置系统字段！";
                            return result;
                        }
                    }
                }
                if (resultStr.Contains(Constant.TEL_NAME) && resultStr.Contains(Constant.CONTENT_NAME))
                {
                    result = "OK";
                }
                else
                {
                    result = "必须设置" + Constant.TEL_NAME + "和" + Constant.CONTENT_NAME + "!";
                }
            }
            catch
            {
                result = "必须设置" + Constant.TEL_NAME + "和" + Constant.CONTENT_NAME + "!";
            }
            return result;
        }

        public static bool sendPersonMs(string[,] telcon, string atTime, string ft, string standardTime, string[,] telconTrue)
        {

            // Sends personalised messages as birgexingsendMs does, then shows a summary of
            // successes, failures and blacklist hits, all counted per page; returns true unless an
            // exception occurred, and sets isSend back to true.
            bool result = false;
            string resultTemp = "";
            string entry = "";
            string text = "";
            string conTrue = "";
            string tel = "";
            string[] con, conA;
            long sucCount = 0;
            long failCount = 0;
            int m = 0;
            try
            {
                for (int i = 0; i < telcon.GetLength(0); i++)
                {
                    if (isSend)
                    {
                        entry = telcon[i, 0];
                        text = telcon[i, 1];
                        conTrue = telconTrue[i, 1];

                        tel = entry.Substring(0, 11).Trim();

                        con = msContnt(text, ft);
                        conA = msContnt(conTrue, ft);

                        for (int j = 0; j < con.Length; j++)
                        {
                            int TelValue = 0;
                            string selectBlackTel = ("select BlacPhone from JXT_Black");
                            DataTable blackTel = DbConnect.gettable(selectBlackTel);
                            for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                            {
                                if (blackTel.Rows[SelectBlackPhone][0].ToString() == tel)
                                {
                                    TelValue++;
                                }
                            }
                            if (TelValue == 0)
                            {
                                if (tel.Length != 0)
                                {
                                    if (sendPerSM(tel, con[j], atTime, "", "", standardTime, conA[j]))
                                    {
                                        sucCount++;
                                    }
                                    else
                                    {
                                        failCount++;
                                    }
                                }
                                else
                                {
                                    failCount++;
                                }
                            }
                            else
                            {
                                m++;
                            }
                        }
                    }

                }
                resultTemp = "短信发送完毕！成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条，黑名单过滤" + m.ToString() + "条， 扣费" + sucCount.ToString() + "条。";
                result = true;
            }

            catch (Exception e)
            {
                resultTemp = "系统异常,短信发送出现错误！\r\n短信已发送" + sucCount.ToString() + "条！";
                result = false;
            }
            PopupTip.tipOK(resultTemp);
            isSend = true;
            return result;
        }

        /// <summary>
        /// 长短信余额
        /// </summary>
        /// <param name="telcon"></param>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static bool PersonMsBalance(string[,] telcon, string ft)
        {
            // Totals the pages msContnt would produce with ft for each entry's text and checks the
            // sum with balanceOk.
            long cntTel = telcon.GetLength(0), cntCon = 0;
            for (int i = 0; i < cntTel; i++)
            {
                string strCon = telcon[i, 1];
                string[] strCon50 = msContnt(strCon, ft);
                cntCon = cntCon + strCon50.Length;
            }
            return balanceOk(cntCon);
        }
        public static bool sendPersonLongMs(string[,] telcon, string atTime, string standardTime, string[,] telconTrue)
        {
            bool result = false;
            string resultTemp = "";
            // Sends each personalised long message with sendperlongpeo, skipping blacklisted
            // numbers; telconTrue supplies the stored text, so it needs at least as many rows as
            // telcon. The charged figure adds each success's page count.
            long cntTel = telcon.GetLength(0);
            long cntTelTrue = telconTrue.GetLength(0);
            string[] tels = new string[cntTel];
            string[] cons = new string[cntTel];
            string[] consTrue = new string[cntTelTrue];
            long sucCount = 0;
            long failCount = 0;
            long f = 0;
            int m = 0;
            try
            {
                for (int i = 0; i < cntTel; i++)
                {
                    tels[i] = telcon[i, 0].Substring(0, 11).Trim();
                    cons[i] = telcon[i, 1];
                    consTrue[i] = telconTrue[i, 1];
                }

                for (int i = 0; i < tels.Length; i++)
                {
                    int TelValue = 0;

                    // Page count is the ceiling of the length over Constant.longsmsfeelen: 130
                    // characters with a fee length of 60 give 3, and empty content gives 0.
                    int feeCount = cons[i].Length / Constant.longsmsfeelen;
                    if (cons[i].Length % Constant.longsmsfeelen != 0) feeCount++;
                    string selectBlackTel = ("select BlacPhone from JXT_Black");
                    DataTable blackTel = DbConnect.gettable(selectBlackTel);
                    for (int SelectBlackPhone = 0; SelectBlackPhone < blackTel.Rows.Count; SelectBlackPhone++)
                    {
                        if (blackTel.Rows[SelectBlackPhone][0].ToString() == tels[i])
                        {
                            TelValue++;
                        }
                    }
                    if (TelValue == 0)
                    {

                        if (sendperlongpeo(tels[i], cons[i], atTime, standardTime, consTrue[i]))
                        {
                            f += feeCount;
                            sucCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                    else
                    {
                        m++;
                    }
                }
                resultTemp = "短信发送完毕！成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条，黑名单不通过" + m.ToString() + "条,扣费" + f.ToString() + "条。";
                result = true;
            }

            catch (Exception e)
            {
                resultTemp = "系统异常，短信发送出现错误！\r\n短信已发送" + sucCount.ToString() + "条！";
                result = false;
            }
            PopupTip.tipOK(resultTemp);
            isSend = true;
            return result;
        }
        /// <summary>
        /// 长短信余额
        /// </summary>
        /// <param name="telcon"></param>
        /// <returns></returns>
        public static bool PersonLongMsBalance(string[,] telcon)
        {

            //获取集合总长度
            long cntTel = telcon.GetLength(0), cntCon = 0;
            string[] strCon = new string[cntTel];
            for (int i = 0; i < cntTel; i++)
            {
                // An entry over Constant.longsmslen stops the check with a popup and false;
                // otherwise each entry counts the ceiling of its length over Constant.LONFMSLENTH,
                // and the sum goes to balanceOk.
                long length = telcon[i, 1].Length;
                if (length > Constant.longsmslen)
                {
                    string r = "短信内容过长，不能超出" + Constant.longsmslen + "字！";
                    PopupTip.tipOK(r);

                    return false;
                }
                long temp1 = length / Constant.LONFMSLENTH;
                if (length % Constant.LONFMSLENTH != 0)
                {
                    temp1++;
                }
                cntCon = cntCon + temp1;
            }
            return balanceOk(cntCon);
        }


        /// <summary>
        /// Sends one short message and records conTrue: success goes to the sent box, through
        /// AddSendedDeal when frombox names another box; a network exception goes to the outbox and
        /// other failures to the fail box, both only when frombox is non-empty. The submission is
        /// scheduled when atTime is non-empty. Returns whether the server reported success.
        /// </summary>
        public static bool sendPerSM(string tel, string con, string atTime, string frombox, string vts, string standardTime, string conTrue)
        {
            bool isBoxNULL;
            if (frombox == Constant.SMIn ||  //收件箱
                frombox == Constant.SMSent)  //发件箱
            {
                isBoxNULL = false;
            }
            else if (frombox == "")
            {
                isBoxNULL = false;
            }
            else
            {
                isBoxNULL = true;
            }
            bool isSend = false;

            byte[] bytSend = null;
            // connectNum starts at 0 and the first attempt is not counted, so up to
            // Constant.CONNECTNUM retries follow it, 10 seconds apart.
            int connectNum = 0;

            if (atTime == "")
            {
                bytSend = JXTMessageByte.subMitsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, 1, tel);
            }
            else
            {
                bytSend = JXTMessageByte.subMitschsms(WinForm.JLogin.accountName, WinForm.JLogin.accountPwd, 1, con, atTime, 1, tel);
            }
            byte[] bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
            while (bytRev == null && Constant.CONNECTNUM - connectNum > 0)
            {
                System.Threading.Thread.Sleep(10000);
                bytRev = JXTSocket.getJXTsocket(bytSend, Constant.SMRESP);
                connectNum++;
            }
            string svr_resp = JXTServerResponse.subLongSm_resp(bytRev);
            if (svr_resp == Constant.successOk)
            {
                isSend = true;
                string longsms;
                try
                {
                    if (isBoxNULL)
                    {
                        longsms = NoteBox.AddSendedDeal(conTrue, Constant.SMSent, "", frombox, vts, standardTime, 1);
                    }
                    else
                    {
                        if (standardTime == "")
                            longsms = NoteBox.addsend(conTrue, tel, Constant.SMSent, "", "");
                        else
                            longsms = NoteBox.addsend(conTrue, tel, Constant.SMSent, atTime, standardTime);
                    }
                }
                catch
                {
                    // If recording throws, a plain sent record is written instead, chosen by
                    // atTime rather than standardTime.
                    if (atTime == "")
                        longsms = NoteBox.addsend(conTrue, tel, Constant.SMSent, "", "");
                    else
                        longsms = NoteBox.addsend(conTrue, tel, Constant.SMSent, atTime, standardTime);
                }
                if (longsms != Constant.okStr)
                {
                    NoteBox.saveBlog("发送成功", tel, conTrue, WinForm.JLogin.accountName);
                }
            }
            else if (svr_resp == Constant.networkException)
            {
                isSend = false;
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(conTrue, tel, Constant.SMOUT, "", "");
                    else
                        NoteBox.addsend(conTrue, tel, Constant.SMOUT, atTime, standardTime);

                }
            }
            else
            {
                isSend = false;
                if (frombox != "")
                {
                    if (standardTime == "")
                        NoteBox.addsend(conTrue, tel, Constant.SMFAIL, "", "");
                    else
                        NoteBox.addsend(conTrue, tel, Constant.SMFAIL, atTime, "");
                }
            }
            return isSend;
        }

        /// <summary>
        /// Saves prepared Excel rows as drafts page by page: each row's content is split by
        /// msContnt with ft, and every page is written with AddSendedPer, the row's time serving as
        /// both time arguments. Results equal to Constant.okStr count as saved. The summary is
        /// shown and returned.
        /// </summary>
        public static string saveExcelDraft(string[,] telcon, string ft)
        {
            int sucCount = 0;
            int failCount = 0;
            string resultTemp = "";
            try
            {
                for (int i = 0; i < telcon.GetLength(0); i++)
                {
                    string[] strContent = msContnt(telcon[i, 1], ft);
                    for (int j = 0; j < strContent.Length; j++)
                    {
                        resultTemp = NoteBox.AddSendedPer(strContent[j], telcon[i, 0], Constant.SMDRAFT, telcon[i, 2], telcon[i, 2]);
                        if (resultTemp == Constant.okStr)
                        {
                            sucCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                }
                resultTemp = "保存草稿完毕！ 成功" + sucCount.ToString() + "条，失败" + failCount.ToString() + "条！";
            }
            catch (Exception e)
            {
                resultTemp = "系统异常，保存草稿失败！";
            }
            PopupTip.tipOK(resultTemp);
            return resultTemp;
        }
        #endregion

        #region 生日号码绑定

        /// <summary>
        /// 生日号码绑定
        /// </summary>
        /// <param name="bDt"></param>
        /// <param name="clb"></param>
        public static void birthTip(DataTable bDt, CheckedListBox clb)
        {

            // Adds column 0 of every row as items and checks indexes 0 to strSave.Length − 1.
            // Column 0 values must be strings, or the ToArray cast throws to the caller.
            string[] strSave;
            ArrayList tel = new ArrayList();
            for (int i = 0; i < bDt.Rows.Count; i++)
            {
                tel.Add(bDt.Rows[i][0]);
            }
            strSave = (string[])tel.ToArray(typeof(string));
            clb.BeginUpdate();
            clb.Items.AddRange(strSave);
            for (int i = 0; i < strSave.Length; i++)
                clb.SetItemChecked(i, true);
            clb.EndUpdate();

        }
        #endregion
        #region Excel导入会员
        /// <summary>
        /// Excel导入手机号码绑定
        /// </summary>
        /// <param name="clb"></param>
        /// <param name="dt"></param>
        /// <param name="isTel"></param>
        public static void ExcelMobilePhonebind(CheckedListBox clb, DataTable dt, bool isTel)
        {
            // Adds the first column of dt to clb, checked, after the current items. With isTel, dt
            // goes through pulic.removeIllegaleRepeat2 and AllRepeat removes numbers already
            // listed and repeats; without it every value is added as it is. Failures are ignored.
            try
            {
                string[] strSave;

                ArrayList tel = new ArrayList();
                int num = clb.Items.Count;
                string cname = dt.Columns[0].ColumnName;
                DataTable AllDataTable;
                DataTable temp2 = dt.Clone();

                int p = clb.Items.Count;

                for (int i = 0; i < p; i++)
                {
                    DataRow r3;
                    r3 = temp2.NewRow();
                    // Existing items are cut to 11 characters and put into a clone of dt, so
                    // AllRepeat compares like with like.
                    r3[0] = clb.GetItemText(clb.Items[i]).Substring(0, 11);
                    temp2.Rows.Add(r3);
                }

                if (isTel)
                {
                    DataTable temp1 = pulic.removeIllegaleRepeat2(dt);
                    AllDataTable = AllRepeat(temp1, temp2);
                }
                else
                {
                    AllDataTable = dt;
                }

                for (int i = 0; i < AllDataTable.Rows.Count; i++)
                {
                    tel.Add(AllDataTable.Rows[i][0]);
                }
                strSave = (string[])tel.ToArray(typeof(string));
                clb.BeginUpdate();
                clb.Items.AddRange(strSave);
                for (int i = num; i < clb.Items.Count; i++)
                    clb.SetItemChecked(i, true);
                clb.EndUpdate();
                clb.DisplayMember = "FF";
            }
            catch (Exception e)
            {
            }
        }

        #endregion

        #region "全部重复"
        public static DataTable AllRepeat(DataTable mydt, DataTable tempDt2)
        {

            // Returns a table with mydt's schema holding the 11-character prefixes of mydt's
            // column 0 that do not occur among tempDt2's column-0 prefixes, each once. Example:
            // existing X and incoming X, Y, Y give Y. Values shorter than 11 characters make
            // Substring throw.
            DataTable mydt2 = mydt.Copy();
            ArrayList al = new ArrayList();
            ArrayList backAl = new ArrayList();
            ArrayList dispalyAl = new ArrayList();
            string[] strSaveLongTel = new string[0];
            string[] strSaveLongContent = new string[0];
            string[] strSave = new string[0];
            // Copy followed by Clear keeps mydt's columns and constraints but none of its rows.
            mydt2.Clear();
            HashSet<string> hashSet1 = new HashSet<string>();

            HashSet<string> hashSet2 = new HashSet<string>();
            if (tempDt2.Rows.Count > 0)
            {
                for (int i = 0; i < tempDt2.Rows.Count; i++)
                {
                    string forTemp = tempDt2.Rows[i][0].ToString().Substring(0, 11);
                    hashSet1.Add(forTemp);
                }
            }
            if (mydt.Rows.Count > 0)
            {
                for (int i = 0; i < mydt.Rows.Count; i++)
                {
                    string forTemp = mydt.Rows[i][0].ToString().Substring(0, 11);
                    hashSet2.Add(forTemp);
                }
            }
            hashSet2.ExceptWith(hashSet1);
            // Rows appear in HashSet enumeration order, which is not defined, rather than in input
            // order.
            mydt2 = DisplaySet(hashSet2, mydt2);

            return mydt2;

        }

        /// <summary>
        /// Appends one row per set element to dt, the value in column 0, and returns the same
        /// table.
        /// </summary>
        private static DataTable DisplaySet(HashSet<string> set, DataTable dt)
        {
            DataRow r1;
            foreach (string s in set)
            {
                r1 = dt.NewRow();
                r1[0] = s;
                dt.Rows.Add(r1);
            }
            return dt;
        }

        /// <summary>
        /// Appends the set's elements to the passed list and returns that same list.
        /// </summary>
        private static ArrayList ArrayListDisplaySet(HashSet<string> set, ArrayList alReturn)
        {
            foreach (string s in set)
            {
                alReturn.Add(s);
            }
            return alReturn;
        }
        #endregion
    }

}
