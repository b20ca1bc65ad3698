/*
 * Reads, edits and deletes rows of the JXT_SMSTemplate table through an OleDb connection from
 * DbConnect.getConnection, and each method opens and closes its own connection. smTpDt runs the
 * shared query that the ListView, DataGridView and ComboBox loaders bind or copy into controls.
 * saveSmsTp and setDefaultTp clear IsDefault on every row before marking one row. Database errors
 * show a PopupTip message or are dropped instead of being thrown. getTpCon returns a template's
 * content wrapped in 【】 brackets.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace IXLETOR.DALFactory
{
    class smsTemplate
    {
        /// <summary>
        /// Returns the table with four columns in fixed positions: TID, the aliased title,
        /// TemplateCon and the aliased default flag. The loaders below read these columns by index,
        /// so reordering the SELECT changes what they show. If anything throws, an error tip is
        /// shown and the empty table is returned, not null.
        /// </summary>
        public static DataTable smTpDt()
        {
            DataTable dt = new DataTable();
            OleDbConnection conn = DbConnect.getConnection();
            try
            {
                string sql = "SELECT TID,TemplateTitle as  短信签名,TemplateCon,IsDefault as 默认  FROM JXT_SMSTemplate order by IsDefault ";
                OleDbCommand objCommand = new OleDbCommand(sql, conn);
                System.Data.OleDb.OleDbDataAdapter apt = new System.Data.OleDb.OleDbDataAdapter(objCommand);
                conn.Open();
                apt.Fill(dt);
                conn.Close();
             }
            catch (Exception ex)
            {
                PopupTip.tipError("系统异常！");
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        public static void loadSmsTp(ListView lv)
        {
            DataTable dt = DALFactory.smsTemplate.smTpDt();
            if (dt == null) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Index 1 is the aliased title column, so each list item shows a template's title
                // only.
                ListViewItem li = new ListViewItem(dt.Rows[i][1].ToString());
                lv.Items.Add(li);
            }
        }

        public static void loadSmsTpDgv(DataGridView dgv)
        {
            DataTable dt = DALFactory.smsTemplate.smTpDt();
            if (dt == null) return;
            dgv.DataSource = dt;
            // Columns 0 and 2 (TID and TemplateCon) are hidden, so the grid shows only the title
            // and the default flag.
            dgv.Columns[0].Visible = false;
            dgv.Columns[1].Width = 191;
            dgv.Columns[2].Visible = false;
            dgv.Columns[3].Width = 60;
        }

        public static void loadSmsTpList(ComboBox cmb)
        {
            DataTable dt = DALFactory.smsTemplate.smTpDt();
            if (dt == null) return;
            cmb.DataSource = dt;
            // With TID as ValueMember, SelectedValue yields the id that delTp, setDefaultTp and
            // getTpCon expect. DisplayMember must match the alias in smTpDt's SELECT exactly.
            cmb.ValueMember = "TID";
            cmb.DisplayMember = "短信签名";
        }

        /// <summary>
        /// isModify chooses between an update of the row with tid and an insert, and the insert
        /// ignores tid. Null strings are sent as empty strings.
        /// </summary>
        public static void saveSmsTp(string name, string conTp, bool isDefault, bool isModify, string tid)
        {
            OleDbConnection conn = DbConnect.getConnection();
            try
            {
                conn.Open();
                // The default flag is cleared on every row before the insert or update, so the row
                // saved here becomes the only row marked default.
                if (isDefault)
                {
                    string uptSQL = "update JXT_SMSTemplate set IsDefault=false ";
                    OleDbCommand com0 = new OleDbCommand(uptSQL, conn);
                    com0.ExecuteNonQuery();
                }
                if (isModify)
                {
                    string sql1 = "update JXT_SMSTemplate set TemplateTitle=?,TemplateCon=?,IsDefault=? where TID=?";
                    OleDbCommand com1 = new OleDbCommand(sql1, conn);
                    // OleDb binds '?' placeholders by position, not by name, so these calls must
                    // stay in the same order as the columns in sql1, with TID last.
                    com1.Parameters.AddWithValue("?", name ?? "");
                    com1.Parameters.AddWithValue("?", conTp ?? "");
                    com1.Parameters.AddWithValue("?", isDefault);
                    com1.Parameters.AddWithValue("?", tid ?? "");
                    int n1 = com1.ExecuteNonQuery();
                    if (n1 > 0)
                        PopupTip.tipOK("修改成功！");
                    else
                        PopupTip.tipError("修改失败！");
                }
                else
                {
                    string sql = @"insert into JXT_SMSTemplate( TemplateTitle,TemplateCon,IsDefault)values(?,?,?) ";
                    OleDbCommand com = new OleDbCommand(sql, conn);
                    com.Parameters.AddWithValue("?", name ?? "");
                    com.Parameters.AddWithValue("?", conTp ?? "");
                    com.Parameters.AddWithValue("?", isDefault);
                    int n = com.ExecuteNonQuery();
                    // Closing here lets the result tip show after the connection is released. The
                    // finally block's second Close on an already closed connection does nothing.
                    conn.Close();
                    if (n == 0)
                        PopupTip.tipError("保存失败！");
                    else
                        PopupTip.tipOK("保存成功！");
                }
               
            }
            catch (Exception e)
            {
                PopupTip.tipError("系统异常！");
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Rows affected is 0 when no row has this TID, so a missing id shows the failure tip
        /// rather than throwing.
        /// </summary>
        public static void delTp(string TID)
        {
            OleDbConnection conn = DbConnect.getConnection();
            try
            {
                string sql1 = "delete FROM JXT_SMSTemplate where TID= ?";
                OleDbCommand com1 = new OleDbCommand(sql1, conn);
                com1.Parameters.AddWithValue("?", TID ?? "");
                conn.Open();
                int n = com1.ExecuteNonQuery();
                if (n > 0)
                    PopupTip.tipOK ("已删除！");
                else
                    PopupTip.tipError("删除失败！");
                conn.Close();
            }
            catch (Exception ex)
            {
                PopupTip.tipError("系统异常！");
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Both updates run on one open connection: first every row's flag is cleared, then only
        /// the given TID is set. Any exception is caught with no tip shown.
        /// </summary>
        public static void setDefaultTp(string TID)
        {
            OleDbConnection conn = DbConnect.getConnection();
            try
            {
                conn.Open();
                string uptSQL = "update JXT_SMSTemplate set IsDefault=false ";
                OleDbCommand com0 = new OleDbCommand(uptSQL, conn);
                com0.ExecuteNonQuery();

                string sql1 = "update JXT_SMSTemplate set IsDefault=true where TID= ?";
                OleDbCommand com1 = new OleDbCommand(sql1, conn);
                com1.Parameters.AddWithValue("?", TID ?? "");
                int n = com1.ExecuteNonQuery();
                if (n > 0)
                    PopupTip.tipOK ("设置默认项成功！");
                else
                    PopupTip.tipError("设置默认项失败！");
            }
            catch 
            {
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }


        /// <summary>
        /// Reads only the first matching row. If none matches or the query throws, tpDf stays empty
        /// and the result is "【】". For content "abc" the result is "【abc】".
        /// </summary>
        public static string getTpCon(string TID)
        {
            OleDbConnection conn = DbConnect.getConnection();
            string tpDf = "";
            string tpCon = "";
            try
            {
                conn.Open();
                string strSQL = "SELECT TemplateCon from JXT_SMSTemplate  where TID= ?";
                OleDbCommand cmd = new OleDbCommand(strSQL, conn);
                cmd.Parameters.AddWithValue("?", TID ?? "");
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    tpDf = dr[0].ToString();
                }
            }
            catch
            {
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            tpCon = "【" + tpDf +"】";
            return tpCon;

        }
    }
}
