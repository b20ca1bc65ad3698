/*
 * Fills a grid with the messages recorded under one ViceTableSign, joining a detail table with
 * JXT_ViceTableRecord to pair each phone number with its content and send time. It also shows the
 * row count in a label and the first row's content in a text box. searchTel narrows the same query
 * to one phone number.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using IXLETOR.Business;
using System.Data;
using System.Drawing;
using IXLETOR.WinForm;

namespace IXLETOR.DALFactory
{
    class smsIndetail
    {
       public static void loadTel(string ViceTableSign,DataGridView dgv,string tName,Label lbinfo,TextBox tbcontent)
       {

            // tName names the detail table and is placed in the FROM clause as given. Only the two
            // string values pass through sqlText.
            string sql = " SELECT b.MobilePhone as 手机号码,a.SmsContent as 短信内容  ,a.sendTime as 发送时间 from "
                + tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign  and b.ViceTableSign='"
                + sqlText(ViceTableSign) + "'";
            DataTable dt = DbConnect.gettable(sql);
            
            lbinfo.Text = "手机号码：共" + dt.Rows.Count.ToString() + "个。";
            dgv.DataSource = dt;
            dgv.DefaultCellStyle.BackColor = Color.White;
            // Column 1 is the content column, widened to fit long messages.
            dgv.Columns[1].Width = 490;
            if (dt.Rows.Count > 0)
                tbcontent.Text = dt.Rows[0][1].ToString();
        }

       public static void searchTel(string ViceTableSign, DataGridView dgv, string tName, Label lbinfo, TextBox tbcontent,string tel)
       {
           string sql = " SELECT b.MobilePhone as 手机号码,a.SmsContent as 短信内容  ,a.sendTime as 发送时间 from "
               + tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign  and b.ViceTableSign='"
               + sqlText(ViceTableSign) + "'and b.MobilePhone='"
               +sqlText(tel)+"'";
           DataTable dt = DbConnect.gettable(sql);
            
           lbinfo.Text = "手机号码：共" + dt.Rows.Count.ToString() + "个。";
           dgv.DataSource = dt;
           dgv.Columns[1].Width = 500;
           if (dt.Rows.Count > 0)
               tbcontent.Text = dt.Rows[0][1].ToString();
           
       }

       private static string sqlText(string value)
       {
           if (value == null)
               return "";
           // Doubles each single quote so the value stays inside its SQL literal: O'Neil becomes
           // O''Neil. Null becomes an empty literal.
           return value.Replace("'", "''");
       }


    }
}
