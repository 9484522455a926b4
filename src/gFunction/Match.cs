using System;
using System.Net;
using System.Text.RegularExpressions;

namespace gFunction
{
    public static class Match
    {
        /// <summary>
        /// 是否为点分十进制的IPv4地址（否则为串口号）
        /// </summary>
        public static bool IsValidIP(string ip)
        {
            IPAddress address;
            return ip != null && Regex.IsMatch(ip, @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(ip, out address);
        }

        /// <summary>
        /// 非空且全部为数字0-9
        /// </summary>
        public static bool IsNumber(string s)
        {
            return s != null && Regex.IsMatch(s, "^[0-9]+$");
        }

        /// <summary>
        /// 可转换为整数的数字串
        /// </summary>
        public static bool IsInt(string s)
        {
            int value;
            return IsNumber(s) && int.TryParse(s, out value);
        }
    }
}
