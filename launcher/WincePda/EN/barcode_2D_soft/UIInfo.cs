/*
 * Holds the English interface texts of the 2D soft decoding demo and its barcode-type form as rows
 * of module, form, key and text. GetControlName copies one form's rows into a shared dictionary,
 * and the ControlName indexer reads them back by key and form, so a form must be loaded before its
 * texts are read.
 */
using System.Collections.Generic;

namespace WincePda.EN.barcode_2D_soft
{
    /// <summary>
    /// 界面文字(英文): 模块, 窗体, 控件/消息名, 文字
    /// </summary>
    public class UIInfo
    {
        /// <summary>
        /// Each row has four columns: module, form, control or message key, and text.
        /// GetControlName matches on the first two columns.
        /// </summary>
        static readonly string[,] texts = new string[,]
        {
            {"_2D_soft", "Barcode2D_softDemo", "FormText", "2D Soft Decoding"},
            {"_2D_soft", "Barcode2D_softDemo", "lblformat", "Format:"},
            {"_2D_soft", "Barcode2D_softDemo", "btnCodeType", "Barcode Type"},
            {"_2D_soft", "Barcode2D_softDemo", "lblCount", "Scan sum:"},
            {"_2D_soft", "Barcode2D_softDemo", "lblSuccessCount", "Success sum:"},
            {"_2D_soft", "Barcode2D_softDemo", "chkScan", "Auto Scan"},
            {"_2D_soft", "Barcode2D_softDemo", "btnScan", "Scan"},
            {"_2D_soft", "Barcode2D_softDemo", "lblMode", "scan mode:"},
            {"_2D_soft", "Barcode2D_softDemo", "lblMode_1", "scan mode:single scan"},
            {"_2D_soft", "Barcode2D_softDemo", "lblMode_2", "scan mode:auto scan"},
            {"_2D_soft", "Barcode2D_softDemo", "MSG_1", "open auto to scan?"},
            {"_2D_soft", "Barcode2D_softDemo", "MSG_2", "tip"},
            {"_2D_soft", "Barcode2D_softDemo", "MSG_3", "Please record test information content."},
            {"_2D_soft", "Barcode2D_softDemo", "MSG_4", "Success sum:"},
            {"_2D_soft", "Barcode2D_softDemo", "MSG_5", "Scan sum:"},
            {"_2D_soft", "Barcode2D_softDemo", "MSG_6", "The 2D soft decoding module has been turned on again. Please restart the handheld and test again!"},
            {"_2D_soft", "CodeTypeForm", "FormText", "Barcode Type"},
            {"_2D_soft", "CodeTypeForm", "btnCancel", "Back"},
            {"_2D_soft", "CodeTypeForm", "btnOK", "OK"},
            {"_2D_soft", "CodeTypeForm", "checkAll", "Select All"},
            {"_2D_soft", "CodeTypeForm", "MSG1", "Enable Composite CC-A/B?"}
        };

        /// <summary>
        /// Shared by every form. Keys are "form.key", so "CodeTypeForm.btnOK" maps to "OK". Loading
        /// a form again overwrites its entries instead of adding duplicates.
        /// </summary>
        static readonly Dictionary<string, string> names = new Dictionary<string, string>();

        /// <summary>
        /// 读入某模块某窗体的界面文字
        /// </summary>
        public static void GetControlName(string module, string form)
        {
            // GetLength(0) is the number of rows, which is 21 here.
            for (int i = 0; i < texts.GetLength(0); i++)
            {
                // The module only filters rows and is not part of the key. If no row matches,
                // names is left unchanged.
                if (texts[i, 0] == module && texts[i, 1] == form)
                    names[form + "." + texts[i, 2]] = texts[i, 3];
            }
        }

        public class ControlName
        {
            public string this[string key, string form]
            {
                // The dictionary indexer throws KeyNotFoundException if this form has not been
                // loaded or the key is not among its rows. The key comes first and the form
                // second.
                get { return names[form + "." + key]; }
            }
        }
    }
}
