/*
 * Edits the reminder and birthday-greeting settings. On load the group tree is filled, then
 * DALFactory.SystemSet.InitionSet copies the stored values into the controls; on save SaveSet
 * reads them back and returns a message. The tree's checkboxes keep parents and children in step:
 * a user click copies the node's state down to every descendant, then SetParentChecked adjusts the
 * ancestors.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 系统设置：余额、生日、节日提醒，提示显示时间，生日祝福自动发送的组和祝福语；读写由
    /// DALFactory.SystemSet 完成。
    /// </summary>
    public partial class SystemSet : Form
    {
        public SystemSet()
        {
            InitializeComponent();
        }

        private void SystemSet_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            // Fills the tree first, so InitionSet, which runs next, gets the filled tree.
            DALFactory.fMNote.SelectLoad(selecttreeView);
            DALFactory.SystemSet.InitionSet(clbBalance, nplBalance, clbBir, clbFest, clbisClose, npshowtime, clbBirAdvance, selecttreeView, tbZhuFuYu);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string msg = DALFactory.SystemSet.SaveSet(clbBalance, nplBalance, clbBir, clbFest, clbisClose, npshowtime, clbBirAdvance, selecttreeView, tbZhuFuYu);
            DALFactory.PopupTip.tipOK(msg);
            // Any other returned message keeps the form open.
            if (msg == "保存成功！")
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void selecttreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only the user's own click cascades: the Checked sets below (and InitionSet's) come
            // back here as Unknown, and cascading them again would clear a child's siblings.
            if (e.Action == TreeViewAction.Unknown)
                return;
            SetChildChecked(e.Node);
            if (e.Node.Parent != null)
            {
                SetParentChecked(e.Node);
            }
        }

        /// <summary>
        /// 节点子节点全部选中或全部不选中
        /// </summary>
        /// <param name="parentNode"></param>
        private void SetChildChecked(TreeNode parentNode)
        {
            // Recurses depth-first, so every descendant takes the parent's state, not just the
            // direct children.
            for (int i = 0; i < parentNode.GetNodeCount(false); i++)
            {
                TreeNode node = parentNode.Nodes[i];
                node.Checked = parentNode.Checked;
                if (node.GetNodeCount(false) > 0)
                {
                    SetChildChecked(node);
                }
            }
        }

        /// <summary>
        /// 节点父节点是选中或是不选中
        /// </summary>
        /// <param name="childNode"></param>
        private void SetParentChecked(TreeNode childNode)
        {
            // Checking a child checks the parent only when every sibling is now checked, for
            // example two of three checked plus this one gives 3 == 3, and the same rule then
            // repeats one level up. Unchecking a child clears only its direct parent, because that
            // Checked set comes back to AfterCheck as Unknown and is not cascaded.
            TreeNode parentNode = childNode.Parent;
            if (!parentNode.Checked && childNode.Checked)
            {
                int checkedCount = 0;
                for (int i = 0; i < parentNode.GetNodeCount(false); i++)
                {
                    TreeNode node = parentNode.Nodes[i];
                    if (node.Checked)
                    {
                        checkedCount++;
                    }
                }
                if (checkedCount == parentNode.GetNodeCount(false))
                {
                    parentNode.Checked = true;
                    if (parentNode.Parent != null)
                    {
                        SetParentChecked(parentNode);
                    }
                }
            }
            else if (parentNode.Checked && !childNode.Checked)
            {
                parentNode.Checked = false;
            }
        }
    }
}
