/*
 * Shows a read-only help text whose title and seven lines are looked up by key in the language
 * group "Form15693", replacing the designer's resource text once the controls exist.
 */
using System.Windows.Forms;

namespace WincePda.EN.ISO15693
{
    using Common.DataCfg;

    public partial class FmHelp : Form
    {
        public FmHelp()
        {
            // InitializeComponent must run first, since it creates textBox1, which
            // SetControlsLanguage then writes into.
            InitializeComponent();
            SetControlsLanguage();
        }

        private void SetControlsLanguage()
        {
            // 窗体标题
            Text = langCom.GetInfo(LngRes.FormName);
            // 文本行
            textBox1.Text = langCom.GetInfo(LngRes.TEXT_LINE_1);
            textBox1.Text += "\r\n " + langCom.GetInfo(LngRes.TEXT_LINE_2);
            textBox1.Text += "\r\n " + langCom.GetInfo(LngRes.TEXT_LINE_3);
            textBox1.Text += "\r\n\r\n" + langCom.GetInfo(LngRes.TEXT_LINE_4);
            textBox1.Text += "\r\n " + langCom.GetInfo(LngRes.TEXT_LINE_5);
            textBox1.Text += "\r\n " + langCom.GetInfo(LngRes.TEXT_LINE_6);
            textBox1.Text += "\r\n " + langCom.GetInfo(LngRes.TEXT_LINE_7);
        }

        #region 语言常量(类LngRes)

        /// <summary>
        /// Keys passed to langCom; every lookup happens within group GROUP_THIS.
        /// </summary>
        class LngRes
        {
            const string GROUP_MainForm = "Form15693";
            public const string GROUP_THIS = GROUP_MainForm;

            /// <summary>窗体名称 </summary>
            public const string FormName = "H000";
            public const string TEXT_LINE_1 = "H001";
            public const string TEXT_LINE_2 = "H002";
            public const string TEXT_LINE_3 = "H003";
            public const string TEXT_LINE_4 = "H004";
            public const string TEXT_LINE_5 = "H005";
            public const string TEXT_LINE_6 = "H006";
            public const string TEXT_LINE_7 = "H007";
        }
        #endregion // 语言常量(类LngRes)

        /// <summary>
        /// Field initializers run before the constructor body, so langCom is ready when
        /// SetControlsLanguage runs.
        /// </summary>
        Chinese.LngCommon langCom = new Chinese.LngCommon(LngRes.GROUP_THIS);
        public static SettingCfgData cfg = new SettingCfgData();
    }
}
