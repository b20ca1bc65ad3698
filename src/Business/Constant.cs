/*
 * Holds process-wide settings as public static fields: protocol command codes, user-facing message
 * strings, mailbox folder keys and display names, message length and cost limits, validation
 * patterns, mail and server connection values, proxy settings and update-file names. None of the
 * fields is const or readonly, so any code can reassign them at runtime, and every later reader in
 * the process gets the new value; there is no locking and no validation. The properties further
 * down wrap some of the fields with a plain get and set, so a field and its property always hold
 * the same value. Nothing is loaded or computed here: every value is a literal or the type's
 * default.
 */
namespace IXLETOR.Business
{
    /// <summary>
    /// Every member is static, so an instance carries no state of its own and the members are
    /// reached through the class name.
    /// </summary>
    public class Constant
    {

        #region 产品版本信息
        /// <summary>
        /// 捷信通版本信息
        /// </summary>
        public static string JXTTIP = "微宏捷信通(短彩合一版)V3.0.1.10";
        #endregion

        #region 捷信通总账户

        //用户名
        public static string licenseKey = "";
        //密码
        public static string encryptKey = "]?zwZR??";

        //当前登录账户
        public static string accountName = "";
        /// <summary>
        /// The login name and password start empty. Because they are static and writable, a value
        /// assigned anywhere is what every later reader in the process gets.
        /// </summary>
        public static string accountPwd = "";
        #endregion

        #region SMS协议命令
        /// <summary>
        /// Each request code is a small integer, and its reply code is 0x50000000 plus the request
        /// code written in hex. For example, BCS_GETBALANCEunify is 40, which is 0x28, so its reply
        /// is 0x50000028. Keep this pairing when adding a command.
        /// </summary>
        public static long BCS_CONNECT = 1;//与SP连接命令
        public static long BCS_CONNECT_RESP = 0x50000001;//与SP连接命令回复
        /// <summary>
        /// 32 is 0x20, so the reply 0x50000020 follows the same rule as the plain connect pair
        /// above.
        /// </summary>
        public static long BCS_CONNECT_MMS = 32;//与SP连接命令
        public static long BCS_CONNECT_MMS_RESP = 0x50000020;//与SP连接命令回复
        public static long BCS_TERMINATE = 2; // 关闭连接请求
        public static long BCS_TERMINATE_RESP = 0x50000002; // 关闭连接应答

        /// <summary>
        /// Two balance queries exist, with codes 3 and 40, and each has its own reply code.
        /// </summary>
        public static long BCS_GETBALANCE = 3; // 查询用户余额请求
        public static long BCS_GETBALANCE_RESP = 0x50000003; //  查询余额应答
        public static long BCS_GETBALANCEunify = 40; // 查询用户余额请求
        public static long BCS_GETBALANCEunify_RESP = 0x50000028; //  查询余额应答

        public static long BCS_CHANGEPASS = 4; // 修改用户口令请求
        public static long BCS_CHANGEPASS_RESP = 0x50000004; //  修改用户口令应答

        public static long BCS_GETSMSFEEINFO = 5;// 查询用户通道资费请求
        public static long BCS_GETSMSFEEINFO_RESP = 0x50000005; //  查询用户通道应答

        public static long BCS_GETAGENTINFO = 6; // 查询通道商
        public static long BCS_GETAGENTINFO_RESP = 0x50000006; // 查询通道应答

        public static long BCS_SUBMITSMS = 7; // 提交短信请求
        public static long BCS_SUBMITSMS_RESP = 0x50000007; //  提交短信应答

        public static long BCS_SUBMITSCHSMS = 8; // 提交定时短信请求
        public static long BCS_SUBMITSCHSMS_RESP = 0x50000008; //  提交定时短信应答

        public static long BCS_GETADDCODE = 9; // 查询增值业务请求
        public static long BCS_GETADDCODE_RESP = 0x50000009; //  查询增值业务应答

