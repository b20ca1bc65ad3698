/*
 * Turns the raw byte arrays of server replies into status text, numbers or string arrays for the
 * caller. Most parsers first call getcommand, which reads a four-byte status word at offset 12.
 * CommandStatues then maps that word to text. Payload fields from offset 16 onward are read only
 * when that text equals Constant.successOk. Callers and these methods compare the returned strings
 * directly, so the code-to-text mapping and the Constant values must stay in step. receiveSM_resp
 * works differently: it splits fixed 175-byte records after a one-byte header and stores each one
 * through NoteBox.AddSendedInBox.
 */
using System;
using System.Text;
using IXLETOR;
using IXLETOR.DALFactory;
using System.Windows.Forms;

namespace IXLETOR.Business
{
    /// <summary>
    /// Stateless static helpers with no fields, so the parsers can be called in any order and from
    /// any caller.
    /// </summary>
    class JXTServerResponse
    {
        #region 短信接口方法
        /// <summary>
        /// 错误码
        /// </summary>
        /// <param name="re">指令需要解析的指令值</param>
        /// <returns>提示信息</returns>
        public static string CommandStatues(long re)
        {
            string statues = Constant.unknownError;
            // -101 is not a server code; getcommand produces it when the first status byte is 255.
            if (re == -101)
            {
                statues = "该通道不支持长短信发送";
            }
            else if(re == -10 || re==0)
            {
                // Both 0 and -10 map to the success text, and every caller that compares against
                // Constant.successOk treats either as permission to parse the payload.
                statues = Constant.successOk;
            }
            else if (re == 100)
            {
                statues = Constant.sysException;
            }
            else if (re == 101)
            {
                statues = Constant.parameterError;
            }
            else if (re == 102)
            {
                statues = Constant.authError;
            }
            else if (re == 103)
            {
                statues = Constant.balanceLack;
            }
            else if (re == 104)
            {
                statues = Constant.chargFail;
            }
            else if (re == 105)
            {
                statues = Constant.analyError;
            }
            else if (re == 110)
            {
                // 110 yields the same text as 102, so a caller comparing strings cannot tell the
                // two codes apart.
                statues = Constant.authError;
            }
            else if (re == 200)
            {
                statues = Constant.networkException;
            }
            else
            {
                // Unrecognised codes keep their number in the text; for example 7 gives
                // unknownError plus the label plus "7". The -1 that getcommand returns on failure
                // also lands here.
                statues = Constant.unknownError + "异常码：" + re;
            }
            return statues;
        }


        /// <summary>
        /// 提交短信的应答解析
        /// </summary>
        /// <param name="sresp">提交短信应答的指令byte数组</param>
        /// <returns></returns>
        public static string subMitsms_resp(byte[] sresp)
        {

            // Only the status word is used; any bytes after offset 16 are ignored, exactly as in
            // subLongSm_resp.
            long status = getcommand(sresp);
            string msend = CommandStatues(status);
            return msend;
        }

        /// <summary>
        /// 提交长短信的应答解析
        /// </summary>
        /// <param name="lresp">提交长短信应答的指令byte数组</param>
        /// <returns></returns>
        public static string subLongSm_resp(byte[] lresp)
        {

            long status = getcommand(lresp);
            string msend = CommandStatues(status);
            return msend;
        }


        /// <summary>
        /// 获取指令的32位整数表示
        /// </summary>
        /// <param name="crsp">指令源的byte数组</param>
        /// <returns>整数的指令</returns>
        public static long getcommand(byte[] crsp)
        {
            // Stays -1 if the copy throws, for example on a null array or one shorter than 16
            // bytes, which CommandStatues turns into unknown-error text.
            long status=-1;
            Byte[] cBytes = new Byte[4];
            
            try
            {
                // The status occupies bytes 12 to 15; the bytes before it are not examined here.
                Array.Copy(crsp, 12, cBytes, 0, cBytes.Length);

                // A leading 0xFF byte is read as the long-message-unsupported marker instead of
                // being decoded with the other three bytes.
                if (cBytes[0] == 255)
                {
                    status = -101;//短信中心不支持长短信发送
                }
                else
                {
                    status = JXTMessageByte.ByteToUnsignedInt4(cBytes);
                }
            }
            catch (Exception fe)
            {

                NoteImport.WriteErrLog("获取指令getcommand方法错误！", fe);
            }
            finally
            {
                cBytes = null;
            }
            return status;
        }

