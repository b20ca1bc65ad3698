/*
 * Exports several groups at once: the user checks groups in a tree and fields in a list, and each
 * checked group is queried separately with the same field list. For Excel, each group's table is
 * written to the chosen file through TableToExcel, using the node's text as its name. For text
 * files, the tables are merged and written once through NoteImport.SavetxtNote.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using IXLETOR.Business;
using IXLETOR.DALFactory;

namespace IXLETOR.WinForm
{
    /// <summary>
    /// 多分组导出通讯录：勾选的分组导出到一个文件，Excel 每个分组一个工作单，文本文件依次写入。
    /// </summary>
    public partial class NoteImportMany : Form
    {
        public NoteImportMany()
        {
            InitializeComponent();
        }

        private void NoteImportMany_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            fMNote.Load(treeViewGroup);
            treeViewGroup.ExpandAll();
            IXLETOR.DALFactory.NoteImport.loadFiles(checkedListBoxImport);
        }

        private void treeViewGroup_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Check changes made from code arrive with Action Unknown and are skipped, so only a
            // user's click is passed on to checkChild.
            if (e.Action == TreeViewAction.Unknown)
                return;
            MultiGroup.checkChild(e.Node);
        }

        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            sendMs.AllOrNoSelect(checkedListBoxImport, checkBoxAll.Checked);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ArrayList nodes = new ArrayList();
            getCheckedNodes(treeViewGroup.Nodes, nodes);
            if (nodes.Count == 0)
            {
                PopupTip.tipOK("请选择要导出的分组！");
                return;
            }
            string[] fields = NoteImport.checkedFields(checkedListBoxImport);
            if (fields.Length == 0)
            {
                PopupTip.tipOK("请选择要导出的字段！");
                return;
            }
            saveFileDialog1.Filter = rbTxt.Checked ? "文本文件 (*.txt)|*.txt" : "Excel 工作簿 (*.xls)|*.xls";
            saveFileDialog1.FileName = "";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            string path = saveFileDialog1.FileName;
            DataTable all = null;
            try
            {
                // The file is removed first because every Excel group is written to this same
                // path, one call at a time. File.Delete does nothing if the file is absent.
                File.Delete(path);
                foreach (TreeNode node in nodes)
                {
                    // Tag holds the group id passed to the query, and the node's Text is used as
                    // the sheet name for Excel.
                    DataTable dt = Note.dtNote(fields, node.Tag.ToString());
                    if (rbTxt.Checked)
                    {
                        if (all == null)
                            all = dt;
                        else
                            all.Merge(dt);
                    }
                    else
                        IXLETOR.DALFactory.NoteImport.TableToExcel(path, dt, node.Text);
                }
                if (rbTxt.Checked && NoteImport.SavetxtNote(path, all) != "")
                    return;
                // The tip reports the number of groups exported, not the number of contacts.
                PopupTip.tipOK("导出成功！共导出" + nodes.Count + "个分组！");
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("多分组导出通讯录出错！", ex);
                PopupTip.tipError("系统异常！\r\n导出失败，请重新操作！");
            }
        }

        private static void getCheckedNodes(TreeNodeCollection nodes, ArrayList al)
        {
            // Nodes are gathered depth-first, with parents before their children. A checked child
            // is included even when its parent is unchecked, and a checked parent and child are
            // each queried.
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    al.Add(node);
                getCheckedNodes(node.Nodes, al);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
