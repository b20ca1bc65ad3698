/*
 * Builds the byte packets the client sends over its socket protocol; each method returns a
 * complete byte array ready for transmission. Every packet here except getAccount's block and the
 * two notice requests starts with the 69-byte header from getHead: big-endian total length at
 * offset 0, command ID at 4, zeros at 8-11, the account ID at 12 and the pulic.netMd5 string of
 * the password at 33. Bodies are laid out with a running offset k in fixed-width, zero-padded
 * slots, with the recipient code bytes always last. total_Length is computed before the header is
 * built because the header carries it.
 */
using System;
using System.Data;
using System.Text;

using IXLETOR.DALFactory;


namespace IXLETOR.Business
{
	/// <summary>
	/// JXTMessageByte 的摘要说明。
	/// </summary>
	internal class JXTMessageByte
	{
		/// <summary>
		/// Returns a fresh zeroed 69-byte header. total_Length must be the whole packet size
		/// including these 69 bytes, e.g. 79 for connect, and only the low 32 bits of total_Length
		/// and command_ID are kept. The account gets bytes 12-32 before the password string begins
		/// at 33, which leaves 36 bytes to the end. Array.Copy throws if an encoded string is
		/// longer than the space left after its offset.
		/// </summary>
		public static byte[] getHead(long total_Length, long command_ID, string acountID, string accountPwd)
		{
			byte[] head = new byte[69];
			for (int i = 0; i < 69; i++)
				head[i] = 0;

			byte[] byte4 = new byte[4];

			UnsignedInt4ToByte(byte4, total_Length);
			Array.Copy(byte4, 0, head, 0, 4);

			UnsignedInt4ToByte(byte4, command_ID);
			Array.Copy(byte4, 0, head, 4, 4);

			// The password itself never goes into the packet, only the string pulic.netMd5 returns
			// for it.
			string netMd5 = pulic.netMd5(accountPwd);

			// Encoding.Default depends on the runtime and system, so the byte count of non-ASCII
			// text can differ between machines.
			byte[] bytes = System.Text.Encoding.Default.GetBytes(acountID);

			Array.Copy(bytes, 0, head, 12, bytes.Length);

			byte[] bytes1 = System.Text.Encoding.Default.GetBytes(netMd5);
			Array.Copy(bytes1, 0, head, 33, bytes1.Length);
			return head;
		}

		/// <summary>
		/// Builds a 57-byte block without a header: account ID from offset 0, the pulic.netMd5
		/// string of the password from offset 21, and zeros elsewhere. These are the same two
		/// fields as getHead's bytes 12-68, shifted down by 12.
		/// </summary>
		public static byte[] getAccount(string acountID, string accountPwd)
		{
			string netMd5 = pulic.netMd5(accountPwd);

			byte[] b = new byte[57];


			for (int i = 0; i < 57; i++)
				b[i] = 0;
			System.Text.Encoding AnsiText = System.Text.Encoding.Default;
			byte[] bytes = AnsiText.GetBytes(acountID);
			Array.Copy(bytes, 0, b, 0, bytes.Length);

			byte[] bytes1 = AnsiText.GetBytes(netMd5);
			Array.Copy(bytes1, 0, b, 21, bytes1.Length);


			return b;
		}


		/// <summary>
		/// socket通讯头文件
		/// </summary>
		/// <param name="paramArrayOfByte"></param>
		/// <param name="paramLong"></param>
		public static void UnsignedInt4ToByte(byte[] paramArrayOfByte, long paramLong)
		{
			// Writes the low 32 bits big-endian, most significant byte first, into the first four
			// elements, so the array needs at least four. For example, 236 (0x000000EC) gives
			// {0x00,0x00,0x00,0xEC} and 0x01020304 gives {1,2,3,4}. Bits above 32 are masked off.
			paramArrayOfByte[3] = (byte)(int)(paramLong & 0xFF);
			UInt32 i = (uint)(paramLong & 0xFF00);
			paramArrayOfByte[2] = (byte)(i >> 8);
			i = (uint)(paramLong & 0xFF0000);
			paramArrayOfByte[1] = (byte)(i >> 16);
			i = (uint)(paramLong & 0xFF000000);
			paramArrayOfByte[0] = (byte)(i >> 24);
		}

