/*
 * Stores SMS and MMS records in mailbox tables over OleDb, reads them back for Excel export, and
 * writes plain-text log files. Each message row carries a GUID string in ViceTableSign, and one
 * row per recipient with the same sign goes into a side table (JXT_ViceTableRecord, or
 * JXT_SMSMViceTable for the SM variants); the export queries join the two on that sign. The move
 * methods delete the row for a sign from one box and insert it into another under the same sign,
 * so its recipient rows stay linked. Most methods get a fresh connection from
 * DbConnect.getConnection and report failure through a returned string, not an exception. Text
 * values placed inside SQL string literals go through EscapeSql, while table names are
 * concatenated as given.
 */
using System;
using System.Data;
using System.Data.OleDb;
using IXLETOR.Business;

namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 收发箱业务类
    /// </summary>
    class NoteBox
    {


        /// <summary>
        /// 修改发送箱
        /// </summary>
        public static string InsertviceTable(string[] telNum, string viceTableSign)
        {
            // One recipient row is inserted per number under the sign viceTableSign, each as its own
            // statement with no transaction. An empty array opens and closes the connection and
            // still returns Constant.okStr.
            string flag = "";
            try
            {
                OleDbConnection oledbcon = DbConnect.getConnection();
                OleDbCommand oledbcmd = new OleDbCommand();

                oledbcmd.Connection = oledbcon;

                // The prefix is built once with the sign already quoted, and each loop pass
                // appends one escaped number plus the closing quote and bracket. Sign S and number
                // N give values('S','N').
                string strsql1 = "insert into  JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('" + EscapeSql(viceTableSign) + "','";

                oledbcon.Open();
                // The loop reuses the one command object and only swaps its CommandText, so there
                // are no parameters to reset between numbers.
                for (int i = 0; i < telNum.Length; i++)
                {
                    string strsql2 = EscapeSql(telNum[i]) + "')";
                    string strsql = strsql1 + strsql2;
                    oledbcmd.CommandText = strsql;
                    oledbcmd.ExecuteNonQuery();
                }
                oledbcon.Close();
                flag = Constant.okStr;

            }
            catch (Exception)
            {
                // Any exception, including a failed Open, collapses into the same fixed error
                // text, so the caller cannot tell which number failed.
                flag = "系统异常！";

            }
            return flag;
        }


        /// <summary>
        /// 已发送信箱[2009-04-11]
        /// </summary>
        public static string AddSendedInBox(string msContent, string mobilePhone, string boxName, string atTime, string standardTime)
        {
            // The pattern is the two characters backslash and zero, not a NUL character. Only this
            // method strips it from the content.
            msContent = msContent.Replace("\\0", "");
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {
                // A new GUID string is the sign that links the box row to its recipient row in
                // JXT_ViceTableRecord.
                Guid uuid = Guid.NewGuid();
                string sign = uuid.ToString();
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                // The transaction is attached to the command so that the box insert and the
                // recipient insert commit or roll back together.
                oledbcmd.Transaction = oledbcon.BeginTransaction();
                DateTime sTime;
                // atTime must hold at least 14 digits laid out as yyyyMMddHHmmss. The pieces are
                // rejoined as yyyy-MM-dd HH:mm:ss before parsing. A shorter string makes Substring
                // throw, which sends control to the rollback in the catch.
                string year = atTime.Substring(0, 4);
                string month = atTime.Substring(4, 2);
                string day = atTime.Substring(6, 2);
                string hour = atTime.Substring(8, 2);
                string minute = atTime.Substring(10, 2);
                string second = atTime.Substring(12, 2);
                string sss = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
                // Convert.ToDateTime parses with the current culture, and the dash-and-colon
                // layout built above is the form it receives.
                sTime = Convert.ToDateTime(sss);

                //插入彩信发送记录

                if (standardTime != null && standardTime != "")
                {
                    // The AtTime column appears only when standardTime is non-empty, so the two
                    // statements differ by exactly that one column and placeholder.
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime)" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";
                }
                else
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign)" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";

                }
                oledbcmd.CommandText = strsql;
                // OleDb binds parameters by position, not by name, so they are added in the same
                // order as the placeholders in the VALUES list. Reordering either list would put
                // values into the wrong columns.
                if (standardTime != null && standardTime != "")
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = 1;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    // SendTime comes from the parsed atTime, whereas AddSendedPer stamps the
                    // current time instead.
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = sTime;
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = sign;
                    // standardTime is bound as a string to a Date parameter, so its conversion is
                    // left to the provider at execute time.
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = standardTime;
                }
                else
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = 1;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = sTime;
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = sign;

                }
                oledbcmd.ExecuteNonQuery();


                //插入副本表
                string strsql3 =
                "insert into  JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('" + sign + "','" + EscapeSql(mobilePhone) + "') ";
                // The second insert reuses the same command and transaction; only CommandText
                // changes. The sign is a GUID string, so only the phone number needs escaping.
                oledbcmd.CommandText = strsql3;
                oledbcmd.ExecuteNonQuery();
                // The commit comes only after both inserts succeed, so a message row never stays
                // behind without its recipient row.
                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception)
            {
                oledbcmd.Transaction.Rollback();
                flag = "系统异常！";

            }
            finally
            {
                // The finally block disposes the connection on both the success path and the
                // failure path.
                oledbcon.Dispose();
                oledbcon = null;
            }
            return flag;

        }

        /// <summary>
        /// Same two-insert, one-transaction flow as AddSendedInBox, except that SendTime is
        /// GetTime.DataTimeNow(), atTime is never read, and the content is stored exactly as given.
        /// </summary>
        public static string AddSendedPer(string msContent, string mobilePhone, string boxName, string atTime, string standardTime)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {
                Guid uuid = Guid.NewGuid();
                string sign = uuid.ToString();
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                oledbcmd.Transaction = oledbcon.BeginTransaction();

                //插入彩信发送记录

                if (standardTime != null && standardTime != "")
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime)" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";
                }
                else
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign )" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign)";

                }

                oledbcmd.CommandText = strsql;
                if (standardTime != null && standardTime != "")
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = 1;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    // The send time is taken when the command is built, not from the caller.
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = sign;
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = standardTime;
                }
                else
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = 1;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = sign;

                }
                oledbcmd.ExecuteNonQuery();


                //插入副本表
                string strsql3 =
                "insert into JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('" + sign + "','" + EscapeSql(mobilePhone) + "') ";
                oledbcmd.CommandText = strsql3;
                oledbcmd.ExecuteNonQuery();
                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception)
            {
                oledbcmd.Transaction.Rollback();
                flag = "系统异常！";

            }
            finally
            {
                oledbcon.Dispose();
                oledbcon = null;
            }
            return flag;

        }


        /// <summary>
        /// Moves one message between boxes: it deletes the frombox rows with sign vts, then inserts
        /// a new row into boxName under the same vts with ArticleCount set to len. No recipient
        /// rows are written, because the existing ones keyed by vts stay valid.
        /// </summary>
        public static string AddSendedDeal(string msContent, string boxName, string atTime, string frombox, string vts, string standardTime, int len)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                // The delete and the insert share this transaction, so a failed insert rolls the
                // deleted row back into frombox.
                oledbcmd.Transaction = oledbcon.BeginTransaction();



                //删除发送箱
                string str = " delete from " + frombox + " where ViceTableSign='" + EscapeSql(vts) + "' ";


                oledbcmd.CommandText = str;


                // The delete runs before the insert. If boxName and frombox named the same table,
                // this order would leave only the new row.
                oledbcmd.ExecuteNonQuery();



                //插入彩信发送记录

                if (standardTime != null && standardTime != "")
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime)" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";
                }
                else
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign )" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";

                }
                oledbcmd.CommandText = strsql;
                if (standardTime != null && standardTime != "")
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = len;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vts;
                    // Unlike the earlier insert methods, standardTime is parsed here with
                    // Convert.ToDateTime, so an unparsable string throws before execute and is
                    // rolled back.
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = Convert.ToDateTime(standardTime);
                }
                else
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = len;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vts;

                }

                oledbcmd.ExecuteNonQuery();


                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception exp)
            {
                oledbcmd.Transaction.Rollback();
                // This failure path returns the exception's own message, not the fixed error text,
                // and also shows a popup.
                flag = exp.Message;
                PopupTip.tipError("短信保存到信箱失败，短信发送记录以保存到日志文件！");
            }
            finally
            {
                oledbcon.Dispose();
                oledbcon = null;
            }
            return flag;

        }


        /// <summary>
        /// Same delete-then-insert move as AddSendedDeal, with phoneNum as ArticleCount. This
        /// method has no finally block, so the connection is closed only on the success path.
        /// </summary>
        public static string AddSendedDealS(string msContent, int phoneNum, string boxName, string atTime, string frombox, string vts, string standardTime)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                oledbcmd.Transaction = oledbcon.BeginTransaction();


                //删除发送箱
                string str = " delete from " + frombox + " where ViceTableSign='" + EscapeSql(vts) + "' ";


                oledbcmd.CommandText = str;


                oledbcmd.ExecuteNonQuery();



                //插入彩信发送记录

                if (standardTime != null && standardTime != "")
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime)" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";
                }
                else
                {
                    strsql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign)" +
                    "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";


                }

                oledbcmd.CommandText = strsql;
                if (standardTime != null && standardTime != "")
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = phoneNum;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vts;
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = Convert.ToDateTime(standardTime);
                }
                else
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = phoneNum;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vts;
                }
                // The insert keeps vts as the sign, so the recipient rows already stored for that
                // sign follow the message into boxName.
                oledbcmd.ExecuteNonQuery();


                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception exp)
            {
                oledbcmd.Transaction.Rollback();
                flag = exp.Message;
                PopupTip.tipError("短信保存到信箱失败，短信发送记录以保存到日志文件！");
            }

            return flag;

        }


        /// <summary>
        /// MMS version of the delete-then-insert move: it also writes MsTitle and stores the
        /// content as a byte array, and it reuses the caller's vts as the sign.
        /// </summary>
        public static string AddSendedDealMM(string strTitle, Byte[] btCon, int phoneNum, string boxName, string atTime, string frombox, string vts, string standardTime)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                oledbcmd.Transaction = oledbcon.BeginTransaction();


                //删除发送箱
                string str = " delete from " + frombox + " where ViceTableSign='" + EscapeSql(vts) + "' ";


                oledbcmd.CommandText = str;


                oledbcmd.ExecuteNonQuery();



                //插入彩信发送记录

                if (standardTime != null && standardTime != "")
                {
                    // The column list starts with MsTitle, and each parameter block below adds
                    // @MsTitle first to keep the positional order.
                    strsql = "insert into " + boxName + "(MsTitle,ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime )" +
                    "values(@MsTitle,@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";
                }
                else
                {
                    strsql = "insert into " + boxName + "(MsTitle,ArticleCount,SmsContent,SendTime,ViceTableSign )" +
                    "values(@MsTitle,@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";


                }

                oledbcmd.CommandText = strsql;
                if (standardTime != null && standardTime != "")
                {
                    oledbcmd.Parameters.Add("@MsTitle", OleDbType.VarChar).Value = strTitle;
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = phoneNum;
                    // The MMS body is bound as Binary, so SmsContent receives the raw bytes
                    // unchanged.
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.Binary).Value = btCon;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vts;
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = Convert.ToDateTime(standardTime);
                }
                else
                {
                    oledbcmd.Parameters.Add("@MsTitle", OleDbType.VarChar).Value = strTitle;
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = phoneNum;
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.Binary).Value = btCon;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vts;
                }
                oledbcmd.ExecuteNonQuery();


                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception exp)
            {
                oledbcmd.Transaction.Rollback();
                flag = exp.Message;
                // The popup text differs from the SMS methods, but the return value is still the
                // exception message.
                PopupTip.tipError("彩信保存到信箱失败，彩信发送记录以保存到日志文件！");
            }

            return flag;

        }


        /// <summary>
        /// 已发送信箱[2009-04-11]
        /// </summary>
        public static string AddSendedSM(string msContent, string mobilePhone, string boxName, string atTime, string code)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();

            try
            {
                Guid uuid = Guid.NewGuid();
                string sign = uuid.ToString();
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                oledbcmd.Transaction = oledbcon.BeginTransaction();
                strsql = "insert into " + boxName + "(ArticleCount,SmsmContent,SmsmCode,SendTime,ViceTableSign )" +
                    "values(@aCount,@tempcon,@smcode,@stime,@vsign) ";
                oledbcmd.CommandText = strsql;

                OleDbParameter pram = new OleDbParameter("@aCount", OleDbType.Integer);

                pram.Value = mobilePhone.Length.ToString();
                oledbcmd.Parameters.Add(pram);
                OleDbParameter pram2 = new OleDbParameter("@tempcon", OleDbType.Binary);
                // Encoding.Unicode is UTF-16 little-endian, so each character below U+10000
                // becomes two bytes. A two-character body such as 短信 is stored as 4 bytes.
                pram2.Value = System.Text.Encoding.Unicode.GetBytes(msContent);
                oledbcmd.Parameters.Add(pram2);

                OleDbParameter pram4 = new OleDbParameter("@smcode", OleDbType.Integer);
                // code is a string bound to an Integer parameter. The provider converts it at
                // execute time, and non-numeric text fails there and is rolled back.
                pram4.Value = code;
                oledbcmd.Parameters.Add(pram4);

                OleDbParameter pram3 = new OleDbParameter("@stime", OleDbType.Date);
                // Only an exact empty string selects the current time. A null atTime takes the
                // else branch and is bound as-is.
                if (atTime == "")
                    pram3.Value = GetTime.DataTimeNow();
                else
                    pram3.Value = atTime;
                oledbcmd.Parameters.Add(pram3);

                // The parameter size is 50 characters, and a GUID string from ToString() is 36
                // characters long.
                OleDbParameter pram5 = new OleDbParameter("@vsign", OleDbType.VarChar, 50);
                pram5.Value = sign;
                oledbcmd.Parameters.Add(pram5);

                oledbcmd.CommandText = strsql;



                // Parameters are added as aCount, tempcon, smcode, stime, vsign, which matches the
                // placeholder order in strsql. The order of the pramN variable names does not
                // matter.
                oledbcmd.ExecuteNonQuery();


                //插入副本表
                string strsql3 =
                "insert into  JXT_SMSMViceTable (ViceTableSign,MobilePhone) values('" + sign + "','" + EscapeSql(mobilePhone) + "') ";
                oledbcmd.CommandText = strsql3;
                oledbcmd.ExecuteNonQuery();
                // Both inserts commit together here. This method has no finally block, so the
                // connection is released only on this path.
                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception)
            {
                oledbcmd.Transaction.Rollback();
                flag = "系统异常！";

            }
            return flag;
        }



        /// <summary>
        /// Moves an SM record: it deletes the frombox row with sign vts, then inserts the
        /// re-encoded content into boxName under the same vts, in one transaction. The recipient
        /// rows in JXT_SMSMViceTable are left as they are.
        /// </summary>
        public static string AddSendedSMDealed(string msContent, string mobilePhone, string boxName, string atTime, string code, string vts, string frombox)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {
                // The body is encoded to UTF-16 bytes before the connection opens, as in
                // smsAddSended.
                Byte[] bt = System.Text.Encoding.Unicode.GetBytes(msContent);
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "";
                oledbcmd.Transaction = oledbcon.BeginTransaction();

                //删除发送箱
                string str = "delete from " + frombox + " where ViceTableSign='" + EscapeSql(vts) + "' ";


                oledbcmd.CommandText = str;

                // The delete executes before the insert parameters are added, so Parameters is
                // still empty while it runs.
                oledbcmd.ExecuteNonQuery();
                strsql = "insert into " + boxName + "(ArticleCount,SmsmContent,SmsmCode,SendTime,ViceTableSign )" +
                    "values(@aCount,@tempcon,@smcode,@stime,@vsign) ";
                oledbcmd.CommandText = strsql;

                OleDbParameter pram = new OleDbParameter("@aCount", OleDbType.Integer);

                pram.Value = mobilePhone.Length.ToString();
                oledbcmd.Parameters.Add(pram);
                OleDbParameter pram2 = new OleDbParameter("@tempcon", OleDbType.Binary);
                pram2.Value = bt;
                oledbcmd.Parameters.Add(pram2);

                OleDbParameter pram4 = new OleDbParameter("@smcode", OleDbType.Integer);
                pram4.Value = code;
                oledbcmd.Parameters.Add(pram4);

                OleDbParameter pram3 = new OleDbParameter("@stime", OleDbType.Date);
                if (atTime == "")
                    pram3.Value = GetTime.DataTimeNow();
                else
                    pram3.Value = atTime;
                oledbcmd.Parameters.Add(pram3);

                OleDbParameter pram5 = new OleDbParameter("@vsign", OleDbType.VarChar, 50);
                // The caller's vts is reused instead of a new GUID, so existing recipient rows
                // stay matched to the moved record.
                pram5.Value = vts;
                oledbcmd.Parameters.Add(pram5);

                oledbcmd.CommandText = strsql;



                oledbcmd.ExecuteNonQuery();




                oledbcmd.Transaction.Commit();
                oledbcon.Close();
                flag = Constant.okStr;
            }
            catch (Exception exp)
            {
                oledbcmd.Transaction.Rollback();
                flag = exp.Message;
                PopupTip.tipError("短信保存到信箱失败，已写入日志文件！");
            }
            return flag;
        }


        /// <summary>
        /// Writes one message row and one recipient row per non-empty number, all under a new GUID.
        /// On success it returns that GUID, not Constant.okStr, so callers can later address the
        /// message by sign. On failure it returns Constant.sysException. The statements run without
        /// a transaction.
        /// </summary>
        public static string AddSended(string msContent, string[] mobilePhone, string boxName, string atTime, string standardTime)
        {

            string flag = "";
            // strsql1 always holds the statement most recently prepared, so the error log in the
            // catch can name the one that failed.
            string strsql1 = "";
            string vsign = "";
            int phonenumber;
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();

            try
            {
                vsign = System.Guid.NewGuid().ToString(); //序列
                oledbcmd.Connection = oledbcon;

                //sql 语句
                string MoveInNoteBox = "";
                // null and empty standardTime both select the statement without AtTime.
                if (standardTime != null && standardTime != "")
                    MoveInNoteBox = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime )" +
                      "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";
                else
                    MoveInNoteBox = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign )" +
                      "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";

                //打开

                oledbcon.Open();

                //记录sql

                strsql1 = MoveInNoteBox;


                oledbcmd.CommandText = MoveInNoteBox;
                if (standardTime != null && standardTime != "")
                {
                    // ArticleCount counts every array entry, including empty ones that the loop
                    // below skips. For ",a,,b" gettelArray gives {"a","","b"}, so ArticleCount is
                    // 3 while 2 recipient rows are written.
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = mobilePhone.Length.ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vsign;
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = Convert.ToDateTime(standardTime);
                }
                else
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = mobilePhone.Length.ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = msContent;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vsign;
                }
                oledbcmd.ExecuteNonQuery();

                //插入副本表
                string tablesql = "insert into  JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('"
                                + vsign + "','";

                phonenumber = mobilePhone.Length;

                // Each number is its own INSERT on the same command, which still carries the
                // parameters from the message insert.
                for (int i = 0; i < phonenumber; i++)
                {
                    //如果目标地址为空就跳过
                    if (mobilePhone[i] == "")
                    {
                        // The empty statement means an empty entry produces no recipient row.
                        ;
                    }
                    else
                    {
                        string strtelold = EscapeSql(mobilePhone[i]) + "') ";

                        string strtelnew = tablesql + strtelold;

                        // The statement is recorded before it runs, so if ExecuteNonQuery throws,
                        // the log shows this exact statement.
                        strsql1 = strtelnew;
                        oledbcmd.CommandText = strtelnew;
                        oledbcmd.ExecuteNonQuery();
                    }

                }
                // The sign is returned only after every recipient insert has finished.
                flag = vsign;

            }
            catch (Exception exp)
            {
                string str1 = "（AddSended）插入" + boxName + "异常,出错的SQL语句为" + strsql1;

                // The error goes to NoteImport.WriteErrLog together with the exception. No popup
                // is shown here.
                NoteImport.WriteErrLog(str1, exp);
                flag = Constant.sysException;
            }
            finally
            {

                oledbcon.Dispose();
                oledbcon.Close();
                oledbcon = null;
            }

            return flag;
        }

        /// <summary>
        /// 将马上发送的短信记录马上写入已发送箱，同时从未发送箱删除(2009-04-11)
        /// </summary>
        public static string AddandDel(string boxName, string viceTableSign)
        {
            // The command comes from CreateCommand, so it is already bound to this connection.
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = oledbcon.CreateCommand();

            try
            {
                //查出数据
                string strSql = "SELECT ArticleCount,SmsContent,AtTime FROM JXT_SMOutBox where ViceTableSign='" + EscapeSql(viceTableSign) + "' ";

                // The row is read through DbConnect.gettable before this method opens its own
                // connection. If no row has the sign, Rows[0] throws, and the catch reports the
                // failure.
                DataTable dataTable = DbConnect.gettable(strSql);
                string InsertSql = "";
                // A database null turns into "" through ToString(), so a missing AtTime selects
                // the insert without that column.
                if (dataTable.Rows[0][2].ToString() != "" && dataTable.Rows[0][2].ToString() != null)
                    InsertSql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,AtTime,ViceTableSign )" +
                         "values(@ArticleCount,@SmsContent,@SendTime,@AtTime,@ViceTableSign) ";

                else
                    InsertSql = "insert into " + boxName + "(ArticleCount,SmsContent,SendTime,ViceTableSign )" +
              "values(@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";

                //打开

                oledbcon.Open();

                //插入数据
                oledbcmd.CommandText = InsertSql;
                if (dataTable.Rows[0][2].ToString() != "" && dataTable.Rows[0][2].ToString() != null)
                {
                    // The copied values are bound as strings from ToString(), and the provider
                    // converts them to Integer and Date.
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = dataTable.Rows[0][0].ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = dataTable.Rows[0][1].ToString();
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    // In this branch the placeholders run SendTime, AtTime, ViceTableSign, and the
                    // parameters are added in that same order.
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = dataTable.Rows[0][2].ToString();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = viceTableSign;
                }
                else
                {
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = dataTable.Rows[0][0].ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.VarChar).Value = dataTable.Rows[0][1].ToString();
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = viceTableSign;

                }


                // The insert runs before the delete, both on this one connection without a
                // transaction.
                oledbcmd.ExecuteNonQuery();

                //删除发送箱
                string strsql = "delete FROM JXT_SMOutBox where ViceTableSign='" + EscapeSql(viceTableSign) + "' ";
                oledbcmd.CommandText = strsql;
                oledbcmd.ExecuteNonQuery();
                flag = Constant.okStr;

            }
            catch (Exception exp)
            {
                string str1 = "（AddandDel方法）插入" + boxName + "异常";
                // A failure both shows the exception message in a popup and writes the error log,
                // then returns a fixed message that names boxName.
                PopupTip.tipError(exp.Message.ToString());
                NoteImport.WriteErrLog(str1, exp);
                flag = "（AddandDel方法）插入" + boxName + "异常";
            }
            finally
            {
                oledbcon.Dispose();
                oledbcon.Close();
                oledbcon = null;

            }

            return flag;
        }

        /// <summary>
        /// Writes one SM row under a new GUID, then one JXT_SMSMViceTable row for every array
        /// entry, all in one transaction. Empty entries are not skipped here, unlike in AddSended.
        /// </summary>
        public static string smsAddSended(string msContent, string[] mobilePhone, string boxName, string scode)
        {
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();
            try
            {

                Byte[] bt = System.Text.Encoding.Unicode.GetBytes(msContent);
                Guid uuid = Guid.NewGuid();
                string sign = uuid.ToString();
                oledbcmd.Connection = oledbcon;
                oledbcon.Open();
                string strsql = "insert into " + boxName + "(ArticleCount,SmsmContent,SmsmCode,SendTime,ViceTableSign )" +
                    "values(@aCount,@tempcon,@smcode,@stime,@vsign) ";
                oledbcmd.Transaction = oledbcon.BeginTransaction();
                oledbcmd.CommandText = strsql;

                OleDbParameter pram = new OleDbParameter("@aCount", OleDbType.Integer);

                // ArticleCount is the number of array entries, as a string that the provider
                // converts to Integer.
                pram.Value = mobilePhone.Length.ToString();
                oledbcmd.Parameters.Add(pram);
                OleDbParameter pram2 = new OleDbParameter("@tempcon", OleDbType.Binary);
                pram2.Value = bt;
                oledbcmd.Parameters.Add(pram2);

                OleDbParameter pram4 = new OleDbParameter("@smcode", OleDbType.Integer);
                pram4.Value = scode;
                oledbcmd.Parameters.Add(pram4);

                OleDbParameter pram3 = new OleDbParameter("@stime", OleDbType.Date);
                pram3.Value = GetTime.DataTimeNow();
                oledbcmd.Parameters.Add(pram3);

                OleDbParameter pram5 = new OleDbParameter("@vsign", OleDbType.VarChar, 50);
                pram5.Value = sign;
                oledbcmd.Parameters.Add(pram5);

                oledbcmd.ExecuteNonQuery();


                //插入副本表
                string strsql3 =
                "insert into  JXT_SMSMViceTable (ViceTableSign,MobilePhone) values('" + sign + "','";
                // Each recipient insert joins the open transaction, so one failure rolls back the
                // message row and all recipient rows.
                for (int i = 0; i < mobilePhone.Length; i++)
                {
                    string strsql1 = EscapeSql(mobilePhone[i]) + "') ";
                    string strsql2 = strsql3 + strsql1;
                    oledbcmd.CommandText = strsql2;
                    oledbcmd.ExecuteNonQuery();
                }

                oledbcmd.Transaction.Commit();
                flag = Constant.okStr;
            }
            catch (Exception)
            {
                oledbcmd.Transaction.Rollback();
                flag = "系统异常！";

            }
            finally
            {
                // The connection is closed in finally, after the commit or the rollback.
                oledbcon.Close();
                oledbcon = null;
            }
            return flag;
        }
        /// <summary>
        /// 插入收发箱-已发送箱(目的地多个)：批量操作
        /// </summary>
        public static string addsend(string msContent, string mobilePhones, string boxName, string atTime, string standardTime)
        {
            // The comma-separated phone string becomes an array via gettelArray. The result is
            // whatever AddSended returns: the new sign, or Constant.sysException.
            string flag = "";
            string[] arr = gettelArray(mobilePhones);
            flag = AddSended(msContent, arr, boxName, atTime, standardTime);
            return flag;
        }

        public static string smsaddsend(string msContent, string mobilePhones, string boxName, string code)
        {
            string flag = "";
            // Returns Constant.okStr or the fixed error text from smsAddSended.
            string[] arr = gettelArray(mobilePhones);
            flag = smsAddSended(msContent, arr, boxName, code);
            return flag;
        }

        /// <summary>
        /// 返回收件人数组[2009-04-09已测]
        /// </summary>
        /// <param name="mPhones"></param>
        /// <returns></returns>
        public static string[] gettelArray(string mPhones)
        {
            // Leading commas are removed, then trailing commas, a trailing run of '|', and commas
            // again, and the rest is split on commas. For ",a,b,|" the steps give "a,b,|", then
            // "a,b,|", then "a,b,", then "a,b", then {"a","b"}. Interior empty entries stay as "",
            // and an empty input yields a single "".
            string[] arr = mPhones.TrimStart(',').TrimEnd(',').TrimEnd('|').TrimEnd(',').Split(',');
            return arr;
        }


        /// <summary>
        /// 帮助类，保存到文件夹
        /// </summary>
        public static string saveBlog(string smStatues, string mobileStr, string Content, string user)
        {
            string flag = "";
            string datestr = "";
            System.IO.FileStream fs;
            System.IO.StreamWriter sw;
            try
            {
                // The name joins year, month and day without zero padding. Month 1 with day 11 and
                // month 11 with day 1 both give the same digits "111" after the year.
                datestr = fileLocation.getRootlogFile() + "\\log\\" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
                string datestr1 = datestr + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".txt";
                // FileMode.Create overwrites an existing file, so two calls that produce the same
                // second-level name keep only the last record.
                fs = new System.IO.FileStream(datestr1, System.IO.FileMode.Create);
                sw = new System.IO.StreamWriter(fs);

                //开始写入
                sw.WriteLine("用户名：" + user);
                sw.WriteLine("发送短信内容:" + Content);
                sw.WriteLine("发送手机号码：" + mobileStr);
                sw.WriteLine("发送状态:" + smStatues);
                sw.WriteLine("发送时间：" + System.DateTime.Now.ToString());
                sw.Flush();
                sw.Close();
                fs.Close();
                flag = Constant.okStr;
            }
            catch
            {
                // The catch repeats the same write with a freshly computed name. If that second
                // attempt fails, its exception leaves the method.
                datestr = fileLocation.getRootlogFile() + "\\log\\" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
                string datestr1 = datestr + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + ".txt";
                fs = new System.IO.FileStream(datestr1, System.IO.FileMode.Create);
                sw = new System.IO.StreamWriter(fs);

                //开始写入
                sw.WriteLine("用户名：" + user);
                sw.WriteLine("发送短信内容:" + Content);
                sw.WriteLine("发送手机号码：" + mobileStr);
                sw.WriteLine("发送状态:" + smStatues);
                sw.WriteLine("发送时间：" + System.DateTime.Now.ToString());
                sw.Flush();
                sw.Close();
                fs.Close();
                flag = Constant.okStr;
            }
            return flag;
        }


        public static string ClearSMBox(string boxName)
        {

            string flag = "";
            try
            {
                // Every row of boxName is deleted. No side-table rows are touched.
                string strsql = " delete from  " + boxName;
                string row = DbConnect.delData(strsql);
                // row is the string returned by DbConnect.delData and is inserted into the message
                // as given.
                flag = "删除完毕！共删除" + row + "条";


            }
            catch (Exception)
            {

                flag = "系统异常！\r\n删除失败，请重新操作！";
            }
            return flag;
        }

        public static DataTable getImportSMDT(string boxName)
        {
            // The inner join gives one output row per recipient, so a message with three numbers
            // appears three times.
            string sql = "SELECT b.MobilePhone as 手机号码, a.SmsContent as 短信内容,a.SendTime as 发送时间,a.AtTime as 定时时间 from ";

            sql += boxName + " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign";

            DataTable dtt = DbConnect.gettable(sql);

            DataTable dt = new DataTable();
            dt.Columns.Add("姓名");
            dt.Columns.Add("手机号码");
            dt.Columns.Add("短信内容");
            dt.Columns.Add("发送时间");
            dt.Columns.Add("定时时间");

            // Only the inbox result is rebuilt with a name column. Any other box returns the raw
            // join, which has no 姓名 column.
            if (boxName == "JXT_SMInBox")
            {
                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    string phone = dtt.Rows[i][0].ToString();

                    // A leading 86 is removed, so a number written as 86 followed by 11 digits
                    // keeps just those 11 digits.
                    bool isnumber = phone.StartsWith("86");

                    if (isnumber)
                    {
                        phone = phone.Substring(2);
                    }




                    //获取姓名
                    string clientname = DbConnect.getTelPhone("select ClientName from JXT_ClientInfo where MobilePhone like '%" + EscapeSql(phone) + "%'");

                    DataRow dtrow = dt.NewRow();

                    dtrow["姓名"] = clientname;
                    dtrow["手机号码"] = phone;
                    dtrow["短信内容"] = dtt.Rows[i][1].ToString();

                    // Times are stored as text from ToString(), so they follow the current
                    // culture's date format.
                    dtrow["发送时间"] = dtt.Rows[i][2].ToString();
                    dtrow["定时时间"] = dtt.Rows[i][3].ToString();
                    dt.Rows.Add(dtrow);
                }
                return dt;
            }
            else
            {
                return dtt;
            }

        }

        public static DataTable getImportTimeSM(string boxName, DateTime dtFrom, DateTime dtTo)
        {
            string sql = "SELECT b.MobilePhone as 手机号码, a.SmsContent as 短信内容,a.SendTime as 发送时间";

            // The dates are placed between # delimiters using DateTime's default culture-formatted
            // string. BETWEEN includes both ends, so rows at exactly dtFrom or dtTo are included.
            sql += " from " + boxName + " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.SendTime between #" + dtFrom + "#and #" + dtTo + "#";

            DataTable dtt = DbConnect.gettable(sql);

            // The rebuilt table has no 定时时间 column, because this query does not select AtTime.
            DataTable dt = new DataTable();
            dt.Columns.Add("姓名");
            dt.Columns.Add("手机号码");
            dt.Columns.Add("短信内容");
            dt.Columns.Add("发送时间");

            if (boxName == "JXT_SMInBox")
            {
                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    string phone = dtt.Rows[i][0].ToString();

                    // The prefix stripping and name lookup follow the same rules as in
                    // getImportSMDT.
                    bool isnumber = phone.StartsWith("86");

                    if (isnumber)
                    {
                        phone = phone.Substring(2);
                    }




                    //获取姓名
                    string clientname = DbConnect.getTelPhone("select ClientName from JXT_ClientInfo where MobilePhone like '%" + EscapeSql(phone) + "%'");

                    DataRow dtrow = dt.NewRow();

                    dtrow["姓名"] = clientname;
                    dtrow["手机号码"] = phone;
                    dtrow["短信内容"] = dtt.Rows[i][1].ToString();

                    dtrow["发送时间"] = dtt.Rows[i][2].ToString();

                    dt.Rows.Add(dtrow);
                }
                return dt;
            }
            else
            {
                return dtt;
            }

        }

        public static void ImportSM(DataTable dt, string path)
        {
            // The table is written to path by NoteImport.SaveExcel, and the popup reports the row
            // count of dt.
            NoteImport.SaveExcel(dt, "", path, "sheet1");
            PopupTip.tipOK("导出记录完毕！共导出" + dt.Rows.Count.ToString() + "条记录！");
        }


        public static void ImportTimeSM(string pid, string path, string boxName)
        {
        }

        public static void ImportPerSMNew(System.Collections.ArrayList pid, string path, string boxName)
        {
            // totaldt starts with no columns and receives its schema from the first query.
            DataTable totaldt = new DataTable();

            DataTable dtemp1 = new DataTable();

            try
            {
                //合并第一个数据集
                string sql1 = "SELECT b.MobilePhone as 手机号码, a.SmsContent as 短信内容,a.SendTime as 发送时间,a.AtTime as 定时时间 from ";
                // pid[0] is read before the loop, so an empty list throws here. The empty catch
                // then leaves totaldt with no columns and no rows, and an empty sheet is still
                // saved.
                sql1 += boxName + " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.ViceTableSign='" + EscapeSql(pid[0]) + "' ";
                dtemp1 = DbConnect.gettable(sql1);
                // Clone copies only the schema, and Merge then adds the rows, so totaldt begins as
                // a copy of the first result.
                totaldt = dtemp1.Clone();
                totaldt.Merge(dtemp1);

                // Each further sign is queried separately and merged in. If any query throws, the
                // rows gathered so far are still exported.
                for (int i = 1; i < pid.Count; i++)
                {
                    //合并数据集
                    string sql = "SELECT b.MobilePhone as 手机号码, a.SmsContent as 短信内容,a.SendTime as 发送时间,a.AtTime as 定时时间 from ";
                    sql += boxName + " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.ViceTableSign='" + EscapeSql(pid[i]) + "' ";
                    dtemp1 = DbConnect.gettable(sql);
                    totaldt.Merge(dtemp1);
                }
            }
            catch
            {

            }
            // The export and the popup run even when the catch swallowed an error.
            NoteImport.SaveExcel(totaldt, "", path, "sheet1");

            PopupTip.tipOK("导出记录完毕！共导出" + totaldt.Rows.Count.ToString() + "条记录！");
        }


        public static void ImportPerSMInNew(System.Collections.ArrayList pid, string path, string boxName)
        {
            DataTable totaldt = new DataTable();

            DataTable dtemp1 = new DataTable();

            // dt is the output table. It adds the 姓名 column in front of the four joined columns.
            DataTable dt = new DataTable();
            dt.Columns.Add("姓名");
            dt.Columns.Add("手机号码");
            dt.Columns.Add("短信内容");
            dt.Columns.Add("发送时间");
            dt.Columns.Add("定时时间");

            try
            {
                //合并第一个数据集
                string sql1 = "SELECT b.MobilePhone as 手机号码, a.SmsContent as 短信内容,a.SendTime as 发送时间,a.AtTime as 定时时间 from ";
                sql1 += boxName + " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.ViceTableSign='" + EscapeSql(pid[0]) + "' ";
                dtemp1 = DbConnect.gettable(sql1);
                totaldt = dtemp1.Clone();
                totaldt.Merge(dtemp1);

                for (int i = 1; i < pid.Count; i++)
                {
                    //合并数据集
                    string sql = "SELECT b.MobilePhone as 手机号码, a.SmsContent as 短信内容,a.SendTime as 发送时间, a.AtTime as 定时时间 from ";
                    sql += boxName + " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.ViceTableSign='" + EscapeSql(pid[i]) + "' ";
                    dtemp1 = DbConnect.gettable(sql);
                    totaldt.Merge(dtemp1);
                }
            }
            catch
            {

            }


            // This loop reads the merged rows by position: 0 phone, 1 content, 2 send time, 3
            // scheduled time, which follows the SELECT order.
            for (int i = 0; i < totaldt.Rows.Count; i++)
            {
                string phone = totaldt.Rows[i][0].ToString();

                bool isnumber = phone.StartsWith("86");

                if (isnumber)
                {
                    phone = phone.Substring(2);
                }




                //获取姓名
                string clientname = DbConnect.getTelPhone("select ClientName from JXT_ClientInfo where MobilePhone like '%" + EscapeSql(phone) + "%'");

                DataRow dtrow = dt.NewRow();

                dtrow["姓名"] = clientname;
                dtrow["手机号码"] = phone;
                dtrow["短信内容"] = totaldt.Rows[i][1].ToString();

                dtrow["发送时间"] = totaldt.Rows[i][2].ToString();
                dtrow["定时时间"] = totaldt.Rows[i][3].ToString();
                dt.Rows.Add(dtrow);
            }
            NoteImport.SaveExcel(dt, "", path, "sheet1");

            // The count shown is taken from totaldt, which holds the same number of rows as dt.
            PopupTip.tipOK("导出记录完毕！共导出" + totaldt.Rows.Count.ToString() + "条记录！");
        }


        /// <summary>
        /// 导出单条彩信：记录存为 folder 下的 Excel，彩信文件留在 unzipDir
        /// </summary>
        public static void ImportPerMM(string viceTableSign, string folder, string boxName, string unzipDir)
        {
            // Both lists get exactly one element, so ImportPerMMmany pairs the single sign with
            // the single directory at index 0, and the file name ends in 1.
            System.Collections.ArrayList vts = new System.Collections.ArrayList();
            vts.Add(viceTableSign);
            System.Collections.ArrayList dirs = new System.Collections.ArrayList();
            dirs.Add(unzipDir);
            ImportPerMMmany(vts, folder, boxName, dirs);
        }

        /// <summary>
        /// 导出多条彩信。vtsList 与 unzipDirs 一一对应；Excel 以文件夹名+信箱名+信息条数命名，
        /// 每行的"彩信文件"列是该条彩信解压后的目录
        /// </summary>
        public static void ImportPerMMmany(System.Collections.ArrayList vtsList, string folder, string boxName, System.Collections.ArrayList unzipDirs)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("手机号码");
            dt.Columns.Add("彩信标题");
            dt.Columns.Add("发送时间");
            dt.Columns.Add("定时时间");
            dt.Columns.Add("彩信文件");
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            // The sign is passed as a positional ? parameter. boxName is concatenated as the table
            // name.
            cmd.CommandText = "SELECT b.MobilePhone, a.MsTitle, a.SendTime, a.AtTime from " + boxName +
                " a INNER JOIN JXT_ViceTableRecord b on a.ViceTableSign=b.ViceTableSign where a.ViceTableSign=?";
            conn.Open();
            try
            {
                for (int i = 0; i < vtsList.Count; i++)
                {
                    // Parameters are cleared on each pass, so the one ? always binds to the
                    // current sign.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vtsList[i].ToString();
                    // The reader is closed before the next execute, because this single connection
                    // is reused for every sign.
                    OleDbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // unzipDirs is read at the same index as vtsList, so it needs at least as
                        // many entries. Every recipient row of one message gets that message's
                        // directory, and trailing spaces are removed from the title.
                        dt.Rows.Add(dr[0].ToString(), dr[1].ToString().TrimEnd(), dr[2].ToString(), dr[3].ToString(), unzipDirs[i].ToString());
                    }
                    dr.Close();
                }
            }
            finally
            {
                // There is no catch, so a query error leaves the method after the connection is
                // closed, and no file is written.
                conn.Close();
            }
            // Trailing slashes are removed first, then the text after the last separator is taken.
            // For C:\exp\mms the name is mms, and with two signs and box B the file becomes
            // C:\exp\mms\mmsB2.xls. A folder with no separator uses the whole string.
            string folderName = folder.Substring(folder.TrimEnd('\\', '/').LastIndexOfAny(new char[] { '\\', '/' }) + 1).TrimEnd('\\', '/');
            NoteImport.SaveExcelMM(dt, "", folder + "\\" + folderName + boxName + vtsList.Count + ".xls", "sheet1");
            PopupTip.tipOK("导出记录完毕！共导出" + dt.Rows.Count.ToString() + "条记录！");
        }

        public static string addMSsend(string strName, Byte[] bt, string mobilePhones, string boxName, string atTime, string standardTime)
        {
            string flag = "";
            string[] arr = gettelArray(mobilePhones);
            // The result is the new sign, or an error text that names boxName.
            flag = AddMSSended(strName, bt, arr, boxName, atTime, standardTime);
            return flag;
        }

        /// <summary>
        /// MMS counterpart of AddSended: one row with title and bytes under a new GUID, plus one
        /// recipient row per non-empty number, without a transaction. It returns the GUID on
        /// success.
        /// </summary>
        public static string AddMSSended(string strName, Byte[] bt, string[] mobilePhone, string boxName, string atTime, string standardTime)
        {
            string flag = "";
            string vsign = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = new OleDbCommand();

            try
            {
                vsign = System.Guid.NewGuid().ToString(); //序列
                oledbcmd.Connection = oledbcon;
                //sql 语句
                string MoveInNoteBox = "";
                // Only an exact empty string drops AtTime. A null standardTime takes the AtTime
                // branch and binds null.
                if (standardTime == "")
                    MoveInNoteBox = "insert into " + boxName + "(MsTitle,ArticleCount,SmsContent,SendTime,ViceTableSign )" +
                      "values(@MsTitle,@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";
                else
                    MoveInNoteBox = "insert into " + boxName + "(MsTitle,ArticleCount,SmsContent,SendTime,ViceTableSign,AtTime )" +
                      "values(@MsTitle,@ArticleCount,@SmsContent,@SendTime,@ViceTableSign,@AtTime) ";

                //打开

                oledbcon.Open();
                oledbcmd.CommandText = MoveInNoteBox;
                if (standardTime == "")
                {
                    oledbcmd.Parameters.Add("@MsTitle", OleDbType.VarChar).Value = strName;
                    // ArticleCount counts every entry of mobilePhone, including empty entries
                    // skipped in the loop below.
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = mobilePhone.Length.ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.Binary).Value = bt;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vsign;
                }
                else
                {
                    oledbcmd.Parameters.Add("@MsTitle", OleDbType.VarChar).Value = strName;
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = mobilePhone.Length.ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.Binary).Value = bt;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = vsign;
                    // standardTime is bound as a string to the Date parameter, unlike AddSended,
                    // which parses it first.
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = standardTime;
                }
                oledbcmd.ExecuteNonQuery();

                //插入副本表
                string tablesql = "insert into  JXT_ViceTableRecord (ViceTableSign,MobilePhone) values('"
                                + vsign + "','";
                // Empty entries are skipped, as in AddSended.
                for (int i = 0; i < mobilePhone.Length; i++)
                {
                    //如果目标地址为空就跳过
                    if (mobilePhone[i] == "")
                    {
                        ;
                    }
                    else
                    {
                        string strtelold = EscapeSql(mobilePhone[i]) + "') ";
                        string strtelnew = tablesql + strtelold;
                        oledbcmd.CommandText = strtelnew;
                        oledbcmd.ExecuteNonQuery();
                    }
                }
                flag = vsign;

            }
            catch (Exception exp)
            {
                string str1 = "（AddSended）插入" + boxName + "异常";

                NoteImport.WriteErrLog(str1, exp);
                // The return value is fixed text rather than Constant.sysException, and the error
                // is logged but not shown in a popup.
                flag = "（AddSended）插入" + boxName + "异常";
            }
            finally
            {
                oledbcon.Close();
                oledbcon = null;
            }

            return flag;
        }


        /// <summary>
        /// 将马上发送的彩信记录马上写入已发送箱，同时从未发送箱删除
        /// </summary>
        public static string AddandDelMMS(string boxName, string viceTableSign, Byte[] bt)
        {
            // Copies one JXT_MMOutBox row for the sign into boxName with SendTime set to now, then
            // deletes the outbox row.
            string flag = "";
            OleDbConnection oledbcon = DbConnect.getConnection();
            OleDbCommand oledbcmd = oledbcon.CreateCommand();

            try
            {
                //查出数据
                string strSql = "SELECT MsTitle,ArticleCount,SmsContent,AtTime FROM JXT_MMOutBox where ViceTableSign='" + EscapeSql(viceTableSign) + "' ";

                DataTable dataTable = DbConnect.gettable(strSql);
                string InsertSql = "";
                // Column 3 is AtTime. A database null turns into "" through ToString() and selects
                // the statement without AtTime.
                if (dataTable.Rows[0][3].ToString() != "" && dataTable.Rows[0][3].ToString() != null)
                    InsertSql = "insert into " + boxName + "(MsTitle,ArticleCount,SmsContent,SendTime,AtTime,ViceTableSign )" +
                         "values(@MsTitle,@ArticleCount,@SmsContent,@SendTime,@AtTime,@ViceTableSign)";

                else
                    InsertSql = "insert into " + boxName + "(MsTitle,ArticleCount,SmsContent,SendTime,ViceTableSign )" +
             "values(@MsTitle,@ArticleCount,@SmsContent,@SendTime,@ViceTableSign) ";
                //打开

                oledbcon.Open();

                //插入数据
                oledbcmd.CommandText = InsertSql;
                if (dataTable.Rows[0][3].ToString() != "" && dataTable.Rows[0][3].ToString() != null)
                {
                    oledbcmd.Parameters.Add("@MsTitle", OleDbType.VarChar).Value = dataTable.Rows[0][0].ToString();
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = dataTable.Rows[0][1].ToString();
                    // The body bound here is the caller's bt. The SmsContent value read from the
                    // outbox is not used.
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.Binary).Value = bt;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    // AtTime is parsed with Convert.ToDateTime from its ToString() text, which
                    // depends on the current culture handling that text both ways.
                    oledbcmd.Parameters.Add("@AtTime", OleDbType.Date).Value = Convert.ToDateTime(dataTable.Rows[0][3].ToString());
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = viceTableSign;
                }
                else
                {
                    oledbcmd.Parameters.Add("@MsTitle", OleDbType.VarChar).Value = dataTable.Rows[0][0].ToString();
                    oledbcmd.Parameters.Add("@ArticleCount", OleDbType.Integer).Value = dataTable.Rows[0][1].ToString();
                    oledbcmd.Parameters.Add("@SmsContent", OleDbType.Binary).Value = bt;
                    oledbcmd.Parameters.Add("@SendTime", OleDbType.Date).Value = GetTime.DataTimeNow();
                    oledbcmd.Parameters.Add("@ViceTableSign", OleDbType.VarChar).Value = viceTableSign;

                }


                // The insert runs before the delete, on one connection without a transaction.
                oledbcmd.ExecuteNonQuery();

                //删除发送箱
                string strsql = "delete FROM JXT_MMOutBox where ViceTableSign='" + EscapeSql(viceTableSign) + "' ";
                oledbcmd.CommandText = strsql;
                oledbcmd.ExecuteNonQuery();
                flag = Constant.okStr;

            }
            catch (Exception exp)
            {
                string str1 = "（AddandDelMMS方法）插入" + boxName + "异常";
                NoteImport.WriteErrLog(str1, exp);
                // A failure is logged with the exception and returns fixed text that names
                // boxName. Nothing is shown to the user.
                flag = "（AddandDelMMS方法）插入" + boxName + "异常";
            }
            finally
            {
                oledbcon.Close();
                oledbcon = null;
            }

            return flag;
        }


        #region 长短信息日志记录，2010-10-8增加

        /// <summary>
        /// 写日志记录，使用对象：收发箱模块，此接口可以调用记发送短信息状态。
        /// </summary>
        /// <param name="loginfo">记录信息</param>
        public static string WriteLog(string loginfo)
        {
            string flag = "";
            string datestr = "";
            System.IO.StreamWriter file = null;
            // Records from one day share one file, named writeLog plus unpadded year, month and
            // day.
            datestr = fileLocation.getRootlogFile() + "\\log\\writeLog" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + ".txt";
            // AppendText creates the file if it is missing. It runs outside the try, so a failure
            // to open it leaves the method as an exception.
            file = System.IO.File.AppendText(datestr);
            try
            {
                // The timestamp shows fractions of a second after a colon, matching the pattern
                // string.
                string logtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff");
                file.WriteLine("----------------------------------------------------------------------");
                file.WriteLine(loginfo);
                file.WriteLine("记录时间:" + logtime);
                flag = Constant.okStr;
            }
            catch (Exception exp)
            {
                // If writing fails, the same writer is used to record the exception, and the
                // method returns Constant.error.
                file.WriteLine("日志记录异常:" + exp);
                flag = Constant.error;
            }
            finally
            {

                // The buffered text reaches the file only through this Flush and Close, which run
                // on both paths.
                file.Flush();
                file.Close();

            }

            return flag;
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Convert.ToString turns a null into an empty string, and each single quote is
            // doubled, so a'b becomes a''b and can sit inside a quoted SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
