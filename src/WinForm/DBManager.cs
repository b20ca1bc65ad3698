/*
 * Backs up or restores the database by file copy through dbManager.CopyDir. On load both path
 * boxes get defaults and the controls are skinned, and the browse buttons replace a path. Either
 * action closes the form only when CopyDir returns that action's exact success text; otherwise the
 * form stays open.
 */
using System;
using System.Windows.Forms;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 备份/还原数据库. The caller picks the page (tabPageBackup or tabPageRestore) before ShowDialog.
    /// </summary>
    public partial class DBManager : Form
    {
        public DBManager()
        {
            InitializeComponent();
        }

        private void DBManager_Load(object sender, EventArgs e)
        {
            dbManager.filltxbbackup(txbBackup);     //默认备份目录
            dbManager.filltxbRestore(txbRestore);   //默认备份文件
            IXLETOR.Business.skinContainer.skinAllControl(this);
        }

        private void btnBackupBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txbBackup.Text = fbd.SelectedPath;
            }
        }

        private void btnRestoreBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only *.ixletor files are listed in the dialog.
            ofd.Filter = "数据库备份文件(*.ixletor)|*.ixletor";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txbRestore.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// 备份：数据库文件复制到所选目录
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            // The source is the database file's full path, and the target is the folder typed or
            // chosen in txbBackup.
            if (dbManager.CopyDir(fileLocation.getDb().FullName, txbBackup.Text, "备份") == "备份成功！")
            {
                this.Close();
            }
        }

        /// <summary>
        /// 还原：备份文件复制回数据库目录
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // The direction is reversed: the backup file in txbRestore is the source, and
            // fileLocation.getDbFile() gives the target.
            if (dbManager.CopyDir(txbRestore.Text, fileLocation.getDbFile(), "还原") == "还原成功！")
            {
                this.Close();
            }
        }
    }
}
