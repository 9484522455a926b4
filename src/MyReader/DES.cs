/*
 * Derives card key strings by chaining DES encryptions. GetUserKey encrypts the padded area code
 * under a fixed key and takes the first eight cipher bytes as a second key. It then encrypts the
 * card bytes with that second key, while GetSecKey0 encrypts the card bytes under the fixed key
 * directly. Both parse the card hex through strHex2arrayByte and return a 12-digit hex slice of
 * the result.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace MyReader
{
    public class DES
    {
        /// <summary>
        /// Uses the provider's default CBC mode with PKCS7 padding and a fixed IV of eight zero
        /// bytes, so the same key and input always give the same output; an eight-byte input yields
        /// sixteen bytes, a 32-digit uppercase hex string, and desKey receives the first
        /// desKey.Length of those bytes.
        /// </summary>
        public static String Encrypt(Byte[] MyKey, Byte[] EncryptArray, ref byte[] desKey)
        {
            DESCryptoServiceProvider desc = new DESCryptoServiceProvider();
            desc.Key = MyKey;
            desc.IV = new Byte[8];

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, desc.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(EncryptArray, 0, EncryptArray.Length);
            cs.FlushFinalBlock();

            for (int i=0;i< desKey.Length;i++)
                desKey[i] = ms.ToArray()[i];
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                sb.AppendFormat("{0:X2}", b);
            }
            cs.Close();
            desc.Clear();
            return sb.ToString();

        }

        /// <summary>
        /// 获取用户密钥
        /// </summary>
        /// <param name="xXQDM">小区代码</param>
        /// <param name="xCardID">IC卡号1字节星期+4字节日期+3字节卡号</param>
        /// <returns></returns>
        public static string GetUserKey(string xXQDM, string xCardID)
        {

            // Pads with '0' and cuts to eight characters, e.g. "123" becomes "12300000"; this
            // gives eight bytes only if each character encodes to one byte under Encoding.Default.
            byte[] xKey1 = System.Text.Encoding.Default.GetBytes(xXQDM.PadRight(8,'0').Substring(0, 8));
            byte[] xKey0 = System.Text.Encoding.Default.GetBytes("CHANGEME");

            byte[] desKey0 = new byte[8];
            Encrypt(xKey0, xKey1, ref desKey0);

            byte[] EncryptArray = new byte[8];

            strHex2arrayByte(xCardID, ref EncryptArray);

            byte[] desKey1=new byte[8];
             string strkey= Encrypt(desKey0, EncryptArray, ref desKey1);

            // Characters 4 to 15 of the 32-digit hex are cipher bytes 2 to 7, six bytes in all.
            return strkey.Substring(4, 12);
        }

        public static string GetSecKey0(string xCardID)
        {
            byte[] xKey0 = System.Text.Encoding.Default.GetBytes("CHANGEME");

            byte[] EncryptArray = new byte[8];

            strHex2arrayByte(xCardID, ref EncryptArray);

            byte[] desKey1 = new byte[8];
            string strkey = Encrypt(xKey0, EncryptArray, ref desKey1);

            return strkey.Substring(4, 12);
        }

        /// <summary>
        /// strHex转数组
        /// </summary>
        /// <param name="strHex"></param>
        /// <param name="OutArray"></param>
        public static void strHex2arrayByte(string strHex, ref  byte[] OutArray)
        {
            // Each two hex digits fill one byte, e.g. "0A1B" gives 0x0A, 0x1B; an odd length makes
            // Substring throw, more digits than twice OutArray.Length overrun the array, and fewer
            // leave the remaining bytes unchanged, which is zero in the callers' new arrays.
            for (int i = 0; i < strHex.Length; i += 2)
            {
                OutArray[i / 2] = System.Convert.ToByte(strHex.Substring(i, 2), 16);
            }

        }

    }
}
