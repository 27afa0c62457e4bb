/*
 * File helpers of the forms: append a note, delete a file, read a whole text file.
 */
using System;
using System.IO;

namespace pcSqlite
{
    public class myFile
    {
        /// <summary>
        /// 追加内容到文件
        /// </summary>
        public static bool Add_New_Note(String filePath, String conternStr)
        {
            return WincePda.EN.barcode_2D_soft.CommonClass.Add_New_Note(filePath, conternStr);
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public static bool deleteFile(String filepath)
        {
            return WincePda.EN.barcode_2D_soft.CommonClass.deleteFile(filepath);
        }

        /// <summary>
        /// 读取文件全部内容，文件不存在时返回空串
        /// </summary>
        public static string ReadFile(String filepath)
        {
            return File.Exists(filepath) ? File.ReadAllText(filepath) : "";
        }
    }
}
