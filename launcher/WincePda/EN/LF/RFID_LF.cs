/*
 * Wraps the 125 kHz reader functions of DeviceAPI.dll for EM, FDX and HDX tags. InitModule opens
 * the module before any read call, and freeMode releases it afterwards. Each reader fills a local
 * buffer through a native call and checks for status 0. On success it either copies the
 * length-prefixed ID bytes out or splits fixed offsets of the buffer into an animalCard. Any other
 * status makes the method return false.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.EN.LF
{
    public class RFID_LF
    {
        /// <summary>
        /// Holds the decoded fields of an animal tag, which readAnimalTags_FDX and
        /// readAnimalTags_HDX fill in by reference.
        /// </summary>
        public struct animalCard
        {
            public UInt64 NationalID; // National ID (38 bits)
            public Int32 CountryID;   // Country Code (10 bits)
            public Int32 Reserved;    //Reserved (16 bits)
            public Int32 DataBlock;   // Data Block available (1 bit)
            public Int32 AnimalFlag;  // Animals currently on (1 bit)
        }

        /// <summary>
        /// 打开125khz低频模块
        /// </summary>
        /// <returns>true or false</returns>
        [DllImport("DeviceAPI.dll")]
        static extern bool EM125k_init();

        /// <summary>
        /// 关闭125khz低频模块
        /// </summary>
        /// <returns>true or false</returns>
        [DllImport("DeviceAPI.dll")]
        static extern bool EM125k_free();

        /// <summary>
        /// 读取卡号,旧函数名称
        /// </summary>
        /// <param name="iMode">0 EM卡，1 FDX卡，2 HDX卡 </param>
        /// <param name="pszData">返回值指针，如果读卡成功，Data[0]长度，Data[n]（n>=1)数据, </param>
        /// <returns>0=成功, 1=限时通讯错误, 2=不接收,3=参数错误, 4=权限密码错, 5=其它错误 </returns>
        [DllImport("DeviceAPI.dll")]
        static extern int EM125k_read(int iMode, byte[] pszData);

        /// <summary>
        /// 读取卡号,新函数名称
        /// </summary>
        /// <param name="iMode">0 EM卡，1 FDX卡，2 HDX卡 </param>
        /// <param name="pszData">返回值指针，如果读卡成功，Data[0]长度，Data[n]（n>=1)数据, </param>
        /// <returns>0=成功, 1=限时通讯错误, 2=不接收,3=参数错误, 4=权限密码错, 5=其它错误 </returns>
        [DllImport("DeviceAPI.dll")]
        static extern int EM_125kread(int iMode, byte[] pszData);
      
        /// <summary>
        /// 读取ReinTag HDX,FDX卡号
        /// </summary>
        /// <param name="iMode">0 EM卡，1 FDX卡，2 HDX卡 </param>
        /// <param name="pszData">返回值指针，如果读卡成功，Data[0]长度，Data[n]（n>=1)数据, </param>
        /// <returns>0=成功, 1=限时通讯错误, 2=不接收,3=参数错误, 4=权限密码错, 5=其它错误 </returns>
        [DllImport("DeviceAPI.dll")]
        static extern int EM125k_UID_REQ(int iMode, byte[] pszData);

        /// <summary>
        /// 125khz低频模块初始化
        /// </summary>
        /// <returns>true or false</returns>
        public static bool InitModule()
        {
            // Passes the native result straight through, so true means the module opened.
            return EM125k_init();
        }

        /// <summary>
        /// 释放125kHz低频模块
        /// </summary>
        /// <returns>true or false</returns>
        public static bool freeMode()
        {
            return EM125k_free();
        }

        //查询Hitag 2特有芯片标签
        public static bool ReadHiTag(ref byte[] data_ID)
        {
            // The buffer receives a length byte at data[0] followed by that many ID bytes, the
            // layout given for the native calls above.
            byte[] data = new byte[32];
            int status;

            // Mode 0 is the value the native comments list as EM, and the call goes to
            // EM125k_UID_REQ rather than EM125k_read.
            status = EM125k_UID_REQ(0, data);
            if (status == 0)
            {
                // For example, data = {4, 0x1A, 0x2B, 0x3C, 0x4D, ...} gives data_ID = {0x1A,
                // 0x2B, 0x3C, 0x4D}, and a length byte of 0 gives an empty array while still
                // returning true.
                data_ID = new byte[data[0]];
                for (int j = 0; j < data_ID.Length; j++)
                {
                    data_ID[j] = data[j + 1];
                }
                return true;
            }
            else
            {
                // On failure data_ID is replaced by a new two-byte zero array, so callers must
                // test the return value rather than the array contents.
                data_ID = new byte[2];
                return false;
            }
        }

        //查询125k EM卡号
        public static bool ReadIDCard(ref byte[] data_ID)
        {
            byte[] data = new byte[255];
            int status;

            // Uses the same length-prefixed copy as ReadHiTag, but through EM125k_read in mode 0
            // with a 255-byte buffer.
            status = EM125k_read(0, data);
            if (status == 0)
            {
                data_ID = new byte[data[0]];
                for (int j = 0; j < data_ID.Length; j++)
                {
                    data_ID[j] = data[j + 1];
                }
                return true;
            }
            else
            {
                data_ID = new byte[2];
                return false;
            }
        }

        //查询125k FDX-B卡号
        public static bool ReadIDCard_FHX(ref byte[] data_ID)
        {
            byte[] data = new byte[255];
            int status;

            // Mode 1 selects FDX, and apart from that mode this method matches ReadIDCard.
            status = EM125k_read(1, data);
            if (status == 0)
            {
                data_ID = new byte[data[0]];
                for (int j = 0; j < data_ID.Length; j++)
                {
                    data_ID[j] = data[j + 1];
                }
                return true;
            }
            else
            {
                data_ID = new byte[2];
                return false;
            }
        }

        /// <summary>
        /// 查询125k FDX-B动物标签
        /// </summary>
        /// <param name="animalCardInfo"></param>
        /// <returns></returns>
        public static bool readAnimalTags_FDX(ref animalCard animalCardInfo)
        {
            int status;
            byte[] data = new byte[255];

            // Mode 1 reads an FDX tag, and the buffer is then read at fixed offsets instead of
            // through its length byte.
            status = EM125k_read(1, data);
            if (status == 0)
            {
                // Bytes 1 to 8 hold the national ID, bytes 9 and 10 the country code, and bytes 11
                // and 12 the reserved field.
                byte[] idByte = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    idByte[i] = data[i + 1];
                }
                // BitConverter reads the eight bytes in the platform's byte order, so on a
                // little-endian device data[1] becomes the lowest byte.
                animalCardInfo.NationalID = BitConverter.ToUInt64(idByte, 0);

                byte[] ccByte = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    ccByte[i] = data[i + 9];
                }
                // The two bytes are read as a signed Int16 and then widened. On little-endian,
                // {0x84, 0x03} gives 900, while {0xFF, 0xFF} gives -1 because the sign is
                // extended.
                animalCardInfo.CountryID = BitConverter.ToInt16(ccByte, 0);

                byte[] RsByte = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    RsByte[i] = data[i + 11];
                }
                animalCardInfo.Reserved = BitConverter.ToInt16(RsByte, 0);
                return true;
            }
            else
            {
                // On failure animalCardInfo is left exactly as the caller passed it.
                return false;
            }
        }

        /// <summary>
        /// 查询125k HDX动物标签
        /// </summary>
        /// <param name="animalCardInfo"></param>
        /// <returns></returns>
        public static bool readAnimalTags_HDX(ref animalCard animalCardInfo)
        {
            int status;
            byte[] data = new byte[255];

            // Mode 2 selects HDX, and the result is split at the same offsets as in
            // readAnimalTags_FDX.
            status = EM125k_read(2, data);
            if (status == 0)
            {
                byte[] idByte = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    idByte[i] = data[i + 1];
                }
                animalCardInfo.NationalID = BitConverter.ToUInt64(idByte, 0);

                byte[] ccByte = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    ccByte[i] = data[i + 9];
                }
                animalCardInfo.CountryID = BitConverter.ToInt16(ccByte, 0);

                byte[] RsByte = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    RsByte[i] = data[i + 11];
                }
                animalCardInfo.Reserved = BitConverter.ToInt16(RsByte, 0);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
