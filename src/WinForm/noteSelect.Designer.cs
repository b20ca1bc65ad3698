namespace IXLETOR.WinForm
{
    partial class noteSelect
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
            this.dataGridViewNote = new System.Windows.Forms.DataGridView();
            this.txbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.linkLblAll = new System.Windows.Forms.LinkLabel();
            this.linkLblNo = new System.Windows.Forms.LinkLabel();
            this.linkLblInvert = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNote)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewGroup
            // 
            this.treeViewGroup.HideSelection = false;
            this.treeViewGroup.Location = new System.Drawing.Point(8, 8);
            this.treeViewGroup.Name = "treeViewGroup";
            this.treeViewGroup.Size = new System.Drawing.Size(150, 330);
            this.treeViewGroup.TabIndex = 0;
            this.treeViewGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGroup_AfterSelect);
            // 
            // txbSearch
            // 
            this.txbSearch.Location = new System.Drawing.Point(166, 10);
            this.txbSearch.Name = "txbSearch";
            this.txbSearch.Size = new System.Drawing.Size(220, 21);
            this.txbSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(392, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查找";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dataGridViewNote
            // 
            this.dataGridViewNote.AllowUserToAddRows = false;
            this.dataGridViewNote.AllowUserToDeleteRows = false;
            this.dataGridViewNote.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewNote.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewNote.Location = new System.Drawing.Point(166, 38);
            this.dataGridViewNote.Name = "dataGridViewNote";
            this.dataGridViewNote.ReadOnly = true;
            this.dataGridViewNote.RowHeadersVisible = false;
            this.dataGridViewNote.RowTemplate.Height = 23;
            this.dataGridViewNote.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNote.Size = new System.Drawing.Size(300, 276);
            this.dataGridViewNote.TabIndex = 3;
            // 
            // linkLblAll
            // 
            this.linkLblAll.AutoSize = true;
            this.linkLblAll.Location = new System.Drawing.Point(166, 322);
            this.linkLblAll.Name = "linkLblAll";
            this.linkLblAll.Size = new System.Drawing.Size(29, 12);
            this.linkLblAll.TabIndex = 4;
            this.linkLblAll.TabStop = true;
            this.linkLblAll.Text = "全选";
            this.linkLblAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblAll_LinkClicked);
            // 
            // linkLblNo
            // 
            this.linkLblNo.AutoSize = true;
            this.linkLblNo.Location = new System.Drawing.Point(206, 322);
            this.linkLblNo.Name = "linkLblNo";
            this.linkLblNo.Size = new System.Drawing.Size(29, 12);
            this.linkLblNo.TabIndex = 5;
            this.linkLblNo.TabStop = true;
            this.linkLblNo.Text = "不选";
            this.linkLblNo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNo_LinkClicked);
            // 
            // linkLblInvert
            // 
            this.linkLblInvert.AutoSize = true;
            this.linkLblInvert.Location = new System.Drawing.Point(246, 322);
            this.linkLblInvert.Name = "linkLblInvert";
            this.linkLblInvert.Size = new System.Drawing.Size(29, 12);
            this.linkLblInvert.TabIndex = 6;
            this.linkLblInvert.TabStop = true;
            this.linkLblInvert.Text = "反选";
            this.linkLblInvert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblInvert_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 346);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(391, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // noteSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 382);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkLblInvert);
            this.Controls.Add(this.linkLblNo);
            this.Controls.Add(this.linkLblAll);
            this.Controls.Add(this.dataGridViewNote);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txbSearch);
            this.Controls.Add(this.treeViewGroup);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "noteSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通讯录选择";
            this.Load += new System.EventHandler(this.noteSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNote)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeViewGroup;
        private System.Windows.Forms.DataGridView dataGridViewNote;
        private System.Windows.Forms.TextBox txbSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.LinkLabel linkLblAll;
        private System.Windows.Forms.LinkLabel linkLblNo;
        private System.Windows.Forms.LinkLabel linkLblInvert;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
