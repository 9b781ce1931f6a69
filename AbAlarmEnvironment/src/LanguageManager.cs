/*
 * Holds one process-wide language choice and serves translated strings from it. The constructor
 * reads the language saved in a settings keeper, or guesses one and saves it, and copies the
 * language's name. The static field starts from ApplicationSettings.SettingsKeeper, and
 * InitializeLanguageManager can swap in a new instance. Lookups fall back to a caller's default.
 */
using System.Collections.Generic;
using AbFlexTrans;
using AbSettingsKeeper;
using AbCommons;

namespace AbAlarmEnvironment
{
    public class LanguageManager
    {
        private AbFlexTrans.AbFlexTrans aft;
        private LanguageInfo language;
        private string currentLanguageName = "";
        /// <summary>
        /// Built when the class is first used, so Instance is never null unless something replaces
        /// it with null.
        /// </summary>
        private static LanguageManager languageManager = new LanguageManager(ApplicationSettings.SettingsKeeper);
        private LanguageManager(SettingsKeeper settingsKeeper)
        {
            aft = new AbFlexTrans.AbFlexTrans();
            language = aft.GetLanguage(settingsKeeper);

            // When nothing was saved, the guessed language is stored, but the thread's UI culture
            // is left unchanged.
            if (language == null)
            {
                language = aft.GetBestLanguageAutoGuess();
                aft.SaveLanguage(settingsKeeper, language);
            }
            else
            {
                //We have to set the current language to the last remembered one
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language.LanguageCultureString);
            }

            // The name stays "" if neither the keeper nor the guess gives a language.
            if (language != null)
            {
                currentLanguageName = language.LanguageName;
            }

        }
        /// <summary>
        /// Makes Instance serve the language saved in this keeper, or the guessed one, which is
        /// then saved there.
        /// </summary>
        public static void InitializeLanguageManager(SettingsKeeper settingsKeeper)
        {
            languageManager = new LanguageManager(settingsKeeper);
        }

        public static LanguageManager Instance
        {
            get
            {
                return languageManager;
            }
        }
        public AbFlexTrans.AbFlexTrans Aft { get { return aft; } }
        public LanguageInfo Language { get { return language; } }
        public List<LanguageInfo> GetSupportedLanguages()
        {
            // The result is a new list, so callers can add or remove items without changing
            // aft.AllLanguages.
            List<AbFlexTrans.LanguageInfo> returnList = new List<AbFlexTrans.LanguageInfo>();
            returnList.AddRange(aft.AllLanguages);
            return returnList;
        }

        /// <summary>
        /// Setting this changes only the name, not the language that translations use.
        /// </summary>
        public string CurrentLanguageName { get { return currentLanguageName; } set { currentLanguageName = value; } }

        public string GetTranslation(string key, string defaultValue)
        {
            if (language == null) { return defaultValue; }
            string result = language.GetEntry(key);
            // An empty entry counts as missing, so an entry of "" returns defaultValue.
            if (string.IsNullOrEmpty(result))
            {
                return defaultValue;
            }
            else
            {
                return result;
            }
        }
        public string GetTranslation(string key)
        {
            return GetTranslation(key, "");
        }

    }
}
