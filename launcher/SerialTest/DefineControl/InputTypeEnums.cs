using System;
using System.Windows.Forms;

namespace SerialTest.DefineControl
{
    /// <summary>
    /// 输入类型标志枚举
    /// </summary>
    public enum InputTypeEnums
    {
        /// <summary>
        /// 字符串
        /// </summary>
        String,
        /// <summary>
        /// 二进制
        /// </summary>
        Binary,
        /// <summary>
        /// 八进制
        /// </summary>
        Octal,
        /// <summary>
        /// 十进制
        /// </summary>
        Decimal,
        /// <summary>
        /// 十六进制
        /// </summary>
        Hexadecimal
    }

}
