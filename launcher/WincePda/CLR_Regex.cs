namespace WincePda
{
    class CLR_Regex
    {
        /// <summary>
        /// 判断字符串是否为16进制数(非空，只含0-9、A-F、a-f)
        /// </summary>
        public static bool isHex(string str)
        {
            return !string.IsNullOrEmpty(str) && GprsSet.ByteHexConvertUtility.IsHexString(str);
        }
    }
}
