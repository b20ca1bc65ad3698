/*
 * Contact picker: fMNote.Load fills the group tree on load, and selecting a node fills the grid
 * through Custom.findDataSelect with no keyword for group "-1" or through Note.fillLv for any
 * other group. OK copies Note.getnoteSelect's array into tel and telTrue and closes; Cancel closes
 * without setting them.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 从通讯录选择联系人：确定后 tel、telTrue 为 "号码   姓名" 数组；取消时为 null
    /// </summary>
    public partial class noteSelect : Form
    {
        /// <summary>
        /// After OK both fields reference the same array, so changing an element through one shows
        /// through the other.
        /// </summary>
        public string[] tel = null;
        public string[] telTrue = null;
        //当前分组
        private string groupId = "-1";

        public noteSelect()
        {
            InitializeComponent();
        }

        private void noteSelect_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            fMNote.Load(treeViewGroup);
        }

        private void treeViewGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Kept in groupId so later searches are scoped to this node; before any selection,
            // searches use "-1".
            groupId = e.Node.Tag.ToString();
            if (groupId == "-1")
            {
                Custom.findDataSelect("", groupId, dataGridViewNote);
            }
            else
            {
                Note.fillLv(dataGridViewNote, groupId);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Custom.findDataSelect(txbSearch.Text.Trim(), groupId, dataGridViewNote);
        }

        private void linkLblAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dataGridViewNote.SelectAll();
        }

        private void linkLblNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Note.dgvNoSelect(dataGridViewNote);
        }

        private void linkLblInvert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Note.dgvInvertSelect(dataGridViewNote);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string[] noteStr = Note.getnoteSelect(dataGridViewNote);
            if (noteStr.Length == 0)
            {
                PopupTip.tipOK("请选择联系人！");
                return;
            }
            tel = noteStr;
            telTrue = noteStr;
            // DialogResult is left unset, so ShowDialog reports Cancel even here; callers must
            // test tel for null instead.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
