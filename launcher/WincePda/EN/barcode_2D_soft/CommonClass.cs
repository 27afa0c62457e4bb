/*
 * Collects static helpers for the handheld. It plays the scan beep through the Windows CE
 * PlaySound API and writes, appends, reads and deletes text files using the device's default
 * encoding. It also creates a "File" folder beside the application folder and maps a registry
 * product type to a device model. Path and pdaDeviceType are shared static fields:
 * CreaterDirectory rewrites Path and GetSystemVersion sets pdaDeviceType, so code reading them
 * sees the values from the latest such call. The file helpers catch exceptions and report the
 * outcome as a bool.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace WincePda.EN.barcode_2D_soft
{
    public class CommonClass
    {

        /// <summary>
        /// Starts as the folder of the running assembly. CreaterDirectory overwrites it with the
        /// path of the "File" folder it creates.
        /// </summary>
        public static string Path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
     
        /// <summary>
        /// The path has no leading backslash; both the existence check and the native call use it
        /// exactly as written.
        /// </summary>
        private static string beepPath = @"windows\Barcodebeep.wav";

        public enum PDADeviceType
        {
            C5000, C3000, C2000, Unknown
        }
        /// <summary>
        /// Stays Unknown until GetSystemVersion is called.
        /// </summary>
        public static PDADeviceType pdaDeviceType = PDADeviceType.Unknown;

        /// <summary>
        /// 播放扫描提示音
        /// </summary>
        public static bool PlaySound()
        {
            try
            {
                // The bool from Sound.Play is not used, so true here only means that no exception
                // was thrown.
                Sound.Play();
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// 音频播放类
        /// </summary>
        public class Sound
        {
            /// <summary>
            /// The values match the Windows PlaySound flag bits and are combined with bitwise OR.
            /// </summary>
            private enum Flags
            {
                SND_SYNC = 0,
                SND_ASYNC = 1,
                SND_NODEFAULT = 2,
                SND_MEMORY = 4,
                SND_LOOP = 8,
                SND_NOSTOP = 0X10,
                SND_NOWAIT = 0X00002000,
                SND_ALIAS = 0X00010000,
                SND_ALIAS_ID = 0X00110000,
                SND_FILENAME = 0X00020000,
                SND_RESOURCE = 0X00040004
            }

            /// <summary>
            /// The same native entry point is declared twice so it can take either a file name or a
            /// byte buffer as its first argument.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
            private static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);

            [System.Runtime.InteropServices.DllImport("CoreDll.DLL", EntryPoint = "PlaySound", SetLastError = true)]
            private static extern int WCE_PlaySoundBytes(byte[] szSound, IntPtr hMod, int flags);

            /// <summary>
            /// 播放路径为windows\Barcodebeep.wav 的声音文件
            /// </summary>
            public static bool Play()
            {
                try
                {
                    if (File.Exists(beepPath))
                    {
                        // SND_FILENAME|SND_ASYNC makes the call return immediately while the sound
                        // plays. The native return value is ignored, so true only means the file
                        // existed.
                        WCE_PlaySound(beepPath, IntPtr.Zero,
                            (int)(Flags.SND_FILENAME | Flags.SND_ASYNC));
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            // SND_ASYNC plays on after the call returns: the buffer stays pinned until the next sound replaces it
            private static GCHandle playing;

            /// <summary>
            /// 播放流中的声音数据
            /// </summary>
            public static void Play(Stream stream)
            {
                // The buffer is sized to the whole stream, and SND_MEMORY tells PlaySound that it
                // holds a complete WAV image rather than a file name.
                Byte[] btResource = new Byte[stream.Length];
                stream.Read(btResource, 0, (int)stream.Length);
                GCHandle previous = playing;
                playing = GCHandle.Alloc(btResource, GCHandleType.Pinned);
                WCE_PlaySoundBytes(btResource, IntPtr.Zero, (int)(Flags.SND_MEMORY | Flags.SND_ASYNC));
                if (previous.IsAllocated) previous.Free();
            }

            /// <summary>
            /// 播放扫描提示音 times 次
            /// </summary>
            public static bool Play(int times)
            {
                bool ok = true;
                for (int i = 0; i < times; i++)
                    ok = Play() && ok;
                return ok;
            }

        }

        /// <summary>
        /// 保存内容到文件(成功返回True，失败返回False)
        /// </summary>
        /// <param name="filepath">需要保存的文件路径(例如@\Storage\a.txt)</param>
        /// <param name="contentStr">保存的内容</param>
        /// <returns>成功返回True，失败返回False</returns>
        public static bool SaveFile(String filepath,List<String> contentStr)
        {
            try
            {

                // FileMode.Create truncates any existing file. Each list item becomes one line,
                // and an empty list leaves an empty file.
                using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    for (int i = 0; i < contentStr.Count; i++)
                    {
                        sw.WriteLine(contentStr[i]);
                    }
                    sw.Close();
                    fs.Close();
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// 增加备注内容保存到Note.txt文件中
        /// </summary>
        /// <param name="filePath">路径（包括文件）</param>
        /// <param name="conternStr">内容</param>
        /// <returns></returns>
        public static bool Add_New_Note(String filePath, String conternStr)
        {
            try
            {
                // Append creates the file if it is missing. The text is written exactly as given
                // with no newline added, so callers must include their own separators.
                using (FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);

                    sw.Write(conternStr);
                    sw.Close();
                    fs.Close();
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// 删除某文件
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool deleteFile(String filepath)
        {
            try
            {
                // A file that is already absent still counts as success.
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        /// <summary>
        /// 读取以某路径为文本中的内容(成功返回True，失败返回False)
        /// </summary>
        /// <param name="filepath">文件路径(例如@\Storage\a.txt)</param>
        /// <param name="fileContent">返回的文件内容</param>
        /// <returns>成功返回True，失败返回False</returns>
        public static bool ReadFile(String filepath, ref List<String> fileContent)
        {
            try
            {
                // When the file is missing, fileContent is left untouched; otherwise it is
                // replaced by a new list holding one entry per line.
                if (!File.Exists(filepath))//文件不存在
                {
                    return false;
                }

                fileContent = new List<string>();
                using (StreamReader sr = new StreamReader(filepath, Encoding.Default))
                {
                    while (!sr.EndOfStream)
                    {
                        fileContent.Add(sr.ReadLine());
                    }
                    sr.Close();
                }
                return true;
            }
            catch (Exception)
            { return false; }
        }

        public static bool CreaterDirectory(string directoryPath)
        {
            try
            {
                // The last path segment is dropped, so the folder is created beside the
                // application folder: "\Program Files\App" becomes "\Program Files\File". A second
                // call yields the same path again. Path keeps the new value afterwards.
                Path = Path.Replace("\\", "/");
                string[] PathArr = Path.Split(new char[] { '/' });
                Path = "";
                for (int i = 0; i < PathArr.Length - 1; i++)
                {
                    Path += PathArr[i] + "\\";
                }
                Path += "File";
                if (!Directory.Exists(Path))
                    Directory.CreateDirectory(Path);
                return true;
            }
            catch
            { return false; }
        }

        public static PDADeviceType GetSystemVersion()
        {
            // A missing value gives "C5", and a missing key makes GetValue return null. Both
            // cases, like any unrecognised text, fall through to C5000.
            string productType = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5");
            if (productType == "C3")
                pdaDeviceType = PDADeviceType.C3000;
            else if (productType == "C2")
                pdaDeviceType = PDADeviceType.C2000;
            else
                pdaDeviceType = PDADeviceType.C5000;

            return pdaDeviceType;
        }

        public static PDADeviceType GetPDADeviceType()
        {
            return GetSystemVersion();
        }

        #region 二维软解码
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Init();
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Select_ScanMode();
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Deinit();
        /// <summary>
        /// 扫描条码: buf 前两位为条码类型, readSize[0] 为读到的字节数(含前两位)
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_Scan(UInt32 timeoutMs, byte[] buf, int size, UInt32[] readSize);
        /// <summary>
        /// 条码类型开关: cmd 为类型编号(4字节,低位在前), 1, 开(1)/关(0)
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        public static extern bool SoftDecoding_BarcodeType_OnOff(byte[] cmd, int len);

        public static bool EnableCodeType(int codeType)
        {
            return EnableCodeType(codeType, 1);
        }

        public static bool DisableCodeType(int codeType)
        {
            return EnableCodeType(codeType, 0);
        }

        public static bool EnableCodeType(int codeType, int value)
        {
            byte[] cmd = new byte[6];
            BitConverter.GetBytes(codeType).CopyTo(cmd, 0);
            cmd[4] = 1;
            cmd[5] = (byte)value;
            return SoftDecoding_BarcodeType_OnOff(cmd, cmd.Length);
        }

        /// <summary>
        /// 初始化后解码器默认打开的条码类型(名称, 编号)
        /// </summary>
        public static string[,] defaulEnableCodeType = new string[,]
        {
            {"Code 39","0"},
            {"UPC-A","1"},
            {"UPC-E","2"},
            {"EAN-13","3"},
            {"EAN-8","4"},
            {"Interleaved 2 of 5","6"},
            {"Code 128","8"},
            {"PDF417","15"},
            {"Data Matrix","292"},
            {"QR Code","293"},
            {"MaxiCode","294"},
            {"Aztec","574"}
        };
        #endregion

        /// <summary>
        /// 限定codetyp逻辑
        /// </summary>
        public static string[,,] strCodeType = new string[,,]
    {
         {{"Code 93","9","0"}},
         {{"Code 11","10","0"}} ,
         {{"Chinese 2 of 5", "408","0"}},
         {{"Codabar","7","0"}},
         {{"Composite CC-A/B","342","0"}},
         {{"Composite CC-C", "341","0"}},
         {{"Composite TLC-39", "371","0"}},
         {{"Code 128 Emulation", "123","0"}},
         {{"Discrete 2 of 5", "5","0"}},
         {{"ISSN EAN","617","0"}},
         {{"Korean 3 of 5", "581","0"}} ,
         {{"MSI", "11","0"}},
         {{"Matrix 2 of 5", "618","0"}},
         {{"MicroPDF417","227","0"}},
         {{"UPC-E1","12","0"}},
         {{"USPS 4CB/One Code/Intelligent Mail","592","0"}} ,
         {{"UPU FICS Postal", "611","0"}}
    };
    }
}
