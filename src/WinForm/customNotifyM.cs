/*
 * Loads a table of custom notification rows from field.getNotify, binds it to a grid, and lets the
 * user edit or delete rows. The load handler binds the table, hides column 0, which holds the key
 * every update call uses, and adds a delete button column. Clicking a delete button calls
 * delCustomField and reruns the load handler to rebind. Save writes every grid row back through
 * one field update call per column, then closes. dtNotify is shared between load and save, and
 * save uses it only to tell whether anything changed.
 */
namespace IXLETOR.WinForm
{
    using IXLETOR;
    using IXLETOR.Business;
    using IXLETOR.DALFactory;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class customNotifyM : Form
    {
        private Button btnClose;
        private Button btnSave;
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        /// <summary>
        /// Replaced by a fresh table on every load, including the reload after a delete.
        /// </summary>
        private DataTable dtNotify;
        private Label label1;

        public customNotifyM()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            // Ends the grid row's pending edit, so an edit of the only (or last) row counts as a change.
            base.BindingContext[this.dtNotify].EndCurrentEdit();
            // With no pending changes the form closes without writing anything; otherwise every
            // row is written, not only the edited ones.
            if (this.dtNotify.GetChanges() != null)
            {
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    str5 = this.dataGridView1.Rows[i].Cells[0].Value.ToString();
                    str = this.dataGridView1.Rows[i].Cells[2].Value.ToString();
                    // A checkbox cell's text "True" maps to "-1", and anything else, including
                    // "False" or an empty value, maps to "0". For example, a checked column 2
                    // sends "-1" to updateYear.
                    if (str == "True")
                    {
                        str2 = "-1";
                    }
                    else
                    {
                        str2 = "0";
                    }
                    IXLETOR.DALFactory.field.updateYear(str2, str5);
                    str = this.dataGridView1.Rows[i].Cells[3].Value.ToString();
                    if (str == "True")
                    {
                        str3 = "-1";
                    }
                    else
                    {
                        str3 = "0";
                    }
                    IXLETOR.DALFactory.field.updateMonth(str3, str5);
                    str4 = this.dataGridView1.Rows[i].Cells[4].Value.ToString();
                    // Returning here leaves the form open, but rows earlier in the loop, and this
                    // row's year and month flags, have already been written.
                    if (str4 == "")
                    {
                        IXLETOR.DALFactory.PopupTip.tipOK("提醒内容不能为空！");
                        return;
                    }
                    IXLETOR.DALFactory.field.updateContent(str4, str5);
                    str = this.dataGridView1.Rows[i].Cells[5].Value.ToString();
                    if (str == "True")
                    {
                        str6 = "-1";
                    }
                    else
                    {
                        str6 = "0";
                    }
                    IXLETOR.DALFactory.field.updateViewForm(str6, str5);
                }
                base.Close();
            }
            else
            {
                base.Close();
            }
        }

        private void customNotifyM_Load(object sender, EventArgs e)
        {
            skinContainer.skinAllControl(this);
            skinContainer.skinDgv(this.dataGridView1);
            // The load handler also runs after each delete, so the old button column is removed
            // first to keep it from being added twice.
            if (this.dataGridView1.Columns.Contains("colDelete"))
            {
                this.dataGridView1.Columns.Remove("colDelete");
            }
            this.dtNotify = IXLETOR.DALFactory.field.getNotify();
            this.dataGridView1.DataSource = this.dtNotify;
            this.dataGridView1.DefaultCellStyle.BackColor = Color.White;
            // The catch swallows errors if the table has fewer than five columns or column 4 is
            // not a text box column, and the remaining setup continues.
            try
            {
                this.dataGridView1.Columns[0].Visible = false;
                (this.dataGridView1.Columns[4] as DataGridViewTextBoxColumn).MaxInputLength = 100;
                this.dataGridView1.Columns[4].CellTemplate.Style.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.AutoResizeColumns();
            }
            catch
            {
            }
            this.dataGridView1.Columns[1].ReadOnly = true;
            this.dataGridView1.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            DataGridViewButtonColumn column2 = new DataGridViewButtonColumn();
            column2.Name = "colDelete";
            column2.Text = "删除";
            column2.HeaderText = "删除";
            column2.Width = 40;
            column2.UseColumnTextForButtonValue = true;
            this.dataGridView1.Columns.Add(column2);
        }

        /// <summary>
        /// The row comes from CurrentCell, and its key from the column named "CID". If the delete
        /// or the reload throws, the catch swallows it and no success tip is shown.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView1.RowCount >= 1)
            {
                int rowIndex = this.dataGridView1.CurrentCell.RowIndex;
                string str = this.dataGridView1.Rows[rowIndex].Cells["CID"].Value.ToString();
                // Compares the runtime type name, so only clicks in the button column reach the
                // delete prompt. Clicks on checkbox content do nothing here.
                if (this.dataGridView1.CurrentCell.GetType().ToString() == "System.Windows.Forms.DataGridViewButtonCell")
                {
                    if (IXLETOR.DALFactory.PopupTip.tipInformation("确认删除？"))
                    {
                        try
                        {
                            IXLETOR.DALFactory.field.delCustomField(str);
                            this.customNotifyM_Load(sender, e);
                            IXLETOR.DALFactory.PopupTip.tipOK(" 删除成功！");
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marking Delete as handled stops the grid from removing rows itself, so rows are removed
        /// only through the button column.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers save through AcceptButton, and equal minimum and maximum sizes keep the
        /// window from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = style;
            this.dataGridView1.Location = new Point(7, 0x25);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x241, 0xb2);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.btnSave.Location = new Point(0x59, 0xdd);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4b, 0x1c);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(0x120, 0xdd);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x1c);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(14, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "自定义提醒列表：";
            base.AcceptButton = this.btnSave;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x250, 0x105);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.dataGridView1);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(600, 0x127);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(600, 0x127);
            base.Name = "customNotifyM";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "自定义提醒管理";
            base.Load += new EventHandler(this.customNotifyM_Load);
            ((System.ComponentModel.ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
