/*
 * Language and beeps of the fingerprint demo: success plays \windows\beep1.wav, failure
 * \windows\beep2.wav (the sounds the launcher copies to \Windows), through barcode_2D_soft's Sound.
 */
using System.IO;

namespace CeControlLib
{
    public class CommonClass
    {
        /// <summary>
        /// 系统语言是否英文
        /// </summary>
        public static bool isEnglish()
        {
            return WincePda.SystemHelper.languaeType == WincePda.LanguageType.EN;
        }

        /// <summary>
        /// 成功提示音
        /// </summary>
        public static void PlaySoundBeep()
        {
            Play("\\windows\\beep1.wav");
        }

        /// <summary>
        /// 失败提示音
        /// </summary>
        public static void PlaySoundBeep1()
        {
            Play("\\windows\\beep2.wav");
        }

        private static void Play(string file)
        {
            try
            {
                if (File.Exists(file))
                    using (FileStream fs = File.OpenRead(file))
                        WincePda.EN.barcode_2D_soft.CommonClass.Sound.Play(fs);
            }
            catch { }
        }
    }
}
