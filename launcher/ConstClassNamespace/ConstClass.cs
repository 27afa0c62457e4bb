/*
 * Two separate numbering schemes: function IDs run 0 to 19 without gaps, and image IDs run 1 to
 * 11. They do not line up, so funGps is 6 while imgGps is 8, and a feature must be looked up in
 * the right list.
 */
namespace ConstClassNamespace
{
    /// <summary>
    /// Members are const, so callers embed their values at compile time and must be rebuilt if one
    /// changes.
    /// </summary>
    public static class ConstClass
    {
        //功能类表
        public const int funBarcode1D = 0;//1D条形码
        public const int funBarcode2D = 1;//2D条形码
        public const int funIso14443A = 2;//非接
        public const int funIso15693 = 3;//无源RFID
        public const int funIso125K = 4;//有源RFID
        public const int funGprs = 5;//GPRS
        public const int funGps = 6;//GPS
        public const int funWifi = 7;//wifi
        public const int funBluetooch = 8;//蓝牙
        public const int funKeyboard = 9;//键盘背光
        public const int funBacklight = 10;//屏幕背光
        public const int funPsam = 11;//PSAM
        public const int funShake = 12;//抖动
        public const int funSerial = 13;//串口
        public const int funCamera = 14;//摄像头
        public const int funSysInfo = 15;//系统信息
        public const int funPower = 16;//电池
        public const int funUpdate = 17;//升级
        public const int funUhf = 18;//UHF
        public const int funFinger = 19;//指纹
        
        //报表图片类表
        public const int imgBarcode1D = 1;//1D条形码
        public const int imgBarcode2D = 2;//2D条形码
        /// <summary>
        /// One image value covers RFID, while the function list has funIso14443A, funIso15693 and
        /// funIso125K.
        /// </summary>
        public const int imgRfid = 3;//RFID
        public const int imgKeyboard = 4;//键盘背光
        public const int imgBacklight = 5;//屏幕及键盘背光
        public const int imgCamera = 6;//摄像头
        public const int imgGprs = 7;//GPRS
        public const int imgGps = 8;//GPS
        public const int imgWifi = 9;//WIFI
        public const int imgBluetooth = 10;//蓝牙
        /// <summary>
        /// Functions such as PSAM, power and UHF have no image ID.
        /// </summary>
        public const int imgSerial = 11;//串口
      
   
        
    }
}
