/*
 * Holds the UI language chosen in the settings and applies it to the current thread's UI culture.
 * It also keeps an index that picks the Japanese (0) or English (1) entry from string arrays
 * passed to SelectString. Setting Language either forces a culture or leaves the thread's culture
 * alone and only reads it. The URL properties later read that culture to choose manual and support
 * addresses. A single shared instance is exposed through Instance.
 */
using System.Globalization;
using System.Threading;

namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// ローカライズマネージャ
    /// </summary>
    public class LocalizationManager
    {
        /// <summary>
        /// 現在の言語
        /// </summary>
        private ApplicationSetting.Setting.LanguageType Language_;

        /// <summary>
        /// シングルトンインスタンスを返す
        /// </summary>
        /// <returns></returns>
        public static LocalizationManager Instance
        {
            get { return instance_; }
        }

        /// <summary>
        /// 現在の言語を設定
        /// </summary>
        public ApplicationSetting.Setting.LanguageType Language
        {
            get
            {
                return Language_;
            }
            set
            {
                // The backing field is stored before the switch. OSDefault and unknown values do
                // not change the culture; they only read it to choose the index.
                Language_ = value;
                switch (value)
                {
                    case ApplicationSetting.Setting.LanguageType.OSDefault:
                        SetOSDefault();
                        break;
                    case ApplicationSetting.Setting.LanguageType.English:
                        Set("en");
                        language_index_ = 1;
                        break;
                    case ApplicationSetting.Setting.LanguageType.Japanese:
                        Set("ja");
                        language_index_ = 0;
                        break;
                    default:
                        SetOSDefault();
                        break;
                }
            }
        }


        /// <summary>
        /// 言語に合わせた文言を返す
        /// </summary>
        /// <param name="strings"></param>
        /// <returns></returns>
        public string SelectString(string[] strings)
        {
            // The array must hold the Japanese text at index 0 and the English text at index 1.
            // For example, new[] { jaText, enText } returns enText while the index is 1.
            return strings[language_index_];
        }


        /// <summary>
        /// Windows OSのランゲージコードを指定する
        /// </summary>
        private void SetOSDefault()
        {
            // For any OS language other than ja or en, language_index_ keeps its previous value,
            // which starts at 1 (English).
            switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "ja":
                    language_index_ = 0;
                    break;
                case "en":
                    language_index_ = 1;
                    break;
            }
        }

        /// <summary>
        /// Windows OSのランゲージコードを指定する
        /// </summary>
        private void Set(string lang)
        {
            // Every culture whose two-letter code matches is assigned in turn, so the last match
            // in enumeration order is the one left on the thread. Only the calling thread is
            // affected, and with no match the culture stays as it was.
            CultureInfo[] kulturs = CultureInfo.GetCultures(CultureTypes.AllCultures);
            foreach (CultureInfo culture in kulturs)
            {
                if (culture.TwoLetterISOLanguageName == lang)
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }
            }
        }

        public string OnlinemanualUrlStringFromTwoLetterISOLanguageName(string name)
        {
            string url;
            // Unknown codes fall back to the same address as "ja".
            switch (name)
            {
                case "ja":
                    url = "http://www.vendor.example/online_help/bishamon_v1_8/";
                    break;

                case "en":
                    url = "http://www.vendor.example/online_help/bishamon_v1_8_en/";
                    break;

                default:
                    url = "http://www.vendor.example/online_help/bishamon_v1_8/";
                    break;
            }

            return url;
        }

        public string CurrentOnlinemanualUrlString
        {
            get
            {
                // Follows the thread's UI culture, not language_index_. Under OSDefault it
                // therefore tracks the OS culture, even for languages that SelectString treats as
                // neither ja nor en.
                return OnlinemanualUrlStringFromTwoLetterISOLanguageName(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            }
        }

        public string OnlineSupportBBSlUrlStringFromTwoLetterISOLanguageName(string name)
        {
            string url;
            // All three branches currently yield the same address, so the result does not depend
            // on name.
            switch (name)
            {
                case "ja":
                    url = "http://www.vendor.example/bbs/";
                    break;

                case "en":
                    url = "http://www.vendor.example/bbs/";
                    break;

                default:
                    url = "http://www.vendor.example/bbs/";
                    break;

            }

            return url;
        }

        public string CurrentOnlineSupportUrlString
        {
            get
            {
                return OnlineSupportBBSlUrlStringFromTwoLetterISOLanguageName(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            }
        }

        /// <summary>
        /// 現在の言語配列インデックス
        /// </summary>
        private int language_index_ = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private LocalizationManager() { }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static LocalizationManager instance_ = new LocalizationManager();
    }
}
