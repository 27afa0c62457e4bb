/*
 * Wraps the reader's native ISO 14443A routines in static helpers that turn hex strings into block
 * or page bytes, find a card and its type, check a sector key, and read or write Mifare blocks and
 * Ultralight pages. Each native call fills a byte buffer the wrapper allocates, and the wrapper
 * then copies the useful bytes out of it. InitModule opens the module and freeMode releases it.
 * VerifySector, M1_WriteData and M1_ReadData share one sector-to-first-block mapping, so a sector
 * number that was authenticated addresses the same blocks when it is read or written.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.EN.auto.ISO14443A
{
    public class RFID_14443A
    {

        const int ISO14443A = 0;
        /// <summary>
        /// Each native routine exchanges data through byte arrays sized by the caller; the wrappers
        /// below count an int return of 0 as success and any other value as failure.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        static extern bool RF_ISO14443A_init();

        [DllImport("DeviceAPI.dll")]
        static extern bool RF_ISO14443A_free();

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_request_Ex(int iMode, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_authentication(int iMode, int iBlock, byte[] pszKey, int iLenKey);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_read(int iBlock, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_write(int iBlock, byte[] pszData, int iLenData);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_initval(int iBlock, int iValue);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_increment(int iBlockValue, int iBlockResult, int iValue);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_decrement(int iBlockValue, int iBlockResult, int iValue);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_readval(int iBlock, byte[] pszValue);


        [DllImport("DeviceAPI.dll")]
        static extern int RF_ModeSwitch(int iMode);

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_halt();

        [DllImport("DeviceAPI.dll")]
        static extern int RF_ISO14443A_ul_write(int iBlock, byte[] pszData, int iLenData);

        /// <summary>
        /// 密钥类型
        /// </summary>
        public enum KeyType
        {
            /// <summary>
            /// TYPE A类型密钥
            /// </summary>
            TypeA = 0,

            /// <summary>
            /// TYPE B类型密钥
            /// </summary>
            TypeB = 1
        };

        /// <summary>
        /// 卡类型
        /// </summary>
        public enum tagType
        {
            /// <summary>
            /// Ultralight卡
            /// </summary>
            Ultra_light = 0,
            /// <summary>
            /// S50卡
            /// </summary>
            S50 = 1,
            /// <summary>
            /// S70卡
            /// </summary>
            S70 = 2,
            /// <summary>
            /// CPU卡
            /// </summary>
            Mifare_DESFire = 3,
            /// <summary>
            /// CPU卡
            /// </summary>
            Mifare_Pro = 4,
            /// <summary>
            /// CPU卡
            /// </summary>
            Mifare_ProX = 5,
            /// <summary>
            /// CPU卡
            /// </summary>
            Mifare_plus = 6,
            /// <summary>
            /// 未知卡
            /// </summary>
            Unknow = 7
        }

        /// <summary>
        /// 初始化模块
        /// </summary>
        public static bool InitModule()
        {
            
            bool flag =RF_ISO14443A_init();
            // The reader is switched to mode 0 after init; its return value is not used, so only
            // the init result decides what InitModule returns.
            RF_ModeSwitch(ISO14443A);
            return flag;
        }
       
        /// <summary>
        /// 释放模块
        /// </summary>
        public static bool freeMode()
        {
            return RF_ISO14443A_free() ;
           
        }
        /// <summary>
        /// M1卡数据格式
        /// </summary>
        public static bool M1_GetBlockData(string dataToWrite, out byte[] data)
        {
            // Turns a hex string into exactly 16 bytes: longer input keeps its last 32 characters
            // and shorter input is left-padded with '0'; for example "ABC" becomes 29 zeros plus
            // "ABC", giving 14 zero bytes then 0x0A, 0xBC.
            try
            {
                data = new byte[16];
                string[] strs = new string[16];
                int length = dataToWrite.Length;
                if (length > 32)
                {
                    dataToWrite = dataToWrite.Substring(length - 32, 32);//取后16字节
                }
                if (length < 32)
                {
                    for (int i = length; i < 32; i++)
                    {
                        dataToWrite = "0" + dataToWrite;
                    }
                }
                for (int i = 0; i < 16; i++)
                {
                    strs[i] = dataToWrite.Substring(2 * i, 2);
                    // A pair that is not hex throws a FormatException, and a null string throws on
                    // its Length; both reach the catch below.
                    data[i] = Convert.ToByte(strs[i], 16);
                }
                return true;
            }
            catch (Exception ex)
            {
                // On failure the out value is a 4-byte zero array, not 16 bytes, so callers must
                // check the return value before using data.
                data = new byte[4];
                return false;
            }
        }

        /// <summary>
        /// 获取UID
        /// </summary>
        public static bool GetID(ref byte[] UID)
        {
            // As used here, byte 3 of the reply holds the UID length and the UID bytes start at
            // byte 4.
            byte[] buffer = new byte[20];
            int iResult = RF_ISO14443A_request_Ex(0x01, buffer);
            if (iResult == 0)
            {//成功
                UID = new byte[buffer[3]];
                for (int i = 0; i < UID.Length; i++)
                {
                    UID[i] = buffer[i + 4];
                }
                return true;
            }
            else
            {//失败
                // On failure a one-byte array is handed back, never null.
                UID = new byte[1];
                return false;
            }
        }
        /// <summary>
        /// 获取UID，并返回卡类型
        /// </summary>
        public static bool GetTagID(ref byte[] UID, ref tagType type)
        {
            byte[] buffer = new byte[20];
            int iResult = RF_ISO14443A_request_Ex(0x01, buffer);
            if (iResult == 0)
            {//成功
                byte length = buffer[3];
                // A zero length returns false before UID or type is assigned, so both keep the
                // caller's values; a length over 9 returns false after UID has already been
                // replaced.
                if (length == 0)
                    return false;
                UID = new byte[buffer[3]];
                if (UID.Length > 9)
                    return false;
                for (int i = 0; i < UID.Length; i++)
                {
                    UID[i] = buffer[i + 4];
                }
                // The card type is picked from the pair buffer[1], buffer[2], and only the pair
                // 0x44, 0x00 looks at one more byte; for example 0x04, 0x00 gives S50 and 0x04,
                // 0x03 gives Mifare_ProX, while an unmatched pair gives Unknow and still returns
                // true.
                if (buffer[1] == 0x44 && buffer[2] == 0x00)
                {
                    // The byte checked is the one at the index stored in buffer[0]; 0x00 there
                    // means Ultra_light and any other value Mifare_plus.
                    byte SAK = buffer[buffer[0]];
                    if (SAK == 0x00)
                    {
                        type = tagType.Ultra_light;
                    }
                    else
                    {
                        type = tagType.Mifare_plus;
                    }
                }
                else if (buffer[1] == 0x04 && buffer[2] == 0x00)
                {
                    type = tagType.S50;
                }
                else if (buffer[1] == 0x02 && buffer[2] == 0x00)
                {
                    type = tagType.S70;
                }
                else if (buffer[1] == 0x44 && buffer[2] == 0x03)
                {
                    type = tagType.Mifare_DESFire;
                }
                else if (buffer[1] == 0x08 && buffer[2] == 0x00)
                {
                    type = tagType.Mifare_Pro;
                }
                else if (buffer[1] == 0x04 && buffer[2] == 0x03)
                {
                    type = tagType.Mifare_ProX;
                }
                else
                {

                    type = tagType.Unknow;
                }
               
                return true;
            }
            else
            {//失败
                UID = new byte[1];
                type = tagType.Unknow;
                return false;
            }
        }

        /// <summary>
        /// 验证扇区密码
        /// </summary>
        public static bool VerifySector(int sector, string key, KeyType keyType)
        {
            // Sectors 32 to 39 start at block 0x80 and lie 16 blocks apart, all others lie 4
            // apart: sector 33 gives 128 + 16 = 144, and sector 5 gives 20.
            int Block = 0;
            if (sector > 31 && sector < 40)
            {
                Block = 0x80 + (sector - 32) * 16;
            }
            else
                Block = sector * 4;
            byte[] buffer = new byte[6];
            try
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                   
                    
                    // The key is read as at most six hex pairs; a short key stops early and leaves
                    // the remaining bytes 0, and an odd trailing character is ignored, so "FFFF"
                    // gives FF FF 00 00 00 00.
                    if (2 * i + 2 > key.Length)
                    {
                        break;
                    }
                    buffer[i] = System.Convert.ToByte(key.Substring(2 * i, 2), 16);
                }
            }
            catch (Exception ex)
            {
                // A key that is not hex, or a null key, returns false without calling the reader.
                return false;
            }
            // The KeyType value (0 or 1) goes to the reader directly as the mode, and the key
            // length passed is always 6.
            int iReturn = RF_ISO14443A_authentication((int)keyType, Block, buffer, 6);
            if (iReturn == 0)
            {//成功
                return true;
            }
            return false;
        }

        /// <summary>
        /// 写数据
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="block"></param>
        /// <param name="dataW"></param>
        public static bool M1_WriteData(int sector, int block, byte[] dataW)
        {
            if (sector < 0 || sector > 39)
            {
                return false;
            }
            int Block = 0;
            // Data is cut to 16 bytes or zero-padded to 16, so writing 4 bytes sends those 4
            // followed by 12 zeros.
            int length = dataW.Length > 16 ? 16 : dataW.Length;
            byte[] data = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                data[i] = 0x00;
            }
            for (int i = 0; i < length; i++)
            {
                data[i] = dataW[i];
            }
            if (sector > 31 && sector < 40)
            {
                Block = 0x80 + (sector - 32) * 16;
            }
            else
            {
                Block = sector * 4;
            }
            // block is an offset added to the sector's first block and is not range-checked here;
            // sector 1, block 2 writes absolute block 6.
            int bResult = RF_ISO14443A_write(Block + block, data, data.Length);
            if (bResult == 0)
                return true;

            return false;
        }
        /// <summary>
        /// 读数据
        /// </summary>
        public static bool M1_ReadData(int sector, int block, ref byte[] dataInBlock)
        {
            if (sector < 0 || sector > 39)
            {
                return false;
            }
            int Block = 0;
            if (sector > 31 && sector < 40)
            {
                Block = 0x80 + (sector - 32) * 16;
            }
            else
            {
                Block = sector * 4;
            }
            byte[] buffer = new byte[20];
            // The same mapping as in VerifySector is applied, so the block read must lie in a
            // sector that was just authenticated.
            int bResult = RF_ISO14443A_read(Block + block, buffer);
            if (bResult == 0)
            {
                // buffer[0] holds the number of bytes returned, and the data follows from
                // buffer[1].
                dataInBlock = new byte[buffer[0]];
                for (int i = 0; i < dataInBlock.Length; i++)
                {
                    dataInBlock[i] = buffer[i + 1];
                }
                return true;
            }
            else
            {
                dataInBlock = new byte[1];
                return false;
            }
        }

        //超轻卡的读数
        public static bool readUltData(int nBlock, ref byte[] data)
        {
            try
            {
                byte[] buffer = new byte[20];
                // Ultralight pages are addressed by absolute number with no sector mapping; only
                // the four bytes after buffer[0] are kept.
                int iResult = RF_ISO14443A_read(nBlock, buffer);
                if (iResult == 0)
                {
                    data = new byte[4];
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = buffer[i + 1];
                    }
                    return true;
                }
                data = new byte[1];
                return false;

            }
            catch (Exception ex)
            {
                // On an exception data keeps whatever array the caller passed in.
                return false;
            }
        }
        //获得数据
        public static bool getUltData(string dataToWrite, out byte[] data)
        {
            // Works like M1_GetBlockData but for 8 hex characters: "1234567890" keeps "34567890"
            // and gives 0x34, 0x56, 0x78, 0x90, and "7" becomes "00000007", giving 00 00 00 07.
            try
            {
                data = new byte[4];
                string[] strs = { "00", "00", "00", "00" };
                int length = dataToWrite.Length;
                if (length > 8)
                {
                    dataToWrite = dataToWrite.Substring(length - 8, 8);//取后4字节
                }
                if (length < 8)
                {
                    for (int i = length; i < 8; i++)
                    {
                        dataToWrite = "0" + dataToWrite;
                    }
                }
                for (int i = 0; i < 4; i++)
                {
                    strs[i] = dataToWrite.Substring(2 * i, 2);
                    data[i] = Convert.ToByte(strs[i], 16);
                }
                return true;
            }
            catch (Exception ex)
            {
                // On bad hex the caller gets four zero bytes together with false.
                data = new byte[4];
                return false;
            }
        }

        //超轻卡的写数
        public static bool data_ul_write(int nBlock, byte[] data)
        {
            byte[] wdata = new byte[4];

            // Input is cut or zero-padded to one 4-byte page, so {0xAA} writes AA 00 00 00.
            int length = (4 > data.Length) ? data.Length : 4;
            for (int i = 0; i < length; i++)
            {
                wdata[i] = data[i];
            }
            // Pages are written with the Ultralight-specific native call, not the Mifare block
            // write.
            int iResult = RF_ISO14443A_ul_write(nBlock, wdata, wdata.Length);
            if (iResult == 0) return true;
            return false;
        }
    }
}
