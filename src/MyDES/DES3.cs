using System;
using System.Security.Cryptography;

namespace MyDES
{
    /// <summary>
    /// 双倍长密钥3DES(ECB)计算
    /// </summary>
    public class DES3
    {
        public DES3()
        {
        }

        /// <summary>
        /// 用32位十六进制密钥对十六进制数据做3DES加密(PKCS7填充)，8字节数据返回16字节，前8字节为密文
        /// </summary>
        public byte[] EncryptString(string dataHex, string keyHex)
        {
            byte[] data = HexToBytes(dataHex);
            byte[] key = HexToBytes(keyHex);
            SymmetricAlgorithm alg;
            if (TripleDES.IsWeakKey(key))
            {
                // K1 = K2：E(K1)D(K1)E(K1)即单DES(K1)，TripleDES不接受这种密钥
                alg = DES.Create();
                byte[] k1 = new byte[8];
                Array.Copy(key, k1, 8);
                alg.Key = k1;
            }
            else
            {
                alg = TripleDES.Create();
                alg.Key = key;
            }
            alg.Mode = CipherMode.ECB;
            alg.Padding = PaddingMode.PKCS7;
            using (ICryptoTransform ct = alg.CreateEncryptor())
            {
                return ct.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static byte[] HexToBytes(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return b;
        }
    }
}
