namespace IXLETOR.WinForm
{
    partial class MsLibary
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
            this.treeViewGroup = new System.Windows.Forms.TreeView();
            this.dataGridViewMs = new System.Windows.Forms.DataGridView();
            this.txbContent = new System.Windows.Forms.TextBox();
            this.txbGroupName = new System.Windows.Forms.TextBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnReName = new System.Windows.Forms.Button();
            this.btnDelGroup = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialogMs = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMs)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewGroup
            // 
            this.treeViewGroup.HideSelection = false;
            this.treeViewGroup.Location = new System.Drawing.Point(8, 8);
            this.treeViewGroup.Name = "treeViewGroup";
            this.treeViewGroup.Size = new System.Drawing.Size(160, 300);
            this.treeViewGroup.TabIndex = 0;
            this.treeViewGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroup_AfterSelect);
            // 
            // dataGridViewMs
            // 
            this.dataGridViewMs.AllowUserToAddRows = false;
            this.dataGridViewMs.AllowUserToDeleteRows = false;
            this.dataGridViewMs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMs.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMs.Location = new System.Drawing.Point(176, 8);
            this.dataGridViewMs.Name = "dataGridViewMs";
            this.dataGridViewMs.ReadOnly = true;
            this.dataGridViewMs.RowHeadersVisible = false;
            this.dataGridViewMs.RowTemplate.Height = 23;
            this.dataGridViewMs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMs.Size = new System.Drawing.Size(400, 220);
            this.dataGridViewMs.TabIndex = 1;
            this.dataGridViewMs.SelectionChanged += new System.EventHandler(this.dataGridViewMs_SelectionChanged);
            // 
            // txbContent
            // 
            this.txbContent.Location = new System.Drawing.Point(176, 236);
            this.txbContent.Multiline = true;
            this.txbContent.Name = "txbContent";
            this.txbContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbContent.Size = new System.Drawing.Size(400, 72);
            this.txbContent.TabIndex = 2;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(8, 320);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(53, 12);
            this.lblGroupName.TabIndex = 3;
            this.lblGroupName.Text = "分组名称";
            // 
            // txbGroupName
            // 
            this.txbGroupName.Location = new System.Drawing.Point(64, 316);
            this.txbGroupName.MaxLength = 50;
            this.txbGroupName.Name = "txbGroupName";
            this.txbGroupName.Size = new System.Drawing.Size(104, 21);
            this.txbGroupName.TabIndex = 4;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(8, 344);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(52, 28);
            this.btnAddGroup.TabIndex = 5;
            this.btnAddGroup.Text = "添加";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnReName
            // 
            this.btnReName.Location = new System.Drawing.Point(62, 344);
            this.btnReName.Name = "btnReName";
            this.btnReName.Size = new System.Drawing.Size(52, 28);
            this.btnReName.TabIndex = 6;
            this.btnReName.Text = "重命名";
            this.btnReName.UseVisualStyleBackColor = true;
            this.btnReName.Click += new System.EventHandler(this.btnReName_Click);
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.Location = new System.Drawing.Point(116, 344);
            this.btnDelGroup.Name = "btnDelGroup";
            this.btnDelGroup.Size = new System.Drawing.Size(52, 28);
            this.btnDelGroup.TabIndex = 7;
            this.btnDelGroup.Text = "删除组";
            this.btnDelGroup.UseVisualStyleBackColor = true;
            this.btnDelGroup.Click += new System.EventHandler(this.btnDelGroup_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(176, 316);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 28);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "添加短语";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(257, 316);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(338, 316);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 28);
            this.btnDel.TabIndex = 10;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(419, 316);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 28);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "导入短语";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 316);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // MsLibary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 380);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelGroup);
            this.Controls.Add(this.btnReName);
            this.Controls.Add(this.btnAddGroup);
            this.Controls.Add(this.txbGroupName);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txbContent);
            this.Controls.Add(this.dataGridViewMs);
            this.Controls.Add(this.treeViewGroup);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsLibary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短语库";
            this.Load += new System.EventHandler(this.MsLibary_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MsLibary_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeViewGroup;
        private System.Windows.Forms.DataGridView dataGridViewMs;
        private System.Windows.Forms.TextBox txbContent;
        private System.Windows.Forms.TextBox txbGroupName;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnReName;
        private System.Windows.Forms.Button btnDelGroup;
        private System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialogMs;
    }
}