        /// <summary>
        /// Decimal 16 is 0x10, so the reply 0x50000010 still follows the hex rule even though the
        /// decimal numbers look unrelated.
        /// </summary>
        public static long BCS_RECEIVESMS = 16;// 上行短信下发提示
        public static long BCS_RECEIVESMS_RESP = 0x50000010;// 上行短信下发提示回应

        public static long BCS_GETCLIENTNEWVERSION = 17; // 检查客户端有无升级
        public static long BCS_GETCLIENTNEWVERSION_RESP = 0x50000011; //  检查客户端有无升级应答

        public static long BCS_GETLONGSMSINFO = 18; // 查询长短信资费
        public static long BCS_GETLONGSMSINFO_RESP = 0x50000012; //  查询长短信资费回复

        public static long BCS_SUBMITLONGSMS = 19; // 提交长短信特服请求----
        public static long BCS_SUBMITLONGSMS_RESP = 0x50000013; //  提交长短信特服应答

        public static long BCS_SUBMITSCHLONGSMS = 20; // 提交定时长短信特服请求-----
        public static long BCS_SUBMITSCHLONGSMS_RESP = 0x50000014; //  提交定时长短信特服应答

        public static long BCS_SUBMITITSMS = 21; // 提交IT新闻短信
        public static long BCS_SUBMITITSMS_RESP = 0x50000015; // 提交IT新闻应答

        /// <summary>
        /// 48 is 0x30, which gives the reply 0x50000030.
        /// </summary>
        public static long BCS_OEMLICENCE = 48; // 获得数字捷信通的信息授权
        public static long BCS_OEMLICENCE_RESP = 0x50000030; // 回复数字捷信通的信息授权

        public static long BCS_GETNOTICE = 23;// 客户端检查系统公告请求
        public static long BCS_GETNOTICE_RESP = 0x50000017;//客户端检查系统公告请求回复

        public static long BCS_SUBMITMMS = 24;// 提交彩信
        public static long BCS_SUBMITMMS_RESP = 0x50000018;//提交彩信回复

        public static long BCS_SUBMITSCHMMS = 25;// 提交定时彩信
        public static long BCS_SUBMITSCHMMS_RESP = 0x50000019;//提交定时彩信回复

        public static long BCS_GETSIZEINFO = 41;// 查询彩信大小流量费
        public static long BCS_GETSIZEINFO_RESP = 0x50000029;//查询彩信大小流量费回复

        /// <summary>
        /// 33 is 0x21. The request codes in use are 1–9, 16–21, 23–25, 32–33, 40–41 and 48, so
        /// check a new code against all of them to avoid a clash.
        /// </summary>
        public static long BCS_CONNECTFORAUTH = 33;//与SP连接命令 不走短彩微信网关
        public static long BCS_CONNECTFORAUTH_RESP = 0x50000021;//与SP连接命令回复不走短彩微信网关
        #endregion

        #region 返回提示信息

        //代理商不明确
        public static string agentunkown = "未知";
        //未知错误
        public static string unknownError = "未知错误！";
        //成功
        public static string successOk = "成功！";
        //系统异常
        public static string sysException = "系统异常！";
        //参数错误 
        public static string parameterError = "参数错误！";
        //账户认证错误
        public static string authError ="账户认证错误！";
        //余额不足
        public static string balanceLack = "提交短信余额不足！";
        //计费失败
        public static string chargFail = "提交短信帐户计费失败！";
        //解码错误
        public static string analyError = "提交短信号码数目和解析数目不一致！";
        //账户非法
        public static string accountException = "帐户状态异常！";
        //网络通信异常
        public static string networkException = "网络通信异常！";

        //成功
        public static string okStr = "成功！";
        //OK--feedback WEB返回
        public static string ok = "ok";
        //error--feedback WEB返回
        public static string error = "error";
        //帐户未用
        public static string accountUnUse = "帐号未用";
        //正常字符串
        public static string accountOK = "true";
        //帐户停用
        public static string accountStop = "帐号已停用";
        //帐户非法
        public static string accountIllegality = "帐号非法";
        #endregion

