/*
 * Reads and writes a data file on a contactless CPU card through a csRD800 reader by sending APDU
 * commands. Both public methods open the reader, detect a card, build the card number from the
 * detection bytes, then select the directory, the application and the file, and read the file.
 * GetCardInfo splits the file into name, login card ID and active date. WriteCardInfo then
 * requests a random challenge, derives a key from the enterprise code and the card number with
 * GetRootKey, and encrypts the challenge with get3DES. It authenticates with that result and
 * writes the new fields back while keeping the rest of the file. Failures come back as "Err:"
 * strings instead of exceptions.
 */
using System;
using System.Data;
using System.Text;
using csBELTETEC;
using MyDES;
using MyReader;

namespace csBELTETEC
{
	/// <summary>
	/// Holds no state; each call creates its own reader object.
	/// </summary>
	public class SYS
	{
		public SYS()
		{
		}

        /// <summary>
        /// 读取物理卡卡号、设备号和文件
        /// </summary>
        /// <param name="csAppName">应用名称</param>
        /// <returns>如：读失败返回"Err:错误说明"；返回卡号,EmployeeName,LoginCardID,ActiveDate</returns>
        public string GetCardInfo(string csAppName)
        {
            // IcDevCpu above 0 means the reader was opened; otherwise the method returns an error
            // without touching the card.
            csRD800 CpuObj = new csRD800(100, 115200);
            if (CpuObj.IcDevCpu > 0)
            {
                byte Len = 0;
                byte[] Buff = new byte[256];
                byte Mode = 0;
                CpuObj.dc_cardAB(ref Len, ref Buff, ref Mode);
                // Detection must report exactly 16 bytes; bytes 8 to 15 become the card number as
                // 16 uppercase hex digits.
                if (Len != 16)
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:寻卡失败 ，请重新放置卡片！";
                }
                string CardPNO = "";
                for (int i = 8; i < Len; i++)
                {
                    CardPNO = CardPNO + Buff[i].ToString("X2"); ;
                }

                byte[] SendBuff;
                //选择根目录1PAY.SYS.DDF01
                SendBuff = new byte[] { 0x00, 0xA4, 0x04, 0x00, 0x0E, 0x31, 0x50, 0x41, 0x59, 0x2E, 0x53, 0x59, 0x53, 0x2E, 0x44, 0x44, 0x46, 0x30, 0x31 };
                // Selects run in this order, and the read that follows acts on the file selected
                // last.
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:选择根目录失败！";
                }
                //选择应用
                byte[] AppName = System.Text.Encoding.Default.GetBytes(csAppName);
                // A four-byte select header plus one length byte, then the name bytes in
                // Encoding.Default, e.g. an 8-byte name gives a 13-byte command.
                SendBuff = new byte[AppName.Length + 5];
                SendBuff[0] = 0x00;
                SendBuff[1] = 0xA4;
                SendBuff[2] = 0x04;
                SendBuff[3] = 0x00;
                SendBuff[4] = (byte)AppName.Length;
                for (int i = 0; i < AppName.Length; i++)
                {
                    SendBuff[5 + i] = AppName[i];
                }
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:选择应用失败！";
                }
                //选择文件
                SendBuff = new byte[] { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x00, 0x16 };
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:选择文件失败！";
                }
                
                //读文件
                SendBuff = new byte[] { 0x00, 0xB0, 0x00, 0x00, 0x42 };
                // The response holds the file bytes followed by two status bytes, which the
                // offsets below stay clear of.
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:读文件失败！";
                }

                // File layout: bytes 0-14 employee name, 15-22 login card ID, 23-32 active date;
                // NUL padding is stripped and spaces trimmed.
                string EmployeeName = System.Text.Encoding.Default.GetString(Buff, 0, 15).Replace("\0", "").Trim();
                string LoginCardID = System.Text.Encoding.Default.GetString(Buff, 15, 8).Replace("\0","").Trim();
                string ActiveDate = System.Text.Encoding.Default.GetString(Buff, 23, 10).Replace("\0", "").Trim();

                // Fields are joined by commas in fixed order with the card number first; an "Err:"
                // prefix marks failure instead.
                return CardPNO + "," + EmployeeName + "," + LoginCardID + "," + ActiveDate;
            }
            else
            {
                return "Err:读卡器打开失败，请检查是否开机或已连接到操作电脑上！";
            }
        }

        /// <summary>
        /// 取写物理卡密钥
        /// </summary>
        /// <param name="xComputeCount">分散次数</param>
        /// <param name="xFactor">分散因子</param>
        /// <returns>返回密钥</returns>
        private string GetRootKey(int xComputeCount, string[] xFactor)
        {
            // Starting key for the first round; every round replaces it.
            string xKey = "00112233445566778899AABBCCDDEEFF";
            DES3 des = new DES3();
            // xComputeCount must not exceed xFactor.Length; each round encrypts the factor and
            // keeps the first half of the output as hex, then does the same for the
            // digit-complemented factor, and the two halves joined become the next round's key.
            for (int i = 0; i < xComputeCount; i++)
            {
                string sKey = "";
                byte[] xEncryptBuff = des.EncryptString(xFactor[i], xKey);
                for (int j = 0; j < xEncryptBuff.Length / 2; j++)
                {
                    sKey = sKey + xEncryptBuff[j].ToString("X2");
                }
                // Writes the complemented value back into the caller's array.
                xFactor[i] = ReverseData(xFactor[i]);
                xEncryptBuff = des.EncryptString(xFactor[i], xKey);
                for (int j = 0; j < xEncryptBuff.Length / 2; j++)
                {
                    sKey = sKey + xEncryptBuff[j].ToString("X2");
                }
                xKey = sKey;
            }
            return xKey;
        }
        
        /// <summary>
        /// 写数据文件信息
        /// </summary>
        /// <param name="csAppName">应用名称</param>
        /// <param name="csEnterpriseCode">企业编码</param>
        /// <param name="csEmployeeName">雇员名称</param>
        /// <param name="csLoginCardID">签卡物理ID</param>
        /// <param name="csActiveDate">签卡许可激活时间</param>
        /// <returns>返回"Ok"或"Err:错误说明"</returns>
        public string WriteCardInfo(string csAppName, string csEnterpriseCode, string csEmployeeName, string csLoginCardID, DateTime csActiveDate)
        {
            csRD800 CpuObj = new csRD800(100, 115200);
            if (CpuObj.IcDevCpu > 0)
            {
                byte Len = 0;
                byte[] Buff = new byte[256];
                byte Mode = 0;
                CpuObj.dc_cardAB(ref Len, ref Buff, ref Mode);
                if (Len != 16)
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:寻卡失败 ，请重新放置卡片！";
                }
                string CardPNO = "";
                for (int i = 8; i < Len; i++)
                {
                    CardPNO = CardPNO + Buff[i].ToString("X2");
                }

                byte[] SendBuff;
                //选择根目录1PAY.SYS.DDF01
                SendBuff = new byte[] { 0x00, 0xA4, 0x04, 0x00, 0x0E, 0x31, 0x50, 0x41, 0x59, 0x2E, 0x53, 0x59, 0x53, 0x2E, 0x44, 0x44, 0x46, 0x30, 0x31 };
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:选择根目录失败！";
                }
                //选择应用
                byte[] AppName = System.Text.Encoding.Default.GetBytes(csAppName);
                SendBuff = new byte[AppName.Length + 5];
                SendBuff[0] = 0x00;
                SendBuff[1] = 0xA4;
                SendBuff[2] = 0x04;
                SendBuff[3] = 0x00;
                SendBuff[4] = (byte)AppName.Length;
                for (int i = 0; i < AppName.Length; i++)
                {
                    SendBuff[5 + i] = AppName[i];
                }
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:选择应用失败！";
                }
                //选择文件
                SendBuff = new byte[] { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x00, 0x16 };
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:选择文件失败！";
                }

                //读二进制文件,得到厂家编码和设备编码
                SendBuff = new byte[] { 0x00, 0xB0, 0x00, 0x00, 0x42 };
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:读文件失败！";
                }
                // Keeps the file bytes, two status bytes included; the write below reuses bytes
                // from offset 33 onward.
                byte[] bData = new byte[Len];
                for (int i = 0; i < Len; i++)
                {
                    bData[i] = Buff[i];
                }

                //取随机数
                SendBuff = new byte[] { 0x00, 0x84, 0x00, 0x00, 0x04 };
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:取随机数失败！";
                }
                string RndNumb = "";
                // Drops the two status bytes and pads to 16 hex digits, e.g. "A1B2C3D4" becomes
                // "A1B2C3D400000000".
                for (int i = 0; i < (Len - 2); i++)
                {
                    RndNumb = RndNumb + Buff[i].ToString("X2");
                }
                RndNumb = RndNumb.PadRight(16, '0');
                // Two rounds, first the enterprise code and then the card number; both must be hex
                // strings because ReverseData parses each character as a hex digit.
                string sKey = GetRootKey(2, new string[] { csEnterpriseCode, CardPNO });
                string sEncStr = get3DES(sKey, RndNumb);
                //内部认证命令
                SendBuff = new byte[13];
                SendBuff[0] = 0x00;
                SendBuff[1] = 0x82;
                SendBuff[2] = 0x00;
                SendBuff[3] = 0x02;
                SendBuff[4] = 0x08;
                for (int i = 0; i < sEncStr.Length; i = i + 2)
                {
                    SendBuff[5 + i / 2] = Convert.ToByte(sEncStr.Substring(i, 2), 16);
                }
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    return "Err:内部认证失败！";
                }
                //写雇员名称、签卡物理ID和激活时间
                SendBuff = new byte[5 + (bData.Length - 2)];
                SendBuff[0] = 0x00;
                SendBuff[1] = 0xD6;
                SendBuff[2] = 0x00;
                SendBuff[3] = 0x00;
                SendBuff[4] = Convert.ToByte(bData.Length - 2);
                // The first 33 data bytes become spaces so shorter values are space-padded; the
                // file must hold at least 33 data bytes.
                for( int i = 0; i < 33; i++)
                {
                    SendBuff[5 + i] = 0x20;
                }
                byte[] b1 = System.Text.Encoding.Default.GetBytes(csEmployeeName);
                // Name at offset 0 (15 bytes), login card ID at 15 (8 bytes), date at 23 as
                // yyyyMMdd (8 of its 10 bytes, leaving two spaces); a longer value runs into the
                // next field.
                for (int i = 0; i < b1.Length; i++)
                {
                    SendBuff[5 + i] = b1[i];
                }
                b1 = System.Text.Encoding.Default.GetBytes(csLoginCardID);
                for (int i = 0; i < b1.Length; i++)
                {
                    SendBuff[20 + i] = b1[i];
                }
                b1 = System.Text.Encoding.Default.GetBytes(csActiveDate.ToString("yyyyMMdd"));
                for (int i = 0; i < b1.Length; i++)
                {
                    SendBuff[28 + i] = b1[i];
                }
                // Bytes after the three fields are rewritten with what was just read, so they stay
                // unchanged.
                for (int i = 33; i < bData.Length - 2; i++)
                {
                    SendBuff[5 + i] = bData[i];
                }
                if (!SendAPDU(CpuObj, SendBuff, ref Len, ref Buff))
                {
                    CpuObj.ReSet_RD800M();
                    // The status bytes are reported only when the response holds at least two
                    // bytes.
                    if (Len < 2)
                    {
                        return "Err:写文件失败！";
                    }
                    return "Err:写文件失败！错误码：" + Buff[Len - 2].ToString("X2") + " " + Buff[Len - 1].ToString("X2") + "！";
                }
                // The reader is reset on success as well as on each failure after detection.
                CpuObj.ReSet_RD800M();

                return "Ok";
            }
            else
            {
                return "Err:读卡器打开失败，请检查是否开机或已连接到操作电脑上！";
            }
        }
        #region 透明指令通信
        /// <summary>
        /// 发送APDU
        /// </summary>
        /// <param name="CpuObj">设备对象</param>
        /// <param name="sBuff">发送Buff</param>
        /// <param name="rLen">收到Buff长度</param>
        /// <param name="rBuff">收到Buff值</param>
        /// <returns>返回是否成功；（rLen-2,Buff[rLen-2]=90,Buff[rLen-1]=00为成功）</returns>
        private bool SendAPDU(csRD800 CpuObj, byte[] sBuff, ref byte rLen, ref byte[] rBuff)
        {
            bool ret = false;
            // Convert.ToByte throws an OverflowException for a command longer than 255 bytes.
            byte sLen = Convert.ToByte(sBuff.Length);
            CpuObj.dc_pro_commandlink(sLen, sBuff, ref rLen, ref rBuff, 0x07, 0x28);
            // A response shorter than two bytes counts as failure; success needs the last two
            // bytes to be 90 00, and rLen and rBuff keep the response either way so the caller can
            // read the status.
            if (rLen >= 2)
            {
                if ((rBuff[rLen - 2].Equals(0x90)) && (rBuff[rLen - 1].Equals(0x00)))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 计算3DES值
        /// </summary>
        /// <param name="xKey">密钥</param>
        /// <param name="xFactor">因子</param>
        /// <returns>返回计算得到的值</returns>
        private string get3DES(string xKey, string xFactor)
        {
            DES3 des = new DES3();
            string sEnc = "";
            byte[] xEncryptBuff = des.EncryptString(xFactor, xKey);
            // Keeps the first half of the encrypted bytes, two uppercase hex digits per byte.
            for (int i = 0; i < (xEncryptBuff.Length / 2); i++)
            {
                sEnc = sEnc + xEncryptBuff[i].ToString("X2");
            }
            return sEnc;
        }

        /// <summary>
        /// 单反变换
        /// </summary>
        private string ReverseData(string xSourceData)
        {
            /*算法:
             * 将xSourceData中每个字符与15相减,得到变换后的字符串
             */
            string sResult = "";
            // Replaces each hex digit with 15 minus its value, e.g. "1A" becomes "E5"; a non-hex
            // character makes Convert.ToInt32 throw a FormatException.
            for (int i = 0; i < xSourceData.Length; i++)
            {
                sResult = sResult + (15 - Convert.ToInt32(xSourceData.Substring(i, 1), 16)).ToString("X");
            }
            return sResult;
        }

        #endregion


    }
}
