/*
 * Turns a customer's feedback form into an HTML email and sends it over SMTP, using the host,
 * sender and password held in Constant. sendMessage reads the four text boxes and the logged-in
 * account name from JLogin, builds the body, and refuses to send when the message box is empty. It
 * then hands everything to SendMail, which builds the client and message, sends synchronously,
 * reports the outcome through PopupTip and returns true or false.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using IXLETOR.WinForm;
namespace IXLETOR.Business
{
    class SendEmail
    {
        /// <summary>
        /// A contact name replaces the default opening line rather than adding to it, so when a
        /// name is given the account name no longer appears in the body. The emptiness checks use
        /// the untrimmed Text, so a box holding only spaces counts as filled.
        /// </summary>
        public static void sendMessage(TextBox txbName, TextBox txbTel, TextBox txbSubject,TextBox txbBody)
        {
            string sendName = WinForm.JLogin.accountName;
            string toAddress = Constant.toAddress;
            string toAddressName = Constant.toAddressName;
            string subject="";
            string body="来自客户"+sendName+"的留言";
            if (txbName.Text != "")
            {
                body = "留言联系人：" + txbName.Text.Trim();
            }
            if (txbTel.Text != "")
            {
                body = body+"<br/>联系方式：" + txbTel.Text.Trim();
            }
            if (txbBody.Text == "")
            {
                IXLETOR.DALFactory.PopupTip.tipOK("留言内容不能为空！");
            }
            else
            {
                 body = body+"<br/>&nbsp;&nbsp;&nbsp;&nbsp;" + txbBody.Text.Trim();

                 if (txbSubject.Text != "")
                 {
                     subject = txbSubject.Text.Trim();

                 }
                 else
                 {
                     subject = Constant._emailSubject;
                 }
                // The bool returned by SendMail is discarded; the user learns the result only from
                // the popup that SendMail shows.
                SendMail(sendName, toAddress, toAddressName, subject, body);
            }


        }
       /// <summary>  
        /// 发送邮件  
        /// </summary>  
        /// <param name="toAddress">接收地址</param>  
        /// <param name="toAddressName">接收者昵称</param>  
        /// <param name="subject">邮件标题</param>  
        /// <param name="body">邮件正文</param>  
        /// <returns>返回true或false表示是否成功</returns>  
        public static bool SendMail(string sendName,string toAddress, string toAddressName, string subject, string body)
        {
            SmtpClient sc = new SmtpClient(Constant._emailHost);

            sc.UseDefaultCredentials = false;
            sc.Credentials = new NetworkCredential(Constant._emailSender, Constant._emailSenderPWD);  
            sc.Timeout = 20000;
            sc.DeliveryMethod = SmtpDeliveryMethod.Network;  
  
            MailAddress from = new MailAddress(Constant._emailSender, sendName);  
            MailAddress to = new MailAddress(toAddress, toAddressName);  

            MailMessage mailMsg = new MailMessage(from, to);  
  
            mailMsg.Body = body;  
            mailMsg.Subject = subject;  
            // HTML mode is needed because sendMessage separates lines with <br/> and indents with
            // &nbsp;.
            mailMsg.IsBodyHtml = true;  
            try  
            {  
                sc.Send(mailMsg);  
              IXLETOR.DALFactory.PopupTip.tipOK("留言成功！我们会及时给您联系，谢谢您的支持！");
                return true;  
            }  
            catch (Exception ex)  
            {  
                  IXLETOR.DALFactory.PopupTip.tipError(ex.Message);  
                return false;  
            }  
  
        }  
    }
}