        #region 文件夹信息
        /// <summary>
        /// 短信草稿箱
        /// </summary>
        public static string SMDRAFT = "JXT_SMDraftBox";
        /// <summary>
        /// Each folder has a key (the JXT_ string) and a display name. The display names repeat
        /// across the short-message, multimedia and combined sets, so only the key tells folders
        /// apart.
        /// </summary>
        public static string SMDRAFT_NAME = "草稿箱";
        /// <summary>
        /// 短信失败箱
        /// </summary>
        public static string SMFAIL = "JXT_SMFailedBox";
        public static string SMFAIL_NAME = "失败箱";
        /// <summary>
        /// 短信收件箱
        /// </summary>
        public static string SMIn = "JXT_SMInBox";
        public static string SMIn_NAME = "收件箱";
        /// <summary>
        /// 短信发信箱
        /// </summary>
        public static string SMOUT = "JXT_SMOutBox";
        public static string SMOUT_NAME = "发信箱";
        /// <summary>
        /// 短信已发送
        /// </summary>
        public static string SMSent = "JXT_SMSentBox";
        public static string SMSent_NAME = "已发送";
        
        
        /// <summary>
        /// 彩信草稿箱
        /// </summary>
        public static string MMDRAFT = "JXT_MMDraftBox";
        /// <summary>
        /// MMDRAFT's key uses "MM" while the other multimedia keys use "Mm". Copy the exact string
        /// when comparing, because ordinary string equality is case sensitive.
        /// </summary>
        public static string MMDRAFT_NAME = "草稿箱";
        /// <summary>
        /// 彩信失败箱
        /// </summary>
        public static string MMFAIL = "JXT_MmFailedBox";
        public static string MMFAIL_NAME = "失败箱";
        /// <summary>
        /// 彩信收件箱
        /// </summary>
        public static string MMIn = "JXT_MmInBox";
        public static string MMIn_NAME = "收件箱";
        /// <summary>
        /// 彩信发信箱
        /// </summary>
        public static string MMOUT = "JXT_MmOutBox";
        public static string MMOUT_NAME = "发信箱";
        /// <summary>
        /// 彩信已发送
        /// </summary>
        public static string MMSent = "JXT_MmSentBox";
        public static string MMSent_NAME = "已发送";

        /// <summary>
        /// 短彩草稿箱
        /// </summary>
        public static string SMSMDRAFT = "JXT_SMSMDraftBox";
        /// <summary>
        /// The combined-set keys carry the SMSM prefix, which keeps them distinct from the
        /// short-message keys even though the display names match.
        /// </summary>
        public static string SMSMDRAFT_NAME = "草稿箱";
        /// <summary>
        /// 短彩失败箱
        /// </summary>
        public static string SMSMFAIL = "JXT_SMSMFailedBox";
        public static string SMSMFAIL_NAME = "失败箱";
        /// <summary>
        /// 短彩收件箱
        /// </summary>
        public static string SMSMIn = "JXT_SMSMInBox";
        public static string SMSMIn_NAME = "收件箱";
        /// <summary>
        /// 短彩发信箱
        /// </summary>
        public static string SMSMOUT = "JXT_SMSMOutBox";
        public static string SMSMOUT_NAME = "发信箱";
        /// <summary>
        /// 短彩已发送
        /// </summary>
        public static string SMSMSent = "JXT_SMSMSentBox";
        public static string SMSMSent_NAME = "已发送";
        #endregion

        #region 长短信发送参数
        
        //短信最大长度由运营商提供，现有参数值没有与运营商硬性联络
        public static long LONGSMRESP = 16;
        /// <summary>
        /// Both values are 16 and nothing links them, so changing one leaves the other unchanged.
        /// </summary>
        public static long SMRESP = 16;
        #endregion

        //定时短信发送时间不得小于当前时间
        public static string ATTIMEERROR = "定时短信发送时间不得小于当前时间，并且不得大于一年！";