        /// <summary>
        /// 账号是否可用的判断
        /// </summary>
        /// <param name="crsp">指令源的byte数组</param>
        /// <returns></returns>
        public static string connect_resp(byte[] crsp)
        {

            try
            {
                string stustr = "";
                // The account-state byte at offset 16 is read only when the status maps to
                // success.
                long status = getcommand(crsp);
                if (CommandStatues(status) == Constant.successOk)
                {

                    // The byte becomes its decimal text so the switch can match it, e.g. byte 2
                    // gives "2", which gives Constant.accountOK.
                    string estatus = crsp[16].ToString();
                    switch (estatus)
                    {
                        case "1":
                            stustr = Constant.accountUnUse;
                            break;
                            
                        case "2":
                            stustr = Constant.accountOK;
                            break;
                        case "3":
                            stustr = Constant.accountStop;
                            break;
                        case "4":
                            stustr = Constant.accountIllegality;
                            break;
                        default:
                            stustr = "账号连接判断异常！";
                            break;
                    }
                }
                else
                {
                    // On failure the message comes from byte 15 alone, passed back through
                    // CommandStatues.
                    stustr = CommandStatues((Int32)crsp[15]);
                }
                return stustr;

            }
            catch
            {
                // Any exception, including a null or too-short array, is reported as a network
                // connection failure rather than rethrown.
                return "网络连接失败！";
            }


        }

        /// <summary>
        /// 查询余额应答解析
        /// </summary>
        /// <param name="balancersp">查询余额应答的指令byte数组</param>
        /// <returns></returns>
        public static string getbalance_resp(byte[] balancersp)
        {
            string balance = "";
            // Null gets its own message; other malformed input falls to the catch block below.
            if (balancersp==null)
            {
                return "查询余额失败！";
            }

            try
            {
                long status = getcommand(balancersp);



                if (CommandStatues(status) == Constant.successOk)
                {
                    Byte[] breqBytes1 = new Byte[11];
                    // Two 11-character text fields sit at offsets 16 to 26 and 27 to 37, decoded
                    // with the system default encoding. The buffer is reused after the first
                    // string has been taken from it.
                    Array.Copy(balancersp, 16, breqBytes1, 0, 11);
                    string b1 = System.Text.Encoding.Default.GetString(breqBytes1);

                    Array.Copy(balancersp, 27, breqBytes1, 0, 11);
                    string b2 = System.Text.Encoding.Default.GetString(breqBytes1);

                    // Each field is parsed as a number and scaled by 100, so "12.5" and "3" give
                    // "1250|300". A field that fails to parse drops into the catch.
                    double d1 = Convert.ToDouble(b1) * 100;
                    balance = d1.ToString();

                    double d2 = Convert.ToDouble(b2) * 100;

                    balance = balance + "|" + d2.ToString();
                }
                else
                {
                    // On failure this reads byte 16, where connect_resp uses byte 15.
                    balance = CommandStatues((Int32)balancersp[16]);
                }
            }
            catch(Exception ke)
            {
                balance = "系统异常，查询余额失败，请重新操作！";
            }
            return balance;




        }


        /// <summary>
        /// 获取发送短信的费用应答解析
        /// </summary>
        /// <param name="smcostresp">获取发送短信的费用的指令byte数组</param>
        /// <returns></returns>
        public static decimal[] getSmCost(byte[] smcostresp)
        {
            // On failure the caller gets a one-element array holding 0, so the array length
            // distinguishes failure from the three-value success result.
            decimal[] costcame = new decimal[1];
            long status = getcommand(smcostresp);
            if (CommandStatues(status) == Constant.successOk)
            {
                Byte[] breqBytes1 = new Byte[6];
                Byte[] breqBytes2 = new Byte[4];
                Byte[] breqBytes3 = new Byte[4];
                // Layout is a 6-byte text field at 16, then two 4-byte integers at 22 and 26.
                Array.Copy(smcostresp, 16, breqBytes1, 0, 6);
                Array.Copy(smcostresp, 22, breqBytes2, 0, 4);
                Array.Copy(smcostresp, 26, breqBytes3, 0, 4);

                costcame = new decimal[3];
                // Nulls are stripped before parsing, and the value is multiplied by 10, e.g.
                // "0.05" becomes 0.50.
                costcame[0] = Convert.ToDecimal(System.Text.Encoding.Default.GetString(breqBytes1).Replace("\0", "")) * 10;
                costcame[1] = JXTMessageByte.ByteToUnsignedInt4(breqBytes2);
                costcame[2] = JXTMessageByte.ByteToUnsignedInt4(breqBytes3);
            }
            return costcame;
        }

