/*
 * Two tables of constants: string keys for device functions and integer image indices. Matching
 * names across the two classes are not guaranteed; keyboard and iPower, for example, have no image
 * entry.
 */
namespace CE_APP
{
    /// <summary>
    /// Every value here is a distinct string. Because they are const, code in other assemblies
    /// compiles the literal in, so a changed value needs those callers rebuilt.
    /// </summary>
    public class fm_function
    {
      
        public const string barcode_1D = "1D";
        public const string barcode_2D = "2D";
        /// <summary>
        /// This key differs from the "_2D_soft" section name that MainForm passes to
        /// UIInfo.GetControlName.
        /// </summary>
        public const string barcode_2Dsoft = "2D_soft";

        public const string iso14443A = "HF_14443A";
        public const string iso14443B = "HF_14443B";
        public const string iso15693 = "HF_15693";
        public const string iso125K = "LF";

        public const string gprsDemo = "GPRS";
        public const string gpsDemo = "GPS";

        public const string wifiDemo = "WIFI";
        public const string bluetooth = "BlueTooth";

        public const string keyboard = "Key";
        public const string backlight = "BackLight";
        public const string iPsam = "PSAM";
        public const string iComTest = "COM";
        public const string iCamera = "Camera";
        public const string USBModeSwitch = "USBModeSwitch";
        public const string NetWork = "NetWork";

        public const string HardWare = "HardWare";
        public const string SysInfo = "SysInfo";
        public const string iPower = "Power";

        public const string iUpdate = "update";

        public const string iUHF = "UHF";

        public const string iFinger = "zhiwen";

        public const string iHelp = "help";

        public const string addLink = "AddLink";
    }

    /// <summary>
    /// The values run without gaps from 0 to 20, each used once.
    /// </summary>
    public class fm_imageIndex
    {
        public const int imageSysInfo = 0;
        public const int image1D = 1;
        public const int image2D = 2;
        public const int imageRFID = 3;
        public const int imageCamera = 4;
        public const int imageGprs = 5;
        public const int imageGps = 6;
        public const int imageWifi = 7;
        public const int imageBluetooth = 8;
        public const int iCom = 9;
        public const int imageUHF = 10;
        public const int imageHelp = 11;
        public const int imageUpdate = 12;
        public const int iFingerprint = 13;
        public const int image2D_soft = 14;
        /// <summary>
        /// Shares its name with the string constant fm_function.USBModeSwitch, but it is a separate
        /// int in another class.
        /// </summary>
        public const int USBModeSwitch = 15;
        public const int imagebacklight = 16;
        public const int psam =17;
        public const int link = 18;
        public const int NetWork = 19;
        public const int HardWare = 20;
    }

}