        #region 手机号码规则
        /// <summary>
        /// These three fields have no initializer, so each starts at 0 until something assigns it.
        /// MMSFEELEN below reads mmsfeelen and therefore returns 0 before any assignment.
        /// </summary>
        public static int mmsfeelen;
        public static int duanxin;
        public static int caixin;
        #endregion

        #region 模版信息
        //模版文件title
        public static string TEL_NAME = "手机号码";
        /// <summary>
        /// TEL_NAME and MOBILEPHONE hold the same header text, so a lookup by the text of either
        /// one finds the same column.
        /// </summary>
        public static string CONTENT_NAME = "短信内容";
        public static string SENDTIME_NAME = "发送时间";
        public static string MOBILEPHONE = "手机号码";
        public static string CLIENTNAME = "姓名";
        #endregion

        /// <summary>
        /// 下载模版 文件过滤
        /// </summary>
        /// 
        public static string EXCELFILTER = "Excel文件;Excel2007文件|*.xls;*.xlsx";
        /// <summary>
        /// Each filter follows the file-dialog format of a description, then "|", then patterns
        /// separated by ";". EXCELFILTER above is a single entry that matches both *.xls and
        /// *.xlsx.
        /// </summary>
        public static string TXTFILTER = "txt文本|*.txt";
        public static string CSVFILTER = "Csv文件|*.csv";
        /// <summary>
        /// 验证规则
        /// </summary>
        ///  手机号
        public static string Telpattern = @"^(1[0,1,2,3,4,5,6,7,8,9])\d{9}$";
        //身份证
        public static string Indenpattern = @"^\d{15}$|^\d{17}(?:\d|x|X)$";
        //固话
        public static string Phonepattern = @"^(\d{3,4}-)?\d{6,8}$";
        //QQ
        public static string QQpattern = @"^(\d{5,15})$";
        //邮箱
        public static string Emailpattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
        //邮编
        public static string Codepattern = @"^[1-9]\d{5}$";
        #region 最大流量
        /// <summary>
        /// msSleep is twice msSleep2. They are independent fields, so halving one does not change
        /// the other.
        /// </summary>
        public static int msSleep = 1000;
        public static int msSleep2 = 500;
        #endregion
        #region 提示信息
        /// <summary>
        /// 生日提醒发送
        /// </summary>
        public static string BIRTHTIP = "已发送生日祝福提醒";
        /// <summary>
        /// BIRTHTIP and BIRTHTIP1 are separate strings: one is a completed-action message and the
        /// other a short label.
        /// </summary>
        public static string BIRTHTIP1 = "生日提醒";
       
        /// <summary>
        /// 节日提醒
        /// </summary>
        public static string FESTIVAL = "节日提醒";
        /// <summary>
        /// 余额提醒
        /// </summary>
        public static string BALANCESHORT = "余额提醒";
        /// <summary>
        /// 捷信通提醒
        /// </summary>
        public static string JXTCUSTOMTIP = "捷信通提醒";
        /// <summary>
        /// 生日提醒提示
        /// </summary>
        public static string BIRTHTADVANCE = "提醒生日";
        #endregion

        #region 生日祝福参数
        /// <summary>
        /// 闪烁窗体显示速度
        /// </summary>
        public static int nTimeToShow = 500;
        /// <summary>
        /// 闪烁窗体停留速度
        /// </summary>
        public static int nTimeToStay = 2000;
        /// <summary>
        /// 闪烁隐藏速度
        /// </summary>
        public static int nTimeToHide = 500;
        #endregion

        #region 邮件相关参数
        /// <summary>
        /// 邮箱服务器
        /// </summary>
        public static string _emailHost = " ";
        /// <summary>
        /// 捷信通发送邮箱帐户
        /// </summary>
        public static string _emailSender = "sender@mail.example";
        /// <summary>
        /// 邮箱密码
        /// </summary>
        public static string _emailSenderPWD = "<EMAIL_PASSWORD>";
        /// <summary>
        /// 邮箱主题
        /// </summary>
        public static string _emailSubject = "客户留言";
        /// <summary>
        /// 捷信通管理邮箱
        /// </summary>
        public static string toAddress = "service@mail.example";
        /// <summary>
        /// 接收留言邮箱帐户名称
        /// </summary>
        public static string toAddressName = "velnevan";
        #endregion

