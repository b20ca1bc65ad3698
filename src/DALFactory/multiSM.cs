/*
 * Saves one outgoing message and its recipient as two linked rows. The message goes into the table
 * named by boxName and the recipient's phone into JXT_ViceTableRecord, both through one command in
 * one transaction. It returns Constant.okStr after commit, or "系统异常！" after a rollback.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.DALFactory
{
    class multiSM
    {
         /// <summary>
       /// 新增多人发送短信
       /// </summary>
       /// <param name="msTitle"></param>
       /// <param name="msContent"></param>
       /// <param name="mobilePhone"></param>
       /// <param name="boxName"></param>
       /// <param name="atTime"></param>
       /// <returns></returns>
        public static  string AddMMSended(String msTitle ,String msContent, String mobilePhone, string boxName, String atTime)
        {
            string aa = "";
            OleDbConnection tconn = DALFactory.DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            try
            {
                // A fresh GUID goes into ViceTableSign in both tables. This is what links the
                // message row in boxName to its IXLETOR_ViceTableRecord row.
                System.Guid guid = System.Guid.NewGuid();
                string guidtxt = guid.ToString();
                cmd.Connection = tconn;
                tconn.Open();
                string strSql1 = "";
                cmd.Transaction = tconn.BeginTransaction();

                // With no atTime, the SendTime column is left out of the insert. An atTime that
                // Convert.ToDateTime cannot parse throws, which rolls back and returns the error
                // text.
                if (atTime != null && atTime != "")
                {
                    DateTime sendTime = System.Convert.ToDateTime(atTime);
                    // OleDb binds ? placeholders by position, not by name, so the parameters must
                    // be added in column order.
                    strSql1 = "insert into " + boxName + "(ArticleCount,SmsTitle,SmsContent,SendTime,ViceTableSign )values(1,?,?,?,?) ";
                    // A null title or content is stored as an empty string instead of being passed
                    // as null.
                    cmd.Parameters.AddWithValue("@SmsTitle", msTitle ?? "");
                    cmd.Parameters.AddWithValue("@SmsContent", msContent ?? "");
                    cmd.Parameters.Add("@SendTime", OleDbType.Date).Value = sendTime;
                    cmd.Parameters.AddWithValue("@ViceTableSign", guidtxt);
                }
                else
                {
                    strSql1 = "insert into " + boxName + "(ArticleCount,SmsTitle,SmsContent ,ViceTableSign )values(1,?,?,?) ";
                    cmd.Parameters.AddWithValue("@SmsTitle", msTitle ?? "");
                    cmd.Parameters.AddWithValue("@SmsContent", msContent ?? "");
                    cmd.Parameters.AddWithValue("@ViceTableSign", guidtxt);
                }
                cmd.CommandText = strSql1;
               
                cmd.ExecuteNonQuery();

                string strSql2 = "insert into  JXT_ViceTableRecord (ViceTableSign,MobilePhone) values(?,?) ";
                // The command is reused for the second insert, so the first insert's parameters
                // are cleared to keep the two positional lists from mixing.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ViceTableSign", guidtxt);
                cmd.Parameters.AddWithValue("@MobilePhone", mobilePhone ?? "");
                cmd.CommandText = strSql2;
               
                cmd.ExecuteNonQuery();

                //////提交事务
                cmd.Transaction.Commit();
                tconn.Close();

                aa = IXLETOR.Business.Constant.okStr;
            }
            catch (Exception ex)
            {
                // Transaction is null when Open or BeginTransaction failed, and then there is
                // nothing to roll back.
                if (cmd.Transaction != null)
                    cmd.Transaction.Rollback();
                aa = "系统异常！";
            }
            return aa;
        }
    }
}
