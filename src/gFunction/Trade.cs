using System;
using System.Text;
using System.Threading;

namespace gFunction
{
    /// <summary>
    /// 控制器通讯帧的编码与解码。请求（PC→控制器）与应答（控制器→PC）同一格式，多字节数值高字节在前：
    /// <code>
    /// 字节      长度  内容
    /// 0         1     帧头 0x7E
    /// 1-4       4     地址：控制器编号的前5位十进制数（10001234 → 10001）
    /// 5-6       2     帧标识：请求依次编号，应答照抄请求的帧标识
    /// 7         1     功能码（交易码）：应答照抄请求的功能码
    /// 8-11      4     数据字（交易数据）：应答照抄请求的数据字
    /// 12-13     2     数据长度 n（0-65535，实际不超过约1000）
    /// 14..13+n  n     数据：请求为附加数据（权限记录等），应答为返回数据（确认为 05 33）
    /// 14+n      1     校验：字节1至13+n之和的低8位
    /// 15+n      1     帧尾 0xB7
    /// </code>
    /// 0x1C（校准时间）未给附加数据时，Encoder附上本机时间7字节BCD：年(后两位) 月 日 时 分 秒 星期(0为星期日)。
    /// </summary>
    public class Trade
    {
        private const byte FrameHead = 0x7E;
        private const byte FrameTail = 0xB7;

        private static int FrameID = 0;

        /// <summary>
        /// 生成发往控制器的请求帧
        /// </summary>
        /// <param name="TerminalNum">控制器编号（取前5位为地址）</param>
        /// <param name="Txcode">交易码</param>
        /// <param name="TxData">交易数据</param>
        /// <param name="DataBuff">附加数据，可为null</param>
        public byte[] Encoder(int TerminalNum, byte Txcode, int TxData, byte[] DataBuff)
        {
            if (Txcode == 0x1C && (DataBuff == null || DataBuff.Length == 0))
            {
                DateTime Now = DateTime.Now;
                DataBuff = new byte[] { this.String2Byte(Now.Year % 100), this.String2Byte(Now.Month), this.String2Byte(Now.Day),
                    this.String2Byte(Now.Hour), this.String2Byte(Now.Minute), this.String2Byte(Now.Second), (byte)Now.DayOfWeek };
            }
            int n = DataBuff == null ? 0 : DataBuff.Length;
            byte[] Frame = new byte[16 + n];
            int Address = GetAddress(TerminalNum);
            int ID = Interlocked.Increment(ref FrameID) & 0xFFFF;

            Frame[0] = FrameHead;
            Frame[1] = (byte)(Address >> 24);
            Frame[2] = (byte)(Address >> 16);
            Frame[3] = (byte)(Address >> 8);
            Frame[4] = (byte)Address;
            Frame[5] = (byte)(ID >> 8);
            Frame[6] = (byte)ID;
            Frame[7] = Txcode;
            Frame[8] = (byte)(TxData >> 24);
            Frame[9] = (byte)(TxData >> 16);
            Frame[10] = (byte)(TxData >> 8);
            Frame[11] = (byte)TxData;
            Frame[12] = (byte)(n >> 8);
            Frame[13] = (byte)n;
            if (n > 0)
            {
                Array.Copy(DataBuff, 0, Frame, 14, n);
            }
            Frame[14 + n] = CheckSum(Frame, 14 + n);
            Frame[15 + n] = FrameTail;
            return Frame;
        }

        /// <summary>
        /// 解开控制器的应答帧：成功时data为返回数据，返回其十六进制串（确认为"0533"）；
        /// 帧有误时data为null，返回错误说明
        /// </summary>
        /// <param name="RecvBuff">收到的应答帧</param>
        /// <param name="TerminalNum">控制器编号（取前5位与地址比对）</param>
        /// <param name="data">返回数据</param>
        public string Decoder(byte[] RecvBuff, int TerminalNum, ref byte[] data)
        {
            if (RecvBuff == null || RecvBuff.Length == 0)
            {
                data = null;
                return "没有收到数据！";
            }
            if (RecvBuff.Length < 16 || RecvBuff[0] != FrameHead || RecvBuff[RecvBuff.Length - 1] != FrameTail
                || RecvBuff.Length != 16 + (RecvBuff[12] << 8) + RecvBuff[13])
            {
                data = null;
                return "数据帧格式错误！";
            }
            int n = RecvBuff.Length - 16;
            if (RecvBuff[14 + n] != CheckSum(RecvBuff, 14 + n))
            {
                data = null;
                return "数据帧校验错误！";
            }
            int Address = (RecvBuff[1] << 24) + (RecvBuff[2] << 16) + (RecvBuff[3] << 8) + RecvBuff[4];
            if (Address != GetAddress(TerminalNum))
            {
                data = null;
                return "控制器地址不符：" + Address + "！";
            }
            byte[] Result = new byte[n];
            Array.Copy(RecvBuff, 14, Result, 0, n);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Result)
            {
                sb.Append(b.ToString("X2"));
            }
            data = Result;
            return sb.ToString();
        }

        /// <summary>
        /// 两位十六进制字符转为一个字节："12"→0x12，"FF"→0xFF
        /// </summary>
        public byte String2Byte(string str)
        {
            return Convert.ToByte(str, 16);
        }

        /// <summary>
        /// 0-99的数转为BCD码：13→0x13
        /// </summary>
        public byte String2Byte(int value)
        {
            return this.String2Byte(value.ToString());
        }

        /// <summary>
        /// 流水记录的操作码(0-63)转为说明文字
        /// </summary>
        public string ParseOperaCode(int OperaCode)
        {
            switch (OperaCode)
            {
                case 0: return "刷卡开门";
                case 1: return "卡加密码开门";
                case 2: return "密码开门";
                case 3: return "首卡开门";
                case 4: return "多卡开门";
                case 5: return "胁迫开门";
                case 6: return "出门按钮开门";
                case 7: return "远程开门";
                case 8: return "超级密码开门";
                case 9: return "卡号未登记";
                case 10: return "卡已失效";
                case 11: return "卡已过期";
                case 12: return "无此门权限";
                case 13: return "不在有效时段";
                case 14: return "节假日禁止";
                case 15: return "密码错误";
                case 16: return "反潜回限制";
                case 17: return "互锁限制";
                case 18: return "等待首卡开门";
                case 19: return "等待多卡开门";
                case 32: return "开门超时报警";
                case 33: return "非法开门报警";
                case 34: return "读头被拆报警";
                case 35: return "胁迫报警";
                default: return "未定义操作(" + OperaCode + ")";
            }
        }

        /// <summary>
        /// 帧中的地址：控制器编号的前5位十进制数
        /// </summary>
        private static int GetAddress(int TerminalNum)
        {
            string s = TerminalNum.ToString();
            return s.Length > 5 ? Convert.ToInt32(s.Substring(0, 5)) : TerminalNum;
        }

        private static byte CheckSum(byte[] Frame, int End)
        {
            int Sum = 0;
            for (int i = 1; i < End; i++)
            {
                Sum += Frame[i];
            }
            return (byte)Sum;
        }
    }
}
