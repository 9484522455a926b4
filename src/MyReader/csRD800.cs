/*
 * Wraps the dcrf32.dll reader library around one stored device handle. The constructor opens the
 * port and keeps the handle in IcDevCpu, and the public instance methods reuse the native names
 * and pass that handle on, so they are meaningful only after a successful open. Sector reads,
 * writes and trailer changes each load a hex key for the sector, authenticate with it and only
 * then touch the card. They stop at the first nonzero return code with an "Err:" text.
 * ReSet_RD800M closes the device and marks the handle invalid.
 */
using System;
using System.Runtime.InteropServices;

namespace MyReader
{
    public class csRD800
    {
        /// <summary>
        /// The public externs take the handle explicitly and can be called with IcDevCpu; the
        /// private ones are reached only through the instance wrappers below.
        /// </summary>
        [DllImport("dcrf32.dll")]
        static extern int dc_init(int Port, int Baud);//初始化读卡器

        [DllImport("dcrf32.dll")]
        public static extern int dc_load_key(int icdev, int mode, int secnr, byte[] nkey);//装载密码到密码器LOADKEYE2装载方式

        [DllImport("dcrf32.dll")]
        static extern int dc_load_key_hex(int IcDev, int mode, int secnr, string nkey);//装载密码到密码器LOADKEYE2装载方式

        [DllImport("dcrf32.dll")]
        static extern int dc_card(int IcDev, int mode, ref int Snr);//复位并选定非接触式卡

        [DllImport("dcrf32.dll")]
        static extern int dc_cardAB(int IcDev, ref byte rlen, [Out]byte[] rbuf, ref byte type);//激活符合类型A、B要求的CPU卡

        [DllImport("dcrf32.dll")]
        static extern int dc_beep(int IcDev, int time1);//设置LED和蜂鸣器

        [DllImport("dcrf32.dll")]
        static extern int dc_authentication(int IcDev, int mode, int scenr);//用secnr扇区密码验证

        [DllImport("dcrf32.dll")]
        public static extern int dc_write(int icdev, int adr, byte[] sdata);//已验证密码后，写入数据，hangshu

        [DllImport("dcrf32.dll")]
        public static extern int dc_write_hex(int icdev, int adr, string sdata);//已验证密码后，写入数据，hangshu

        [DllImport("dcrf32.dll")]
        public static extern int dc_read(int icdev, int adr, [Out]byte[] sdata);//已验证密码后，读出数据

        [DllImport("dcrf32.dll")]
        public static extern int dc_read_hex(int icdev, int adr, [Out]byte[] sdata);//已验证密码后，读出数据

        [DllImport("dcrf32.dll")]
        public static extern int a_hex(string oldValue, [Out]byte[] newValue, Int16 len);//转换函数a_hex，a_hex(char *a,char *hex,int len): 把 a转换为hex字符串	

        [DllImport("dcrf32.dll")]
        public static extern void hex_a(string oldValue, [Out]byte[] newValue, int len);//转换函数hex_a，hex_a(char *a,char *hex,int len): 把hex转换为字符串

        [DllImport("dcrf32.dll")]
        static extern int dc_halt(int IcDev);//中止

        [DllImport("dcrf32.dll")]
        static extern int dc_reset(int IcDev, int msec);//复位初始化

        [DllImport("dcrf32.dll")]
        static extern int dc_exit(int IcDev);//释放端口

        [DllImport("dcrf32.dll")]
        static extern int dc_authentication_pass(int IcDev, int mode, int adrSec, string nkey);//用secnr扇区密码验证

        [DllImport("dcrf32.dll")]
        static extern int dc_changeb3(int IcDev, int adrSec, byte[] nKeyA, int B0, int B1, int B2, int B3, int Bk, byte[] nKeyB);//更改控制块及密码AB

        [DllImport("dcrf32.dll")]
        static extern int dc_pro_commandlink(int IcDev, byte slen, byte[] sbuff, ref byte rlen, [Out]byte[] rbuff, byte tt, byte FG);//射频卡复位命令H0串行传输


        /// <summary>
        /// Handle from dc_init; it is -1 before the constructor runs and after ReSet_RD800M, and
        /// the constructor treats only positive values as an open device.
        /// </summary>
        public int IcDevCpu = -1;
        public csRD800(int Port, int Baud)
        {
            // A non-positive result is kept as is and only skips the beep; nothing throws, so
            // callers must check IcDevCpu themselves.
            IcDevCpu = dc_init(Port, Baud);
            if (IcDevCpu > 0)
                dc_beep(IcDevCpu, 10);
        }

        /// <summary>
        /// Each instance overload drops the handle parameter of the extern with the same name and
        /// fills it from IcDevCpu.
        /// </summary>
        public int dc_card(int cardmode, ref int Snr)
        {
            return dc_card(IcDevCpu, cardmode, ref Snr);
        }
        /// <summary>
        /// The caller allocates rbuf; ref passes the same array on, and the native side writes into
        /// it through the [Out] marshalling.
        /// </summary>
        public int dc_cardAB(ref byte rlen, ref byte[] rbuf, ref byte type)
        {
            return dc_cardAB(IcDevCpu,  ref rlen, rbuf, ref type);
        }

