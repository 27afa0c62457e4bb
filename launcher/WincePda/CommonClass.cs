/*
 * General helpers seen by every WincePda form: the scan beep, the scan key and the program's folder.
 * The work is done by WincePda.EN.barcode_2D_soft.CommonClass where that one already does it.
 */
using System.IO;
using System.Reflection;

namespace WincePda
{
    public class CommonClass
    {
        /// <summary>
        /// 扫描键键值
        /// </summary>
        public const int pda_SCAN_KEY = 238;

        /// <summary>
        /// 播放扫描提示音
        /// </summary>
        public static bool PlaySound()
        {
            return EN.barcode_2D_soft.CommonClass.PlaySound();
        }

        /// <summary>
        /// 程序所在目录(不带结尾的分隔符)
        /// </summary>
        public static string getCurPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
        }

        /// <summary>
        /// 取程序文件的图标(large为32x32，否则16x16)，文件中没有图标时为默认图标；文件不存在时抛出异常
        /// </summary>
        public static System.Drawing.Icon GetIcon(string path, bool large)
        {
            int size = large ? 32 : 16;
            return new System.Drawing.Icon(System.Drawing.Icon.ExtractAssociatedIcon(path), size, size);
        }
    }
}
