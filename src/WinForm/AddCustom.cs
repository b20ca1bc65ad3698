/*
 * Collects one customer's details on two tabs and saves them through Custom as two parallel
 * ArrayLists, one of field names taken from label texts and one of values. Load fills the group
 * list and the custom-field page; when isModify is set it then fills every control from the record
 * whose id is in cc, and when isLook is set it disables the basic-info controls. btnSave validates
 * the mobile, identity, QQ, email and company postcode values, collects every non-empty field,
 * then inserts or updates and can reopen a fresh form. Text-box handlers reshape input as it is
 * typed: identity numbers get hyphens and yield birth date and sex, and spaces in the mobile box
 * become commas.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IXLETOR.DALFactory;
using IXLETOR.Business;

namespace IXLETOR.WinForm
{
    public partial class AddCustom : Form
    {
        /// <summary>
        /// These flags are static, so the caller sets them before creating the form and every
        /// instance sees the same values. Load clears isLook, and isModify and cc are cleared only
        /// before opening a new form to add another customer.
        /// </summary>
        public static bool isModify;   //修改标识
        /// <summary>
        /// Only Load reads this flag; it disables the basic-info controls and then resets it, so
        /// the next form is editable unless the caller sets the flag again.
        /// </summary>
        public static bool isLook; //查看标识
        /// <summary>
        /// Passed to loadData in Load and to Custom.customUpdate in btnSave while isModify is true;
        /// btnSave sets it to null before opening a follow-on add form.
        /// </summary>
        public static string cc;   //待修改的客户Id
        /// <summary>
        /// InitializeComponent creates the controls and wires every handler; no data is read until
        /// the Load event fires.
        /// </summary>
        public AddCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Custom.loadCustomField receives tabPageCus before loadData runs, and loadData then looks
        /// up controls on that page by name, so the two calls must keep this order.
        /// </summary>
        private void AddCustom_Load(object sender, EventArgs e)
        {
            try
            {
                skinContainer.skinAllControl(this);
                skinContainer.skinDTP(dtpBirth);
                // checkBox1 and label1 are the hidden designer controls on tabPageCus; btnSave
                // skips invisible check boxes, so the hidden checkBox1 never becomes a saved
                // field.
                Custom.loadCustomField(this.tabPageCus, checkBox1, label1); //加载自定义信息
                Custom.loadGroupName(cmbGroup);     //加载分组名称
                // An unchecked picker means no birthday is saved; only loadData, the identity
                // Leave handler or the user checks it again, so the designer's 1980-01-01 value is
                // ignored until then.
                dtpBirth.Checked = false;
                // Both flags can be set together: data is loaded first and the controls are then
                // disabled. With isLook alone nothing is loaded, so the form opens empty and
                // disabled.
                if (isModify) //修改
                {
                    // Enables the same basic-info controls that Readonly disables.
                    UnReadonly();
                    loadData(cc);
                    this.Text = "修改客户信息";
                }

                if (isLook) //查看
                {
                    Readonly();
                    this.Text = "查看客户信息";
                    isLook = false;
                }

                // Puts the caret in the name box as the form opens, overriding the tab order.
                this.txbName.Select();     //光标一进入焦点就会停在姓名栏
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the form still opens with whatever had
                // loaded before the exception.
                NoteImport.WriteErrLog("添加联系人界面Load事件！", ex);    //异常处理
            }
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="cid">ID</param>
        private void loadData(string cid)
        {
            // Only the first row is used, and its columns are read by position: 0 name, 1 sex, 2
            // birth, 3 identity and so on up to 20, the group id. Reordering the query's columns
            // silently moves values into the wrong boxes; with no row the basic fields stay blank
            // but custom fields still load.
            DataTable dt = Custom.loadData(cid);
            if (dt.Rows.Count != 0)
            {
                txbName.Text = dt.Rows[0][0].ToString();

                // Any stored sex other than these two strings leaves the combo with no selection,
                // which btnSave then skips.
                if (dt.Rows[0][1].ToString() == "男")
                    cmbSex.SelectedIndex = 0;
                else if (dt.Rows[0][1].ToString() == "女")
                    cmbSex.SelectedIndex = 1;

                // An empty birth value leaves the picker unchecked, so a later save stores no
                // birthday.
                if (dt.Rows[0][2].ToString() != "")
                {
                    // Value, not Text: Mono's picker reads Text only in its own display format.
                    dtpBirth.Value = Convert.ToDateTime(dt.Rows[0][2]);
                    dtpBirth.Checked = true;
                }

                // Assigning Text raises TextChanged, so the identity box is re-formatted with
                // hyphens and the mobile box below has its spaces turned into commas as they are
                // loaded.
                txbIdentify.Text = dt.Rows[0][3].ToString();
                txbMobliePhone.Text = dt.Rows[0][4].ToString();
                txbTelphone.Text = dt.Rows[0][5].ToString();
                txbQQ.Text = dt.Rows[0][6].ToString();
                txbMSN.Text = dt.Rows[0][7].ToString();
                txbEamil.Text = dt.Rows[0][8].ToString();
                txbRemark.Text = dt.Rows[0][9].ToString();
                txbAddress.Text = dt.Rows[0][10].ToString();
                txbCompanyName.Text = dt.Rows[0][11].ToString();
                txbDepart.Text = dt.Rows[0][12].ToString();
                txbDuty.Text = dt.Rows[0][13].ToString();
                txbCompanyTel.Text = dt.Rows[0][14].ToString();
                txbFax.Text = dt.Rows[0][15].ToString();
                txbCompanyEmail.Text = dt.Rows[0][16].ToString();
                txbComWeb.Text = dt.Rows[0][17].ToString();
                txbCompanyAddress.Text = dt.Rows[0][18].ToString();
                txbCompanyCode.Text = dt.Rows[0][19].ToString();

                // The id itself, not its text: Mono matches SelectedValue without converting it.
                cmbGroup.SelectedValue = dt.Rows[0][20];
            }

            //基础信息加载完毕
            DataTable dt1 = Custom.loadCustom(cid);
            // The custom table's column caption decides the control type: a caption containing DT
            // maps to a picker named "dtpc"+caption, one containing BL to a check box named
            // "cbc"+caption, anything else to a text box named "tbc"+caption. DT is tested first,
            // so a caption holding both is treated as a date.
            if (dt1 != null)
            {
                if (dt1.Rows.Count != 0)
                {
                    Control[] control;
                    // Empty values are skipped, so their controls keep their defaults, for example
                    // an unchecked picker.
                    for (int i = 0; i < dt1.Columns.Count; i++)
                    {
                        if (dt1.Rows[0][i].ToString() != "")
                        {
                            if (dt1.Columns[i].Caption.ToString().Contains("DT")) //如果是时间
                            {
                                // Find with false searches only the direct children of tabPageCus;
                                // if no control has that name, control[0] throws and the exception
                                // ends up in Load's catch.
                                control = tabPageCus.Controls.Find("dtpc" + dt1.Columns[i].Caption.ToString(), false);
                                DateTimePicker dtp = (DateTimePicker)control[0];
                                dtp.Checked = true;
                                dtp.Value = Convert.ToDateTime(dt1.Rows[0][i]);
                            }
                            else if (dt1.Columns[i].Caption.ToString().Contains("BL")) //如果是复选框
                            {
                                control = tabPageCus.Controls.Find("cbc" + dt1.Columns[i].Caption.ToString(), false);
                                CheckBox cb = (CheckBox)control[0];
                                // The box is checked only when the stored value prints exactly as
                                // "True"; any other non-empty value, such as "-1" or "1", leaves
                                // it unchecked.
                                if (dt1.Rows[0][i].ToString() == "True")
                                    cb.Checked = true;
                                else
                                    cb.Checked = false;
                            }
                            else
                            {
                                control = tabPageCus.Controls.Find("tbc" + dt1.Columns[i].Caption.ToString(), false);
                                TextBox tb = (TextBox)control[0];
                                tb.Text = dt1.Rows[0][i].ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every field name added to listField is paired with exactly one value in listValue at the
        /// same index, so each new field must add to both lists together. Any validation failure
        /// returns before anything is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList listField = new ArrayList();       //创建集合
                ArrayList listValue = new ArrayList();       //创建集合

                if (txbMobliePhone.Text.Trim().Length == 0)
                {
                    PopupTip.tipOK("请输入手机号码！");
                    return;
                }

                // Removes a single trailing comma left by the space-to-comma conversion, for
                // example "13800000000," becomes "13800000000"; a double trailing comma keeps one.
                // The Trim check above guarantees the text is not empty here.
                string str = (txbMobliePhone.Text.Substring(txbMobliePhone.Text.Length - 1));
                if (str == ",")
                {
                    txbMobliePhone.Text = txbMobliePhone.Text.Substring(0, txbMobliePhone.Text.Length - 1);
                }

                // A box that held only "," is empty after the strip and is rejected here.
                if (txbMobliePhone.Text.Trim() == "")
                {
                    PopupTip.tipOK("手机号码不能为空！");
                    txbMobliePhone.Focus();
                    return;
                }

                // Field names are the label captions, so changing a label's Text changes the field
                // name handed to Custom.
                listField.Add(lblName.Text.Trim());
                listValue.Add(txbName.Text.Trim());

                listField.Add(lblMobilePhone.Text.Trim());
                listValue.Add(txbMobliePhone.Text.Trim());

                listField.Add(lblGroup.Text.Trim());
                // With no group selected SelectedValue is null, ToString throws, and the outer
                // catch shows the save-failed tip.
                listValue.Add(cmbGroup.SelectedValue.ToString());

                if (txbIdentify.Text.Trim() != "")
                {
                    // The value validated and saved is the one Custom.getIdentity returns, not the
                    // hyphenated text shown in the box.
                    string identifyStr = Custom.getIdentity(txbIdentify);
                    if (!Custom.IsIdentify(identifyStr))
                    {
                        PopupTip.tipOK("身份证号码不合法！");
                        txbIdentify.SelectAll();
                        txbIdentify.Focus();
                        return;
                    }
                    listField.Add(lblIdentify.Text.Trim());
                    listValue.Add(identifyStr);
                }

                if (cmbSex.Text.Trim() != "")
                {
                    listField.Add(lblsex.Text.Trim());
                    listValue.Add(cmbSex.Text.Trim());
                }
                // A checked picker adds two entries: the lunar date from CNDate under the fixed
                // name 农历生日, then the Gregorian date as Date.ToString, whose format follows the
                // current culture.
                if (dtpBirth.Checked)    //生日
                {
                    CNDate date = new CNDate();
                    string data = date.GetLunarHolDay(this.dtpBirth.Value);

                    listField.Add("农历生日");
                    listValue.Add(date.GetLunarHolDay(this.dtpBirth.Value.Date).ToString()); //公历转阴历
                    listField.Add(lblBirth.Text.Trim());
                    listValue.Add(this.dtpBirth.Value.Date.ToString());
                }

                if (txbTelphone.Text.Trim() != "")
                {
                    listField.Add(lblTelPhone.Text.Trim());
                    listValue.Add(txbTelphone.Text.Trim());
                }
                if (txbQQ.Text.Trim() != "")
                {
                    // An invalid QQ, email or postcode aborts the whole save and selects the
                    // offending text; the lists are local, so nothing partial is kept.
                    if (Custom.IsQQ(txbQQ.Text.Trim()))
                    {
                        listField.Add(lblQQ.Text.Trim());
                        listValue.Add(txbQQ.Text.Trim());
                    }
                    else
                    {
                        PopupTip.tipOK("请输入正确的QQ号码！");
                        txbQQ.SelectAll();
                        txbQQ.Focus();
                        return;
                    }
                }
                if (txbMSN.Text.Trim() != "")
                {
                    listField.Add(lblMSN.Text.Trim());
                    listValue.Add(txbMSN.Text.Trim());
                }
                if (txbEamil.Text.Trim() != "")
                {
                    if (Custom.IsEmail(txbEamil.Text.Trim()))
                    {
                        listField.Add(lblEmail.Text.Trim());
                        listValue.Add(txbEamil.Text.Trim());
                    }
                    else
                    {
                        PopupTip.tipOK("请输入正确的电子邮箱地址！");
                        txbEamil.SelectAll();
                        txbEamil.Focus();
                        return;
                    }
                }
                if (txbAddress.Text.Trim() != "")
                {
                    listField.Add(lblAddress.Text.Trim());
                    listValue.Add(txbAddress.Text.Trim());
                }
                if (txbCompanyName.Text.Trim() != "")
                {
                    listField.Add(lblCompanyName.Text.Trim());
                    listValue.Add(txbCompanyName.Text.Trim());
                }
                if (txbFax.Text.Trim() != "")
                {
                    listField.Add(lblFax.Text.Trim());
                    listValue.Add(txbFax.Text.Trim());
                }
                if (txbDepart.Text.Trim() != "")
                {
                    listField.Add(lblDepart.Text.Trim());
                    listValue.Add(txbDepart.Text.Trim());
                }
                if (txbCompanyEmail.Text.Trim() != "")
                {
                    listField.Add(lblCompanyEmail.Text.Trim());
                    listValue.Add(txbCompanyEmail.Text.Trim());
                }
                if (txbDuty.Text.Trim() != "")
                {
                    listField.Add(lblDuty.Text.Trim());
                    listValue.Add(txbDuty.Text.Trim());
                }
                if (txbComWeb.Text.Trim() != "")
                {
                    listField.Add(lblComWeb.Text.Trim());
                    listValue.Add(txbComWeb.Text.Trim());
                }
                if (txbCompanyTel.Text.Trim() != "")
                {
                    listField.Add(lblCompanyTel.Text.Trim());
                    listValue.Add(txbCompanyTel.Text.Trim());
                }
                if (txbCompanyCode.Text.Trim() != "")
                {
                    if (Custom.IsCode(txbCompanyCode.Text.Trim()))
                    {
                        listField.Add(lblCompanyCode.Text.Trim());
                        listValue.Add(txbCompanyCode.Text.Trim());
                    }
                    else
                    {
                        PopupTip.tipOK("请输入正确的公司邮编！");
                        txbCompanyCode.SelectAll();
                        txbCompanyCode.Focus();
                        return;
                    }
                }
                if (txbCompanyAddress.Text.Trim() != "")
                {
                    listField.Add(lblCompanyAddress.Text.Trim());
                    listValue.Add(txbCompanyAddress.Text.Trim());
                }
                if (txbRemark.Text.Trim() != "")
                {
                    listField.Add(lblRemark.Text.Trim());
                    listValue.Add(txbRemark.Text.Trim());
                }

                // The custom page is read by position: each visible Label is assumed to be
                // directly followed by its TextBox or DateTimePicker, and i++ jumps onto that
                // partner. A label captioned 农历生日 does not advance, and controls not matched by
                // any branch are skipped. A Label placed last would push i past the end and throw
                // into the outer catch.
                for (int i = 0; i < tabPageCus.Controls.Count; i++)
                {
                    // Types are compared by full name, so a subclass of Label, TextBox or CheckBox
                    // would not match any branch.
                    if (tabPageCus.Controls[i].GetType().ToString() == "System.Windows.Forms.Label")
                    {
                        Label lb = (Label)tabPageCus.Controls[i];
                        if (lb.Text == "农历生日")
                        {
                        }
                        else
                        {
                            i++;
                            if (tabPageCus.Controls[i].GetType().ToString() == "System.Windows.Forms.TextBox")
                            {
                                TextBox tb = (TextBox)tabPageCus.Controls[i];
                                // The test uses untrimmed text, so a box holding only spaces is
                                // still saved, as an empty string after Trim.
                                if (tb.Text != "")
                                {
                                    listField.Add(lb.Text.Trim());
                                    listValue.Add(tb.Text.Trim());
                                }
                            }
                            else if (tabPageCus.Controls[i].GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                            {
                                DateTimePicker dtp = (DateTimePicker)tabPageCus.Controls[i];
                                if (dtp.Checked)
                                {
                                    listField.Add(lb.Text.Trim());
                                    listValue.Add(dtp.Value.Date.ToString());
                                }
                            }
                        }
                    }
                    else if (tabPageCus.Controls[i].GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        CheckBox cb = (CheckBox)tabPageCus.Controls[i];
                        // Only visible check boxes count, which excludes the hidden designer
                        // checkBox1. Unlike text fields, a visible box always adds an entry: "-1"
                        // when checked and "0" when not.
                        if (cb.Visible == true)
                        {
                            listField.Add(cb.Text.Trim());
                            if (cb.Checked == true)
                            {
                                listValue.Add("-1");
                            }
                            else
                            {
                                listValue.Add("0");
                            }
                        }
                    }
                }

                // The update's result is not inspected and no tip is shown; only an insert reports
                // success or failure.
                if (isModify)    //修改
                {
                    Custom.customUpdate(listField, listValue, cc);
                }
                else
                {
                    // Only a return value of exactly 1 is reported as saved; any other value shows
                    // the failure tip.
                    int k = Custom.noteInsertDb(listField, listValue);
                    if (k == 1)
                    {
                        PopupTip.tipOK("保存成功！");
                    }
                    else
                    {
                        PopupTip.tipOK("保存失败！");
                    }
                }

                // This form closes before the next one opens; the modify flag and id are cleared
                // first so the new instance adds a customer.
                this.Close();
                // ShowDialog is modal, so this handler does not return until the new form closes.
                // isLook needs no reset here because Load has already cleared it.
                if (checkBoxAdd.Checked)
                {
                    isModify = false;
                    cc = null;
                    AddCustom acs = new AddCustom();
                    acs.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded without logging, unlike in Load, and the user only
                // sees the generic failure tip.
                PopupTip.tipError("系统异常，保存失败，请重新操作！");
            }
        }

        /// <summary>
        /// Closes without saving; the static flags keep their values for the next form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 获取生日,性别,身份证,手机号码

        /// <summary>
        /// Runs only for a non-empty identity that passes Custom.IsIdentify; an invalid number is
        /// silently ignored here and reported only by btnSave.
        /// </summary>
        private void txbIdentify_Leave(object sender, EventArgs e)
        {
            if (txbIdentify.Text != "")
            {
                string identifyStr = Custom.getIdentity(txbIdentify);

                if (!Custom.IsIdentify(identifyStr))
                {
                }
                else
                {
                    try
                    {
                        // Reads the year from characters 6 to 9, the month from 10 and 11 and the
                        // day from 12 and 13 of the normalized string, then joins them with spaces
                        // before converting.
                        string s1 = identifyStr.Substring(6, 4);
                        string s2 = identifyStr.Substring(10, 2);
                        string s3 = identifyStr.Substring(12, 2);

                        DateTime birth = Convert.ToDateTime(s1 + " " + s2 + " " + s3);
                        dtpBirth.Checked = true;
                        dtpBirth.Value = birth;

                        // Character 16 sets the sex: an odd digit selects index 0 (男), an even
                        // digit index 1 (女). A substring or parse failure is swallowed by the
                        // empty catch, so a birth date already set above stays even if this step
                        // fails.
                        string str4 = identifyStr.Substring(16, 1);
                        int i = Convert.ToInt32(str4);
                        if ((i % 2) == 0)
                        {
                            cmbSex.SelectedIndex = 1;
                        }
                        else
                        {
                            cmbSex.SelectedIndex = 0;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 身份证  加“-”符号
        /// </summary>
        private void txbIdentify_TextChanged(object sender, EventArgs e)
        {
            // Text ending in "-" is left alone; otherwise a hyphen is inserted after every four
            // characters of getIdentity's result. For an 18-character "123456789012345678" the
            // inserts at 4, 9, 14 and 19 give "1234-5678-9012-3456-78", 22 characters, matching
            // the box's MaxLength.
            if (txbIdentify.Text.EndsWith("-"))
            {
            }
            else
            {
                string strTemp = Custom.getIdentity(txbIdentify);

                for (int n = 4; n < strTemp.Length; n += 5) strTemp = strTemp.Insert(n, "-");

                this.txbIdentify.Text = strTemp;
                this.txbIdentify.Focus();
                // Assigning Text puts the caret back at the start, so it is moved to the end to
                // let typing continue.
                this.txbIdentify.Select(this.txbIdentify.TextLength, 0);
                this.txbIdentify.ScrollToCaret();
            }
        }            

        //手机号码
        private void txbMobliePhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same call is wired to every text box's KeyPress; passing the event args lets it
            // change or handle the key before the box inserts the character.
            pulic.AlltoHalf(e); //全角转半角
        }

        //姓名
        private void txbName_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        //身份证
        private void txbIdentify_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        //私人电话
        private void txbTelphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //QQ号码
        private void txbQQ_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //MSN
        private void txbMSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //电子邮箱
        private void txbEamil_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //家庭地址
        private void txbAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司名称
        private void txbCompanyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司传真
        private void txbFax_TextChanged(object sender, EventArgs e)
        {
        }

        //部门
        private void txbDepart_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司邮箱
        private void txbCompanyEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //职务
        private void txbDuty_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司网址
        private void txbComWeb_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司电话
        private void txbCompanyTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司邮编
        private void txbCompanyCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //公司地址
        private void txbCompanyAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        //备注
        private void txbRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }

        private void txbFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            pulic.AlltoHalf(e);
        }
        #endregion

        /// <summary>
        /// The whole trimmed text, commas included when several numbers are entered, goes to
        /// Custom.IsTel. On failure focus is pulled back to the box, while an empty box passes here
        /// and is rejected only on save.
        /// </summary>
        private void txbMobliePhone_Leave(object sender, EventArgs e)
        {
            if (txbMobliePhone.Text != "")
            {
                string strPhone = txbMobliePhone.Text.Trim().ToString();
                if (!Custom.IsTel(strPhone))
                {
                    PopupTip.tipOK("手机号码不合法！");
                    txbMobliePhone.Focus();
                }
            }
        }

        private void txbMobliePhone_TextChanged(object sender, EventArgs e)
        {
            // Example: typing "138 139" becomes "138,139". The conversion rewrites Text on every
            // change, so the caret is forced to the end even when editing in the middle.
            string phones = txbMobliePhone.Text.Replace(" ", ",");    //转化成",“用逗号隔开
            phones = pulic.ToDBC(phones);                             //全角转半角
            txbMobliePhone.Text = phones;                            //重新赋值
            txbMobliePhone.SelectionStart = txbMobliePhone.Text.Length;  //光标移到最后
        }

        /// <summary>
        /// 设置为只读
        /// </summary>
        private void Readonly()
        {
            // Disables only the basic-info controls; the custom-field page and the Save button
            // stay enabled.
            dtpBirth.Enabled = false;
            txbTelphone.Enabled = false;
            cmbGroup.Enabled = false;
            cmbSex.Enabled = false;
            txbName.Enabled = false;
            txbQQ.Enabled = false;
            txbMSN.Enabled = false;
            txbMobliePhone.Enabled = false;
            txbIdentify.Enabled = false;
            txbFax.Enabled = false;
            txbEamil.Enabled = false;
            txbDuty.Enabled = false;
            txbDepart.Enabled = false;
            txbComWeb.Enabled = false;
            txbCompanyTel.Enabled = false;
            txbCompanyName.Enabled = false;
            txbCompanyEmail.Enabled = false;
            txbCompanyCode.Enabled = false;
            txbCompanyAddress.Enabled = false;
            txbAddress.Enabled = false;
            txbRemark.Enabled = false;
        }

        /// <summary>
        /// 取消只读
        /// </summary>
        private void UnReadonly()
        {
            // Must list the same controls as Readonly, so any control added to one list needs
            // adding to the other.
            dtpBirth.Enabled = true;
            txbTelphone.Enabled = true;
            cmbGroup.Enabled = true;
            cmbSex.Enabled = true;
            txbName.Enabled = true;
            txbQQ.Enabled = true;
            txbMSN.Enabled = true;
            txbMobliePhone.Enabled = true;
            txbIdentify.Enabled = true;
            txbFax.Enabled = true;
            txbEamil.Enabled = true;
            txbDuty.Enabled = true;
            txbDepart.Enabled = true;
            txbComWeb.Enabled = true;
            txbCompanyTel.Enabled = true;
            txbCompanyName.Enabled = true;
            txbCompanyEmail.Enabled = true;
            txbCompanyCode.Enabled = true;
            txbCompanyAddress.Enabled = true;
            txbAddress.Enabled = true;
            txbRemark.Enabled = true;
        }     
    }
}