        /// <summary>
        /// 获取发送电信短信长度的费用应答解析
        /// </summary>
        /// <param name="smcostresp">获取发送短信的费用的指令byte数组</param>
        /// <returns></returns>
        public static string[] getDCCost(byte[] smcostresp)
        {
            // On failure the result is a one-element array whose element is null.
            string[] costcame = new string[1];
            long status = getcommand(smcostresp);
            if (CommandStatues(status) == Constant.successOk)
            {
                Byte[] breqBytes1 = new Byte[4];
                Byte[] breqBytes2 = new Byte[4];
                Byte[] breqBytes3 = new Byte[4];
                Byte[] breqBytes4 = new Byte[4];
                // Four consecutive 4-byte integers start at offset 16; each is returned as decimal
                // text.
                Array.Copy(smcostresp, 16, breqBytes1, 0, 4);
                Array.Copy(smcostresp, 20, breqBytes2, 0, 4);
                Array.Copy(smcostresp, 24, breqBytes3, 0, 4);
                Array.Copy(smcostresp, 28, breqBytes4, 0, 4);

                costcame = new string[4];

                costcame[0] = JXTMessageByte.ByteToUnsignedInt4(breqBytes1).ToString();
                costcame[1] = JXTMessageByte.ByteToUnsignedInt4(breqBytes2).ToString();
                costcame[2] = JXTMessageByte.ByteToUnsignedInt4(breqBytes3).ToString();
                costcame[3] = JXTMessageByte.ByteToUnsignedInt4(breqBytes4).ToString();

            }
            return costcame;
        }


        /// <summary>
        /// 获取长短信发送结果应答解析
        /// </summary>
        /// <returns></returns>
        public static string[] getlongSmIsOk(byte[] longsmresp)
        {
            string[] statuscame;
            long status = getcommand(longsmresp);

            if (CommandStatues(status) == Constant.successOk)
            {
                Byte[] breqBytes1 = new Byte[4];
                Byte[] breqBytes2 = new Byte[4];
                Array.Copy(longsmresp, 16, breqBytes1, 0, 4);
                long msedail = JXTMessageByte.ByteToUnsignedInt4(breqBytes1);
                // A zero first word returns the same one-element null array as a failed status, so
                // array length alone cannot separate the two.
                if (msedail == 0)
                {
                    statuscame = new string[1];
                    return statuscame;
                }
                // The second word is read only when the first is nonzero.
                Array.Copy(longsmresp, 20, breqBytes2, 0, 4);

                statuscame = new string[2];
                //短信状态码
                statuscame[0] = msedail.ToString();
                statuscame[1] = JXTMessageByte.ByteToUnsignedInt4(breqBytes2).ToString();
                return statuscame;
            }
            else
            {
                statuscame = new string[1];
                return statuscame;
            }
        }

        /// <summary>
        /// 接受短信解析
        /// </summary>
        /// <returns></returns>
        public static int receiveSM_resp(byte[] resm_resp)
        {
            int smnum = 0;
            // Byte 0 is skipped. The rest is cut into 175-byte records of 140, 14 and 21 bytes,
            // and leftovers shorter than a record are ignored. For example, length 351 gives
            // 350/175 = 2 records. An empty array gives -1/175 = 0 records.
            int totallen = resm_resp.Length - 1;

            int num = totallen / 175;//短信条数
            smnum = num;
            // offset moves forward 175 bytes per record and never resets inside the loop.
            int offset = 1;

            for (int i = 0; i < num; i++)
            {


                Byte[] breqBytes1 = new Byte[140];
                Array.Copy(resm_resp, offset, breqBytes1, 0, 140);
                offset = offset + 140;

                Byte[] breqBytes2 = new Byte[14];
                Array.Copy(resm_resp, offset, breqBytes2, 0, 14);
                offset = offset + 14;

                Byte[] breqBytes3 = new Byte[21];
                Array.Copy(resm_resp, offset, breqBytes3, 0, 21);
                offset = offset + 21;

                string istr = System.Text.Encoding.Default.GetString(breqBytes1);
                // Each fixed-width field has its null padding removed before it is stored.
                string msg = istr.Replace("\0", "");

                string istr1 = System.Text.Encoding.Default.GetString(breqBytes2);
                string srcid = istr1.Replace("\0", "");

                string istr2 = System.Text.Encoding.Default.GetString(breqBytes3);
                string mobile = istr2.Replace("\0", "");

                #region 保存sm


                try
                {
                    // A record is stored with up to six calls in total: one, plus five retries
                    // while the result is not Constant.okStr. An exception ends that record's
                    // attempts, but the loop continues. The returned count is of records parsed,
                    // not records stored.
                    string di = NoteBox.AddSendedInBox(msg, mobile, Constant.SMIn, srcid, "");
                    int dt = 5;
                    while (di != Constant.okStr && dt > 0)
                    {
                        di = NoteBox.AddSendedInBox(msg, mobile, Constant.SMIn, srcid, "");
                        dt--;
                    }
                }
                catch { }
                #endregion 保存sm

            }

            return smnum;

        }


