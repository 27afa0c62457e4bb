/*
 * Wraps the native 125 kHz reader functions of DeviceAPI.dll in static methods that turn the raw
 * reply buffer into a card number or an animal-tag record. InitModule opens the module and
 * freeMode closes it, and the read methods are meant to run between those two calls. Each reader
 * passes a mode number and a fixed-size buffer to a native call, and only a status of 0 counts as
 * success. The ID and HiTag readers then take a length from byte 0 and copy that many bytes after
 * it. The two animal readers instead decode fixed offsets 1 to 12 into an animalCard struct.
 */
using System;
using System.Runtime.InteropServices;


namespace WincePda.EN.auto.LF
{
    /// <summary>
    /// 125k读卡方法
    /// </summary>
    public class RFID_LF
    {

        /// <summary>
        /// 125kHz模块初始化
        /// 返回布尔值表示成功或失败
        /// </summary>
        /// <returns></returns>
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_init")]
        private static extern bool EM125k_init();

        //结束并关闭125kHz模块接口调用,用户需调用EM125k_init()函数先初始化后才能调用此API
        /*
        返回布尔值表示成功或失败
        */
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_free")]
        private static extern bool EM125k_free();

        //模块读卡
        //参数：模式，返回数据的数组
        //返回值：0--读取成功  否则失败
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_read")]
        private static extern int EM125k_read(int iMode, byte[] pszData);

        [DllImport("DeviceAPI.dll", EntryPoint = "EM_125kread")]
        private static extern int EM_125kread(int iMode, byte[] pszData);

        /// <summary>
        /// 读取高灵敏知度标签
        /// </summary>
        /// <param name="iMode">模式</param>
        /// <param name="pszData">返回数据的数组</param>
        /// <returns>0 读取成功，其它失败</returns>
        [DllImport("DeviceAPI.dll", EntryPoint = "EM125k_UID_REQ")]
        private static extern int EM125k_UID_REQ(int iMode, byte[] pszData);


        /// <summary>
        /// 125k 模块初始化
        /// </summary>
        /// <returns></returns>
        public static bool InitModule()
        {
            return EM125k_init();
        }

        /// <summary>
        /// 125KHz模块,结束,并关闭
        /// </summary>
        /// <returns></returns>
        public static bool freeMode()
        {
            return EM125k_free();
        }

        /// <summary>
        /// 读取HiTag标签
        /// </summary>
        /// <param name="data_ID">返回得到的卡号</param>
        /// <returns></returns>
        public static bool ReadHiTag(ref byte[] data_ID)
        {
            // The native call puts the count of UID bytes in index 0 and the UID bytes right after
            // it.
            byte[] data = new byte[32];
            int status = 0;

            status = EM125k_UID_REQ(0, data);
            if (status == 0)
            {
                // Example: if data[0] is 4, data_ID becomes a 4-byte array holding data[1] to
                // data[4]. A count of 0 gives an empty array, and the method still returns true.
                data_ID = new byte[data[0]];
                for (int i = 0; i < data_ID.Length; i++)
                {
                    data_ID[i] = data[i + 1];
                }
                return true;
            }
            else
            {
                // On failure the caller gets a 2-byte all-zero array rather than null, so only the
                // return value tells whether a card was read.
                data_ID = new byte[2];
                return false;
            }
        }

        /// <summary>
        /// ID卡标准读取
        /// </summary>
        /// <returns>返回得到的卡号</returns>
        public static bool ReadIDCard(ref byte[] data_ID)
        {
            byte[] data = new byte[255];
            int status = 0;

            // Mode 0 uses the same length-prefixed reply layout as ReadHiTag, but with a 255-byte
            // buffer.
            status = EM125k_read(0, data);
            if (status == 0)
            {
                data_ID = new byte[data[0]];
                for (int i = 0; i < data_ID.Length; i++)
                {
                    data_ID[i] = data[i + 1];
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
        ///  以模式1读取卡号
        /// </summary>
        /// <param name="data_ID">返回得到的卡号</param>
        /// <returns></returns>
        public static bool ReadIDCard_FHX(ref byte[] data_ID)
        {
            byte[] data = new byte[255];
            int status = 0;

            // This differs from ReadIDCard only in the mode number. readAnimalTags_FDX uses the
            // same mode 1 but decodes fixed offsets instead of a length prefix.
            status = EM125k_read(1, data);
            if (status == 0)
            {
                data_ID = new byte[data[0]];
                for (int i = 0; i < data_ID.Length; i++)
                {
                    data_ID[i] = data[i + 1];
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
        /// 读取FDX动物标签
        /// </summary>
        /// <param name="animalCardInfo"></param>
        /// <returns></returns>
        public static bool readAnimalTags_FDX(ref animalCard animalCardInfo)
        {
            byte[] data = new byte[255];
            int status = 0;
            status = EM125k_read(1, data);
            if (status == 0)
            {
                // Byte 0 is skipped here, and the fields are read from fixed positions whatever
                // its value is.
                byte[] 国家身份识别码 = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    国家身份识别码[i] = data[i + 1];
                }
                // BitConverter uses the machine's byte order, so on a little-endian device data[1]
                // becomes the least significant byte.
                animalCardInfo.NationalID = BitConverter.ToUInt64(国家身份识别码, 0);

                byte[] 国家代码 = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    国家代码[i] = data[i + 9];
                }
                // The 16-bit result is widened into an int field. For example, bytes 0x9C then
                // 0x03 give 924 on a little-endian device, while a second byte of 0x80 or more
                // gives a negative value.
                animalCardInfo.CountryID = BitConverter.ToInt16(国家代码, 0);


                byte[] 保留数据 = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    保留数据[i] = data[i + 11];
                }
                animalCardInfo.Reserved = BitConverter.ToInt16(保留数据, 0);
                return true;
            }
            else
            {
                // On failure the struct passed by ref is not touched, so it keeps whatever values
                // it held before the call.
                return false;
            }
        }
        /// <summary>
        /// This reads with mode 2 and decodes the same fixed layout as readAnimalTags_FDX: an
        /// 8-byte ID at offset 1, then two 2-byte fields at offsets 9 and 11.
        /// </summary>
        public static bool readAnimalTags_HDX(ref animalCard animalCardInfo)
        {
            byte[] data = new byte[255];
            int status = 0;
            status = EM125k_read(2, data);
            if (status == 0)
            {
                byte[] 国家身份识别码 = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    国家身份识别码[i] = data[i + 1];
                }
                animalCardInfo.NationalID = BitConverter.ToUInt64(国家身份识别码, 0);

                byte[] 国家代码 = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    国家代码[i] = data[i + 9];
                }
                animalCardInfo.CountryID = BitConverter.ToInt16(国家代码, 0);


                byte[] 保留数据 = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    保留数据[i] = data[i + 11];
                }
                animalCardInfo.Reserved = BitConverter.ToInt16(保留数据, 0);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The animal readers fill this struct field by field. Neither reader writes DataBlock or
        /// AnimalFlag, so those two fields keep whatever the caller set.
        /// </summary>
        public struct animalCard
        {
            /// <summary>
            /// 国家身份识别码
            /// </summary>
            public UInt64 NationalID;
            /// <summary>
            /// 国家代码
            /// </summary>
            public int CountryID;
            /// <summary>
            /// 保留
            /// </summary>
            public int Reserved;

            public int DataBlock;
            public int AnimalFlag;
        }
    }
}
