/*
 * Declares a parameterless delegate type and an enum of three input kinds: string, integer and
 * decimal.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace DorvaTor.ControlLib.BasicControl
{
    delegate void ChangeProgressHandler();

    /// <summary>
    /// 输入类型
    /// </summary>
    public enum InputTypeEnum
    {
        String = 0,
        Integer = 1,
        Decimal = 2
    }
}
