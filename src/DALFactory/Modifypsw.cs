/*
 * Validates a change-password form and, once all three fields pass, sends a change-password packet
 * through JXTSocket and shows the parsed reply in a popup. The checks run in order and stop at the
 * first failure, focusing the offending box.
 */
using System;
using System.Windows.Forms;

using IXLETOR.Business;


namespace IXLETOR.DALFactory
{
	/// <summary>
	/// 修改密码
	/// </summary>
	internal class Modifypsw
	{
		/// <summary>
		/// 修改
		/// </summary>
		/// <param name="txbOldpsw"></param>
		/// <param name="txbNewpsw"></param>
		/// <param name="txbdouble"></param>
		/// <returns></returns>
		public static bool modifyPwd(TextBox txbOldpsw,TextBox txbNewpsw,TextBox txbdouble)
		{
			if(txbOldpsw.Text.Trim()=="")
			{
				PopupTip.tipOK("请输入原密码！    ");
				txbOldpsw.Select();
				return false;
			}
			else if(txbNewpsw.Text=="")
			{
				PopupTip.tipOK("请输入新密码！     ");
				txbNewpsw.Select();
				return false;
			}
			else if(txbdouble.Text.Trim()=="")
			{
				PopupTip.tipOK("请再次输入新密码！    ");
				txbdouble.Select();
				return false;
			}
			else if(txbdouble.Text.Trim()!=txbNewpsw.Text.Trim())
			{
				PopupTip.tipOK("新密码两次输入不一致！    ");
				// The mismatch case focuses no field.
				return false;
			}
			else
			{
				// Both passwords are trimmed before packing; the account comes from
				// WinForm.JLogin.accountName.
				byte []  bytes=JXTMessageByte.changePass(IXLETOR.WinForm.JLogin.accountName,txbOldpsw.Text.Trim(),txbNewpsw.Text.Trim());
				byte [] reByte = JXTSocket.getJXTsocket(bytes,16);
				

				//解析返回
					
				string successResult = JXTServerResponse.changpass_resp(reByte);

				// Succeeds only when the parsed reply equals Constant.successOk exactly; any other
				// string is shown as the error.
				if (successResult == Constant.successOk)
				{
					PopupTip.tipOK("密码修改" + successResult + "     ");
					return true;
				}
				else
				{
					PopupTip.tipError(successResult+"请重新操作！");
					return false;
				}
			}
		}
	}
}