        public int dc_pro_commandlink(byte slen, byte[] sbuf, ref byte rlen, ref byte[] rbuff, byte rtimeout, byte rFG)
        {
            return dc_pro_commandlink(IcDevCpu, slen, sbuf, ref rlen, rbuff, rtimeout, rFG);
        }
        public int dc_halt()
        {
            return dc_halt(IcDevCpu);
        }

        public int dc_beep(int time1)
        {
            return dc_beep(IcDevCpu, time1);
        }

        /// <summary>
        /// Returns "0" on success, or an "Err:" message naming the failing step and the sector.
        /// </summary>
        public string dc_changeb3(int adrSec, string hexKey, byte[] nKeyA, int B0, int B1, int B2, int B3, int Bk, byte[] nKeyB)
        {
            int Err = dc_load_key_hex(IcDevCpu, 0, adrSec, hexKey);//LOADKEYE2装载方式
            if (Err != 0)
                return ("Err:扇区" + adrSec + "密码下载错误！");
            Err = dc_authentication(IcDevCpu, 0, adrSec);//0 or 4
            if (Err != 0)
                return ("Err:扇区" + adrSec + "密码验证错误！");
            Err = dc_changeb3(IcDevCpu, adrSec, nKeyA, B0, B1, B2, B3, Bk, nKeyB);
            if (Err != 0)
                return ("Err:扇区" + adrSec + "加密错误！");
            return "0";
        }
        /// <summary>
        /// 扇区密码验证
        /// </summary>
        /// <param name="mode">验证模式</param>
        /// <param name="adrSec">扇区地址</param>
        /// <returns></returns>
        public int dc_authentication(int mode, int adrSec)
        {
            return dc_authentication(IcDevCpu, mode, adrSec);
        }

        /// <summary>
        /// 读扇区信息
        /// </summary>
        /// <param name="adrSec">扇区地址</param>
        /// <param name="hexKey">扇区密码</param>
        /// <param name="adrBlock">扇区中块地址0，1,或2</param>
        /// <returns>string</returns> 
        public string dc_Read_Data(int adrSec, string hexKey, int adrBlock, ref byte[] DataBuff)
        {
            int Err = dc_load_key_hex(IcDevCpu, 0, adrSec, hexKey);//LOADKEYE2装载方式
            if (Err != 0)
                return "Err:扇区密码下载错误！";
            Err = dc_authentication(IcDevCpu, 0, adrSec);//0 or 4
            if (Err != 0)
                return "Err:扇区密码验证错误！";
            // The block address is sector × 4 plus the block within it, e.g. sector 3 block 1 is
            // block 13.
            Err = dc_read(IcDevCpu, adrSec * 4 + adrBlock, DataBuff);//块号0，1或2
            if (Err != 0)
                return "Err:读扇区信息错误！";
            // The whole DataBuff is decoded with Encoding.Default, trailing zero bytes included;
            // callers tell failure from data only by the "Err:" prefix.
            return System.Text.Encoding.Default.GetString(DataBuff);
        }
        /// <summary>
        /// 写扇区信息
        /// </summary>
        /// <param name="adrSec">扇区地址</param>
        /// <param name="hexKey">扇区密码</param>
        /// <param name="adrBlock">扇区中块地址0，1,或2</param>
        /// <param name="xData">写信息</param>
        /// <returns></returns>
        public string dc_Write_Data(int adrSec, string hexKey, int adrBlock, byte[] xData)
        {
            int Err = dc_load_key_hex(IcDevCpu, 0, adrSec, hexKey);//LOADKEYE2装载方式
            if (Err != 0)
                return ("Err:扇区密码下载错误！");
            Err = dc_authentication(IcDevCpu, 0, adrSec);//0 or 4
            if (Err != 0)
                return ("Err:扇区密码验证错误！");
            // Uses the same sector × 4 + block address as dc_Read_Data, and xData is passed to the
            // native write as is.
            Err = dc_write(IcDevCpu, adrSec * 4 + adrBlock, xData);
            if (Err != 0)
                return "Err:写扇区信息错误！";

            // Unlike dc_changeb3, this method signals success with a text message rather than "0".
            return "写扇区信息成功！";
        }
        /// <summary>
        /// 重新启动读卡器
        /// </summary>
        public void dc_reStart()
        {
            // Card serves as a scratch variable for every step, and none of the results are
            // checked.
            int Card = dc_exit(IcDevCpu);
            // Reopens with port 100 and 115200 baud rather than the values given to the
            // constructor.
            IcDevCpu = dc_init(100, 115200);
            // Calls the instance overload with mode 0 on the new handle; Card first receives the
            // serial number and is then overwritten by the return code.
            Card = dc_card(0, ref Card);
        }
        /// <summary>
        /// 重启RD800M读卡器
        /// </summary>
        public void ReSet_RD800M()
        {
           // Does nothing when no device is open, so a second call closes nothing again.
           if(IcDevCpu>0)
            {
                dc_halt(IcDevCpu);
                dc_reset(IcDevCpu, 10);
                dc_exit(IcDevCpu);
                // After this, the other methods pass -1 to the library until a new instance is
                // made.
                IcDevCpu = -1;
            }
        }

        public int dc_reset()
        {
            // Uses the same reset value of 10 as ReSet_RD800M.
            return dc_reset(IcDevCpu, 10);
        }
    }

}