        #region 短信连接相关参数
        //通信最大预览量
        public static int SMSNUM = 1000;
        /// <summary>
        /// 服务器域名
        /// </summary>
        public static string DOMAIN = "sms.server.example";
        /// <summary>
        /// 服务器IP
        /// </summary>
        public static string REALIP = "203.0.113.10";
        /// <summary>
        /// 服务器端口
        /// </summary>
        public static string PORT = "8000";
        //短信连接重试次数
        public static int CONNECTNUM = 3;
        //短信最大发送量
        public static long PAGENUM = 50000;
        /// <summary>
        /// 预览最大页码数
        /// </summary>
        public static int PERPREVIEWNUM = 1000;


        #endregion

        #region 彩信闪信相关参数

        //闪信分两条发送：65个字符
        public static int LONFMSLENTH = 65;

        #endregion

        /// <summary>
        /// This limit is typed long, while most of the count limits nearby are int, so comparing it
        /// with an int count widens the int without loss.
        /// </summary>
        public static long EXCELMAX = 65535;

        //代理转发使用的参数
        public static string GROUPIDNAME = "GroupID";

        #region 短信内容长度定义
        /// <summary>
        /// 短信发送场景
        /// </summary>
        //单短信最大长度
        public static int smsfeelen = 70;
        //长短信最大长度
        public static int longsmsfeelen = 65;
        //长短信发送最大条数
        public static int longsmslen = 300;

        /// <summary>
        /// 发短信预览界面
        /// </summary>
        //单短信最大长度
        public static int smsmLong = 70;
        //彩信闪信最大长度
        public static int mmLen = 90;
        /// <summary>
        /// 短信成本核查总成本最大长度
        /// </summary>
        //单短信英文米长度
        public static int smLenEng = 140;
        /// <summary>
        /// 单条短信费用
        /// </summary>
        public static decimal smCostUnit = 1;
        /// <summary>
        /// 长短信最大成本短信条数
        /// </summary>
        public static int longSmCost = 65;
        /// <summary>
        /// 长短信最大成本彩信闪信条数
        /// </summary>
        public static int longmmLen = 50;


        /// <summary>
        /// 个性短信一次最大发送量
        /// </summary>
        public static int personExcelSMCount = 500;
        /// <summary>
        /// 个性短信发送最大数目提示
        /// </summary>
        public static string personExcelSMStr = "个性短信一次发送不能超过500条！";

        /// <summary>
        /// 彩信一次最大发送量
        /// </summary>
        public static int Mul_MMSCount = 1000;
        /// <summary>
        /// 彩信一次最大发送量提示
        /// </summary>
        public static string Mul_MMSstr = "彩信一次发送不能超过1000条";
        #endregion

        #region 短信内容长度属性
        /// <summary>
        /// This property and the ones after it only forward to the static field of the matching
        /// name, so setting SMSFEELEN = 60 is the same as setting smsfeelen = 60. No range check is
        /// made, and zero or negative values are stored as given.
        /// </summary>
        public static int SMSFEELEN
        {
            get { return smsfeelen; }
            set { smsfeelen = value; }
        }

        public static int LONGSMSFEELEN
        {
            get { return longsmsfeelen; }
            set { longsmsfeelen = value; }
        }

        /// <summary>
        /// LONGSMSLEN is the upper count for long-message sending (300 by default). It is separate
        /// from LONGSMSFEELEN, which holds the per-part length.
        /// </summary>
        public static int LONGSMSLEN
        {
            get { return longsmslen; }
            set { longsmslen = value; }
        }

