/*
 * Builds the multimedia-message mailbox tree: a root node titled with the logged-in account name
 * and five child folders, each with a display name from Constant and its folder code in Tag.
 */
using System.Windows.Forms;
using IXLETOR.Business;


namespace IXLETOR.DALFactory
{
    /// <summary>
    /// 彩信信箱树(收件箱，草稿箱，已发送，发件箱，发送失败)
    /// </summary>
    class MMBox
    {
        /// <summary>
        /// 将TreeView的加载转移到此公共类中
        /// </summary>
        /// <param name="tv">要加载的TreeView</param>
        public static void loadMmTree(TreeView tv)
        {
            //管理中心节点
            TreeNode tnMan = new TreeNode(WinForm.JLogin.accountName);
            // Nodes are added without clearing the TreeView, so each call adds another root.
            tv.Nodes.Add(tnMan);

            //收件箱
            TreeNode mmbox = new TreeNode();
            mmbox.Text = Constant.MMIn_NAME;
            mmbox.Tag = Constant.MMIn;
            tnMan.Nodes.Add(mmbox);

            //草稿箱
            TreeNode boxno = new TreeNode();
            boxno.Text = Constant.MMDRAFT_NAME;
            boxno.Tag = Constant.MMDRAFT;
            tnMan.Nodes.Add(boxno);

            //已发送
            TreeNode boxyes = new TreeNode();
            boxyes.Text = Constant.MMSent_NAME;
            boxyes.Tag = Constant.MMSent;
            tnMan.Nodes.Add(boxyes);

            //发件箱
            TreeNode boxout = new TreeNode();
            boxout.Text = Constant.MMOUT_NAME;
            boxout.Tag = Constant.MMOUT;
            tnMan.Nodes.Add(boxout);

            //发送失败
            TreeNode boxfail = new TreeNode();
            boxfail.Text = Constant.MMFAIL_NAME;
            boxfail.Tag = Constant.MMFAIL;
            tnMan.Nodes.Add(boxfail);

            // Expands the root so all five folders show at once.
            tv.ExpandAll();
        }
    }
}
