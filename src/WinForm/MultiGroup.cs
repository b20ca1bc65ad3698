/*
 * Shows the group tree with check boxes and returns the Tag of every checked node. When the user
 * checks or unchecks a node, the same state is pushed down to all its descendants. On OK the tree
 * is walked into checkStr and DialogResult becomes OK, so the caller should read checkStr only
 * after that result.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 多分组选择：勾选分组后确定，checkStr 为勾选分组的编号（根"全部"为 -1，即未分组的联系人）。
    /// </summary>
    public partial class MultiGroup : Form
    {
        public string[] checkStr;

        public MultiGroup()
        {
            InitializeComponent();
        }

        private void MultiGroup_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            fMNote.Load(treeViewGroup);
            treeViewGroup.ExpandAll();
        }

        //勾选分组时子分组一并勾选
        private void treeViewGroup_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set in code arrive with Action Unknown. Skipping them stops each child that
            // checkChild sets from starting its own cascade, since checkChild already recurses.
            if (e.Action == TreeViewAction.Unknown)
                return;
            checkChild(e.Node);
        }

        internal static void checkChild(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = node.Checked;
                checkChild(child);
            }
        }

        /// <summary>
        /// Pre-order walk: a node's id comes before its children's ids. For example, a checked root
        /// -1 with checked children 3 and 5 gives "-1", "3", "5".
        /// </summary>
        internal static void getChecked(TreeNodeCollection nodes, ArrayList al)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    al.Add(node.Tag.ToString());
                getChecked(node.Nodes, al);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ArrayList al = new ArrayList();
            getChecked(treeViewGroup.Nodes, al);
            // With nothing checked the dialog stays open and checkStr is left unchanged.
            if (al.Count == 0)
            {
                PopupTip.tipOK("请选择分组！");
                return;
            }
            checkStr = (string[])al.ToArray(typeof(string));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
