/*
 * Modal group picker: library.loadTree fills the tree on load, OK stores the selected node's Tag
 * text in the static pid and returns DialogResult.OK, and Cancel returns DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 选择短语分组：确定后 pid 为所选分组编号，DialogResult 为 OK
    /// </summary>
    public partial class msLibGroupSelect : Form
    {
        /// <summary>
        /// Static and never reset on open or cancel, so it holds the last confirmed value; read it
        /// only after DialogResult.OK.
        /// </summary>
        public static string pid = "-1";

        public msLibGroupSelect()
        {
            InitializeComponent();
        }

        private void msLibGroupSelect_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            library.loadTree(treeViewGroup);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no node selected the dialog stays open.
            if (treeViewGroup.SelectedNode == null)
            {
                PopupTip.tipOK("请选择分组！");
                return;
            }
            pid = treeViewGroup.SelectedNode.Tag.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
