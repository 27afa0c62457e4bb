/*
 * Wraps the reader's native ISO 15693 routines of DeviceAPI.dll, in the style of RFID_14443A:
 * InitModule opens the module and freeMode releases it; ScanSingleTag finds the tag in the field,
 * ReadBlock and WriteBlock read and write one 4-byte block. Each native call fills a buffer the
 * wrapper allocates (length at [0], data from [1]) and returns 0 on success.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.EN.ISO15693
{
    public class RFID_15693
    {
        /// <summary>
        /// 每块字节数
        /// </summary>
        public const int BLOCK_SIZE = 4;

        [DllImport("DeviceAPI.dll")]
        static extern bool RF_ISO15693_init();

        [DllImport("DeviceAPI.dll")]
        static extern bool RF_ISO15693_free();

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO15693_inventory(byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO15693_read(int iBlock, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO15693_write(int iBlock, byte[] pszData, int iLenData);

        /// <summary>
        /// 初始化模块
        /// </summary>
        public static bool InitModule()
        {
            return RF_ISO15693_init();
        }

        /// <summary>
        /// 释放模块
        /// </summary>
        public static bool freeMode()
        {
            return RF_ISO15693_free();
        }

        /// <summary>
        /// 读取单个标签的UID(成功时 id 改为UID的长度)
        /// </summary>
        public static bool ScanSingleTag(ref byte[] id)
        {
            byte[] buffer = new byte[20];
            if (RF_ISO15693_inventory(buffer) != 0)
                return false;
            id = new byte[buffer[0]];
            Array.Copy(buffer, 1, id, 0, id.Length);
            return true;
        }

        /// <summary>
        /// 读块数据
        /// </summary>
        public static bool ReadBlock(int block, ref byte[] data)
        {
            byte[] buffer = new byte[20];
            if (RF_ISO15693_read(block, buffer) != 0)
                return false;
            data = new byte[buffer[0]];
            Array.Copy(buffer, 1, data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// 写块数据(data 为一块 BLOCK_SIZE 字节)
        /// </summary>
        public static bool WriteBlock(int block, byte[] data)
        {
            return RF_ISO15693_write(block, data, data.Length) == 0;
        }
    }
}
