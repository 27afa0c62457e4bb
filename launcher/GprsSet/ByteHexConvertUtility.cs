/*
 * Converts a slice of hex text into bytes. StringToByteArray checks bounds and characters through
 * IsHexString and IsHexChar, pads an odd-length slice, turns digit pairs into bytes through the
 * HexBase lookup, and can reverse the result with ReverseArray.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GprsSet
{
    public static class ByteHexConvertUtility
    {
        /// <summary>
        /// Maps each hex digit, in upper or lower case, to its value from 0 to 15, and is filled
        /// once by the static constructor.
        /// </summary>
        private static Dictionary<char, int> hexBase;
        static ByteHexConvertUtility()
        {
            hexBase = new Dictionary<char, int>();
            hexBase.Add('0', 0);
            hexBase.Add('1', 1);
            hexBase.Add('2', 2);
            hexBase.Add('3', 3);
            hexBase.Add('4', 4);
            hexBase.Add('5', 5);
            hexBase.Add('6', 6);
            hexBase.Add('7', 7);
            hexBase.Add('8', 8);
            hexBase.Add('9', 9);
            hexBase.Add('A', 10);
            hexBase.Add('B', 11);
            hexBase.Add('C', 12);
            hexBase.Add('D', 13);
            hexBase.Add('E', 14);
            hexBase.Add('F', 15);

            hexBase.Add('a', 10);
            hexBase.Add('b', 11);
            hexBase.Add('c', 12);
            hexBase.Add('d', 13);
            hexBase.Add('e', 14);
            hexBase.Add('f', 15);
        }

        public static Dictionary<char, int> HexBase
        {
            get
            {
                return hexBase;
            }
        }
        public static byte[] StringToByteArray(string hexString, int start, int length, bool reverse)
        {
            // Null and empty input both throw here, before any index checks run.
            if (string.IsNullOrEmpty(hexString))
            {
                throw new System.NullReferenceException("字符串为空!");
            }
            if (start < 0 || start >= hexString.Length)
            {
                throw new System.IndexOutOfRangeException("转换的起始位置超出索引边界!");
            }
            // start plus length must stay within the string; for example, "12AB" with start 2 and
            // length 3 throws.
            if (length <= 0 || start + length > hexString.Length)
            {
                throw new System.IndexOutOfRangeException("转换长度错误!");
            }
            string sSubString = hexString.Substring(start, length);
            StringBuilder sb = new StringBuilder(sSubString);
            if (!IsHexString(sb.ToString()))
            {
                throw new System.InvalidOperationException("字符串转换失败,不符合16进制字符串!");
            }
            // An odd-length slice gets a leading zero, so "ABC" becomes "0ABC" and yields {0x0A,
            // 0xBC}.
            if (sb.ToString().Length % 2 != 0)
            {
                sb.Insert(0, '0');
                sSubString = sb.ToString();
            }
            byte[] data = new byte[sb.Length / 2];
            for (int i = 0; i < sSubString.Length; i += 2)
            {
                // The high digit times 16 plus the low digit: "AB" gives 10*16+11 = 171, and the
                // largest pair, "FF", gives 255, so the value always fits a byte.
                byte aByte = System.Convert.ToByte(HexBase[sSubString[i]] * 16 +
                    HexBase[sSubString[i + 1]]);

                data[i / 2] = aByte;
            }
            if (reverse)
            {
                // Reversal flips the byte order, so {0x12, 0x34} becomes {0x34, 0x12}.
                data = ReverseArray<byte>(data);
            }
            return data;
        }

        /// <summary>
        /// Reverses the array in place and returns the same instance; null in gives null out.
        /// </summary>
        public static T[] ReverseArray<T>(T[] data)
        {
            if (data == null)
            {
                return null;
            }
            T swap;
            // The indexes walk inward from both ends, and with an odd length the middle element is
            // swapped with itself.
            for (int i = 0, k = data.Length - 1; i <= k; i++, k--)
            {
                swap = data[i];
                data[i] = data[k];
                data[k] = swap;
            }
            return data;
        }
        public static bool IsHexString(string hexString)
        {
            foreach (char c in hexString)
            {
                if (!IsHexChar(c))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsHexChar(char c)
        {
            // Accepts only the ASCII digits and the letters A-F in either case, which are exactly
            // the HexBase keys.
            return (c >= '0' && c <= '9') ||
                   (c >= 'A' && c <= 'F') ||
                   (c >= 'a' && c <= 'f');
        }
    }
}
