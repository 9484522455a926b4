using System;

namespace gFunction
{
    /// <summary>
    /// 开门密码的加密与解密：每个十六进制字符按位置移位，其余字符不变
    /// </summary>
    public static class EncryptDecrypt
    {
        private const string HexDigits = "0123456789ABCDEF";

        public static string Encrypt(string PlainText)
        {
            return Shift(PlainText, 1);
        }

        public static string Decrypt(string CipherText)
        {
            return Shift(CipherText, -1);
        }

        private static string Shift(string Text, int Direction)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return "";
            }
            char[] c = Text.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                int d = HexDigits.IndexOf(char.ToUpper(c[i]));
                if (d >= 0)
                {
                    c[i] = HexDigits[((d + Direction * (7 + i)) % 16 + 16) % 16];
                }
            }
            return new string(c);
        }
    }
}
