using System;
using System.Net;
using System.Net.Sockets;

namespace MyTrans2013
{
    /// <summary>
    /// 以TCP与网络控制器通讯：连接，发送一帧并收回以0xB7结尾的应答帧，断开
    /// </summary>
    public class ToSocket
    {
        private Socket xSocket;

        /// <summary>
        /// 连接控制器，3秒内连不上返回false
        /// </summary>
        public bool csjConnectSocket(string IP, int PortNum)
        {
            try
            {
                xSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                xSocket.ReceiveTimeout = 3000;
                IAsyncResult ar = xSocket.BeginConnect(IPAddress.Parse(IP), PortNum, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(3000))
                {
                    xSocket.Close();
                    return false;
                }
                xSocket.EndConnect(ar);
                return true;
            }
            catch
            {
                if (xSocket != null)
                {
                    xSocket.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// 发送一帧并等待应答（每次最多3秒），没有应答时重发，共RetryTimes次；返回收到的应答帧，失败为null
        /// </summary>
        /// <param name="TerminalNum">控制器编号</param>
        /// <param name="SendBuff">Trade.Encoder生成的请求帧</param>
        /// <param name="RetryTimes">发送次数</param>
        public byte[] csjSendTrans(int TerminalNum, byte[] SendBuff, int RetryTimes)
        {
            for (int i = 0; i < RetryTimes; i++)
            {
                try
                {
                    xSocket.Send(SendBuff);
                    byte[] RecvBuff = new byte[1024];
                    int RecvLen = 0;
                    DateTime StartTime = DateTime.Now;
                    while (RecvLen < RecvBuff.Length && DateTime.Now.Subtract(StartTime).TotalMilliseconds < 3000)
                    {
                        int Len = xSocket.Receive(RecvBuff, RecvLen, RecvBuff.Length - RecvLen, SocketFlags.None);
                        if (Len <= 0)
                        {
                            return null;
                        }
                        RecvLen += Len;
                        if (RecvBuff[RecvLen - 1] == 0xB7)
                        {
                            byte[] Result = new byte[RecvLen];
                            Array.Copy(RecvBuff, Result, RecvLen);
                            return Result;
                        }
                    }
                }
                catch (SocketException)
                {
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void csjDisConnectSocket()
        {
            try
            {
                xSocket.Shutdown(SocketShutdown.Both);
                xSocket.Close();
            }
            catch { }
        }
    }
}
