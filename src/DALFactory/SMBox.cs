/*
 * Static helpers fill WinForms controls with data from the short-message and multimedia-message
 * box tables, read over OleDb. The tree loaders put one node per box table under an account root.
 * They tag each node with its table name and bind a combo box to the same table names plus an
 * "All" entry. The first-page loaders take a table name, count its rows to size the page label and
 * page selector, and bind the first page to a grid. The page methods then query a later page and
 * rebuild the label from the text after its '/', so a first-page load must run before any paging
 * call. Search methods filter by keyword and send-time range, merging several box tables when
 * given "All". The delete methods remove every row carrying the given ViceTableSign values, inside
 * transactions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Drawing;
using System.Globalization;

namespace IXLETOR.DALFactory {
    /// <summary>
    /// Has only static methods and no fields, so each call works only from its arguments, the
    /// database behind DbConnect and the account name held in JLogin.
    /// </summary>
    class SMBox {

        /// <summary>
        /// Rebuilds the short-message box tree and the box selector together, so tree node Tags and
        /// combo values hold the same table names.
        /// </summary>
        public static void loadSmTree(TreeView tv, ImageList mlist, ComboBox cmb)
        {
            // Clearing first lets the method be called again to refresh counts; it also makes the
            // account node Nodes[0], which callers such as loadMmTree2 index directly.
            tv.Nodes.Clear();
            // The selector table has two string columns: Name holds the value the code works with
            // (a table name, or "All") and BoxName holds the text shown.
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add("Name", Type.GetType("System.String"));
            dc = dt.Columns.Add("BoxName", Type.GetType("System.String"));
            DataRow dr;
            DataRow newdr = dt.NewRow();
            // "All" is the value SearchSmData tests for to search every short-message box at once,
            // so this row must keep that exact Name.
            newdr["Name"] = "All";
            newdr["BoxName"] = "全部";
            dt.Rows.Add(newdr);

            // The image list is configured and attached before any node is added, because each
            // node below picks its icon by index into this list.
            mlist.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            mlist.TransparentColor = Color.White;
            tv.ImageList = mlist;
            TreeNode node = new TreeNode(IXLETOR.WinForm.JLogin.accountName);
            node.SelectedImageIndex = 0;
            
            tv.Nodes.Add(node);

            TreeNode childNode = new TreeNode();

            // The label is the box's display name followed by its row count in 【】, for example
            // SMIn_NAME + "【12】" when the count query yields 12. Each box issues its own count
            // query, so one tree load makes five database round trips.
            childNode.Text = IXLETOR.Business.Constant.SMIn_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.SMIn) + "】";
            // The Tag carries the table name, not the display text, so a handler can pass the
            // selected node's Tag straight to the data loaders below.
            childNode.Tag = IXLETOR.Business.Constant.SMIn;
            childNode.SelectedImageIndex = 1;
            childNode.ImageIndex = 1;
            node.Nodes.Add(childNode);
            // A matching selector row is added for each node, in the same order as the tree.
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.SMIn;
            dr["BoxName"] = IXLETOR.Business.Constant.SMIn_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.SMDRAFT_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.SMDRAFT) + "】";
            childNode.Tag = IXLETOR.Business.Constant.SMDRAFT;
            childNode.SelectedImageIndex = 2;
            childNode.ImageIndex = 2;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.SMDRAFT;
            dr["BoxName"] = IXLETOR.Business.Constant.SMDRAFT_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.SMOUT_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.SMOUT) + "】";
            childNode.Tag = IXLETOR.Business.Constant.SMOUT;
            childNode.SelectedImageIndex = 3;
            childNode.ImageIndex = 3;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.SMOUT;
            dr["BoxName"] = IXLETOR.Business.Constant.SMOUT_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.SMSent_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.SMSent) + "】";
            childNode.Tag = IXLETOR.Business.Constant.SMSent;
            childNode.SelectedImageIndex = 4;
            childNode.ImageIndex = 4;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.SMSent;
            dr["BoxName"] = IXLETOR.Business.Constant.SMSent_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.SMFAIL_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.SMFAIL) + "】";
            childNode.Tag = IXLETOR.Business.Constant.SMFAIL;
            childNode.SelectedImageIndex = 5;
            childNode.ImageIndex = 5;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.SMFAIL;
            dr["BoxName"] = IXLETOR.Business.Constant.SMFAIL_NAME;
            dt.Rows.Add(dr);

            // Binding happens after all six rows exist; with ValueMember "Name", SelectedValue
            // yields "All" or a table name, while BoxName is the text the user sees.
            cmb.DataSource = dt;
            cmb.DisplayMember = "BoxName";
            cmb.ValueMember = "Name";
            tv.ExpandAll();

        }
        /// <summary>
        /// Same build as loadSmTree over the multimedia box constants: account root, five counted
        /// child nodes tagged with table names, and a selector whose first row is "All".
        /// </summary>
        public static void loadMmTree(TreeView tv, ImageList mlist, ComboBox cmb)
        {
            tv.Nodes.Clear();
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add("Name", Type.GetType("System.String"));
            dc = dt.Columns.Add("BoxName", Type.GetType("System.String"));
            DataRow dr;
            DataRow newdr = dt.NewRow();
            newdr["Name"] = "All";
            newdr["BoxName"] = "全部";
            dt.Rows.Add(newdr);

            mlist.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            mlist.TransparentColor = Color.White;
            tv.ImageList = mlist;
            TreeNode node = new TreeNode(IXLETOR.WinForm.JLogin.accountName);
            node.SelectedImageIndex = 0;
            
            tv.Nodes.Add(node);

            TreeNode childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.MMIn_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.MMIn) + "】";
            childNode.Tag = IXLETOR.Business.Constant.MMIn;
            childNode.SelectedImageIndex = 1;
            childNode.ImageIndex = 1;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.MMIn;
            dr["BoxName"] = IXLETOR.Business.Constant.MMIn_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.MMDRAFT_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.MMDRAFT) + "】";
            childNode.Tag = IXLETOR.Business.Constant.MMDRAFT;
            childNode.SelectedImageIndex = 2;
            childNode.ImageIndex = 2;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.MMDRAFT;
            dr["BoxName"] = IXLETOR.Business.Constant.MMDRAFT_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.MMOUT_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.MMOUT) + "】";
            childNode.Tag = IXLETOR.Business.Constant.MMOUT;
            childNode.SelectedImageIndex = 1;
            childNode.ImageIndex = 1;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.MMOUT;
            dr["BoxName"] = IXLETOR.Business.Constant.MMOUT_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.MMSent_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.MMSent) + "】";
            childNode.Tag = IXLETOR.Business.Constant.MMSent;
            childNode.SelectedImageIndex = 2;
            childNode.ImageIndex = 2;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.MMSent;
            dr["BoxName"] = IXLETOR.Business.Constant.MMSent_NAME;
            dt.Rows.Add(dr);

            childNode = new TreeNode();
            childNode.Text = IXLETOR.Business.Constant.MMFAIL_NAME + "【" +
                DbConnect.getRecordNum("SELECT count(*) FROM " + IXLETOR.Business.Constant.MMFAIL) + "】";
            childNode.Tag = IXLETOR.Business.Constant.MMFAIL;
            childNode.SelectedImageIndex = 3;
            childNode.ImageIndex = 3;
            node.Nodes.Add(childNode);
            dr = dt.NewRow();
            dr["Name"] = IXLETOR.Business.Constant.MMFAIL;
            dr["BoxName"] = IXLETOR.Business.Constant.MMFAIL_NAME;
            dt.Rows.Add(dr);

            cmb.DataSource = dt;
            cmb.DisplayMember = "BoxName";
            cmb.ValueMember = "Name";
            tv.ExpandAll();
        }

        /// <summary>
        /// 彩信箱树，根节点为给定的账户名
        /// </summary>
        public static void loadMmTree2(TreeView tv, ImageList mlist, ComboBox cmb, string accountName)
        {
            // The tree is built first so that Nodes[0] exists; only the root label changes
            // afterward, and the child counts and tags stay as loadMmTree set them.
            loadMmTree(tv, mlist, cmb);
            tv.Nodes[0].Text = accountName;
        }


        //加载短信息到dataGridView
        public static int loadData(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage)
        {
            // The draft table goes to CGloadData, which runs the same query but names the time
            // column 保存时间 instead of 发送时间.
            if (tName == "JXT_SMDraftBox")
            {
                return CGloadData(tName, dgv, lblPage, numPage);
            }
            // An empty table name returns 0 pages and leaves the grid, label and page selector
            // untouched.
            if (tName == "")
            {
                return 0;
            }
            // The SQL is built from pieces: sql3 + sql2 is the count query, and sql1 + sql2 plus
            // an ORDER BY is the first-page query, so both see the same join and filter.
            string sql3 = "select count(*) from  ";
            int cpage = 1;
            int npage = 0;
            int sumplace = 0;
            // The SELECT order fixes the grid column indexes used below: 0 条数, 1 手机号码, 2 content,
            // 3 send time, 4 定时时间, 5 ViceTableSign.
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "   a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                ",a.sendTime as 发送时间,a.AtTime as 定时时间,a.ViceTableSign from ";
            // The subquery picks one MobilePhone per ViceTableSign and keeps only the b rows with
            // that phone. A message sent to several numbers therefore shows one number, not one
            // row for each of its recipient records.
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";
            
            // The connection is opened before the try, so a failure to open goes to the caller
            // with no error popup and without the finally block.
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql3 + sql2;
            conn.Open();
            try {
                OleDbDataReader dataReader = cmd.ExecuteReader();
                int num = 0;
                // A count(*) query returns one row even for an empty table, so this branch runs
                // with num = 0 in that case.
                if (dataReader.HasRows) {
                    //计算总页面数
                    while (dataReader.Read()) {
                        num = int.Parse(dataReader[0].ToString());
                    }
                    // Ceiling division: with pageNum 20 and 45 rows, 45 / 20 = 2 and the remainder
                    // 5 adds one page, giving 3; with 40 rows it stays 2.
                    int n = num / IXLETOR.Business.Constant.pageNum;
                    if (num % IXLETOR.Business.Constant.pageNum != 0)
                        n++;
                    // For zero rows n is 0 and npage keeps its 0, so the label reads "1/0页,共0条记录,"
                    // and the selector maximum becomes 0.
                    if (n != 0)
                        npage = n;
                    // The text is page "/" total, then the record count, then a trailing comma
                    // that the 共计 part appended below follows.
                    lblPage.Text = cpage + "/" + npage + "页,共" + num + "条记录,";
                    numPage.Maximum = decimal.Parse(npage.ToString());
                    // The selector is set to page 1 only when a page exists; otherwise its value
                    // is left for the maximum change to govern.
                    if (npage > 0)
                        numPage.Value = 1;
                }
                dataReader.Close();
                //加载第一页数据到dataGridView
                DataTable dt = DbConnect.gettable(sql1 + sql2 + " order by a.SendTime desc "  );
                dgv.DataSource = dt;
                // Sums ArticleCount over the rows of this page only, skipping empty cells (a
                // DBNull prints as ""); rows holding 2, empty and 3 give 5.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["条数"].ToString() != "")
                    {
                        sumplace += Convert.ToInt32(dt.Rows[i]["条数"]);
                    }
                }
                // The label ends up as, for example, "1/3页,共45条记录,共计5条!", with exactly two commas
                // after the '/' that loadDataPage relies on.
                lblPage.Text = lblPage.Text + "共计" + sumplace + "条!";

                dgv.DefaultCellStyle.BackColor = Color.White;
                // The four sized columns take 80 + 120 + 150 + 150 = 500 pixels, and column 2 gets
                // the grid width minus 530; a 1000-pixel grid leaves it 470.
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = dgv.Width - 530;
                dgv.Columns[3].Width = 150;
                dgv.Columns[4].Width = 150;
                // ViceTableSign stays in the bound table but is hidden, so the grid rows still
                // carry the key of each message group.
                dgv.Columns[5].Visible = false;
                dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            } catch (System.Exception ex) {
                PopupTip.tipError("查询出错.");
            } finally {
                conn.Close();
                conn.Dispose();
            }

            return npage;
        }

        //加载短信息到dataGridView
        public static int CGloadData(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage)
        {
            if (tName == "")
            {
                return 0;
            }
            string sql3 = "select count(*) from  ";
            int cpage = 1;
            int npage = 0;
            int sumplace = 0;
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "   a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                ",a.sendTime as 保存时间,a.AtTime as 定时时间,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";

            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql3 + sql2;
            conn.Open();
            try
            {
                OleDbDataReader dataReader = cmd.ExecuteReader();
                int num = 0;
                if (dataReader.HasRows)
                {
                    //计算总页面数
                    while (dataReader.Read())
                    {
                        num = int.Parse(dataReader[0].ToString());
                    }
                    int n = num / IXLETOR.Business.Constant.pageNum;
                    if (num % IXLETOR.Business.Constant.pageNum != 0)
                        n++;
                    if (n != 0)
                        npage = n;
                    lblPage.Text = cpage + "/" + npage + "页,共" + num + "条记录,";
                    numPage.Maximum = decimal.Parse(npage.ToString());
                    if (npage > 0)
                        numPage.Value = 1;
                }
                dataReader.Close();
                //加载第一页数据到dataGridView
                DataTable dt = DbConnect.gettable(sql1 + sql2 + " order by a.SendTime desc ");
                dgv.DataSource = dt;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["条数"].ToString() != "")
                    {
                        sumplace += Convert.ToInt32(dt.Rows[i]["条数"]);
                    }
                }
                lblPage.Text = lblPage.Text + "共计" + sumplace + "条!";

                dgv.DefaultCellStyle.BackColor = Color.White;
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = dgv.Width - 530;
                dgv.Columns[3].Width = 150;
                dgv.Columns[4].Width = 150;
                dgv.Columns[5].Visible = false;
                dgv.Columns["保存时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            }
            catch (System.Exception ex)
            {
                PopupTip.tipError("查询出错.");
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }

            return npage;
        }



        //加载接收短信息到dataGridView
        public static int loadSMInData(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage)
        {
            string sql3 = "select count(*) from  ";
            int cpage = 1;
            int npage = 0;
            int sumplace = 0;
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "   a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                ",a.sendTime as 接收时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";

            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql3 + sql2;
            conn.Open();
            try {
                OleDbDataReader dataReader = cmd.ExecuteReader();
                int num = 0;
                if (dataReader.HasRows) {
                    //计算总页面数
                    while (dataReader.Read()) {
                        num = int.Parse(dataReader[0].ToString());
                    }
                    int n = num / IXLETOR.Business.Constant.pageNum;
                    if (num % IXLETOR.Business.Constant.pageNum != 0)
                        n++;
                    if (n != 0)
                        npage = n;
                    // No trailing comma here, because the append below starts with its own comma;
                    // the finished label has the same shape as loadData's, which is what
                    // loadSMINDataPage expects.
                    lblPage.Text = cpage + "/" + npage + "页,共" + num + "条记录";
                    numPage.Maximum = decimal.Parse(npage.ToString());
                    if (npage > 0)
                        numPage.Value = 1;
                }
                dataReader.Close();
                //加载第一页数据到dataGridView
                DataTable dt = DbConnect.gettable(sql1 + sql2 + " order by a.SendTime desc "  );
                DataTable newdt = dt.Clone();
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // Column 1 is 手机号码; a leading country prefix "86" is cut off, so "8612345"
                    // becomes "12345" before the lookup.
                    String tel = dt.Rows[i][1].ToString();
                    bool b1 = tel.StartsWith("86");
                    if (b1)
                    {
                        tel = tel.Substring(2);
                    }
                    // The lookup matches any client whose MobilePhone contains the number, with
                    // quotes doubled to keep it inside the literal; what DbConnect.getTelPhone
                    // returns goes in front of the number.
                    string name = DbConnect.getTelPhone("select ClientName from JXT_ClientInfo where MobilePhone like '%" + tel.Replace("'", "''") + "%'");
                    // The cell becomes name, three spaces, then the number, so the grid shows this
                    // combined text instead of the raw phone.
                    dt.Rows[i][1] = name + "   " + tel;

                }

                dgv.DataSource = dt;
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    if (dt.Rows[i]["条数"].ToString() != "")
                    {
                        sumplace += Convert.ToInt32(dt.Rows[i]["条数"]);
                    }

                }
                // Only this page's ArticleCount total is added, the same sum as loadData.
                lblPage.Text = lblPage.Text + ",共计" + sumplace + "条!";
                dgv.DefaultCellStyle.BackColor = Color.White;
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = dgv.Width - 530;
                dgv.Columns[3].Width = 150;
                dgv.Columns[4].Width = 150;
                dgv.Columns[5].Visible = false;
                dgv.Columns["接收时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            }
            catch (System.Exception ex)
            {
                PopupTip.tipError("查询出错.");
            }
            finally
            {
                // This finally only closes the connection, while loadData and CGloadData also
                // dispose it.
                conn.Close();
            }

            return npage;
        }

        //加载彩信息到dataGridView
        public static int loadMMData(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage)
        {
            string sql3 = "select count(*) from  ";
            int cpage = 1;
            int npage = 0;
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "   a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                ",a.sendTime as 发送时间,a.AtTime as 定时时间,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";

            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql3 + sql2;
            conn.Open();
            try {
                OleDbDataReader dataReader = cmd.ExecuteReader();
                int num = 0;
                if (dataReader.HasRows) {
                    //计算总页面数
                    while (dataReader.Read()) {
                        num = int.Parse(dataReader[0].ToString());
                    }
                    int n = num / IXLETOR.Business.Constant.pageNum;
                    if (num % IXLETOR.Business.Constant.pageNum != 0)
                        n++;
                    if (n != 0)
                        npage = n;
                    lblPage.Text = cpage + "/" + npage + "页,共" + num + "条记录";
                    numPage.Maximum = decimal.Parse(npage.ToString());
                   
                    if (npage > 0)
                        numPage.Value = 1;
                }
                dataReader.Close();
                //加载第一页数据到dataGridView
                DataTable dt = DbConnect.gettable(sql1 + sql2 + " order by a.SendTime desc "  );
                dgv.DataSource = dt;
                // Cells are centered, and column 2 has a fixed width of 150 rather than taking the
                // rest of the grid width.
                dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  
                dgv.DefaultCellStyle.BackColor = Color.White;
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = 150;
                dgv.Columns[3].Width = 150;
                dgv.Columns[4].Width = 150;
                dgv.Columns[5].Visible = false;
                dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            } catch (System.Exception ex) {
                PopupTip.tipError("查询出错.");
            }
            finally
            {
                conn.Close();
            }

            return npage;
        }

        //加载接收彩信息到dataGridView
        public static int loadMMInData(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage)
        {
            string sql3 = "select count(*) from  ";
            int cpage = 1;
            int npage = 0;
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "   a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                ",a.sendTime as 接收时间,a.AtTime as 定时时间,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";

            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql3 + sql2;
            conn.Open();
            try {
                OleDbDataReader dataReader = cmd.ExecuteReader();
                int num = 0;
                if (dataReader.HasRows) {
                    //计算总页面数
                    while (dataReader.Read()) {
                        num = int.Parse(dataReader[0].ToString());
                    }
                    int n = num / IXLETOR.Business.Constant.pageNum;
                    if (num % IXLETOR.Business.Constant.pageNum != 0)
                        n++;
                    if (n != 0)
                        npage = n;
                    lblPage.Text = cpage + "/" + npage + "页,共" + num + "条记录";
                    numPage.Maximum = decimal.Parse(npage.ToString());
                    if (npage > 0)
                        numPage.Value = 1;
                }
                dataReader.Close();
                //加载第一页数据到dataGridView，号码前显示联系人姓名
                DataTable dt = DbConnect.gettable(sql1 + sql2 + " order by a.SendTime desc "  );
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    String tel = dt.Rows[i][1].ToString();
                    if (tel.StartsWith("86"))
                    {
                        tel = tel.Substring(2);
                    }
                    string name = DbConnect.getTelPhone("select ClientName from JXT_ClientInfo where MobilePhone like '%" + tel.Replace("'", "''") + "%'");
                    dt.Rows[i][1] = name + "   " + tel;
                }
                dgv.DataSource = dt;
                dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.DefaultCellStyle.BackColor = Color.White;
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = 150;
                dgv.Columns[3].Width = 150;
                dgv.Columns[4].Width = 150;
                dgv.Columns[5].Visible = false;
                dgv.Columns["接收时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            } catch (System.Exception ex) {
                PopupTip.tipError("查询出错.");
            }
            finally
            {
                conn.Close();
            }

            return npage;
        }

        /// <summary>
        /// Shows page currentpage of a multimedia box and returns currentpage; it relies on a
        /// first-page loader having written a label that contains '/'.
        /// </summary>
        public static int loadMMDataPage(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage, int currentpage)
        {
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum +"  a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                ",a.sendTime as 发送时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";
            // The number of rows to skip: page 3 with pageNum 20 skips 40.
            int startpage = (currentpage - 1) * IXLETOR.Business.Constant.pageNum;
            // 彩信箱的主键：草稿箱DID、失败箱FID、收件箱IID、发信箱OID、已发送SID
            string key = tName == IXLETOR.Business.Constant.MMDRAFT ? "DID" : tName == IXLETOR.Business.Constant.MMFAIL ? "FID" :
                tName == IXLETOR.Business.Constant.MMIn ? "IID" : tName == IXLETOR.Business.Constant.MMOUT ? "OID" : "SID";
            string sql3 = "";
            if (startpage != 0)
            {
                // The first startpage keys in SendTime order are selected, and only rows whose key
                // is below their minimum are kept. On page 3 with pageNum 20, the smallest key
                // among the first 40 rows is the bound, and TOP 20 below it gives the page. On
                // page 1 no filter is added.
                sql3 = " and " + key + " <(select min(" + key + ") from (select top " + startpage + " " + key + " from " + sql2 + " order by a.SendTime desc ))";
            }
            DataTable dt = DbConnect.gettable(sql1 + sql2 + sql3 + " order by a.SendTime desc ");
            // When DbConnect.gettable gives null, the grid, label and selector stay as they were
            // and currentpage is still returned.
            if (dt == null) return currentpage;
            dgv.DataSource = dt;
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.Columns[0].Width = 80;
            dgv.Columns[1].Width = 120;
            dgv.Columns[2].Width = 150;
            dgv.Columns[3].Width = 150;
            dgv.Columns[4].Width = 150;
            dgv.Columns[5].Visible = false;
            dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            // Keeps everything from the '/' onward and puts the new page number in front:
            // "1/3页,共45条记录" becomes "2/3页,共45条记录" for page 2. A label with no '/' makes IndexOf
            // return -1 and Substring throw.
            int len = lblPage.Text.Length - lblPage.Text.IndexOf('/');
            string oldPage = lblPage.Text.Substring(lblPage.Text.IndexOf('/'), len);
            lblPage.Text = currentpage + oldPage;
            // Setting Value throws ArgumentOutOfRangeException if currentpage lies outside the
            // selector's range, which the first-page loader set to 0 through the page count.
            numPage.Value = currentpage;
            return currentpage;
        }


        /// <summary>
        /// Shows page currentpage of a short-message box and rebuilds the label with this page's
        /// ArticleCount total; it needs a label in the shape loadData writes.
        /// </summary>
        public static int loadDataPage(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage, int currentpage)
        {
            int sumplace = 0;
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "  a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                ",a.sendTime as 发送时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";
            int startpage = (currentpage - 1) * IXLETOR.Business.Constant.pageNum;
            string sql3 = "";
            if (startpage != 0)
            {
                // The same skip method as loadMMDataPage, with ID as the key column for every
                // short-message table.
                sql3 = " and ID <(select min(id) from (select top " + startpage + " ID from " + sql2 + " order by a.SendTime desc ))";
            }
            DataTable dt = DbConnect.gettable(sql1 + sql2 + sql3 + " order by a.SendTime desc ");
            if (dt == null) return currentpage;
            dgv.DataSource = dt;
            // Totals ArticleCount for this page, skipping empty cells, as the first-page loader
            // does.
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                if (dt.Rows[i]["条数"].ToString() != "")
                {
                    sumplace += Convert.ToInt32(dt.Rows[i]["条数"]);
                }

            }
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.Columns[0].Width = 80;
            dgv.Columns[1].Width = 120;
            dgv.Columns[2].Width = dgv.Width - 530;
            dgv.Columns[3].Width = 150;
            dgv.Columns[4].Width = 150;
            dgv.Columns[5].Visible = false;
            dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            // From "1/3页,共45条记录,共计5条!" the part after '/' splits into "/3页", "共45条记录" and "共计5条!".
            // The first two are rejoined into c, so page 2 with a total of 7 reads
            // "2/3页,共45条记录,共计7条!".
            int len = lblPage.Text.Length - lblPage.Text.IndexOf('/');
            string oldPage = lblPage.Text.Substring(lblPage.Text.IndexOf('/'), len);
            // The label must have at least one ',' after its '/', or strArray[1] throws
            // IndexOutOfRangeException.
            string[] strArray = oldPage.Split(',');
            string a = strArray[0];
            string b = strArray[1];
            string c = a + "," + b;
            if (sumplace <IXLETOR.Business.Constant.pageNum)
            {
                lblPage.Text = currentpage.ToString();
                lblPage.Text = lblPage.Text  + c + ",共计" + sumplace + "条!";
            }
            else
            {
            lblPage.Text = currentpage + c + ",共计" + sumplace + "条!";
            }
            // The selector must already allow currentpage, as in loadMMDataPage.
            numPage.Value = currentpage;
            return currentpage;
        }

        /// <summary>
        /// Paging counterpart of loadSMInData: the same skip query and label rebuild as
        /// loadDataPage, plus the contact-name prefix on each number.
        /// </summary>
        public static int loadSMINDataPage(string tName, DataGridView dgv, Label lblPage,
            NumericUpDown numPage, int currentpage)
        {
            int sumplace = 0;
            string sql1 = "SELECT top " + IXLETOR.Business.Constant.pageNum + "  a.ArticleCount as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                ",a.sendTime as 发送时间,a.AtTime as 定时时间 ,a.ViceTableSign from ";
            string sql2 = tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and b.MobilePhone = (select top 1 MobilePhone from JXT_ViceTableRecord c where c.ViceTableSign = a.ViceTableSign) ";
            int startpage = (currentpage - 1) * IXLETOR.Business.Constant.pageNum;
            string sql3 = "";
            if (startpage != 0)
            {
                sql3 = " and ID <(select min(id) from (select top " + startpage + " ID from " + sql2 + " order by a.SendTime desc ))";
            }
            DataTable dt = DbConnect.gettable(sql1 + sql2 + sql3 + " order by a.SendTime desc ");
            if (dt == null) return currentpage;
            DataTable newdt = dt.Clone();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                String tel = dt.Rows[i][1].ToString();
                
                bool b1 = tel.StartsWith("86");
                if (b1)
                {
                    tel = tel.Substring(2);
                }
                // This lookup needs an exact MobilePhone match after the "86" prefix is cut off,
                // whereas loadSMInData matches any phone containing the number.
                string name = DbConnect.getTelPhone("select ClientName from JXT_ClientInfo where MobilePhone = '" + tel.Replace("'", "''") + "'");
                dt.Rows[i][1] = name + "   " + tel;

            }
            dgv.DataSource = dt;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                
                if (dt.Rows[i]["条数"].ToString() !="")
                {
                    sumplace += Convert.ToInt32(dt.Rows[i]["条数"]);
                }

            }
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.Columns[0].Width = 80;
            dgv.Columns[1].Width = 120;
            dgv.Columns[2].Width = dgv.Width - 530;
            dgv.Columns[3].Width = 150;
            dgv.Columns[4].Width = 150;
            dgv.Columns[5].Visible = false;
            dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            // Parses the label written by loadSMInData, whose ",共计" part supplies the comma that
            // the split needs.
            int len = lblPage.Text.Length - lblPage.Text.IndexOf('/');
            string oldPage = lblPage.Text.Substring(lblPage.Text.IndexOf('/'), len);
            
            string[] strArray = oldPage.Split(',');
            string a = strArray[0];
            string b = strArray[1];
            string c = a + "," + b;
            
            if (sumplace < IXLETOR.Business.Constant.pageNum)
            {
                lblPage.Text = currentpage.ToString();
                lblPage.Text = lblPage.Text + c + ",共计" + sumplace + "条!";
            }
            else
            {
                lblPage.Text = currentpage + c + ",共计" + sumplace + "条!";  
            }
            numPage.Value = currentpage;
            return currentpage;
        }

        /// <summary>
        /// Fills a text box with every MobilePhone recorded for one ViceTableSign: a header with
        /// the count, then the numbers joined by commas.
        /// </summary>
        public static void loadTel(string ViceTableSign, TextBox lb, string tName)
        {
            // A null sign becomes an empty string, and quotes are doubled so the sign stays inside
            // the literal.
            string sql = " select  MobilePhone from JXT_ViceTableRecord where ViceTableSign='" + (ViceTableSign ?? "").Replace("'", "''") + "' ";
            DataTable dt = DbConnect.gettable(sql);
            lb.Text = "手机号码：共" + dt.Rows.Count + "个。\r\n";
            string tel = "";
            // The first number is added without a comma; the query must return at least one row,
            // or Rows[0] throws.
            tel += dt.Rows[0][0].ToString();
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                tel = tel + "," + dt.Rows[i][0].ToString();
                // A line break follows the numbers at index 15, 30 and so on; with 20 numbers, the
                // first line holds 16 of them and the second holds 4.
                if (i % 15 == 0)
                    tel += "\r\n";

            }
            lb.Text += tel;
        }

        /// <summary>
        /// Shows the single given number under a fixed count of 1, without querying the database.
        /// </summary>
        public static void loadTel2(string ViceTableSign, TextBox lb, string tName,String strTel)
        {
            lb.Text = "手机号码：共 1 个。\r\n "+ strTel;
           
        }

        //加载短信息到dataGridView
        public static void loadSMDetail(string ViceTableSign, DataGridView dgv, string tName)
        {

            string sql = "SELECT   b.MobilePhone as 手机号码, a.SmsContent as 短信内容 from ";
            sql += tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                " and a.ViceTableSign ='" + (ViceTableSign ?? "").Replace("'", "''") + "' ";
            DataTable dt = DbConnect.gettable(sql);
            dgv.DataSource = dt;
        }

        //加载短信息到dataGridView
        public static void SearchSmData(string tName, DataGridView dgv, string beginTime,
            string endTime, string key, Label lblPage)
        {
            int sumplace = 0;
            // Quotes in the keyword are doubled so it stays inside the LIKE literals; a null
            // keyword becomes "" and then matches every row.
            key = (key ?? "").Replace("'", "''");
            // Both bounds are rewritten in the fixed pattern that the #...# date literals below
            // receive, whatever the current culture is.
            beginTime = toAccessDate(beginTime);
            endTime = toAccessDate(endTime);
           
            string sql = "";
            if (tName == "All")
            { 
                DataSet ds = new DataSet();

                DataTable dt = new DataTable();
                string sql1;
                // Each row counts as 1 instead of ArticleCount. The column order here is 0 条数, 1
                // 手机号码, 2 content, 3 发送时间, 4 ViceTableSign, 5 定时时间, 6 信箱, which differs from the
                // page loaders and sets the indexes used below.
                sql1 = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                    ",a.sendTime as 发送时间 ,a.ViceTableSign ,a.AtTime as 定时时间,'收件箱' as 信箱 from ";
                sql1 += " JXT_SMInBox a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign ";
                sql1 += " and (a.SmsContent like '%" + key + "%' or b.MobilePhone like '%" + key + "%') " +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";

                DataTable dt1 = DbConnect.gettable(sql1 );

                string sql2;
                sql2 = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                    ",a.sendTime as 发送时间 ,a.ViceTableSign ,a.AtTime as 定时时间, '草稿箱' as 信箱 from ";
                sql2 += " JXT_SMDraftBox a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign  ";
                sql2 += " and (a.SmsContent like '%" + key + "%' or b.MobilePhone like '%" + key + "%') " +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";
                DataTable dt2 = DbConnect.gettable(sql2 );

                string sql3;
                sql3 = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                    ",a.sendTime as 发送时间 ,a.ViceTableSign ,a.AtTime as 定时时间, '发信箱' as 信箱 from";
                sql3 += " JXT_SMOutBox a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign  ";
                sql3 += " and (a.SmsContent like '%" + key + "%' or b.MobilePhone like '%" + key + "%') " +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";
                DataTable dt3 = DbConnect.gettable(sql3 );

                string sql4;
                sql4 = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                    ",a.sendTime as 发送时间 ,a.ViceTableSign  ,a.AtTime as 定时时间, '已发送' as 信箱 from";
                sql4 += " JXT_SMSentBox a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign  ";
                sql4 += " and (a.SmsContent like '%" + key + "%' or b.MobilePhone like '%" + key + "%') " +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";
                DataTable dt4 = DbConnect.gettable(sql4);

                string sql5;
                sql5 = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                    ",a.sendTime as 发送时间 ,a.ViceTableSign  ,a.AtTime as 定时时间, '失败箱' as 信箱 from";
                sql5 += " JXT_SMFailedBox a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign   ";
                sql5 += " and (a.SmsContent like '%" + key + "%' or b.MobilePhone like '%" + key + "%') " +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";
                DataTable dt5 = DbConnect.gettable(sql5);

                // Merging into the empty table takes the schema from the first non-null result.
                // Rows are appended box by box, so the grid is grouped by box and sorted by
                // SendTime only within each box.
                if (dt1 != null)
                {
                    dt.Merge(dt1);
                }
                if (dt2 != null)
                {
                    dt.Merge(dt2);
                }
                if (dt3 != null)
                {
                    dt.Merge(dt3);
                }
                if (dt4 != null)
                {
                    dt.Merge(dt4);
                }
                if (dt5 != null)
                {
                    dt.Merge(dt5);
                }

                dgv.DataSource = dt;
               
                // Layout errors, for example indexing columns when nothing was bound, are caught
                // and ignored so the search still returns.
                try
                {
                    dgv.DefaultCellStyle.BackColor = Color.White;
                    // ViceTableSign is hidden and 定时时间 shown, while the 信箱 column stays visible so
                    // the merged rows show their source.
                    dgv.Columns[4].Visible = false;
                    dgv.Columns[5].Visible = true;
                    dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                }
                catch { }
            }
            else
            {
                // In a single-box search, the 信箱 column holds the table name itself, and that
                // column is hidden below.
                sql = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.SmsContent as 短信内容  " +
                    ",a.sendTime as 发送时间,a.ViceTableSign ,a.AtTime as 定时时间 ,'" + tName + "' as 信箱  from ";
                sql += tName + " a,JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign  ";
                sql += " and (a.SmsContent like '%" + key + "%' or b.MobilePhone like '%" + key + "%') " +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";
                DataTable dt = DbConnect.gettable(sql );

                dgv.DataSource = dt;
                try
                {
                    dgv.DefaultCellStyle.BackColor = Color.White;
                    dgv.Columns[0].Width = 80;
                    dgv.Columns[1].Width = 120;
                    dgv.Columns[2].Width = dgv.Width - 530;
                    dgv.Columns[3].Width = 150;
                    // Index 5 is 定时时间 in this column order, so it gets the 150 width that the page
                    // loaders give index 4.
                    dgv.Columns[5].Width = 150;
                    dgv.Columns[4].Visible = false;
                    dgv.Columns[5].Visible = true;
                    dgv.Columns[6].Visible = false;
                    dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                    dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                }
                catch { }
            }
           
        }

        /// <summary>
        /// Parses with Convert.ToDateTime under the current culture and writes the result with the
        /// invariant culture. Unparsable text throws FormatException, which leaves SearchSmData
        /// before any query runs.
        /// </summary>
        private static string toAccessDate(string value)
        {
            return Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        //加载彩信息到dataGridView
        public static void SearchMmData(string tName, DataGridView dgv, string beginTime,
            string endTime, string key)
        {
            string sql = "";
            key = (key ?? "").Replace("'", "''");
            DataSet ds = new DataSet();
            // A date-only start at day D moves back one day and forward 23:59:59, giving D-1
            // 23:59:59 as the lower bound.
            DateTime startTime = Convert.ToDateTime(beginTime);
            startTime = startTime.AddDays(-1);
            startTime = startTime.AddHours(23);
            startTime = startTime.AddMinutes(59);
            startTime = startTime.AddSeconds(59);
            // A date-only end at day E becomes E 23:59:59, so the whole end day is included.
            DateTime finishTime = Convert.ToDateTime(endTime);
            finishTime = finishTime.AddHours(23);
            finishTime = finishTime.AddMinutes(59);
            finishTime = finishTime.AddSeconds(59);
            // These bounds are written with DateTime.ToString() in the current culture's default
            // pattern, not the fixed pattern that toAccessDate produces.
            beginTime = startTime.ToString();
            endTime = finishTime.ToString();
            // "All" covers the three tables named below, each filtered and sorted on its own
            // before merging.
            if (tName == "All")
            {
                DataTable dt = new DataTable();
                string sql1;
                sql1 = "SELECT distinct  1 as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                    ",a.sendTime as 发送时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
                sql1 += "JXT_MmOutBox a, JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                    " and (a.MsTitle like '%" + key + "%' or b.MobilePhone like '%" + key + "%')" +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";

                DataTable dt1 = DbConnect.gettable(sql1);

                string sql2;
                sql2 = "SELECT distinct  1 as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                   ",a.sendTime as 发送时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
                sql2 += "JXT_MmSentBox a, JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                    " and (a.MsTitle like '%" + key + "%' or b.MobilePhone like '%" + key + "%')" +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";

                DataTable dt2 = DbConnect.gettable(sql2);

                string sql3;
                sql3 = "SELECT distinct  1 as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                   ",a.sendTime as 发送时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
                sql3 += "JXT_MmFailedBox a, JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                    " and (a.MsTitle like '%" + key + "%' or b.MobilePhone like '%" + key + "%')" +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";

                DataTable dt3 = DbConnect.gettable(sql3);

                // The three results are appended in table order, so the grid is grouped by table.
                dt.Merge(dt1);
                dt.Merge(dt2);
                dt.Merge(dt3);

                dgv.DataSource = dt;
            }
            else
            {
                sql = "SELECT distinct 1 as 条数, b.MobilePhone as 手机号码,a.MsTitle as 彩信标题  " +
                    ",a.sendTime as 发送时间 ,a.AtTime as 定时时间,a.ViceTableSign from ";
                sql += tName + " a, JXT_ViceTableRecord b where a.ViceTableSign = b.ViceTableSign " +
                    " and (a.MsTitle like '%" + key + "%' or b.MobilePhone like '%" + key + "%')" +
                    "and SendTime <=#" + endTime + " # and SendTime >=#" + beginTime +
                    " # order by a.SendTime desc ";
                DataTable dt = DbConnect.gettable(sql);

                dgv.DataSource = dt;
            }
            // One layout step serves both branches; here the column order matches loadMMData, with
            // ViceTableSign at index 5.
            try
            {
                dgv.DefaultCellStyle.BackColor = Color.White;
                dgv.Columns[0].Width = 80;
                dgv.Columns[1].Width = 120;
                dgv.Columns[2].Width = dgv.Width - 530;
                dgv.Columns[3].Width = 150;
                dgv.Columns[4].Width = 150;
                dgv.Columns[5].Visible = false;
                dgv.Columns["发送时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dgv.Columns["定时时间"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            }
            catch { }
        }

        /**
         * 删除短信
         */
        public static void delSM(ArrayList vts, string tName)
        {
            try
            {
                ArrayList strs = new ArrayList();
                ArrayList strs2 = new ArrayList();

                for (int i = 0; i < vts.Count; i++)
                {
                    // Each sign is converted to text and its quotes doubled before it goes into
                    // both DELETE statements.
                    string sign = Convert.ToString(vts[i]).Replace("'", "''");
                    String sql = " delete from " + tName + "  where ViceTableSign='" + sign + "' ";
                    String sql2 = @" delete from JXT_ViceTableRecord where ViceTableSign='" + sign + "' ";
                    strs.Add(sql);
                    strs2.Add(sql2);
                }
                // The lists are turned into string arrays because DelMessageRow takes a string[].
                string[] sql3 = (string[])strs.ToArray(typeof(string));
                string[] sql4 = (string[])strs2.ToArray(typeof(string));

                // The box deletes run in one transaction and the record deletes in a second; if
                // the second fails, the first is already committed and the box rows stay deleted.
                DelMessageRow(sql3);
                DelMessageRow(sql4);
                // The success count is vts.Count, the number of signs given, not the number of
                // rows deleted.
                PopupTip.tipOK("成功删除" + vts.Count + "条！");

            }
            catch (Exception ex)
            {
                // The user sees a generic error, while the exception goes to
                // NoteImport.WriteErrLog with a fixed description.
                string a = "删除短信箱中记录时，出现异常！";
                PopupTip.tipError("删除出错，请重新操作！");
                NoteImport.WriteErrLog(a, ex);

            }

        }

        /// 删除记录
        public static int DelMessageRow(string[] Strsql)
        {
            OleDbConnection conn = DbConnect.getConnection();
            OleDbCommand cmd = conn.CreateCommand();
            OleDbTransaction tx = null;
            try
            {
                conn.Open();
                // Every command runs inside this transaction, so a later statement that fails also
                // undoes the earlier ones.
                tx = conn.BeginTransaction();
                cmd.Transaction = tx;
                for (int i = 0; i < Strsql.Length; i++)
                {
                    cmd.CommandText = Strsql[i];
                    cmd.ExecuteNonQuery();
                }

                // The connection is closed here only after a successful commit.
                tx.Commit();
                conn.Close();
            }
            catch (Exception ep)
            {
                // After a rollback, the exception is thrown again, so callers such as delSM handle
                // the message and logging.
                tx.Rollback();
                conn.Dispose();
                conn.Close();
                conn = null;
                throw ep;
            }
            // Reaching this line means every statement ran and committed; the result is 0 whatever
            // number of rows the statements affected.
            return 0;
        }
    }
}
