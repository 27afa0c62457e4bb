/*
 * Centres a form on the primary screen's working area; other screens are ignored.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorvaTor.ControlLib
{
    /// <summary>
    /// 控件辅助方法
    /// </summary>
    public class ControlUtility
    {
        /// <summary>
        /// 将窗体置于屏幕中央
        /// </summary>
        public static void SetControlCenterScreen(Form form)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Example: area width 240 and form width 200 give X = Left + 20.
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
        }
    }
}
