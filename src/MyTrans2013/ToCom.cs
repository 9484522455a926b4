using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace MyTrans2013
{
    /// <summary>
    /// 以串口("COM"+串口号，8位数据、无校验、1位停止位)与控制器通讯
    /// </summary>
    public class ToCom
    {
        // 调用者从不关闭串口：同一串口再次打开时沿用已打开的那个
        private static Dictionary<string, SerialPort> OpenPorts = new Dictionary<string, SerialPort>();
        private SerialPort xPort;

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="ComPort">串口号</param>
        /// <param name="BaudRate">波特率</param>
        /// <param name="TimeOut">每次等待应答的毫秒数</param>
        public bool ComOpen(int ComPort, int BaudRate, int TimeOut)
        {
            string PortName = "COM" + ComPort;
            lock (OpenPorts)
            {
                try
                {
                    if (!OpenPorts.TryGetValue(PortName, out xPort))
                    {
                        xPort = new SerialPort(PortName);
                        OpenPorts[PortName] = xPort;
                    }
                    xPort.BaudRate = BaudRate;
                    xPort.ReadTimeout = TimeOut;
                    if (!xPort.IsOpen)
                    {
                        xPort.Open();
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 发送一帧并等待以0xB7结尾的应答，没有应答时重发，共RetryTimes次；返回应答帧，失败为null
        /// </summary>
        public byte[] SendMsg(byte[] SendBuff, int RetryTimes)
        {
            for (int i = 0; i < RetryTimes; i++)
            {
                try
                {
                    xPort.DiscardInBuffer();
                    xPort.Write(SendBuff, 0, SendBuff.Length);
                    byte[] RecvBuff = new byte[1024];
                    int RecvLen = 0;
                    DateTime StartTime = DateTime.Now;
                    while (RecvLen < RecvBuff.Length && DateTime.Now.Subtract(StartTime).TotalMilliseconds < xPort.ReadTimeout)
                    {
                        RecvLen += xPort.Read(RecvBuff, RecvLen, RecvBuff.Length - RecvLen);
                        if (RecvBuff[RecvLen - 1] == 0xB7)
                        {
                            byte[] Result = new byte[RecvLen];
                            Array.Copy(RecvBuff, Result, RecvLen);
                            return Result;
                        }
                    }
                }
                catch (TimeoutException)
                {
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }
    }
}
