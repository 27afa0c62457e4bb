namespace DorvaTor.ControlLib.Properties
{
    using System.ComponentModel;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager _resMgr;

        internal Resources()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if ((_resMgr == null))
                {
                    _resMgr = new ResourceManager("DorvaTor.ControlLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resMgr;
            }
        }

        internal static System.Drawing.Bitmap Ask { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Ask"); } }
        internal static System.Drawing.Bitmap Success { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Success"); } }
        internal static System.Drawing.Bitmap Error { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Error"); } }
        internal static System.Drawing.Bitmap Msg { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Msg"); } }
        internal static System.Drawing.Bitmap Warn { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Warn"); } }
        internal static byte[] Question { get { return (byte[])ResourceManager.GetObject("Question"); } }
        internal static byte[] Error1 { get { return (byte[])ResourceManager.GetObject("Error1"); } }
        internal static byte[] Warning { get { return (byte[])ResourceManager.GetObject("Warning"); } }
        internal static byte[] Infomation { get { return (byte[])ResourceManager.GetObject("Infomation"); } }
    }
}
