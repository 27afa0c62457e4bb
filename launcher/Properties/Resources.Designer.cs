namespace C5000W_Test_DotNet.Properties
{
    using System.Reflection;
    using System.ComponentModel;
    using System.Resources;

    internal class Resources
    {
        private static System.Resources.ResourceManager _resMgr;
        private static System.Globalization.CultureInfo _resCulture;

        internal Resources()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((_resMgr == null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("C5000W_Test_DotNet.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }

        internal static System.Drawing.Bitmap pda
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pda", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap _1D
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_1D", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap _2D
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_2D", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap rfid
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("rfid", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap camera
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("camera", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap gprs
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gprs", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap gps
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gps", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap wifi
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wifi", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap bluetooth
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("bluetooth", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap serailport
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("serailport", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap uhf
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uhf", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap help
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap update
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("update", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap zhiwen
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("zhiwen", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap _2D_soft
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_2D_soft", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap usbmodeswitch
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("usbmodeswitch", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap backlight
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("backlight", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap psam
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("psam", _resCulture)));
            }
        }

        internal static System.Drawing.Bitmap link
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link", _resCulture)));
            }
        }
    }
}
