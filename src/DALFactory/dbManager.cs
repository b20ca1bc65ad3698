/*
 * Manages the Access database file and its contents: it copies the file into a folder for backup
 * or restore, proposes default backup and restore paths in text boxes, and empties the message
 * tables with their counters reset. Paths start from fileLocation.getDb(). The two text box
 * fillers change the process's current directory to the database folder as a side effect, which
 * affects any later relative path. CopyDir and initializeDb report through PopupTip and write
 * failures to NoteImport.WriteErrLog, so callers get both a popup and a return value.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace IXLETOR.DALFactory 
{
    class dbManager
    {
        /// <summary>
        /// 复制数据库文件到其他目录
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="aimPath"></param>
        /// <param name="oper"></param>
        public static string CopyDir(string srcPath, string aimPath,string oper)
        {
            string outexec = "";
            try
            {
                // Adds a trailing separator so the file name appended below lands inside the
                // folder, e.g. "C:\Data" becomes "C:\Data\". An empty or null aimPath throws here
                // and ends in the catch, which returns the error message.
                if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                {
                    aimPath += System.IO.Path.DirectorySeparatorChar;
                }
                if (!System.IO.Directory.Exists(aimPath))
                {
                    System.IO.Directory.CreateDirectory(aimPath);
                }
                // oper "备份" writes the backup file name. Any other value writes the database file
                // name, as for a restore. For example, "C:\Data" with "备份" becomes
                // "C:\Data\BelvaLix.ixletor".
                if (oper == "备份")
                {
                    aimPath += "BelvaLix.ixletor";
                }
                else
                {
                    aimPath += "JieXinTong.mdb";
                }
                // Overwrite is on, so an existing target file with the same name is replaced
                // without a prompt.
                System.IO.File.Copy(srcPath, aimPath, true);
                outexec = oper+"成功！";
            }
            catch (Exception err)
            {
                outexec =oper+ "发生错误，请重新操作！";
                NoteImport.WriteErrLog(outexec, err);

               
            }
            // The tip is shown on success and on failure alike, with oper as its prefix, e.g.
            // "备份成功！", and the same text is returned.
            PopupTip.tipOK(outexec);
            return outexec;
        }

        /// <summary>
        /// Proposes the DBbackup subfolder beside the database file, e.g. a database in "D:\App"
        /// gives "D:\App\DBbackup". The folder is not created here, but CopyDir creates a missing
        /// target folder when it copies.
        /// </summary>
        public static void filltxbbackup(System.Windows.Forms.TextBox tb)
        {
          System.IO.FileInfo dbFile = fileLocation.getDb();
            string outpath = dbFile.DirectoryName;
            System.IO.Directory.SetCurrentDirectory(outpath);
            tb.Text = System.IO.Directory.GetCurrentDirectory().ToString() + @"\DBbackup";
        }
        /// <summary>
        /// Proposes the backup file that CopyDir writes with oper "备份". The box is left empty when
        /// that file is absent, so no restore source is offered.
        /// </summary>
        public static  void filltxbRestore(System.Windows.Forms.TextBox tb)
        {
            System.IO.FileInfo dbFile = fileLocation.getDb();
            string outpath = dbFile.DirectoryName;
            System.IO.Directory.SetCurrentDirectory(outpath);
            string temppath = System.IO.Directory.GetCurrentDirectory().ToString() + @"\DBbackup\BelvaLix.ixletor";
            if (System.IO.File.Exists(temppath))
            {
                tb.Text = temppath;
            }
            else
            {
                tb.Text ="";
            }
        }
        /// <summary>
        /// Every delete runs before any counter reset, so each table is already empty when its ID
        /// counter restarts at seed 1 and step 1. All statements share one transaction, and Commit
        /// is reached only after the last one succeeds. The method returns true then, and false
        /// after any exception.
        /// </summary>
        public static bool initializeDb()
        {
            string LogStrTemp = "";
            try
            {
                string[] sql = {                               
                         "delete from JXT_SMDraftBox ",
                         "delete from JXT_SMFailedBox ",
                         "delete from JXT_SMInBox ",
                         "delete from JXT_SMOutBox ",
                         "delete from JXT_SMSentBox ",
                         "delete from JXT_MMDraftBox ",
                         "delete from JXT_MmFailedBox ",
                         "delete from JXT_MmInBox ",
                         "delete from JXT_MmOutBox ",
                         "delete from JXT_MmSentBox ",
                         "delete from JXT_ViceTableRecord ",
                         "delete from JXT_SMSMOutBox ",
                         "delete from JXT_SMSMSentBox ",
                         "delete from JXT_SMSMFailedBox ",
                         "delete from JXT_SMSMDraftBox ",
                         "delete from JXT_SMSMViceTable ",
                         "delete from JXT_SMSMInBox ",
                         "ALTER TABLE JXT_SMInBox ALTER COLUMN [ID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMOutBox ALTER COLUMN [ID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMSentBox ALTER COLUMN [ID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMDraftBox ALTER COLUMN [ID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMFailedBox ALTER COLUMN [ID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_MMDraftBox ALTER COLUMN [DID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_MmFailedBox ALTER COLUMN [FID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_MmInBox ALTER COLUMN [IID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_MmOutBox ALTER COLUMN [OID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_MmSentBox ALTER COLUMN [SID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_ViceTableRecord ALTER COLUMN [VID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMSMOutBox ALTER COLUMN [OID] COUNTER (1, 1)",
                         "ALTER TABLE JXT_SMSMSentBox ALTER COLUMN [SID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMSMFailedBox ALTER COLUMN [FID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMSMDraftBox ALTER COLUMN [DID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMSMViceTable ALTER COLUMN [VID] COUNTER (1, 1) ",
                         "ALTER TABLE JXT_SMSMInBox ALTER COLUMN [IID] COUNTER (1, 1) "
                                             };

                OleDbConnection tconn = DALFactory.DbConnect.getConnection();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = tconn;
                tconn.Open();
                cmd.Transaction = tconn.BeginTransaction();
                for (int i = 0; i < sql.Length; i++)
                {
                    // Declared outside the loop so the catch can log the exact statement that
                    // failed, or an empty string if the failure came before the first one.
                    LogStrTemp = sql[i];
                    cmd.CommandText = sql[i];
                    cmd.ExecuteNonQuery();                   
                   
                }
                cmd.Transaction.Commit();
                tconn.Close();
                PopupTip.tipOK("初始化数据库成功！");
                return true;
                
            }
            catch (Exception err)
            {
                NoteImport.WriteErrLog(LogStrTemp, err);
                PopupTip.tipError("系统异常：初始化数据库出现错误！");
                return false;
            }
            
        }

    }
}
