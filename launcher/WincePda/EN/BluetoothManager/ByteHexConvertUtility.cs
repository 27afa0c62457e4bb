/*
 * Converts hexadecimal text into byte arrays. A static constructor builds a lookup table from each
 * hex digit, in upper and lower case, to its value. StringToByteArray first checks the requested
 * slice with IsHexString and IsHexChar. It then reads the slice two characters at a time through
 * that table and can reverse the result with ReverseArray.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


namespace WincePda.EN.BluetoothManager
{    
    /// <summary>
    /// 字节与16进制之间的转换帮助类
    /// </summary>
    public static class ByteHexConvertUtility
    {
        /// <summary>
        /// Filled once by the static constructor before any member runs, and HexBase hands out this
        /// same shared instance.
        /// </summary>
        private static Dictionary<char, int> hexBase = null;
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

        /// <summary>
        /// 获得hex的基
        /// </summary>
        public static Dictionary<char, int> HexBase
        {
            get { return hexBase; }
        }

        /// <summary>
        /// 把一个指定的字符串当作16进制的字符串转换为byte[]数组。
        /// 示例：
        ///    string a = "1234567890abcdef";
        ///    byte[] b = StringToByteArray(a,0,a.Length,false);
        ///    结果：b = {0x12,0x34,0x56,0x78,0x90,0xab,0xcd,0xef}
        ///    
        /// 示例2：
        ///    string a = "1234567890abcdef";
        ///    byte[] b = StringToByteArray(a,1,3,false);
        ///    结果：b = {0x02,0x34}
        /// </summary>
        /// <param name="hexString"></param>
        /// <param name="start">从哪个索引开始截取字符串</param>
        /// <param name="length">截取长度</param>
        /// <param name="reverse">是否反转结果数组</param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string hexString,int start,int length,bool reverse)
        {
            // Null and empty input both raise NullReferenceException.
            if(string.IsNullOrEmpty(hexString))
            {
                throw new NullReferenceException("字符串为空!");
            }

            if(start<0 || start >= hexString.Length )
            {
                throw new IndexOutOfRangeException("转换的起始位置超出索引边界!");
            }

            // The slice must end inside the string, so a 16-character string with start 1 and
            // length 16 is rejected.
            if(length <=0 || start+length > hexString.Length)
            {
                throw new IndexOutOfRangeException("转换长度错误!");
            }

            string subStringBuff = hexString.Substring(start, length);
            StringBuilder buildBuff = new StringBuilder(subStringBuff);
            

            // The check must come before the lookups below, because the dictionary indexer throws
            // for any character it lacks. IsHexChar accepts exactly the dictionary's keys.
            if(!IsHexString(buildBuff.ToString() ))
            {
                throw new InvalidOperationException("字符串转换失败,不符合16进制字符串!");
            }
           
            // An odd slice gets a leading zero, so "F0A" becomes "0F0A" and converts to {0x0F,
            // 0x0A}.
            if(buildBuff.ToString().Length%2 !=0)
            {
                buildBuff.Insert(0, "0");   //奇数长度时在字符串前面补0
            }
            

            byte[] data = new byte[buildBuff.Length /2];

            // After padding the length is even, so buildBuff[i + 1] always exists.
            for (int i = 0; i < buildBuff.Length; i += 2)
            {
                // The high digit is at most 15 * 16 = 240 and the low digit at most 15, so their
                // sum of at most 255 always fits in a byte.
                byte high = (byte)(HexBase[buildBuff[i]] * 16);
                byte low = (byte)(HexBase[buildBuff[i + 1]]);
                byte oneByte = (byte)(high + low);
                data[i / 2] = oneByte;
            }
            
            if(reverse)
            {
                // ReverseArray swaps the elements in place and returns the same array.
                data = ReverseArray<byte>(data);
            }
           
            return data;
        }

        /// <summary>
        /// 反转数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T[] ReverseArray<T>(T[] data)
        {
            if(data == null)
            {
                return null;
            }

            // An empty array gives tp = -1 and the loop never runs. For an odd length, the middle
            // element is swapped with itself.
            for(int fp = 0, tp = data.Length-1; fp <=tp; fp++,tp--)
            {
                T temp = data[fp];
                data[fp] = data[tp];
                data[tp] = temp;
            }

            return data;
        }

        /// <summary>
        /// 判断整个字符串是否为16进制字符串
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static bool IsHexString(string hexString)
        {
            // An empty string returns true, but StringToByteArray never passes one, because it
            // requires a length above zero.
            foreach (char c in hexString)
            {
                if (!IsHexChar(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检验字符串是否为16进制的基值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsHexChar(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            if (c >= 'A' && c <= 'F')
            {
                return true;
            }
            if (c >= 'a' && c <= 'f')
            {
                return true;
            }
            return false;
        }

    }
}