        /// <summary>
        /// 代理信息提取解析
        /// </summary>
        /// <param name="agentresp"></param>
        /// <returns></returns>
        public static string getAgentInfo_resp(byte[] agentresp)
        {
            string agentinfo = Constant.agentunkown;
            long status = getcommand(agentresp);
            if (CommandStatues(status) == Constant.successOk)
            {
                Byte[] breqBytes = new Byte[120];
                Array.Copy(agentresp, 12, breqBytes, 0, 120);
                // All 120 bytes are decoded without removing null padding.
                agentinfo = System.Text.Encoding.Default.GetString(breqBytes);
            }

            return agentinfo;
        }

        /// <summary>
        /// 查询版本
        /// </summary>
        /// <param name="verresp"></param>
        /// <returns></returns>
        public static string[] getVersion(byte[] verresp)
        {
            // Returns null on a failed status or when the type byte is outside 1 to 4, so callers
            // must handle null.
            string[] re = null;
            long status = getcommand(verresp);
            if (CommandStatues(status) == Constant.successOk)
            {
                // Byte 16 selects the outcome; the 160-byte field at offset 17 is used only for
                // type 2.
                int type = verresp[16];
                Byte[] breqBytes = new Byte[160];
                Array.Copy(verresp, 17, breqBytes, 0, 160);

                switch (type)
                {
                    case 1:
                        re = new string[1];
                        re[0] = "当前版本已是最新！";
                        break;
                    case 2:
                        // This is the only two-element result; JLogin.autoUpdate detects the
                        // upgrade case by that length.
                        re = new string[2];
                        re[0] = "版本需要升级！";
                        re[1] = System.Text.Encoding.Default.GetString(breqBytes);
                        break;
                    case 3:
                        re = new string[1];
                        re[0] = "版本无法自动升级！";
                        break;
                    case 4:
                        re = new string[1];
                        re[0] = "未知版本！";
                        break;
                    default:
                        break;
                }
            }

            return re;
        }

        /// <summary>
        /// 账号信息更改应答
        /// </summary>
        /// <param name="cresp"></param>
        /// <returns></returns>
        public static string changpass_resp(byte[] cresp)
        {
            // Only byte 15 is mapped, e.g. 0 gives success and 101 gives parameterError. A single
            // byte can never produce -10 or -101.
            string statu = CommandStatues(Convert.ToInt32(cresp[15]));

            return statu;
        }

        /// <summary>
        /// 账号信息解析（获取消息应答）
        /// </summary>
        /// <param name="osep"></param>
        /// <returns></returns>
        public static Boolean validateUser_resp(byte[] osep)
        {

            Byte[] breqBytes1 = new Byte[4];
            // Reads offset 12 directly without getcommand, so the 0xFF marker is not applied and
            // only an exact zero counts as valid. A short array throws to the caller.
            Array.Copy(osep, 12, breqBytes1, 0, 4);
            long msedail = JXTMessageByte.ByteToUnsignedInt4(breqBytes1);
            if (msedail == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询账户消息通知解析方法
        /// </summary>
        /// <param name="Noticersp">指令源的byte数组</param>
        /// <returns></returns>
        public static string getNotice_resp(byte[] Noticersp)
        {
            string notice = "";
            if (Noticersp == null)
            {
                return "查询账号消息通知失败！";
            }

            try
            {
                long status = getcommand(Noticersp);



                // A non-success status leaves the empty string as the result.
                if (CommandStatues(status) == Constant.successOk)
                {
                    Byte[] breqBytes1 = new Byte[1000];
                    // Needs at least 1016 bytes; shorter input goes to the catch. The 1000 bytes
                    // keep their null padding.
                    Array.Copy(Noticersp, 16, breqBytes1, 0, 1000);
                    notice = System.Text.Encoding.Default.GetString(breqBytes1);
                }
            }
            catch (Exception ke)
            {
                notice = "系统异常，查询通知消息失败，请重新操作！";
            }
            return notice;




        }




        #endregion
    }
}
