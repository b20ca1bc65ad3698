/*
 * Lets the user browse message templates kept on disk under the startup directory, preview or send
 * one, and create, delete or import into template folders. The tree is filled by a DALFactory
 * helper, and the AfterSelect handler stores the chosen folder in `group`; that field drives which
 * items the list shows, where imports go and which folder is deleted. A list selection is resolved
 * to a .smil path by selectedSmil. setTemplate then writes that path and its directory into static
 * MultiMs fields, which must happen before the preview or send dialog is created.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    public partial class MMsLibrary : Form
    {
        /// <summary>
        /// 彩信模版库。Templates are folders under MMSimple\&lt;文件夹&gt;\, each holding a SMIL file
        /// and its parts; the helpers are in DALFactory.MMsLibrary.
        /// </summary>
        public MMsLibrary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The trailing backslash lets a folder name be appended directly, as the import target
        /// mmsPath + group + "\\" + name does.
        /// </summary>
        string mmsPath = Application.StartupPath + "\\MMSimple\\";
        /// <summary>
        /// 当前文件夹，"" 为全部
        /// </summary>
        string group = "";

        private void MMsLibrary_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            // Runs before loadTree so the root folder exists on first start; CreateDirectory does
            // nothing if the folder already exists.
            Directory.CreateDirectory(mmsPath);
            loadTree();
        }

        private void loadTree()
        {
            IXLETOR.DALFactory.MMsLibrary.loadMMStree(tvMMs);
            // Every tree reload falls back to the all-folders view, since the previously chosen
            // folder may have just been deleted.
            group = "";
            showList();
        }

        private void showList()
        {
            try
            {
                // Listing failures are only logged, so the user sees no message and the list is
                // left as the helper left it.
                IXLETOR.DALFactory.MMsLibrary.InitList2(group, listViewMMs, this.Handle);
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("加载彩信模版异常", ex);
            }
        }

        private void tvMMs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Level 0 is the root and means all folders; any other node's own Text is used as the
            // folder name.
            group = e.Node.Level == 0 ? "" : e.Node.Text;
            showList();
        }

        /// <summary>
        /// 双击模版预览，双击文件夹或文件交给 InitList2Sub
        /// </summary>
        private void listViewMMs_DoubleClick(object sender, EventArgs e)
        {
            if (listViewMMs.SelectedItems.Count == 0) return;
            string path = listViewMMs.SelectedItems[0].Tag.ToString();
            // EndsWith here is case-sensitive, so an item ending in ".SMIL" goes to InitList2Sub
            // instead of the preview.
            if (path.EndsWith(".smil"))
            {
                btnPreview_Click(sender, e);
                return;
            }
            try
            {
                IXLETOR.DALFactory.MMsLibrary.InitList2Sub(path, listViewMMs, this.Handle);
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("打开彩信模版文件异常", ex);
            }
        }

        /// <summary>
        /// 选中的模版的 smil 文件：选中 smil 文件本身，或模版文件夹中的 smil 文件
        /// </summary>
        internal string selectedSmil()
        {
            // Returns "" when nothing is selected, when the path is neither a .smil file nor an
            // existing folder, or when the folder has no .smil at its top level.
            if (listViewMMs.SelectedItems.Count == 0) return "";
            string path = listViewMMs.SelectedItems[0].Tag.ToString();
            if (path.EndsWith(".smil")) return path;
            if (Directory.Exists(path))
            {
                string[] smil = Directory.GetFiles(path, "*.smil");
                // If a folder holds several .smil files, the first one GetFiles returns is used.
                if (smil.Length > 0) return smil[0];
            }
            return "";
        }

        private bool setTemplate()
        {
            string smil = selectedSmil();
            if (smil == "")
            {
                PopupTip.tipOK("请先选择彩信模版！");
                return false;
            }
            MultiMs.strSmilPath = smil;
            // The directory keeps a trailing backslash, e.g. smil ...\MMSimple\A\T1\t.smil gives
            // ...\MMSimple\A\T1\.
            MultiMs.strFilePath = Path.GetDirectoryName(smil) + "\\";
            return true;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (setTemplate())
            {
                FormJXT.MsgOrPre = 0;
                MultimsPreview mp = new MultimsPreview();
                mp.ShowDialog();
            }
        }

        //用模版发送彩信
        private void btnSend_Click(object sender, EventArgs e)
        {
            // An intChb of -1 is what this check treats as offline.
            if (JLogin.intChb == -1)
            {
                PopupTip.tipOK("脱机状态下不能发送彩信！");
                return;
            }
            if (setTemplate())
            {
                // The title is the item text with every ".smil" removed, e.g. "Promo.smil" gives
                // "Promo"; a folder item's text is kept as is.
                MultiMs.strTitle = listViewMMs.SelectedItems[0].Text.Replace(".smil", "");
                MultiMs.blSendAgion = true;
                MultiMs.intChb = JLogin.intChb;
                MultiMs.accountName = JLogin.accountName;
                MultiMs.accountPwd = JLogin.accountPwd;
                MultiMs mms = new MultiMs();
                mms.ShowDialog();
            }
        }

        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            if (txbFolder.Text.Trim() == "")
            {
                PopupTip.tipOK("请输入文件夹名称！");
                return;
            }
            // A false result is reported as the folder already existing.
            if (IXLETOR.DALFactory.MMsLibrary.newFolder(txbFolder.Text.Trim()))
            {
                txbFolder.Text = "";
                loadTree();
                PopupTip.tipOK("新建成功！");
            }
            else
            {
                PopupTip.tipOK("该文件夹已经存在！");
            }
        }

        private void btnDelFolder_Click(object sender, EventArgs e)
        {
            if (group == "")
            {
                PopupTip.tipOK("请先选择模版文件夹！");
                return;
            }
            if (PopupTip.tipInformation("是否确认删除该文件夹？"))
            {
                try
                {
                    // Only an IOException is caught and reported as a non-empty folder; the tree
                    // is reloaded either way so it matches the disk.
                    IXLETOR.DALFactory.MMsLibrary.delFolder(group);
                }
                catch (IOException)
                {
                    PopupTip.tipError("该文件夹中还有模版，不能删除！");
                }
                loadTree();
            }
        }

        //导入彩信模版：所选文件夹中的 smil 和彩信文件复制到当前模版文件夹
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (group == "")
            {
                PopupTip.tipOK("请先选择模版文件夹！");
                return;
            }
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string src = folderBrowserDialog1.SelectedPath;
                // GetFiles is not recursive, so the chosen folder must hold a .smil directly, not
                // only in subfolders.
                if (Directory.GetFiles(src, "*.smil").Length == 0)
                {
                    PopupTip.tipOK("该文件夹中没有彩信文件！");
                    return;
                }
                // The copy keeps the source folder's own name, e.g. D:\x\Promo with group A goes
                // to ...\MMSimple\A\Promo; any result other than Constant.ok is shown as the
                // message.
                string result = IXLETOR.DALFactory.MultiMs.transferFile(src, mmsPath + group + "\\" + new DirectoryInfo(src).Name);
                PopupTip.tipOK(result == Constant.ok ? "导入成功！" : result);
                showList();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
