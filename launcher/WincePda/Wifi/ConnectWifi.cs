/*
 * Wraps native device calls for the wireless module, backlight and touch screen, and adds a small
 * INI reader and writer that works on plain text. The two connect methods hand an SSID and key to
 * the native driver, block for twelve seconds, then judge success by counting the addresses DNS
 * returns for this host. The config variant first pulls the SSID and key through GetINI. GetINI
 * and PutINI both go through INICommon, which reads the whole file, finds the section and key line
 * by line, and then rewrites or appends to the file through WriteArray and AppendToFile. Every
 * member is static, so no state is kept between calls beyond the files and registry values they
 * touch.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Threading;
namespace WincePda.Wifi
{
    public class ConnectWifi
    {
        [DllImport("DeviceAPI.dll")]
        private static extern int GetBackLightLevel();

        [DllImport("DeviceAPI.dll")]
        private static extern bool SetBackLightLevel(int iLevel);

        [DllImport("WIFIDll.dll")]
        private static extern void AddConnSSID(string ssid, bool badhoc, int nsidMode, int ulprivacy, string key);

        /// <summary>
        /// 打开Wifi模块
        /// </summary>
        /// <returns></returns>
        [DllImport("DeviceAPI.dll", EntryPoint = "WifiOn")]
        public static extern bool DorvatorOpenWIFIMoudle();
        /// <summary>
        /// 关闭Wifi模块
        /// </summary>
        /// <returns></returns>
        [DllImport("DeviceAPI.dll", EntryPoint = "WifiOff")]
        public static extern bool DorvatorCloseWIFIMoudle();
        //获取信号强度
        [DllImport("DeviceAPI.dll", EntryPoint = "WifiGet_signal")]
        public static extern int DorvatorGetWifiStrength();
        //屏幕解锁
        [DllImport("DeviceAPI.dll")]
        private static extern bool touch_screen_enable();
        //屏幕锁定
        [DllImport("DeviceAPI.dll")]
        private static extern bool touch_screen_disable();

        /// <summary>
        /// 加亮度
        /// </summary>
        public static void DorvatorAddBacklight()
        {
            // The level is only changed inside the 1..10 band: 5 becomes 6, while 10 or any value
            // outside the band is left as it is.
            int piLevel = ConnectWifi.GetBackLightLevel(); //获取背光灯
            // The upper bound is exclusive here so the increment can never push the level past 10.
            if (piLevel >= 1 && piLevel < 10)
            {
                piLevel++;
                ConnectWifi.SetBackLightLevel(piLevel); //设置背光灯
            }
        }

        /// <summary>
        /// 减亮度
        /// </summary>
        public static void DorvatorSubBacklight()
        {
            int piLevel = ConnectWifi.GetBackLightLevel(); //获取背光灯
            // Mirrors the brighten check, with the lower bound exclusive: 2 becomes 1, and 1 stays
            // 1, so the level never drops below 1.
            if (piLevel > 1 && piLevel <= 10)
            {
                piLevel--;
                ConnectWifi.SetBackLightLevel(piLevel); //设置背光灯
            }
        }

        /// <summary>
        /// 根据配置文件连接Wifi
        /// </summary>
        /// <returns>-1连接失败；1连接成功</returns>
        public static int DorvatorConnectWifiByConfig(string INIPath)
        {
            try
            {
                // Both defaults are empty, so a missing entry makes the method return -1. GetINI
                // also appends the missing section or key to the file with an empty value as a
                // side effect.
                string _ssid = GetINI("SSID", "nSSID", "", INIPath);
                string _key = GetINI("WEPkeys/PSKS", "WepKey", "", INIPath);
                if (string.IsNullOrEmpty(_ssid) || string.IsNullOrEmpty(_key))
                { return -1; }
                // Uses the same fixed arguments as DorvatorConnectWifi, so both paths set up the
                // link identically.
                AddConnSSID(_ssid, false, 4, 7, _key);
                // Blocks the calling thread for 12000 ms before checking the result; called from
                // the UI thread, this freezes the form for that long.
                System.Threading.Thread.Sleep(12000);
                string _hostName = Dns.GetHostName();
                IPHostEntry myEntry = System.Net.Dns.GetHostEntry(_hostName);
                IPAddress[] _ipadd = myEntry.AddressList;
                // Success needs more than one address in the host entry; exactly one address
                // counts as failure. Any exception, including from DNS, ends in -1 through the
                // catch.
                if (_ipadd.Length > 1)
                {
                    return 1;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 根据参数连接Wifi
        /// </summary>
        /// <returns>-1连接失败；1连接成功</returns>
        public static int DorvatorConnectWifi(string ssid, string key)
        {
            try
            {
                // Both values must be non-empty; otherwise nothing is sent to the driver.
                if (string.IsNullOrEmpty(ssid) || string.IsNullOrEmpty(key))
                { return -1; }
                AddConnSSID(ssid, false, 4, 7, key);
                System.Threading.Thread.Sleep(12000);
                string _hostName = Dns.GetHostName();
                IPHostEntry myEntry = System.Net.Dns.GetHostEntry(_hostName);
                IPAddress[] _ipadd = myEntry.AddressList;
                if (_ipadd.Length > 1)
                {
                    return 1;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }           

        /// <summary>
        /// 是否掉线自动查询并重新连接无线网络(-12秒)
        /// </summary>
        /// <param name="flag"></param>
        public static void SysWifi(int flag)
        {
            try
            {
                //enabled注册表
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Drivers\BuiltIn\Ethman\Popup", true);
                // The flag is stored as a DWORD. If the key does not exist, OpenSubKey returns
                // null and the resulting exception is swallowed, leaving the registry unchanged.
                key.SetValue("Popup", flag, RegistryValueKind.DWord);
                key.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Get，用来读取ini文件
        /// </summary>
        /// <param name="section">要读取的段落名称</param>
        /// <param name="key">要读取的键</param>
        /// <param name="def">读取出错时返回的缺省值</param>
        /// <param name="strFilePath">文件路径</param>
        /// <returns></returns>
        public static string GetINI(string strSection, string strKey, string strDefault, string strFilePath)
        {
            // The default is also written into the file when the section or key is missing, or
            // when the key has an empty value.
            return INICommon(true, strSection, strKey, strDefault, strFilePath);
        }

        /// <summary>
        /// 功能：用于写入ini的函数
        /// </summary>
        /// <param name="section">要写入的段落名称</param>
        /// <param name="key">要写入的键</param>
        /// <param name="value">写入的值</param>
        /// <param name="strFilePath">文件路径</param>
        public static void PutINI(string strSection, string strKey, string strValue, string strFilePath)
        {
            // The value travels through the Default parameter of INICommon, which in write mode is
            // the text placed after "=".
            INICommon(false, strSection, strKey, strValue, strFilePath);
        }

        /// <summary>
        /// The pattern is a regular expression; the caller passes the literal "\r\n", which holds
        /// no special characters.
        /// </summary>
        private static string[] Split(string input, string pattern)
        {
            return System.Text.RegularExpressions.Regex.Split(input, pattern);
        }

        private static void AppendToFile(string strPath, string strContent)
        {
            // FileMode.Append creates the file if it is missing and opens it at the end.
            // Encoding.Default matches the reader in INICommon, so text read back decodes the same
            // way.
            FileStream _fs = new FileStream(strPath, FileMode.Append);
            StreamWriter _sw = new StreamWriter(_fs, System.Text.Encoding.Default);
            _sw.BaseStream.Seek(0, SeekOrigin.End);
            _sw.WriteLine(strContent);
            _sw.Flush();
            _sw.Close();
            _fs.Close();
        }

        private static void WriteArray(string strPath, string[] strContent)
        {
            // FileMode.Create truncates the file, so it is rebuilt entirely from the array passed
            // in.
            FileStream _fs = new FileStream(strPath, FileMode.Create);
            StreamWriter _sw = new StreamWriter(_fs, System.Text.Encoding.Default);
            _sw.BaseStream.Seek(0, SeekOrigin.Begin);
            for (int i = 0; i < strContent.Length; ++i)
            {
                // Blank lines are dropped, so a rewrite never adds one.
                if (strContent[i].Trim() == "")
                {
                    continue;
                }
                // Every line is written trimmed, so the indentation of the original file is lost.
                // A line carrying an embedded "\r\n" is written as two lines.
                _sw.WriteLine(strContent[i].Trim());
            }
            _sw.Flush();
            _sw.Close();
            _fs.Close();
        }

        /// <summary>
        /// In read mode, Default is the fallback value. In write mode, it carries the value to
        /// store, so returning Default after a write returns what was written.
        /// </summary>
        private static string INICommon(bool isRead, string ApplicationName, string KeyName, string Default, string FileName)
        {
            string SectionName = "[" + ApplicationName + "]";
            string _File;
            try
            {
                // A missing file is created empty so that the read below succeeds and the section
                // gets appended. Any I/O failure returns Default without touching the file.
                if (!File.Exists(FileName))
                {
                    FileStream _fs = File.Create(FileName);
                    _fs.Close();
                }
                StreamReader _sr = new StreamReader(FileName, System.Text.Encoding.Default);
                _File = _sr.ReadToEnd();
                _sr.Close();
            }
            catch (Exception)
            {
                return Default;
            }

            // Splits only on CRLF, so a file that uses bare LF line endings is seen as one long
            // line.
            string[] _Line = Split(_File, "\r\n");
            string _Trim;
            int i;
            for (i = 0; i < _Line.Length; ++i)
            {
                _Trim = _Line[i].Trim();
                if (0 == _Trim.Length)
                {
                    continue;
                }
                // The header must match exactly after trimming: "[SSID]" matches, while "[ SSID ]"
                // or a different letter case does not.
                if ('[' == _Trim[0] && SectionName == _Trim)//找到section位置
                {
                    break;
                }
            }
            if (!(i < _Line.Length))//没找到
            {
                // When the section is missing, a new header with KeyName=Default is appended after
                // a blank line. In read mode this records the fallback, so the next read finds it.
                AppendToFile(FileName, "\r\n" + SectionName + "\r\n" + KeyName + "=" + Default);
                return Default;
            }
            // i now points at the first line after the header, and _Start keeps that position as
            // the place to insert a new key.
            ++i;
            int _Start = i;
            string[] _Sp;
            for (; i < _Line.Length; ++i)
            {
                _Trim = _Line[i].Trim();
                if (0 == _Trim.Length)
                {
                    continue;
                }
                if (';' == _Trim[0])//注释行，跳过
                {
                    continue;
                }
                // A new header ends the search, so a key found only in a later section is not
                // matched.
                if ('[' == _Trim[0])//找到下一个section，还没找到
                {
                    break;
                }
                // Only the first "=" splits, so a value may hold more: "k=a=b" has the value "a=b".
                // Lines with no "=" are not treated as pairs.
                _Sp = _Trim.Split(new char[] { '=' }, 2);
                if (null == _Sp || _Sp.Length != 2)//内容为空或者不是key/value对，跳过
                {
                    continue;
                }
                if (_Sp[0].Trim() == KeyName)//找到Key
                {
                    if (isRead)//read
                    {
                        // When the key exists but has no value, a read stores the default in the
                        // file and returns it; for example, "WepKey=" with default "x" becomes
                        // "WepKey=x".
                        if (0 == _Sp[1].Trim().Length)
                        {
                            _Line[i] = _Sp[0].Trim() + "=" + Default;
                            WriteArray(FileName, _Line);
                            return Default;
                        }
                        return _Sp[1].Trim();//找到key,返回value
                    }
                    else
                    {
                        // A write replaces the whole line with the trimmed key, "=" and the new
                        // value.
                        _Line[i] = _Sp[0].Trim() + "=" + Default;
                        WriteArray(FileName, _Line);
                        return Default;
                    }
                }
            }
            // When the key is not in the section, "\r\nKey=Value" is joined onto the first line
            // after the header, so WriteArray places the new pair just below it. For example,
            // "a=1" becomes the lines "a=1" and "b=2". A header on the last line, with no line
            // break after it, first gets a line to join onto.
            if (_Start == _Line.Length) Array.Resize(ref _Line, _Start + 1);
            _Line[_Start] = _Line[_Start] + "\r\n" + KeyName + "=" + Default;//不存在部分末尾插入，找到返回找到的
            WriteArray(FileName, _Line);
            return Default;

        }

        /// <summary>
        /// 获取Wifi Mac， 格式为不带"-"的十六进制字符串
        /// </summary>
        /// <returns></returns>
        public static string DorvatorGetDeviceID()
        {
            try
            {
                // Reads the adapter address from the registry and strips the dashes, so
                // "AA-BB-CC-DD-EE-FF" becomes "AABBCCDDEEFF". A missing key or value throws and
                // yields an empty string.
                RegistryKey xReg = Registry.LocalMachine.OpenSubKey(@"Comm\WiFiMacAddress");
                string _mac = xReg.GetValue("value").ToString().Replace("-", "");
                xReg.Close();
                return _mac;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// timenum is in seconds. The calling thread sleeps timenum*1000 ms, for example 3 sleeps
        /// 3000 ms, and then touch input is disabled. A value of 0 returns false at once without
        /// locking.
        /// </summary>
        public static bool DorvatorStartScreenLock(uint timenum)
        {
            if (timenum == 0)
            {
                return false;
            }
            else
                Thread.Sleep((int)timenum * 1000);
            if (touch_screen_disable())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 停止锁屏
        /// </summary>
        /// <returns></returns>
        public static bool DorvatorSTopScreenLock()
        {
            // Re-enables touch input, undoing DorvatorStartScreenLock; the result mirrors the
            // native call.
            if (touch_screen_enable())
            {
                return true;
            }
            else
            {
                return false;
            }
        }  
    }
}