		/// <summary>
		/// Encodes the text with Encoding.Default and writes each byte as two uppercase hex digits,
		/// so the result is exactly twice the byte count. For example, "AB" becomes "4142" under an
		/// ASCII-compatible code page, and an empty input gives an empty string.
		/// </summary>
		public static string ConvertStringToHex(string input)
		{
			byte[] raw = System.Text.Encoding.Default.GetBytes(input);
			//使用GB2312编码
			StringBuilder result = new StringBuilder(raw.Length * 2);
			foreach (byte b in raw)
			{
				result.AppendFormat("{0:X2}", b);
			}
			return result.ToString().ToUpper();
		}

		//回加,高低位会变化
		public static long ByteToUnsignedInt4(byte[] paramArrayOfByte)
		{
			// Reads the first four bytes as a big-endian unsigned 32-bit value, shifting left by 8
			// before merging each next byte; {0x00,0x00,0x01,0x0A} yields 266. Because the result
			// is a long, values at or above 0x80000000 stay positive, and the method reverses
			// UnsignedInt4ToByte for 0..4294967295.
			long l = 0L;
			int i = paramArrayOfByte[0] & 0xFF;
			l = i;
			i = paramArrayOfByte[1] & 0xFF;
			l <<= 8;
			l |= i;
			i = paramArrayOfByte[2] & 0xFF;
			l <<= 8;
			l |= i;
			i = paramArrayOfByte[3] & 0xFF;
			l <<= 8;
			l |= i;
			return l;
		}

		//1文本发送


        public static byte[] subMitsms(string acountID, string authenticationCode, int msFMT, string msgContent, long mCodesCt,string mCodes)
		{
			byte[] reByte;
			// Text submit packet: header, 1-byte format, a 140-byte content slot, a 4-byte
			// recipient count, then the mCodes bytes as given.
			long command_ID = Constant.BCS_SUBMITSMS;
			long total_Length;
			byte[] byte4 = new byte[4];
			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			// For example, an mCodes string of 23 bytes gives 69+1+140+4+23 = 237, which is both
			// the array size and the length stamped into the header.
			total_Length = (69 + 1 + 140 + 4 + mCodesByte.Length);
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;




			//message fmt
			reByte[k] = (byte)msFMT;
			k += 1;

			////message Content
			byte[] contentBytes = System.Text.Encoding.Default.GetBytes(msgContent);
			Array.Copy(contentBytes, 0, reByte, k, contentBytes.Length);
			// k advances by the full slot width whatever the content length, so short content
			// leaves zero padding and the count always lands at offset 210.
			k += 140;

			////mcodes Count
			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, 4);
			k += 4;

			// mCodesCt is written as given and is not compared with the contents of mCodes; the
			// code bytes fill the packet up to total_Length.
			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);