        /// <summary>
        /// This property forwards to mmsfeelen, which has no initializer, so it reads 0 until a
        /// value is set here or on the field.
        /// </summary>
        public static int MMSFEELEN
        {
            get { return mmsfeelen; }
            set { mmsfeelen = value; }
        }

        public static int SmsmLong
        {
            get { return smsmLong; }
            set { smsmLong = value; }
        }

        public static int MmLen
        {
            get { return mmLen; }
            set { mmLen = value; }
        }

        public static int SmLenEng
        {
            get { return smLenEng; }
            set { smLenEng = value; }
        }

        /// <summary>
        /// The per-message cost is a decimal, so a count times the cost stays exact. For example, 3
        /// parts at 1 gives exactly 3, with no binary floating-point rounding.
        /// </summary>
        public static decimal SmCostUnit
        {
            get { return smCostUnit; }
            set { smCostUnit = value; }
        }

        /// <summary>
        /// LongSmCost and LONGSMSFEELEN both default to 65, but they are separate fields, so
        /// setting one leaves the other at 65.
        /// </summary>
        public static int LongSmCost
        {
            get { return longSmCost; }
            set { longSmCost = value; }
        }

        public static int LongMmLen
        {
            get { return longmmLen; }
            set { longmmLen = value; }
        }
        #endregion

        //每页显示号码数量
        public static int TELPAGENUM = 10000;

        #region 代理参数设置
        /// <summary>
        /// 通信协议常量定义
        /// </summary>
        //http
        public static string proxyhttp = "HTTP";
        //socks5
        public static string proxysocks = "SOCKS5";
        //浏览器
        public static string proxybrowse= "BROWSE";
        //是否代理发送
        public static bool proxyFlag = false;
        //代理协议
        public static string proxyType = "None";
        //代理服务器地址
        public static string proxyIP = "";
        //代理服务器端口
        public static int proxyPort = 0;
        //代理账户
        public static string proxyUser = "";
        //代理密码
        public static string proxyPwd = "";
        //保存后是否关闭代理窗口
        public static bool isClose = true;

        /// <summary>
        /// Proxy sending is off by default. proxyType starts as "None", which is none of the three
        /// protocol names above, so a comparison against HTTP, SOCKS5 or BROWSE finds no match
        /// until a type is assigned.
        /// </summary>
        public static bool ProxyFlag
        {
            get { return proxyFlag; }
            set { proxyFlag = value; }
        }

        public static string ProxyType
        {
            get { return proxyType; }
            set { proxyType = value; }
        }

        /// <summary>
        /// An empty address and port 0 are the defaults, so these values mean nothing while
        /// ProxyFlag is false.
        /// </summary>
        public static string ProxyIP
        {
            get { return proxyIP; }
            set { proxyIP = value; }
        }

        public static int ProxyPort
        {
            get { return proxyPort; }
            set { proxyPort = value; }
        }

        public static string ProxyUser
        {
            get { return proxyUser; }
            set { proxyUser = value; }
        }

        public static string ProxyPwd
        {
            get { return proxyPwd; }
            set { proxyPwd = value; }
        }

        /// <summary>
        /// IsClose defaults to true and forwards to isClose in the same way as the other
        /// properties.
        /// </summary>
        public static bool IsClose
        {
            get { return isClose; }
            set { isClose = value; }
        }
        #endregion
        /// <summary>
        /// These are the plain string names used by the update step. The class only stores them, so
        /// whatever reads or writes those names must use the same text.
        /// </summary>
        public static string upfileJXTTempName = "updateFile";
        public static string updateName = "UpdateName";
        public static string updateDate = "Date";
        public static string updatesSize = "Size";
        public static string updateRemark = "Remark";
        public static string updateSurl = "URL";
        public static string verInfo = "systemv.dll";
        public static string updateTempFile = "sysverinfo.dll";
        //发送栏分页
        public static int pageNum = 100;
    
        /// <summary>
        /// Starts false and, like every other field here, can be switched at runtime by plain
        /// assignment.
        /// </summary>
        public static bool boollog = false;
    }
}
