/*
 * Runs a dialog that imports address-book contacts from a chosen sheet of an Excel or WPS file
 * into a selected group. Load skins the controls, fills the group and field lists, and can
 * preselect the group named by FormJXT.GName. Opening a file fills the sheet list and loads the
 * sheet's columns into the grid through filldgv, which runs again on each sheet change. A floating
 * field combo lets the user assign address-book fields to ticked rows and refuses duplicates.
 * Import re-reads the sheet using the mapped name and phone columns, hands the rows to
 * ExcelImport.ImportNote and closes; it is only enabled after a file has opened without an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Data.OleDb;
using IXLETOR.DALFactory;
using IXLETOR.Business;
namespace IXLETOR.WinForm
{
    /// <summary>
    /// Dialog that previews an Excel sheet's columns, lets the user map ticked columns to
    /// address-book fields, and imports the rows into the selected group.
    /// </summary>
    public class Excel通讯录导入 : Form
    {
        public System.Data.DataSet datads;
         public System.Windows.Forms.DialogResult resultDialog;
        /// <summary>
        /// Set only when a file is chosen in the open dialog, then read by filldgv and by the
        /// import.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Holds "Yes" or "No" for the first-row-is-title checkbox and is passed to each
        /// sheet-reading call. Each user of it recomputes it from the checkbox first.
        /// </summary>
        private string hdr;
        /// <summary>
        /// Stays false until the first file's sheet list has been filled, so filldgv ignores
        /// selection events raised before that.
        /// </summary>
        private bool binded;
        /// <summary>
        /// Holds the preview table from getExcelCol first, and is replaced by the name and phone
        /// rows when importing.
        /// </summary>
        private System.Data.DataTable myNoteDt;
        private ComboBox cmbGroup;
        private Label lblGroup;
        private CheckBox checkBoxTitle;
        private Button btnClose;
        private OpenFileDialog openFileDialogExcel;
        private DataGridView dataGridView1;
        private Label label1;
        private ComboBox cmbSheetName;
        private Button btnOpenExcel;
        private Panel pnlSet;
        private Button btnImportNote;
        private ComboBox cmbField;
        private DataGridViewCheckBoxColumn ColumnSelect;
        private DataGridViewTextBoxColumn ColumnField;
        ComboBox noteName = new ComboBox();
        private System.ComponentModel.IContainer components = null;
        public Excel通讯录导入()
        {
            InitializeComponent();
        }

     

        /// <summary>
        /// Order matters: the group and field lists must be filled before a group can be selected
        /// by its text.
        /// </summary>
        private void Excel通讯录导入_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);        
            skinContainer.skinDgv(dataGridView1);
            ExcelImport.loadGroup(cmbGroup);
            ExcelImport.loadField(cmbField, dataGridView1);
            if (FormJXT.GName != "")
            {
                // Clearing first makes the later assignment a real change, so the group named by
                // FormJXT.GName is selected even if the text already matched.
                cmbGroup.Text = "";
                cmbGroup.Text = FormJXT.GName;
            }
        }

        private void btnOpenExcel_Click(object sender, EventArgs e)
        {
            // The window skin is switched to mode 2 while the file dialog runs. Mode 3 is restored
            // after the catch, so it is reset on both success and failure.
            skinContainer.SkinWindowSet(this.Handle, 2);
            // One filter entry covers all three extensions, so .xls, .xlsx and .et files are
            // listed together.
            openFileDialogExcel.Filter = "Excel文件(*.xls);Excel2007(*.xlsx);Wps文件(*.et)|*.xls;*.xlsx;*.et;";
            openFileDialogExcel.FileName = "";
            try
            {
                if (openFileDialogExcel.ShowDialog() == DialogResult.OK)
                {                    
                    if (checkBoxTitle.Checked)
                    {
                        hdr = "Yes";
                    }
                    else
                    {
                        hdr = "No";
                    }
                    filePath = openFileDialogExcel.FileName;                    
                    sendMs.FillExcelSheet(filePath, hdr, cmbSheetName);

                    // The flag is set only after the sheet list is filled, then the grid is loaded
                    // once explicitly for the first sheet.
                    binded = true;                    
                    filldgv();  
                    // Import stays disabled until a file has opened without throwing. On an
                    // exception the button keeps its previous state.
                    btnImportNote.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("打开Excel文件时出现异常！", ex);
            }
            skinContainer.SkinWindowSet(this.Handle, 3);
        }
        /// <summary>
        /// Reads the chosen sheet's columns from filePath into the grid with sendMs.getExcelCol,
        /// then lets Dgv.dgvMapField2 fill the mapping column using the field list. Any exception
        /// is logged and the grid is left as it was.
        /// </summary>
        private void filldgv()
        {
            try
            {
                // A sheet list can raise its selection event while FillExcelSheet is still
                // populating it. The binded flag keeps the grid from loading before filePath is
                // set.
                if (cmbSheetName.SelectedIndex != -1 && binded)
                {
                    string shtName = cmbSheetName.SelectedValue.ToString();
                    // The header flag is read again here because the checkbox may have changed
                    // since the file was opened.
                    if (checkBoxTitle.Checked)
                    {
                        hdr = "Yes";
                    }
                    else
                    {
                        hdr = "No";
                    }
                    myNoteDt = sendMs.getExcelCol(filePath, hdr, shtName, dataGridView1);
                    Dgv.dgvMapField2(dataGridView1,cmbField);                      
                }
            }
            catch (Exception ex)
            {
                NoteImport.WriteErrLog("填充 dgv事件，出现异常！", ex);
            }
        }


        /// <summary>
        /// Moves the shared cmbField editor over the current row so a field can be picked for it.
        /// For a checkbox cell at Left 20 the combo goes to Left 120, with that cell's width and
        /// height.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                int cIndex = dataGridView1.CurrentCell.ColumnIndex;
                int rIndex = dataGridView1.CurrentCell.RowIndex;
                Rectangle rec;
                if (cIndex == 0)
                {
                    rec = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);
                    // On the checkbox column the editor is drawn 100 pixels to the right, over the
                    // mapping column, rather than over the checkbox itself.
                    cmbField.Left = rec.Left + 100;
                    cmbField.Top = rec.Top;
                    cmbField.Width = rec.Width;
                    cmbField.Height = rec.Height;
                    cmbField.Visible = true;
                }
                else if (dataGridView1.CurrentCell.ColumnIndex == 1 && (bool)dataGridView1[0, rIndex].Value)
                {
                    rec = dataGridView1.GetCellDisplayRectangle(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex, false);
                    cmbField.Left = rec.Left;
                    cmbField.Top = rec.Top;
                    cmbField.Width = rec.Width;
                    cmbField.Height = rec.Height;
                    cmbField.Visible = true;
                }
                else
                {
                    cmbField.Visible = false;
                }
            }
            catch
            {
                cmbField.Visible = false;
            }
           
        }
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the field chosen in the floating combo into the mapping column of the grid's
        /// current row.
        /// </summary>
        private void cmbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                 // Any exception here, such as a null cell value or no current cell, is swallowed,
                 // so the grid simply keeps its previous value.
                 string strSelect = cmbField.SelectedValue.ToString();
                    int rowIndex = dataGridView1.CurrentCell.RowIndex;
                    // The grid does not allow user-added rows (AllowUserToAddRows is false), so
                    // every row scanned came from the loaded sheet.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // A field already assigned to any row, including the current one, is
                        // rejected. Re-choosing a row's own field therefore shows the tip and
                        // leaves the cell unchanged.
                        if (strSelect == dataGridView1[1, i].Value.ToString())
                        {
                            PopupTip.tipOK("通讯录字段不能重复！");
                            return;
                        }
                    }
                    dataGridView1[1, rowIndex].Value = strSelect;

                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each sheet change reloads the grid for the new sheet. Before a file is opened, the
        /// binded check in filldgv makes this a no-op.
        /// </summary>
        private void cmbSheetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            filldgv();
        }

        /// <summary>
        /// Checks run in order: sheet name, header flag, chosen group, then the mapped name and
        /// phone fields. A failed check returns early and the dialog stays open.
        /// </summary>
        private void btnImportNote_Click(object sender, EventArgs e)
        {            
            // This throws if no sheet is selected. The button is only enabled after a file has
            // opened, which normally leaves a sheet selected.
            string shtName = cmbSheetName.SelectedValue.ToString();
            // The sheet name is passed on with a trailing "$"; names that already carry one are
            // left as they are so it is never doubled.
            if (!shtName.Contains("$"))
            {
                shtName = shtName + "$";
            }
            string gId = "";
            if (checkBoxTitle.Checked)
            {
                hdr = "Yes";
            }
            else
            {
                hdr = "No";
            }
            try
            {
                // SelectedValue is null when no group is chosen. The exception from ToString is
                // what triggers the "no group" tip.
                gId = cmbGroup.SelectedValue.ToString();
            }
            catch
            {
                PopupTip.tipOK("您还没有选择分组！");
                return;
            }
            // The result is used as a pair: index 0 is the name column and index 1 the phone
            // column, as passed to getExcelSheetDataNT below.
            string[] NameTelfields = ExcelImport.getNameTelFieldName(dataGridView1);
            /// 获取选择字段
               
            if (NameTelfields == null) return;
            // Both mapped fields empty means no name or phone column was chosen, so the import
            // silently does nothing and the dialog stays open.
            if (NameTelfields[0].ToString() == "" && NameTelfields[1].ToString() == "") return;

            // The rows are read again from the file using the chosen name and phone columns,
            // replacing the preview table that filldgv loaded.
            myNoteDt = Note.getExcelSheetDataNT(filePath, hdr, shtName, NameTelfields[0], NameTelfields[1]);

            // The grid is passed along with the rows so ImportNote can use the user's field
            // mapping. The dialog closes after this call returns.
            ExcelImport.ImportNote(dataGridView1, myNoteDt, gId, hdr);       
            Close();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {            

        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled stops the key from reaching the grid's default handling.
            if (e.KeyData == Keys.Delete)
                e.Handled = true;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose and only when it was
        /// created. Base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. cmbField is added to the form rather than the grid, hidden, and
        /// added first, so it sits above the grid when shown. The import button starts disabled and
        /// is the AcceptButton, so Enter starts an import once it is enabled. The Delete key, the
        /// sheet list and the field combo are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.checkBoxTitle = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialogExcel = new System.Windows.Forms.OpenFileDialog();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSheetName = new System.Windows.Forms.ComboBox();
            this.pnlSet = new System.Windows.Forms.Panel();
            this.btnImportNote = new System.Windows.Forms.Button();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.btnOpenExcel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbGroup
            // 
            this.cmbGroup.BackColor = System.Drawing.Color.White;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(122, 28);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(121, 20);
            this.cmbGroup.TabIndex = 2;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(21, 31);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(89, 12);
            this.lblGroup.TabIndex = 1;
            this.lblGroup.Text = "选择通讯录分组";
            // 
            // checkBoxTitle
            // 
            this.checkBoxTitle.AutoSize = true;
            this.checkBoxTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBoxTitle.Location = new System.Drawing.Point(23, 6);
            this.checkBoxTitle.Name = "checkBoxTitle";
            this.checkBoxTitle.Size = new System.Drawing.Size(108, 16);
            this.checkBoxTitle.TabIndex = 0;
            this.checkBoxTitle.Text = "第一行为标题行";
            this.checkBoxTitle.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(312, 360);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialogExcel
            // 
            this.openFileDialogExcel.FileName = "openFileDialog1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSelect,
            this.ColumnField});
            this.dataGridView1.Location = new System.Drawing.Point(8, 105);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(419, 249);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // ColumnSelect
            // 
            this.ColumnSelect.HeaderText = "选择";
            this.ColumnSelect.Name = "ColumnSelect";
            // 
            // ColumnField
            // 
            this.ColumnField.HeaderText = "通讯录标题";
            this.ColumnField.Name = "ColumnField";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "选择Excel工作单";
            // 
            // cmbSheetName
            // 
            this.cmbSheetName.BackColor = System.Drawing.Color.White;
            this.cmbSheetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSheetName.FormattingEnabled = true;
            this.cmbSheetName.Location = new System.Drawing.Point(122, 54);
            this.cmbSheetName.Name = "cmbSheetName";
            this.cmbSheetName.Size = new System.Drawing.Size(121, 20);
            this.cmbSheetName.TabIndex = 5;
            this.cmbSheetName.SelectedIndexChanged += new System.EventHandler(this.cmbSheetName_SelectedIndexChanged);
            // 
            // pnlSet
            // 
            this.pnlSet.Controls.Add(this.checkBoxTitle);
            this.pnlSet.Controls.Add(this.lblGroup);
            this.pnlSet.Controls.Add(this.cmbSheetName);
            this.pnlSet.Controls.Add(this.cmbGroup);
            this.pnlSet.Controls.Add(this.label1);
            this.pnlSet.ForeColor = System.Drawing.Color.Black;
            this.pnlSet.Location = new System.Drawing.Point(108, 12);
            this.pnlSet.Name = "pnlSet";
            this.pnlSet.Size = new System.Drawing.Size(297, 80);
            this.pnlSet.TabIndex = 7;
            // 
            // btnImportNote
            // 
            this.btnImportNote.Enabled = false;
            this.btnImportNote.Location = new System.Drawing.Point(221, 360);
            this.btnImportNote.Name = "btnImportNote";
            this.btnImportNote.Size = new System.Drawing.Size(75, 28);
            this.btnImportNote.TabIndex = 8;
            this.btnImportNote.Text = "导入通讯录";
            this.btnImportNote.UseVisualStyleBackColor = true;
            this.btnImportNote.Click += new System.EventHandler(this.btnImportNote_Click);
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(263, 105);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(89, 20);
            this.cmbField.TabIndex = 9;
            this.cmbField.Visible = false;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // btnOpenExcel
            // 
            this.btnOpenExcel.Image = global::IXLETOR.Properties.Resources.of;
            this.btnOpenExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenExcel.Location = new System.Drawing.Point(12, 12);
            this.btnOpenExcel.Name = "btnOpenExcel";
            this.btnOpenExcel.Size = new System.Drawing.Size(80, 80);
            this.btnOpenExcel.TabIndex = 6;
            this.btnOpenExcel.Text = "打开文件";
            this.btnOpenExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenExcel.UseVisualStyleBackColor = true;
            this.btnOpenExcel.Click += new System.EventHandler(this.btnOpenExcel_Click);
            // 
            // Excel通讯录导入
            // 
            this.AcceptButton = this.btnImportNote;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 397);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.btnImportNote);
            this.Controls.Add(this.pnlSet);
            this.Controls.Add(this.btnOpenExcel);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Excel通讯录导入";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excel通讯录导入";
            this.Load += new System.EventHandler(this.Excel通讯录导入_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlSet.ResumeLayout(false);
            this.pnlSet.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
