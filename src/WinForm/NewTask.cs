/*
 * Builds a Windows Forms dialog for entering a task: a task type, either a single date and hour or
 * a repeating day, week, month or year schedule, reminder options, a title and content, and on the
 * right an SMS text box and a recipient list. InitializeComponent creates and places every control
 * and wires the event handlers. The Load handler then picks the third task type, narrows the form
 * and leaves only the daily page in the period tab control. Changing the task type resizes the
 * form, so the right-hand panels are either shown or clipped off. The periodic radio button
 * enables the period controls, and each period radio button swaps which single tab page is
 * attached.
 */
namespace IXLETOR.WinForm
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Every control is a field, so the handlers below can reach across group boxes; for example,
    /// the period radio buttons change which page tabControlPeriod holds.
    /// </summary>
    public class NewTask : Form
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBoxNotify;
        private GroupBox groupBoxPeriod;
        private GroupBox groupBoxtaskCon;
        private GroupBox groupBoxtaskTime;
        private System.Windows.Forms.Button btnClose;
        private Button btnimportNote;
        private Button btnInsertField;
        private Button btnOpenLibary;
        private Button btnSave;
        private CheckBox checkBoxFriday;
        private CheckBox checkBoxMonday;
        private CheckBox checkBoxMs;
        private CheckBox checkBoxNotify;
        private CheckBox checkBoxSaturday;
        private CheckBox checkBoxSunday;
        private CheckBox checkBoxThirday;
        private CheckBox checkBoxtuesday;
        private CheckBox checkBoxWednesday;
        private CheckedListBox checkedListBoxTel;
        private ComboBox comboBoxtaskType;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components = null;
        private DateTimePicker dateTimePicker1;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private System.Windows.Forms.Label lbltaskTitle;
        private LinkLabel linkLabelAll;
        private LinkLabel linkLabelInvert;
        private LinkLabel linkLabelNo;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown8;
        private NumericUpDown numericUpDownHour;
        private NumericUpDown numericUpDownMonthD;
        private NumericUpDown numericUpDownMonthH;
        private NumericUpDown numericUpDownWeekH;
        private NumericUpDown numericUpDownWeekW;
        private NumericUpDown numericUpDownYearD;
        private NumericUpDown numericUpDownYearH;
        private NumericUpDown numericUpDownYearM;
        private OpenFileDialog openFileDialogImport;
        private RadioButton radioButtonDay;
        private RadioButton radioButtonDayNum;
        private RadioButton radioButtonMonth;
        private RadioButton radioButtonOnly;
        private RadioButton radioButtonWeek;
        private RadioButton radioButtonWeekDay;
        /// <summary>
        /// Shares groupBoxtaskTime with radioButtonOnly, so checking one unchecks the other; that
        /// uncheck is what runs the else branch of radioButtonWeekly_CheckedChanged.
        /// </summary>
        private RadioButton radioButtonWeekly;
        private RadioButton radioButtonYear;
        /// <summary>
        /// Pages are never switched by selection; the period handlers attach one page by setting
        /// its Parent and detach the others by setting Parent to null, so after Load the control
        /// holds one page at a time.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlPeriod;
        private System.Windows.Forms.TabPage tabPageDay;
        private System.Windows.Forms.TabPage tabPageMonth;
        private System.Windows.Forms.TabPage tabPageWeek;
        private System.Windows.Forms.TabPage tabPageYear;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;

        public NewTask()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any index other than 2, including -1 for no selection, gives width 860, which shows the
        /// panels placed at x 0x20e (526). Index 2, the third item, narrows the form to 0x1d0
        /// (464), so those panels fall outside it. The height 0x256 (598) is the same in both
        /// cases.
        /// </summary>
        private void comboBoxtaskType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxtaskType.SelectedIndex != 2)
            {
                base.Size = new Size(860, 0x256);
            }
            else
            {
                base.Size = new Size(0x1d0, 0x256);
            }
        }

        /// <summary>
        /// Disposes the component container before the base form releases its controls and window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets ranges on the numeric pickers, such as hours 0 to 23 (bits[0] = 0x17 builds decimal
        /// 23), day of month 1 to 31 and month 1 to 12. Each SuspendLayout and BeginInit is paired
        /// with ResumeLayout and EndInit at the end, so layout and values are applied once, after
        /// every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBoxtaskType = new ComboBox();
            this.label2 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.groupBoxtaskTime = new GroupBox();
            this.groupBoxPeriod = new GroupBox();
            this.radioButtonWeek = new RadioButton();
            this.radioButtonYear = new RadioButton();
            this.radioButtonDay = new RadioButton();
            this.radioButtonMonth = new RadioButton();
            this.label19 = new Label();
            this.tabControlPeriod = new System.Windows.Forms.TabControl();
            this.tabPageDay = new System.Windows.Forms.TabPage();
            this.label21 = new Label();
            this.label20 = new Label();
            this.numericUpDown8 = new NumericUpDown();
            this.label11 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.radioButtonWeekDay = new RadioButton();
            this.radioButtonDayNum = new RadioButton();
            this.tabPageWeek = new System.Windows.Forms.TabPage();
            this.label23 = new Label();
            this.checkBoxSunday = new CheckBox();
            this.numericUpDownWeekH = new NumericUpDown();
            this.checkBoxSaturday = new CheckBox();
            this.checkBoxThirday = new CheckBox();
            this.checkBoxFriday = new CheckBox();
            this.checkBoxWednesday = new CheckBox();
            this.checkBoxtuesday = new CheckBox();
            this.checkBoxMonday = new CheckBox();
            this.label13 = new Label();
            this.numericUpDownWeekW = new NumericUpDown();
            this.label12 = new Label();
            this.tabPageMonth = new System.Windows.Forms.TabPage();
            this.label24 = new Label();
            this.numericUpDownMonthH = new NumericUpDown();
            this.label15 = new Label();
            this.label14 = new Label();
            this.numericUpDownMonthD = new NumericUpDown();
            this.tabPageYear = new System.Windows.Forms.TabPage();
            this.label26 = new Label();
            this.numericUpDownYearD = new NumericUpDown();
            this.numericUpDownYearH = new NumericUpDown();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.numericUpDownYearM = new NumericUpDown();
            this.radioButtonWeekly = new RadioButton();
            this.radioButtonOnly = new RadioButton();
            this.numericUpDownHour = new NumericUpDown();
            this.label3 = new Label();
            this.groupBoxNotify = new GroupBox();
            this.label8 = new Label();
            this.textBox1 = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.numericUpDown2 = new NumericUpDown();
            this.numericUpDown1 = new NumericUpDown();
            this.label5 = new Label();
            this.label4 = new Label();
            this.checkBoxMs = new CheckBox();
            this.checkBoxNotify = new CheckBox();
            this.label9 = new Label();
            this.groupBoxtaskCon = new GroupBox();
            this.label10 = new Label();
            this.textBox3 = new TextBox();
            this.lbltaskTitle = new System.Windows.Forms.Label();
            this.textBox2 = new TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new GroupBox();
            this.btnInsertField = new Button();
            this.btnOpenLibary = new Button();
            this.textBox4 = new TextBox();
            this.label22 = new Label();
            this.groupBox2 = new GroupBox();
            this.btnimportNote = new Button();
            this.linkLabelInvert = new LinkLabel();
            this.linkLabelNo = new LinkLabel();
            this.linkLabelAll = new LinkLabel();
            this.checkedListBoxTel = new CheckedListBox();
            this.label25 = new Label();
            this.openFileDialogImport = new OpenFileDialog();
            this.groupBoxtaskTime.SuspendLayout();
            this.groupBoxPeriod.SuspendLayout();
            this.tabControlPeriod.SuspendLayout();
            this.tabPageDay.SuspendLayout();
            this.numericUpDown8.BeginInit();
            this.numericUpDown3.BeginInit();
            this.tabPageWeek.SuspendLayout();
            this.numericUpDownWeekH.BeginInit();
            this.numericUpDownWeekW.BeginInit();
            this.tabPageMonth.SuspendLayout();
            this.numericUpDownMonthH.BeginInit();
            this.numericUpDownMonthD.BeginInit();
            this.tabPageYear.SuspendLayout();
            this.numericUpDownYearD.BeginInit();
            this.numericUpDownYearH.BeginInit();
            this.numericUpDownYearM.BeginInit();
            this.numericUpDownHour.BeginInit();
            this.groupBoxNotify.SuspendLayout();
            this.numericUpDown2.BeginInit();
            this.numericUpDown1.BeginInit();
            this.groupBoxtaskCon.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x33, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "任务类型";
            this.comboBoxtaskType.BackColor = Color.White;
            this.comboBoxtaskType.FormattingEnabled = true;
            object[] items = new object[] { "自动发送短信", "手动发送短信", "工作提醒" };
            this.comboBoxtaskType.Items.AddRange(items);
            this.comboBoxtaskType.Location = new Point(0x80, 8);
            this.comboBoxtaskType.Name = "comboBoxtaskType";
            this.comboBoxtaskType.Size = new Size(180, 20);
            this.comboBoxtaskType.TabIndex = 1;
            this.comboBoxtaskType.SelectedIndexChanged += new EventHandler(this.comboBoxtaskType_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x1b, 0x2f);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "任务执行时间";
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(0x5c, 0x17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(0x6b, 0x15);
            this.dateTimePicker1.TabIndex = 3;
            this.groupBoxtaskTime.Controls.Add(this.groupBoxPeriod);
            this.groupBoxtaskTime.Controls.Add(this.label19);
            this.groupBoxtaskTime.Controls.Add(this.tabControlPeriod);
            this.groupBoxtaskTime.Controls.Add(this.radioButtonWeekly);
            this.groupBoxtaskTime.Controls.Add(this.radioButtonOnly);
            this.groupBoxtaskTime.Controls.Add(this.numericUpDownHour);
            this.groupBoxtaskTime.Controls.Add(this.dateTimePicker1);
            this.groupBoxtaskTime.Location = new Point(110, 0x24);
            this.groupBoxtaskTime.Name = "groupBoxtaskTime";
            this.groupBoxtaskTime.Size = new Size(0x148, 0xc7);
            this.groupBoxtaskTime.TabIndex = 4;
            this.groupBoxtaskTime.TabStop = false;
            this.groupBoxtaskTime.Text = "设置";
            this.groupBoxPeriod.Controls.Add(this.radioButtonWeek);
            this.groupBoxPeriod.Controls.Add(this.radioButtonYear);
            this.groupBoxPeriod.Controls.Add(this.radioButtonDay);
            this.groupBoxPeriod.Controls.Add(this.radioButtonMonth);
            this.groupBoxPeriod.Enabled = false;
            this.groupBoxPeriod.Location = new Point(0x5b, 0x35);
            this.groupBoxPeriod.Name = "groupBoxPeriod";
            this.groupBoxPeriod.Size = new Size(0xd4, 0x2d);
            this.groupBoxPeriod.TabIndex = 0x15;
            this.groupBoxPeriod.TabStop = false;
            this.radioButtonWeek.AutoSize = true;
            this.radioButtonWeek.Location = new Point(0x37, 20);
            this.radioButtonWeek.Name = "radioButtonWeek";
            this.radioButtonWeek.Size = new Size(0x2f, 0x10);
            this.radioButtonWeek.TabIndex = 0x13;
            this.radioButtonWeek.Text = "按周";
            this.radioButtonWeek.UseVisualStyleBackColor = true;
            this.radioButtonWeek.CheckedChanged += new EventHandler(this.radioButtonWeek_CheckedChanged);
            this.radioButtonYear.AutoSize = true;
            this.radioButtonYear.Location = new Point(0x9f, 20);
            this.radioButtonYear.Name = "radioButtonYear";
            this.radioButtonYear.Size = new Size(0x2f, 0x10);
            this.radioButtonYear.TabIndex = 20;
            this.radioButtonYear.Text = "按年";
            this.radioButtonYear.UseVisualStyleBackColor = true;
            this.radioButtonYear.CheckedChanged += new EventHandler(this.radioButtonYear_CheckedChanged);
            this.radioButtonDay.AutoSize = true;
            this.radioButtonDay.Location = new Point(3, 20);
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.Size = new Size(0x2f, 0x10);
            this.radioButtonDay.TabIndex = 12;
            this.radioButtonDay.Text = "按天";
            this.radioButtonDay.UseVisualStyleBackColor = true;
            this.radioButtonDay.Click += new EventHandler(this.radioButtonDay_Click);
            this.radioButtonMonth.AutoSize = true;
            this.radioButtonMonth.Location = new Point(0x6b, 20);
            this.radioButtonMonth.Name = "radioButtonMonth";
            this.radioButtonMonth.Size = new Size(0x2f, 0x10);
            this.radioButtonMonth.TabIndex = 13;
            this.radioButtonMonth.Text = "按月";
            this.radioButtonMonth.UseVisualStyleBackColor = true;
            this.radioButtonMonth.CheckedChanged += new EventHandler(this.radioButtonMonth_CheckedChanged);
            this.label19.AutoSize = true;
            this.label19.Location = new Point(0x100, 0x1b);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x11, 12);
            this.label19.TabIndex = 11;
            this.label19.Text = "时";
            this.tabControlPeriod.Controls.Add(this.tabPageDay);
            this.tabControlPeriod.Controls.Add(this.tabPageWeek);
            this.tabControlPeriod.Controls.Add(this.tabPageMonth);
            this.tabControlPeriod.Controls.Add(this.tabPageYear);
            this.tabControlPeriod.Enabled = false;
            this.tabControlPeriod.Location = new Point(15, 0x5d);
            this.tabControlPeriod.Name = "tabControlPeriod";
            this.tabControlPeriod.SelectedIndex = 0;
            this.tabControlPeriod.Size = new Size(0x133, 100);
            this.tabControlPeriod.TabIndex = 7;
            this.tabControlPeriod.Selecting += new TabControlCancelEventHandler(this.tabControlPeriod_Selecting);
            this.tabPageDay.Controls.Add(this.label21);
            this.tabPageDay.Controls.Add(this.label20);
            this.tabPageDay.Controls.Add(this.numericUpDown8);
            this.tabPageDay.Controls.Add(this.label11);
            this.tabPageDay.Controls.Add(this.numericUpDown3);
            this.tabPageDay.Controls.Add(this.radioButtonWeekDay);
            this.tabPageDay.Controls.Add(this.radioButtonDayNum);
            this.tabPageDay.Location = new Point(4, 0x15);
            this.tabPageDay.Name = "tabPageDay";
            this.tabPageDay.Padding = new Padding(3);
            this.tabPageDay.Size = new Size(0x12b, 0x4b);
            this.tabPageDay.TabIndex = 0;
            this.tabPageDay.Text = "按天";
            this.tabPageDay.UseVisualStyleBackColor = true;
            this.label21.AutoSize = true;
            this.label21.Location = new Point(0x11, 7);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x41, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "设定时间：";
            this.label20.AutoSize = true;
            this.label20.Location = new Point(0x85, 7);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x11, 12);
            this.label20.TabIndex = 13;
            this.label20.Text = "时";
            this.numericUpDown8.BackColor = Color.White;
            this.numericUpDown8.Location = new Point(0x52, 3);
            int[] bits = new int[4];
            bits[0] = 0x17;
            this.numericUpDown8.Maximum = new decimal(bits);
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new Size(0x2f, 0x15);
            this.numericUpDown8.TabIndex = 12;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x66, 0x23);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x11, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "天";
            this.numericUpDown3.BackColor = Color.White;
            this.numericUpDown3.Location = new Point(0x36, 0x1c);
            bits = new int[4];
            bits[0] = 7;
            this.numericUpDown3.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDown3.Minimum = new decimal(bits);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new Size(0x2c, 0x15);
            this.numericUpDown3.TabIndex = 2;
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDown3.Value = new decimal(bits);
            this.radioButtonWeekDay.AutoSize = true;
            this.radioButtonWeekDay.Location = new Point(0x13, 0x35);
            this.radioButtonWeekDay.Name = "radioButtonWeekDay";
            this.radioButtonWeekDay.Size = new Size(0x53, 0x10);
            this.radioButtonWeekDay.TabIndex = 1;
            this.radioButtonWeekDay.TabStop = true;
            this.radioButtonWeekDay.Text = "每个工作日";
            this.radioButtonWeekDay.UseVisualStyleBackColor = true;
            this.radioButtonDayNum.AutoSize = true;
            this.radioButtonDayNum.Location = new Point(0x13, 0x1f);
            this.radioButtonDayNum.Name = "radioButtonDayNum";
            this.radioButtonDayNum.Size = new Size(0x23, 0x10);
            this.radioButtonDayNum.TabIndex = 0;
            this.radioButtonDayNum.TabStop = true;
            this.radioButtonDayNum.Text = "每";
            this.radioButtonDayNum.UseVisualStyleBackColor = true;
            this.tabPageWeek.Controls.Add(this.label23);
            this.tabPageWeek.Controls.Add(this.checkBoxSunday);
            this.tabPageWeek.Controls.Add(this.numericUpDownWeekH);
            this.tabPageWeek.Controls.Add(this.checkBoxSaturday);
            this.tabPageWeek.Controls.Add(this.checkBoxThirday);
            this.tabPageWeek.Controls.Add(this.checkBoxFriday);
            this.tabPageWeek.Controls.Add(this.checkBoxWednesday);
            this.tabPageWeek.Controls.Add(this.checkBoxtuesday);
            this.tabPageWeek.Controls.Add(this.checkBoxMonday);
            this.tabPageWeek.Controls.Add(this.label13);
            this.tabPageWeek.Controls.Add(this.numericUpDownWeekW);
            this.tabPageWeek.Controls.Add(this.label12);
            this.tabPageWeek.Location = new Point(4, 0x15);
            this.tabPageWeek.Name = "tabPageWeek";
            this.tabPageWeek.Padding = new Padding(3);
            this.tabPageWeek.Size = new Size(0x12b, 0x4b);
            this.tabPageWeek.TabIndex = 1;
            this.tabPageWeek.Text = "按周";
            this.tabPageWeek.UseVisualStyleBackColor = true;
            this.label23.AutoSize = true;
            this.label23.Location = new Point(150, 13);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x11, 12);
            this.label23.TabIndex = 0x17;
            this.label23.Text = "时";
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Location = new Point(0xe0, 0x37);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new Size(60, 0x10);
            this.checkBoxSunday.TabIndex = 10;
            this.checkBoxSunday.Text = "星期日";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            this.numericUpDownWeekH.Location = new Point(0x61, 8);
            bits = new int[4];
            bits[0] = 0x17;
            this.numericUpDownWeekH.Maximum = new decimal(bits);
            this.numericUpDownWeekH.Name = "numericUpDownWeekH";
            this.numericUpDownWeekH.Size = new Size(0x2f, 0x15);
            this.numericUpDownWeekH.TabIndex = 0x16;
            this.numericUpDownWeekH.ValueChanged += new EventHandler(this.numericUpDown9_ValueChanged);
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Location = new Point(0x9a, 0x37);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new Size(60, 0x10);
            this.checkBoxSaturday.TabIndex = 9;
            this.checkBoxSaturday.Text = "星期六";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            this.checkBoxThirday.AutoSize = true;
            this.checkBoxThirday.Location = new Point(14, 0x37);
            this.checkBoxThirday.Name = "checkBoxThirday";
            this.checkBoxThirday.Size = new Size(60, 0x10);
            this.checkBoxThirday.TabIndex = 8;
            this.checkBoxThirday.Text = "星期四";
            this.checkBoxThirday.UseVisualStyleBackColor = true;
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Location = new Point(0x54, 0x37);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new Size(60, 0x10);
            this.checkBoxFriday.TabIndex = 7;
            this.checkBoxFriday.Text = "星期五";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Location = new Point(0x98, 0x21);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new Size(60, 0x10);
            this.checkBoxWednesday.TabIndex = 6;
            this.checkBoxWednesday.Text = "星期三";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            this.checkBoxtuesday.AutoSize = true;
            this.checkBoxtuesday.Location = new Point(0x53, 0x21);
            this.checkBoxtuesday.Name = "checkBoxtuesday";
            this.checkBoxtuesday.Size = new Size(60, 0x10);
            this.checkBoxtuesday.TabIndex = 5;
            this.checkBoxtuesday.Text = "星期二";
            this.checkBoxtuesday.UseVisualStyleBackColor = true;
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Location = new Point(14, 0x21);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new Size(60, 0x10);
            this.checkBoxMonday.TabIndex = 4;
            this.checkBoxMonday.Text = "星期一";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x4e, 13);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x11, 12);
            this.label13.TabIndex = 3;
            this.label13.Text = "周";
            this.numericUpDownWeekW.Location = new Point(0x1d, 8);
            bits = new int[4];
            bits[0] = 10;
            this.numericUpDownWeekW.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownWeekW.Minimum = new decimal(bits);
            this.numericUpDownWeekW.Name = "numericUpDownWeekW";
            this.numericUpDownWeekW.Size = new Size(0x2b, 0x15);
            this.numericUpDownWeekW.TabIndex = 2;
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownWeekW.Value = new decimal(bits);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 13);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x11, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "每";
            this.tabPageMonth.Controls.Add(this.label24);
            this.tabPageMonth.Controls.Add(this.numericUpDownMonthH);
            this.tabPageMonth.Controls.Add(this.label15);
            this.tabPageMonth.Controls.Add(this.label14);
            this.tabPageMonth.Controls.Add(this.numericUpDownMonthD);
            this.tabPageMonth.Location = new Point(4, 0x15);
            this.tabPageMonth.Name = "tabPageMonth";
            this.tabPageMonth.Padding = new Padding(3);
            this.tabPageMonth.Size = new Size(0x12b, 0x4b);
            this.tabPageMonth.TabIndex = 2;
            this.tabPageMonth.Text = "按月";
            this.tabPageMonth.UseVisualStyleBackColor = true;
            this.label24.AutoSize = true;
            this.label24.Location = new Point(0x66, 0x1c);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x11, 12);
            this.label24.TabIndex = 14;
            this.label24.Text = "日";
            this.numericUpDownMonthH.Location = new Point(120, 0x16);
            bits = new int[4];
            bits[0] = 0x17;
            this.numericUpDownMonthH.Maximum = new decimal(bits);
            this.numericUpDownMonthH.Name = "numericUpDownMonthH";
            this.numericUpDownMonthH.Size = new Size(0x2f, 0x15);
            this.numericUpDownMonthH.TabIndex = 13;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0xab, 0x1b);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x4d, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "时执行该任务";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x19, 0x1b);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x1d, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "每月";
            this.numericUpDownMonthD.Location = new Point(0x39, 0x16);
            bits = new int[4];
            bits[0] = 0x1f;
            this.numericUpDownMonthD.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownMonthD.Minimum = new decimal(bits);
            this.numericUpDownMonthD.Name = "numericUpDownMonthD";
            this.numericUpDownMonthD.Size = new Size(0x2d, 0x15);
            this.numericUpDownMonthD.TabIndex = 0;
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownMonthD.Value = new decimal(bits);
            this.tabPageYear.Controls.Add(this.label26);
            this.tabPageYear.Controls.Add(this.numericUpDownYearD);
            this.tabPageYear.Controls.Add(this.numericUpDownYearH);
            this.tabPageYear.Controls.Add(this.label18);
            this.tabPageYear.Controls.Add(this.label17);
            this.tabPageYear.Controls.Add(this.label16);
            this.tabPageYear.Controls.Add(this.numericUpDownYearM);
            this.tabPageYear.Location = new Point(4, 0x15);
            this.tabPageYear.Name = "tabPageYear";
            this.tabPageYear.Padding = new Padding(3);
            this.tabPageYear.Size = new Size(0x12b, 0x4b);
            this.tabPageYear.TabIndex = 3;
            this.tabPageYear.Text = "按年";
            this.tabPageYear.UseVisualStyleBackColor = true;
            this.label26.AutoSize = true;
            this.label26.Location = new Point(140, 0x1a);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0x11, 12);
            this.label26.TabIndex = 0x18;
            this.label26.Text = "日";
            this.numericUpDownYearD.Location = new Point(0x62, 0x16);
            bits = new int[4];
            bits[0] = 0x1f;
            this.numericUpDownYearD.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownYearD.Minimum = new decimal(bits);
            this.numericUpDownYearD.Name = "numericUpDownYearD";
            this.numericUpDownYearD.Size = new Size(40, 0x15);
            this.numericUpDownYearD.TabIndex = 15;
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownYearD.Value = new decimal(bits);
            this.numericUpDownYearD.ValueChanged += new EventHandler(this.numericUpDown7_ValueChanged);
            this.numericUpDownYearH.Location = new Point(0x9f, 0x16);
            bits = new int[4];
            bits[0] = 0x17;
            this.numericUpDownYearH.Maximum = new decimal(bits);
            this.numericUpDownYearH.Name = "numericUpDownYearH";
            this.numericUpDownYearH.Size = new Size(0x2f, 0x15);
            this.numericUpDownYearH.TabIndex = 0x16;
            this.numericUpDownYearH.ValueChanged += new EventHandler(this.numericUpDown11_ValueChanged);
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0xcd, 0x19);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x4d, 12);
            this.label18.TabIndex = 14;
            this.label18.Text = "时执行该任务";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(0x4f, 0x18);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x11, 12);
            this.label17.TabIndex = 13;
            this.label17.Text = "月";
            this.label16.AutoSize = true;
            this.label16.Location = new Point(3, 0x1b);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x1d, 12);
            this.label16.TabIndex = 11;
            this.label16.Text = "每年";
            this.numericUpDownYearM.Location = new Point(0x22, 0x16);
            bits = new int[4];
            bits[0] = 12;
            this.numericUpDownYearM.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownYearM.Minimum = new decimal(bits);
            this.numericUpDownYearM.Name = "numericUpDownYearM";
            this.numericUpDownYearM.Size = new Size(40, 0x15);
            this.numericUpDownYearM.TabIndex = 12;
            bits = new int[4];
            bits[0] = 1;
            this.numericUpDownYearM.Value = new decimal(bits);
            this.radioButtonWeekly.AutoSize = true;
            this.radioButtonWeekly.Location = new Point(15, 0x3f);
            this.radioButtonWeekly.Name = "radioButtonWeekly";
            this.radioButtonWeekly.Size = new Size(0x47, 0x10);
            this.radioButtonWeekly.TabIndex = 6;
            this.radioButtonWeekly.Text = "周期执行";
            this.radioButtonWeekly.UseVisualStyleBackColor = true;
            this.radioButtonWeekly.ChangeUICues += new UICuesEventHandler(this.radioButtonWeekly_ChangeUICues);
            this.radioButtonWeekly.CheckedChanged += new EventHandler(this.radioButtonWeekly_CheckedChanged);
            this.radioButtonOnly.AutoSize = true;
            this.radioButtonOnly.Location = new Point(0x11, 0x19);
            this.radioButtonOnly.Name = "radioButtonOnly";
            this.radioButtonOnly.Size = new Size(0x47, 0x10);
            this.radioButtonOnly.TabIndex = 5;
            this.radioButtonOnly.Text = "单次执行";
            this.radioButtonOnly.UseVisualStyleBackColor = true;
            this.numericUpDownHour.BackColor = Color.White;
            this.numericUpDownHour.Location = new Point(0xcd, 0x17);
            bits = new int[4];
            bits[0] = 0x17;
            this.numericUpDownHour.Maximum = new decimal(bits);
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Size = new Size(0x2f, 0x15);
            this.numericUpDownHour.TabIndex = 4;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x1b, 0x101);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "任务提醒设定";
            this.groupBoxNotify.Controls.Add(this.label8);
            this.groupBoxNotify.Controls.Add(this.textBox1);
            this.groupBoxNotify.Controls.Add(this.label7);
            this.groupBoxNotify.Controls.Add(this.label6);
            this.groupBoxNotify.Controls.Add(this.numericUpDown2);
            this.groupBoxNotify.Controls.Add(this.numericUpDown1);
            this.groupBoxNotify.Controls.Add(this.label5);
            this.groupBoxNotify.Controls.Add(this.label4);
            this.groupBoxNotify.Controls.Add(this.checkBoxMs);
            this.groupBoxNotify.Controls.Add(this.checkBoxNotify);
            this.groupBoxNotify.Location = new Point(110, 240);
            this.groupBoxNotify.Name = "groupBoxNotify";
            this.groupBoxNotify.Size = new Size(0x148, 0x7e);
            this.groupBoxNotify.TabIndex = 6;
            this.groupBoxNotify.TabStop = false;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x18, 0x4a);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0xb9, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "发送对象，号码之间用“，”分割";
            this.textBox1.BackColor = Color.White;
            this.textBox1.Location = new Point(0x19, 0x5f);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x116, 0x15);
            this.textBox1.TabIndex = 13;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xc4, 0x33);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x11, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "分";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xc4, 20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x11, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "分";
            this.numericUpDown2.BackColor = Color.White;
            this.numericUpDown2.Location = new Point(0x8d, 0x2e);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(0x30, 0x15);
            this.numericUpDown2.TabIndex = 10;
            this.numericUpDown1.BackColor = Color.White;
            this.numericUpDown1.Location = new Point(0x8e, 14);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(0x30, 0x15);
            this.numericUpDown1.TabIndex = 9;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x6a, 0x34);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x1d, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "提前";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x6a, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1d, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "提前";
            this.label4.Click += new EventHandler(this.label4_Click);
            this.checkBoxMs.AutoSize = true;
            this.checkBoxMs.Location = new Point(12, 0x30);
            this.checkBoxMs.Name = "checkBoxMs";
            this.checkBoxMs.Size = new Size(0x48, 0x10);
            this.checkBoxMs.TabIndex = 1;
            this.checkBoxMs.Text = "短信提醒";
            this.checkBoxMs.UseVisualStyleBackColor = true;
            this.checkBoxNotify.AutoSize = true;
            this.checkBoxNotify.Location = new Point(12, 0x10);
            this.checkBoxNotify.Name = "checkBoxNotify";
            this.checkBoxNotify.Size = new Size(0x48, 0x10);
            this.checkBoxNotify.TabIndex = 0;
            this.checkBoxNotify.Text = "界面提醒";
            this.checkBoxNotify.UseVisualStyleBackColor = true;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x33, 0x188);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x35, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "任务描述";
            this.groupBoxtaskCon.Controls.Add(this.label10);
            this.groupBoxtaskCon.Controls.Add(this.textBox3);
            this.groupBoxtaskCon.Controls.Add(this.lbltaskTitle);
            this.groupBoxtaskCon.Controls.Add(this.textBox2);
            this.groupBoxtaskCon.Location = new Point(110, 0x17a);
            this.groupBoxtaskCon.Name = "groupBoxtaskCon";
            this.groupBoxtaskCon.Size = new Size(0x148, 0x8a);
            this.groupBoxtaskCon.TabIndex = 8;
            this.groupBoxtaskCon.TabStop = false;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 0x2c);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x35, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "任务内容";
            this.textBox3.BackColor = Color.White;
            this.textBox3.Location = new Point(0x41, 0x26);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0xec, 0x5c);
            this.textBox3.TabIndex = 14;
            this.lbltaskTitle.AutoSize = true;
            this.lbltaskTitle.Location = new Point(6, 0x11);
            this.lbltaskTitle.Name = "lbltaskTitle";
            this.lbltaskTitle.Size = new Size(0x35, 12);
            this.lbltaskTitle.TabIndex = 11;
            this.lbltaskTitle.Text = "任务主题";
            this.textBox2.BackColor = Color.White;
            this.textBox2.Location = new Point(0x41, 11);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0xec, 0x15);
            this.textBox2.TabIndex = 12;
            this.btnSave.Location = new Point(0xbc, 0x20b);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4b, 0x1c);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnClose.Location = new Point(0x13d, 0x20a);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x1c);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.groupBox1.Controls.Add(this.btnInsertField);
            this.groupBox1.Controls.Add(this.btnOpenLibary);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Location = new Point(0x20e, 0x27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x136, 190);
            this.groupBox1.TabIndex = 0x10;
            this.groupBox1.TabStop = false;
            this.btnInsertField.Location = new Point(0x5d, 20);
            this.btnInsertField.Name = "btnInsertField";
            this.btnInsertField.Size = new Size(0x4b, 0x1c);
            this.btnInsertField.TabIndex = 20;
            this.btnInsertField.Text = "插入";
            this.btnInsertField.UseVisualStyleBackColor = true;
            this.btnOpenLibary.Location = new Point(12, 20);
            this.btnOpenLibary.Name = "btnOpenLibary";
            this.btnOpenLibary.Size = new Size(0x4b, 0x1c);
            this.btnOpenLibary.TabIndex = 0x13;
            this.btnOpenLibary.Text = "打开短语库";
            this.btnOpenLibary.UseVisualStyleBackColor = true;
            this.textBox4.BackColor = Color.White;
            this.textBox4.BorderStyle = BorderStyle.FixedSingle;
            this.textBox4.Location = new Point(12, 0x34);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(0x121, 0x70);
            this.textBox4.TabIndex = 14;
            this.label22.AutoSize = true;
            this.label22.Location = new Point(0x1c9, 0x2f);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x35, 12);
            this.label22.TabIndex = 15;
            this.label22.Text = "短信内容";
            this.groupBox2.Controls.Add(this.btnimportNote);
            this.groupBox2.Controls.Add(this.linkLabelInvert);
            this.groupBox2.Controls.Add(this.linkLabelNo);
            this.groupBox2.Controls.Add(this.linkLabelAll);
            this.groupBox2.Controls.Add(this.checkedListBoxTel);
            this.groupBox2.Location = new Point(0x20e, 240);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x136, 0x114);
            this.groupBox2.TabIndex = 0x12;
            this.groupBox2.TabStop = false;
            this.btnimportNote.Location = new Point(0x1c, 0x29);
            this.btnimportNote.Name = "btnimportNote";
            this.btnimportNote.Size = new Size(0x58, 0x1c);
            this.btnimportNote.TabIndex = 20;
            this.btnimportNote.Text = "通讯里导入";
            this.btnimportNote.UseVisualStyleBackColor = true;
            this.linkLabelInvert.AutoSize = true;
            this.linkLabelInvert.Location = new Point(0x3a, 0xd8);
            this.linkLabelInvert.Name = "linkLabelInvert";
            this.linkLabelInvert.Size = new Size(0x1d, 12);
            this.linkLabelInvert.TabIndex = 0x18;
            this.linkLabelInvert.TabStop = true;
            this.linkLabelInvert.Text = "清空";
            this.linkLabelNo.AutoSize = true;
            this.linkLabelNo.Location = new Point(0x3a, 0xb3);
            this.linkLabelNo.Name = "linkLabelNo";
            this.linkLabelNo.Size = new Size(0x1d, 12);
            this.linkLabelNo.TabIndex = 0x17;
            this.linkLabelNo.TabStop = true;
            this.linkLabelNo.Text = "不选";
            this.linkLabelAll.AutoSize = true;
            this.linkLabelAll.Location = new Point(0x3a, 0x8e);
            this.linkLabelAll.Name = "linkLabelAll";
            this.linkLabelAll.Size = new Size(0x1d, 12);
            this.linkLabelAll.TabIndex = 0x16;
            this.linkLabelAll.TabStop = true;
            this.linkLabelAll.Text = "全选";
            this.checkedListBoxTel.BackColor = Color.White;
            this.checkedListBoxTel.BorderStyle = BorderStyle.FixedSingle;
            this.checkedListBoxTel.CheckOnClick = true;
            this.checkedListBoxTel.FormattingEnabled = true;
            this.checkedListBoxTel.Location = new Point(0x83, 12);
            this.checkedListBoxTel.Name = "checkedListBoxTel";
            this.checkedListBoxTel.Size = new Size(170, 0xf2);
            this.checkedListBoxTel.TabIndex = 0x13;
            this.label25.AutoSize = true;
            this.label25.Location = new Point(0x1d5, 0xe7);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x29, 12);
            this.label25.TabIndex = 0x11;
            this.label25.Text = "收信人";
            this.openFileDialogImport.FileName = "openFileDialog1";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x354, 0x234);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.label25);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label22);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.groupBoxtaskCon);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.groupBoxNotify);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.groupBoxtaskTime);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.comboBoxtaskType);
            base.Controls.Add(this.label1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "NewTask";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新建任务";
            base.Load += new EventHandler(this.NewTask_Load);
            this.groupBoxtaskTime.ResumeLayout(false);
            this.groupBoxtaskTime.PerformLayout();
            this.groupBoxPeriod.ResumeLayout(false);
            this.groupBoxPeriod.PerformLayout();
            this.tabControlPeriod.ResumeLayout(false);
            this.tabPageDay.ResumeLayout(false);
            this.tabPageDay.PerformLayout();
            this.numericUpDown8.EndInit();
            this.numericUpDown3.EndInit();
            this.tabPageWeek.ResumeLayout(false);
            this.tabPageWeek.PerformLayout();
            this.numericUpDownWeekH.EndInit();
            this.numericUpDownWeekW.EndInit();
            this.tabPageMonth.ResumeLayout(false);
            this.tabPageMonth.PerformLayout();
            this.numericUpDownMonthH.EndInit();
            this.numericUpDownMonthD.EndInit();
            this.tabPageYear.ResumeLayout(false);
            this.tabPageYear.PerformLayout();
            this.numericUpDownYearD.EndInit();
            this.numericUpDownYearH.EndInit();
            this.numericUpDownYearM.EndInit();
            this.numericUpDownHour.EndInit();
            this.groupBoxNotify.ResumeLayout(false);
            this.groupBoxNotify.PerformLayout();
            this.numericUpDown2.EndInit();
            this.numericUpDown1.EndInit();
            this.groupBoxtaskCon.ResumeLayout(false);
            this.groupBoxtaskCon.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        private void numericUpDown11_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown9_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting SelectedIndex to 2 raises comboBoxtaskType_SelectedIndexChanged, which already
        /// narrows the form; the size is then set again to the same 464 by 598.
        /// </summary>
        private void NewTask_Load(object sender, EventArgs e)
        {
            this.comboBoxtaskType.SelectedIndex = 2;
            base.Size = new Size(0x1d0, 0x256);
            this.tabPageDay.Parent = this.tabControlPeriod;
            this.tabPageMonth.Parent = null;
            this.tabPageWeek.Parent = null;
            this.tabPageYear.Parent = null;
            // Reading each check box's Handle creates its window if it does not exist yet, so
            // SkinWindowSet always receives a valid handle.
            IXLETOR.Business.skinContainer.skinAllControl(this);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxFriday.Handle, 0xe0);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxMonday.Handle, 0xe0);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxtuesday.Handle, 0xe0);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxWednesday.Handle, 0xe0);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxThirday.Handle, 0xe0);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxSaturday.Handle, 0xe0);
            IXLETOR.Business.skinContainer.SkinWindowSet(this.checkBoxSunday.Handle, 0xe0);
        }

        /// <summary>
        /// Hooked to Click rather than CheckedChanged, so setting Checked in code does not run it.
        /// It does nothing unless radioButtonDay is checked.
        /// </summary>
        private void radioButtonDay_Click(object sender, EventArgs e)
        {
            if (this.radioButtonDay.Checked)
            {
                this.tabPageDay.Parent = this.tabControlPeriod;
                this.tabPageMonth.Parent = null;
                this.tabPageWeek.Parent = null;
                this.tabPageYear.Parent = null;
            }
        }

        /// <summary>
        /// Runs both when the button gains its check and when it loses it; only the call where
        /// Checked is true swaps the pages.
        /// </summary>
        private void radioButtonMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonMonth.Checked)
            {
                this.tabPageMonth.Parent = this.tabControlPeriod;
                this.tabPageWeek.Parent = null;
                this.tabPageYear.Parent = null;
                this.tabPageDay.Parent = null;
            }
        }

        /// <summary>
        /// Attaches tabPageWeek and detaches the other three pages, the same pattern as the month
        /// handler.
        /// </summary>
        private void radioButtonWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonWeek.Checked)
            {
                this.tabPageWeek.Parent = this.tabControlPeriod;
                this.tabPageMonth.Parent = null;
                this.tabPageDay.Parent = null;
                this.tabPageYear.Parent = null;
            }
        }

        private void radioButtonWeekly_ChangeUICues(object sender, UICuesEventArgs e)
        {
        }

        /// <summary>
        /// Switches between single-run and periodic input: the date picker and hour are usable only
        /// while the period controls are disabled, and the reverse.
        /// </summary>
        private void radioButtonWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonWeekly.Checked)
            {
                this.groupBoxPeriod.Enabled = true;
                this.tabControlPeriod.Enabled = true;
                this.dateTimePicker1.Enabled = false;
                this.numericUpDownHour.Enabled = false;
                // Setting Checked never raises Click, and if the day button was already checked it
                // raises nothing at all. The direct call is what ensures the daily page is
                // attached.
                this.radioButtonDay.Checked = true;
                this.radioButtonDay_Click(this.radioButtonDay, EventArgs.Empty);
            }
            else
            {
                // The period radio buttons keep their check state here, so returning to periodic
                // mode resets them through the branch above.
                this.groupBoxPeriod.Enabled = false;
                this.tabControlPeriod.Enabled = false;
                this.dateTimePicker1.Enabled = true;
                this.numericUpDownHour.Enabled = true;
            }
        }

        /// <summary>
        /// Here the detach and attach steps are interleaved, but the end state matches the other
        /// period handlers: only tabPageYear is attached.
        /// </summary>
        private void radioButtonYear_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonYear.Checked)
            {
                this.tabPageMonth.Parent = null;
                this.tabPageWeek.Parent = null;
                this.tabPageYear.Parent = this.tabControlPeriod;
                this.tabPageDay.Parent = null;
            }
        }

        private void skinControls()
        {
        }

        private void tabControlPeriod_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }
    }
}
