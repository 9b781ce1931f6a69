// Stand-in for the AbFlexTrans translation library. It reads the language files that ship with
// the program (Languages/<culture>.lang beside the executable, "key=value" lines, '#' starts a
// comment) and keeps the chosen language in a SettingsKeeper.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AbSettingsKeeper;

namespace AbFlexTrans
{
    public class AbFlexTrans
    {
        private const string LanguageKey = "Language";

        public AbFlexTrans()
        {
            string folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Languages");
            AllLanguages = new List<LanguageInfo>();
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*.lang").OrderBy(f => f))
                    AllLanguages.Add(new LanguageInfo(file));
        }

        public List<LanguageInfo> AllLanguages { get; private set; }

        /// <summary>The language saved in the keeper, or null when none is saved or it is not shipped.</summary>
        public LanguageInfo GetLanguage(SettingsKeeper settingsKeeper)
        {
            return Find(settingsKeeper.GetEntry(LanguageKey));
        }

        /// <summary>Saves the language's culture name; a null language (none shipped) saves nothing.</summary>
        public void SaveLanguage(SettingsKeeper settingsKeeper, LanguageInfo language)
        {
            if (language != null)
                settingsKeeper.SetEntry(LanguageKey, language.LanguageCultureName);
        }

        /// <summary>The language of the current UI culture, else English.</summary>
        public LanguageInfo GetBestLanguageAutoGuess()
        {
            return Find(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) ?? Find("en");
        }

        private LanguageInfo Find(string cultureName)
        {
            return AllLanguages.FirstOrDefault(l => string.Equals(l.LanguageCultureName, cultureName, System.StringComparison.OrdinalIgnoreCase));
        }
    }

    public class LanguageInfo
    {
        private readonly Dictionary<string, string> entries = new Dictionary<string, string>();

        internal LanguageInfo(string file)
        {
            LanguageCultureName = Path.GetFileNameWithoutExtension(file);
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                    entries[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            LanguageName = GetEntry("LanguageName") ?? LanguageCultureName;
            LanguageCultureString = GetEntry("LanguageCultureString") ?? LanguageCultureName;
        }

        public string LanguageName { get; private set; }
        /// <summary>The two-letter name, such as "de" or "en".</summary>
        public string LanguageCultureName { get; private set; }
        /// <summary>The culture for CultureInfo, such as "de-DE".</summary>
        public string LanguageCultureString { get; private set; }

        /// <summary>The translation, or null when the file has no such key.</summary>
        public string GetEntry(string key)
        {
            string value;
            return entries.TryGetValue(key, out value) ? value : null;
        }
    }
}
