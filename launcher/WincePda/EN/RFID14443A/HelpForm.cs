/*
 * Shows fixed, read-only, scrollable help text that fills the whole window.
 */
using System.Windows.Forms;

namespace WincePda.EN.RFID14443A
{
    /// <summary>
    /// ISO14443A各界面(测试、S50/S70 Mifare One、UltraLight)的使用帮助
    /// </summary>
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }
    }
}