			return reByte;
		}

		//短信文字GB2312 encode
		public static byte[] subSMSMitsms(string acountID, string authenticationCode, int msFMT, string msgContent, long mCodesCt, string mCodes)
		{
			byte[] reByte;
			// Same layout and command as subMitsms, but the content slot carries the hex text of
			// the message's Encoding.Default bytes rather than the raw bytes.
			long command_ID = Constant.BCS_SUBMITSMS;
			long total_Length;
			byte[] byte4 = new byte[4];
			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			total_Length = (69 + 1 + 140 + 4 + mCodesByte.Length);
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;


			reByte[k] = (byte)msFMT;
			k += 1;

			// Hex doubling means the 140-byte slot holds 70 source bytes; a message of 70
			// single-byte characters produces exactly 140 hex characters.
			string GB2312HEX = ConvertStringToHex(msgContent);

			byte[] contentBytes = System.Text.Encoding.Default.GetBytes(GB2312HEX);
			Array.Copy(contentBytes, 0, reByte, k, contentBytes.Length);
			k += 140;

			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, 4);
			k += 4;

			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);

			return reByte;
		}

		//13长短信发送
        public static byte[] subLongMitsms(string acountID, string authenticationCode, int msFMT, string msgContent, long mCodesCt,string mCodes)
		{
			byte[] reByte;
			// Long-message variant with the same field order as subMitsms and a 1000-byte content
			// slot, so the count sits at offset 1070.
			long command_ID = Constant.BCS_SUBMITLONGSMS;
			long total_Length;
			byte[] byte4 = new byte[4];
			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);
			// For example, 11 mCodes bytes give 69+1+1000+4+11 = 1085.
			total_Length = (69 + 1 + 1000 + 4 + mCodesByte.Length);
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;

			reByte[k] = (byte)msFMT;
			k += 1;


			byte[] contentBytes = System.Text.Encoding.Default.GetBytes(msgContent);
			Array.Copy(contentBytes, 0, reByte, k, contentBytes.Length);
			k += 1000;

			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, 4);
			k += 4;

			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);
			return reByte;
		}

		//3即时短信文本
        public static byte[] subMitschsms(string acountID, string authenticationCode, int msFMT, string msgContent, string atTime, long mCodesCt,string mCodes)
		{
			byte[] reByte;
			// Scheduled variant: a 14-byte atTime slot follows the 140-byte content, which moves
			// the count to offset 224 and adds 14 to total_Length.
			long command_ID = Constant.BCS_SUBMITSCHSMS;
			long total_Length;
			byte[] byte4 = new byte[4];

			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			total_Length = (69 + 1 + 140 + 14 + 4 + mCodesByte.Length);
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;

			reByte[k] = (byte)msFMT;
			k += 1;


			byte[] contentBytes = System.Text.Encoding.Default.GetBytes(msgContent);
			Array.Copy(contentBytes, 0, reByte, k, contentBytes.Length);
			k += 140;

			byte[] byteAtTime = System.Text.Encoding.Default.GetBytes(atTime);

			// atTime is copied as encoded and zero-padded to 14 bytes; k skips the full 14 either
			// way.
			Array.Copy(byteAtTime, 0, reByte, k, byteAtTime.Length);
			k += 14;

			//mcodes数量
			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, byte4.Length);
			k += 4;

			//mCode具体
			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);
			return reByte;
		}

		//短信GB2312 encode
		public static byte[] subSMSMitschsms(string acountID, string authenticationCode, int msFMT, string msgContent, string atTime, long mCodesCt, string mCodes)
		{
			byte[] reByte;
			// Combines the hex content of subSMSMitsms with the atTime slot of subMitschsms; its
			// offsets match subMitschsms.
			long command_ID = Constant.BCS_SUBMITSCHSMS;
			long total_Length;
			byte[] byte4 = new byte[4];

			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			total_Length = (69 + 1 + 140 + 14 + 4 + mCodesByte.Length);
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;

			reByte[k] = (byte)msFMT;
			k += 1;

			string GB2312HEX = ConvertStringToHex(msgContent);

			byte[] contentBytes = System.Text.Encoding.Default.GetBytes(GB2312HEX);
			Array.Copy(contentBytes, 0, reByte, k, contentBytes.Length);
			k += 140;

			byte[] byteAtTime = System.Text.Encoding.Default.GetBytes(atTime);

			Array.Copy(byteAtTime, 0, reByte, k, byteAtTime.Length);
			k += 14;

			//mcodes数量
			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, byte4.Length);
			k += 4;

			//mCode具体
			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);
			return reByte;
		}

		//14长,即时短信
        public static byte[] subLongMitschsms(string acountID, string authenticationCode, int msFMT, string msgContent, string atTime, long mCodesCt,string mCodes)
		{
			byte[] reByte;
			// 1000-byte content plus 14-byte atTime: the time starts at offset 1070 and the count
			// at 1084.
			long command_ID = Constant.BCS_SUBMITSCHLONGSMS;
			long total_Length;
			byte[] byte4 = new byte[4];

			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			total_Length = (69 + 1 + 1000 + 14 + 4 + mCodesByte.Length);
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;

			reByte[k] = (byte)msFMT;
			k += 1;


			byte[] contentBytes = System.Text.Encoding.Default.GetBytes(msgContent);
			Array.Copy(contentBytes, 0, reByte, k, contentBytes.Length);
			k += 1000;

			byte[] byteAtTime = System.Text.Encoding.Default.GetBytes(atTime);

			Array.Copy(byteAtTime, 0, reByte, k, byteAtTime.Length);
			k += 14;

			//mcodes数量
			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, byte4.Length);
			k += 4;

			//mCode具体
			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);
			return reByte;
		}

		//5接受
		public static byte[] receivesms(string acountID, string authenticationCode)
		{
			// Header-only request: total length 69 and no body.
			long command_ID = Constant.BCS_RECEIVESMS;
			long total_Length=69;

			byte[] reByte = new byte[69];

			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);

			Array.Copy(reByte, 0, reByte, 0, reByte.Length);
			return reByte;
		}

		//16连接,去掉检查是否存在
		public static byte[] connect(string accountID, string authenticationCode)
		{
			// 79 bytes: the header plus a 10-byte version field at offset 69.
			byte[] reByte = new byte[79];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			//头部
			long total_Length = 69 + 10;
			long command_ID = Constant.BCS_CONNECT_MMS;
			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, accountID, authenticationCode);
			Array.Copy(head, 0, reByte, 0, head.Length);

			string exeVerson = IXLETOR.DALFactory.JLogin.getVerson2(accountID, authenticationCode, Constant.verInfo);
			byte[] ver = System.Text.Encoding.Default.GetBytes(exeVerson);
			// Exactly 10 bytes are copied, so the string from JLogin.getVerson2 must encode to at
			// least 10 bytes or Array.Copy throws; anything after the tenth byte is dropped.
			Array.Copy(ver, 0, reByte, 69, 10);

			return reByte;
		}

		//20获取当前可发送短彩信数量
		public static byte[] getBalance(string acountID, string accountPwd)
		{
			// Header-only request; the 69-byte array allocated here is replaced by the array
			// getHead returns.
			byte[] reByte = new byte[69];
			long total_Length = 69;
			long command_ID = Constant.BCS_GETBALANCEunify;
			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, accountPwd);

			return reByte;
		}

		//设置密码
		public static byte[] changePass(string accountID, string accountPwd, string newPwd)
		{
			// 105 bytes: a header carrying the current password, then the new password's
			// pulic.netMd5 string at offset 69, which leaves 36 bytes for it.
			byte[] reByte = new byte[105];
			try
			{
				long total_Length = 105;
				long command_ID = Constant.BCS_CHANGEPASS;
				byte[] head = new byte[69];
				head = JXTMessageByte.getHead(total_Length, command_ID, accountID, accountPwd);

				Array.Copy(head, 0, reByte, 0, head.Length);

				//用newpass
				string netMd5 = pulic.netMd5(newPwd);

				byte[] bytes = System.Text.Encoding.Default.GetBytes(netMd5);
				Array.Copy(bytes, 0, reByte, 69, bytes.Length);

				return reByte;
			}
			catch
			{
				// On any exception the partly built buffer is returned instead of throwing; if
				// getHead fails it is all zeros but still 105 bytes long.
				return reByte;
			}

		}

		//29获取最新DC现实信息
		public static byte[] getDCInfo(string acountID, string accountPwd)
		{
			byte[] reByte = new byte[69];
			long total_Length = 69;
			// Header-only request with BCS_GETSIZEINFO. getSmCostInfo sends the same command, so
			// both return identical bytes for the same account and password.
			long command_ID = Constant.BCS_GETSIZEINFO;
			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, accountPwd);

			return reByte;
		}

		/// <summary>
		/// 获取最新长短信信息，返回0则代表不支持长短信功能
		/// </summary>
		/// <param name="acountID"></param>
		/// <param name="accountPwd"></param>
		/// <returns></returns>
		public static byte[] getLongSmInfo(string acountID, string accountPwd)
		{
			byte[] reByte = new byte[69];
			long total_Length = 69;
			long command_ID = Constant.BCS_GETLONGSMSINFO;
			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, accountPwd);
			return reByte;
		}

		public static byte[] getAgentInfo(string acountID, string accountPwd)
		{
			byte[] reByte = new byte[69];
			long total_Length = 69;
			long command_ID = Constant.BCS_GETAGENTINFO;
			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, accountPwd);
			return reByte;
		}

		public static byte[] getVersionInfo(string acountID, string accountPwd, string currentVersion)
		{
			// 94 bytes: header, then currentVersion at offset 69 in a 25-byte zero-padded slot. An
			// encoded version longer than 25 bytes makes Array.Copy throw, and the catch then
			// returns the buffer holding only the header.
			byte[] reByte = new byte[94];
			try
			{
				long total_Length = 94;
				long command_ID = Constant.BCS_GETCLIENTNEWVERSION;
				byte[] head = new byte[69];
				head = JXTMessageByte.getHead(total_Length, command_ID, acountID, accountPwd);

				Array.Copy(head, 0, reByte, 0, head.Length);

				//传入版本号
				byte[] bytes = System.Text.Encoding.Default.GetBytes(currentVersion);
				Array.Copy(bytes, 0, reByte, 69, bytes.Length);

				return reByte;
			}
			catch
			{
				return reByte;
			}

		}

		//30获取短信最新资费信息,29=getsizeinfo
		public static byte[] getSmCostInfo(string acountID, string accountPwd)
		{
			byte[] reByte = new byte[69];
			long total_Length = 69;
			long command_ID = Constant.BCS_GETSIZEINFO;
			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, accountPwd);

			return reByte;
		}

		//8接受短信(暂时无用)
		public static byte[] receiveSM(string acountID, string PWD)
		{
			byte[] reByte = new byte[69];
			// Produces the same bytes as receivesms for the same arguments.
			long total_Length = 69;
			long command_ID = Constant.BCS_RECEIVESMS;

			reByte = JXTMessageByte.getHead(total_Length, command_ID, acountID, PWD);
			return reByte;
		}

		//127OEM许可认证
		public static byte[] validateUser(string accountID, string PWD, string LicenseKey)
		{
			// 90 bytes: header, then LicenseKey at offset 69 in a 21-byte slot. As in
			// getVersionInfo, an over-long key makes the catch return the header-only buffer.
			byte[] reByte = new byte[90];
			try
			{
				long total_Length = 90;
				long command_ID = Constant.BCS_OEMLICENCE;
				byte[] head = new byte[69];
				head = JXTMessageByte.getHead(total_Length, command_ID, accountID, PWD);

				Array.Copy(head, 0, reByte, 0, head.Length);

				byte[] bytes = System.Text.Encoding.Default.GetBytes(LicenseKey);
				Array.Copy(bytes, 0, reByte, 69, bytes.Length);

				return reByte;
			}
			catch
			{
				return reByte;
			}
		}

		public static byte[] getNotice()//body之前写死！
		{
			// Builds its 13-byte packet without getHead, so no account or password is sent: length
			// 13 and the command at bytes 0-7, bytes 8-11 zero, and a fixed body byte of 2 at
			// offset 12.
			long total_Length = 13;
			long command_ID = Constant.BCS_GETNOTICE;

			byte[] reByte = new byte[13];
			byte[] b4 = new byte[4];
			UnsignedInt4ToByte(b4, total_Length);
			Array.Copy(b4, 0, reByte, 0, 4);
			UnsignedInt4ToByte(b4, command_ID);
			Array.Copy(b4, 0, reByte, 4, 4);

			reByte[12] = 2;

			return reByte;
		}

		public static byte[] getNoticeMMS()//body之前写死！
		{
			// Identical to getNotice except that the body byte is 4.
			long total_Length = 13;
			long command_ID = Constant.BCS_GETNOTICE;

			byte[] reByte = new byte[13];
			byte[] b4 = new byte[4];
			UnsignedInt4ToByte(b4, total_Length);
			Array.Copy(b4, 0, reByte, 0, 4);
			UnsignedInt4ToByte(b4, command_ID);
			Array.Copy(b4, 0, reByte, 4, 4);

			reByte[12] = 4;

			return reByte;
		}

		//18提交彩信
		public static byte[] subMSMitsms(string acountID, string authenticationCode, string strName, byte[] bt, long mCodesCt,string mCodes)
		{
			// Multimedia submit: header, 200-byte name slot, 4-byte big-endian length of bt, the
			// bt bytes themselves, 4-byte recipient count, then mCodes.
			long file_Bytes_Length = bt.Length;
			byte[] fileLengthBytes = new byte[4];
			byte[] nameField = new byte[200];

			UnsignedInt4ToByte(fileLengthBytes, file_Bytes_Length);
			byte[] reByte;
			long command_ID = Constant.BCS_SUBMITMMS;
			long total_Length;
			byte[] byte4 = new byte[4];

			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			// For example, a 5000-byte file and 12 code bytes give 69+200+4+4+5000+12 = 5289;
			// after the file, k is 273 + bt.Length, where the count is written.
			total_Length = 69 + 200 + 4 + 4 + file_Bytes_Length + mCodesByte.Length;
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;

			byte[] bName = System.Text.Encoding.Default.GetBytes(strName);

			// nameField zero-pads the name to 200 bytes; a longer name makes this copy throw.
			Array.Copy(bName, 0, nameField, 0, bName.Length);
			Array.Copy(nameField, 0, reByte, k, 200);//200
			k += 200;

			Array.Copy(fileLengthBytes, 0, reByte, k, 4);//4
			k += 4;

			Array.Copy(bt, 0, reByte, k, bt.Length);//bt
			k += bt.Length;

			//mcodes数量
			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, 4);
			k += 4;

			//mCode具体
			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);
			return reByte;
		}

		//19提交即时彩信
		public static byte[] subMSMitschsms(string acountID, string authenticationCode, string strName, byte[] bt, string atTime, long mCodesCt,string mCodes)
		{
			// Same as subMSMitsms but with BCS_SUBMITSCHMMS and a 14-byte atTime slot directly
			// after the header, which pushes the name to offset 83 and the file length to 283.
			long file_Bytes_Length = bt.Length;
			byte[] fileLengthBytes = new byte[4];
			byte[] nameField = new byte[200];

			UnsignedInt4ToByte(fileLengthBytes, file_Bytes_Length);
			byte[] reByte;
			long command_ID = Constant.BCS_SUBMITSCHMMS;
			long total_Length;
			byte[] byte4 = new byte[4];

			byte[] mCodesByte = System.Text.Encoding.Default.GetBytes(mCodes);

			total_Length = 69 + 14 + 200 + 4 + 4 + file_Bytes_Length + mCodesByte.Length;
			int k = 0;

			reByte = new byte[total_Length];
			for (int i = 0; i < reByte.Length; i++)
				reByte[i] = 0;

			byte[] head = new byte[69];
			head = JXTMessageByte.getHead(total_Length, command_ID, acountID, authenticationCode);
			Array.Copy(head, 0, reByte, k, head.Length);
			k += 69;

			byte[] byteAtTime = System.Text.Encoding.Default.GetBytes(atTime);
			Array.Copy(byteAtTime, 0, reByte, k, byteAtTime.Length);
			k += 14;

			byte[] bName = System.Text.Encoding.Default.GetBytes(strName);

			// As in subMSMitsms, the name is padded to 200 bytes in nameField first, and a name
			// longer than 200 encoded bytes throws.
			Array.Copy(bName, 0, nameField, 0, bName.Length);
			Array.Copy(nameField, 0, reByte, k, 200);//200
			k += 200;

			Array.Copy(fileLengthBytes, 0, reByte, k, 4);//4
			k += 4;

			Array.Copy(bt, 0, reByte, k, bt.Length);//bt
			k += bt.Length;

			//mcodes数量
			JXTMessageByte.UnsignedInt4ToByte(byte4, mCodesCt);
			Array.Copy(byte4, 0, reByte, k, 4);
			k += 4;

			//mCode具体
			Array.Copy(mCodesByte, 0, reByte, k, mCodesByte.Length);
			return reByte;
		}
	}
}
