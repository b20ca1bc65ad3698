/*
 * Adds a phrase: on load it skins the form and fills the group tree; on save it sends the trimmed
 * text and group id to library.AddData and shows the reply.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 添加短语：选分组、填内容后保存到短语库
    /// </summary>
    public partial class AddMs : Form
    {
        public AddMs()
        {
            InitializeComponent();
        }

        private void AddMs_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            library.loadTree(treeViewGroup);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txbContent.Text.Trim() == "")
            {
                PopupTip.tipOK("内容为空不能保存短语库！");
                return;
            }
            // With no node selected the parent id is "-1"; a selected node must carry a Tag, since
            // ToString is called on it.
            string pid = treeViewGroup.SelectedNode == null ? "-1" : treeViewGroup.SelectedNode.Tag.ToString();
            string result = library.AddData(txbContent.Text.Trim(), pid);
            PopupTip.tipOK(result);
            // Only this exact reply closes the form; any other reply keeps it open for another
            // try.
            if (result == "添加成功！")
            {
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
