namespace IXLETOR.WinForm
{
    partial class ExcelMs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOpenExcel = new System.Windows.Forms.Button();
            this.openFileDialogExcel = new System.Windows.Forms.OpenFileDialog();
            this.checkBoxTitle = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSheetName = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.ckbLongMs = new System.Windows.Forms.CheckBox();
            this.ckbPage = new System.Windows.Forms.CheckBox();
            this.comboBoxPage = new System.Windows.Forms.ComboBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnDraft = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOpenExcel
            // 
            this.btnOpenExcel.Location = new System.Drawing.Point(12, 12);
            this.btnOpenExcel.Name = "btnOpenExcel";
            this.btnOpenExcel.Size = new System.Drawing.Size(80, 60);
            this.btnOpenExcel.TabIndex = 0;
            this.btnOpenExcel.Text = "打开文件";
            this.btnOpenExcel.UseVisualStyleBackColor = true;
            this.btnOpenExcel.Click += new System.EventHandler(this.btnOpenExcel_Click);
            // 
            // checkBoxTitle
            // 
            this.checkBoxTitle.AutoSize = true;
            this.checkBoxTitle.Checked = true;
            this.checkBoxTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTitle.Location = new System.Drawing.Point(108, 14);
            this.checkBoxTitle.Name = "checkBoxTitle";
            this.checkBoxTitle.Size = new System.Drawing.Size(108, 16);
            this.checkBoxTitle.TabIndex = 1;
            this.checkBoxTitle.Text = "第一行为标题行";
            this.checkBoxTitle.UseVisualStyleBackColor = true;
            this.checkBoxTitle.CheckedChanged += new System.EventHandler(this.checkBoxTitle_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(106, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "选择Excel工作单";
            // 
            // cmbSheetName
            // 
            this.cmbSheetName.BackColor = System.Drawing.Color.White;
            this.cmbSheetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSheetName.FormattingEnabled = true;
            this.cmbSheetName.Location = new System.Drawing.Point(206, 42);
            this.cmbSheetName.Name = "cmbSheetName";
            this.cmbSheetName.Size = new System.Drawing.Size(121, 20);
            this.cmbSheetName.TabIndex = 3;
            this.cmbSheetName.SelectedIndexChanged += new System.EventHandler(this.cmbSheetName_SelectedIndexChanged);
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
            this.dataGridView1.Location = new System.Drawing.Point(8, 80);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(419, 230);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // ColumnSelect
            // 
            this.ColumnSelect.HeaderText = "选择";
            this.ColumnSelect.Name = "ColumnSelect";
            // 
            // ColumnField
            // 
            this.ColumnField.HeaderText = "系统字段";
            this.ColumnField.Name = "ColumnField";
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.FormattingEnabled = true;
            this.cmbField.Location = new System.Drawing.Point(150, 80);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(100, 20);
            this.cmbField.TabIndex = 5;
            this.cmbField.Visible = false;
            this.cmbField.SelectedIndexChanged += new System.EventHandler(this.cmbField_SelectedIndexChanged);
            // 
            // ckbLongMs
            // 
            this.ckbLongMs.AutoSize = true;
            this.ckbLongMs.Location = new System.Drawing.Point(12, 320);
            this.ckbLongMs.Name = "ckbLongMs";
            this.ckbLongMs.Size = new System.Drawing.Size(108, 16);
            this.ckbLongMs.TabIndex = 6;
            this.ckbLongMs.Text = "长短信模式发送";
            this.ckbLongMs.UseVisualStyleBackColor = true;
            // 
            // ckbPage
            // 
            this.ckbPage.AutoSize = true;
            this.ckbPage.Location = new System.Drawing.Point(140, 320);
            this.ckbPage.Name = "ckbPage";
            this.ckbPage.Size = new System.Drawing.Size(72, 16);
            this.ckbPage.TabIndex = 7;
            this.ckbPage.Text = "加入页码";
            this.ckbPage.UseVisualStyleBackColor = true;
            this.ckbPage.CheckedChanged += new System.EventHandler(this.ckbPage_CheckedChanged);
            // 
            // comboBoxPage
            // 
            this.comboBoxPage.BackColor = System.Drawing.Color.White;
            this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage.Enabled = false;
            this.comboBoxPage.FormattingEnabled = true;
            this.comboBoxPage.Items.AddRange(new object[] {
            "第N页",
            "(N)",
            "<N>",
            "Page(N)",
            "N"});
            this.comboBoxPage.Location = new System.Drawing.Point(218, 318);
            this.comboBoxPage.Name = "comboBoxPage";
            this.comboBoxPage.Size = new System.Drawing.Size(75, 20);
            this.comboBoxPage.TabIndex = 8;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 348);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(90, 28);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "短信预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(116, 348);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 28);
            this.btnSend.TabIndex = 10;
            this.btnSend.Text = "发送短信";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnDraft
            // 
            this.btnDraft.Location = new System.Drawing.Point(220, 348);
            this.btnDraft.Name = "btnDraft";
            this.btnDraft.Size = new System.Drawing.Size(100, 28);
            this.btnDraft.TabIndex = 11;
            this.btnDraft.Text = "保存至草稿箱";
            this.btnDraft.UseVisualStyleBackColor = true;
            this.btnDraft.Click += new System.EventHandler(this.btnDraft_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(337, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExcelMs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 386);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDraft);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.comboBoxPage);
            this.Controls.Add(this.ckbPage);
            this.Controls.Add(this.ckbLongMs);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.cmbSheetName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxTitle);
            this.Controls.Add(this.btnOpenExcel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelMs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excel短信";
            this.Load += new System.EventHandler(this.ExcelMs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOpenExcel;
        private System.Windows.Forms.OpenFileDialog openFileDialogExcel;
        private System.Windows.Forms.CheckBox checkBoxTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSheetName;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnField;
        private System.Windows.Forms.ComboBox cmbField;
        private System.Windows.Forms.CheckBox ckbLongMs;
        private System.Windows.Forms.CheckBox ckbPage;
        private System.Windows.Forms.ComboBox comboBoxPage;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnDraft;
        private System.Windows.Forms.Button btnClose;
    }
}
