/*
 * Reads the saved UILanguage and Locale from an INI file, taking each key from section I18N.custom
 * and, when that value is null or empty, from section I18N.
 */
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.Common
{
    public class LanguageFile
    {
        private readonly IniFile langFile;

        public LanguageFile(string filePath)
        {
            langFile = new IniFile(filePath);
        }

        public bool Exists()
        {
            return langFile.Exists();
        }

        public string UILanguage { get { return GetValueFromFile("I18N.custom", "I18N", "UILanguage"); } }
        public string Locale { get { return GetValueFromFile("I18N.custom", "I18N", "Locale"); } }

        private string GetValueFromFile(string section, string altSection, string key)
        {
            var val = langFile.GetValue(section, key);
            // An empty value counts as missing, so the fallback section is read.
            if (!string.IsNullOrEmpty(val)) return val;

            return langFile.GetValue(altSection, key);
        }
    }
}
