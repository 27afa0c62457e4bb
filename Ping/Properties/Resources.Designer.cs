namespace PingTest.Properties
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
                    _resMgr = new System.Resources.ResourceManager("PingTest.Properties.Resources", typeof(Resources).Assembly);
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
    }
}
