/*
 * Chooses a UI language from a fixed master list and a formatting locale from ordered candidate
 * names, falling back to the first list entry (en) and en-US. A process-wide PrimaryI18N is built
 * by the static constructor and can be rebuilt by InitializePrimaryI18N from the language file and
 * the thread's cultures. A current instance per call flow is stored in the logical CallContext,
 * and CurrentI18N falls back to PrimaryI18N when none was set there. TemporalI18N swaps the
 * current instance for a scope and restores the previous one on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.Threading;

namespace ALog.Domain.Common
{
    [DataContract]
    [Serializable] // kept in the logical call context, which mono-service carries across its AppDomain
    public class I18NFoundation
    {
        /// <summary>
        /// One supported UI language: its name, the culture names it accepts, its UI culture and
        /// the font choices for PDF and charts. Only Name and Locale are data members.
        /// </summary>
        [DataContract]
        [Serializable]
        public class UILanguagePowerType
        {
            public UILanguagePowerType(string name, string[] acceptableParents, string uiCulture, string[] pdfFontCandidates, string graphFont)
            {
                Name = name;
                AcceptableParents = acceptableParents;
                Culture = CreateLocaleCulture(uiCulture);
                PdfFontCandidates = pdfFontCandidates;
                GraphFont = graphFont;
            }

            [DataMember]
            public string Name { get; private set; }
            [IgnoreDataMember]
            public string[] AcceptableParents { get; private set; }
            [IgnoreDataMember]
            public CultureInfo Culture { get; private set; }
            [DataMember]
            public string Locale => Culture.Name;
            [IgnoreDataMember]
            public string[] PdfFontCandidates { get; private set; }
            [IgnoreDataMember]
            public string GraphFont { get; private set; }

            /// <summary>
            /// Walks from lang up the culture parent chain until the invariant culture (two-letter
            /// name iv), accepting if any step's Name is in AcceptableParents. Example: ja-JP
            /// itself fails, then its parent ja matches the ja entry; fr-FR tries fr-FR and fr,
            /// then stops with false. Names the runtime cannot resolve also give false.
            /// </summary>
            public bool Matches(string lang)
            {
                CultureInfo culture;
                try
                {
                    culture = CultureInfo.GetCultureInfo(lang);
                }
                catch
                {
                    return false;
                }

                while (culture.TwoLetterISOLanguageName != "iv")
                {
                    if (AcceptableParents.Contains(culture.Name))
                        return true;
                    culture = culture.Parent;
                }
                return false;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        private const string I18NKey = @"I18N";

        /// <summary> current version on running app </summary>
        public static I18NFoundation PrimaryI18N { get; private set; }

        public static I18NFoundation CurrentI18N
        {
            get
            {
                // Null when this call flow never ran SetAsCurrentContextI18N.
                var current = (I18NFoundation)CallContext.LogicalGetData(I18NKey);
                if (current == null) return PrimaryI18N;
                return current;
            }
        }

        protected static readonly List<UILanguagePowerType> UILanguageMasterList = new List<UILanguagePowerType>();
        static I18NFoundation()
        {
            // '<English>' as default

            // Lang - AcceptableParents - Locale - PDFFonts - ChartFont
            UILanguageMasterList.Add(new UILanguagePowerType("en", new[] { "en" }, "en-US", new[] { "Arial", "HeiseiKakuGo-W5", "MHei-Medium", "STSong-Light", "Helvetica", "Leelawadee UI", "Leelawadee" }, "Arial"));
            UILanguageMasterList.Add(new UILanguagePowerType("ja", new[] { "ja" }, "ja-JP", new[] { "Meiryo UI", "HeiseiKakuGo-W5", "MHei-Medium", "STSong-Light", "Helvetica", "Leelawadee UI", "Leelawadee" }, "Meiryo UI"));
            UILanguageMasterList.Add(new UILanguagePowerType("zh-Hant", new[] { "zh", "zh-Hant" }, "zh-TW", new[] { "MingLiU", "MHei-Medium", "MS-PGothic", "Helvetica", "Leelawadee UI", "Leelawadee" }, "MingLiU"));

            // Must come after the Add calls, because DafaultUILanguage reads element 0 of the
            // list.
            PrimaryI18N = new I18NFoundation(DafaultUILanguage, DefaultLocale);
        }

        protected static UILanguagePowerType DafaultUILanguage => UILanguageMasterList[0];
        protected static CultureInfo DefaultLocale => CreateLocaleCulture("en-US");

        /// <summary>
        /// Candidates are tried in order: the saved language file values first when the file
        /// exists, then the thread's UI culture and culture. Any exception leaves the earlier
        /// PrimaryI18N in place.
        /// </summary>
        public static void InitializePrimaryI18N()
        {
            try
            {
                // use UILanguage on previous start
                var langCandidates = new List<string>();
                var localeCandidates = new List<string>();

                var langFile = new LanguageFile(Define.LanguageFilePath);
                if (langFile.Exists())
                {
                    langCandidates.Add(langFile.UILanguage);
                    localeCandidates.Add(langFile.Locale);
                }

                // use System uiculture
                langCandidates.Add(Thread.CurrentThread.CurrentUICulture.Name);
                localeCandidates.Add(Thread.CurrentThread.CurrentCulture.Name);

                PrimaryI18N = new I18NFoundation(langCandidates, localeCandidates);
            }
            catch
            { }
        }

        public static I18NFoundation CreateI18N(IEnumerable<string> langCandidates, IEnumerable<string> localeCandidate)
        {
            return new I18NFoundation(langCandidates, localeCandidate);
        }

        public static IEnumerable<CultureInfo> GetAllCultureInfos()
        {
            return UILanguageMasterList.Select(a => a.Culture);
        }

        /// <summary>
        /// The true argument keeps user overrides of the culture. A non-Gregorian default calendar
        /// is replaced, so dates always format with the Gregorian calendar. Unknown names throw
        /// from the CultureInfo constructor.
        /// </summary>
        private static CultureInfo CreateLocaleCulture(string name)
        {
            var newLocale = new CultureInfo(name, true);
            if (!(newLocale.DateTimeFormat.Calendar is GregorianCalendar))
            {                
                newLocale.DateTimeFormat.Calendar = new GregorianCalendar();               
            }

            return newLocale;
        }

        protected I18NFoundation(IEnumerable<string> langCandidates, IEnumerable<string> localeCandidate)
        {
            UILanguage = DetermineUILanguage(langCandidates);
            LocaleCulture = DetermineLocale(localeCandidate);
        }

        protected I18NFoundation(UILanguagePowerType lang, CultureInfo locale)
        {
            UILanguage = lang;
            LocaleCulture = locale;
        }

        [DataMember]
        public UILanguagePowerType UILanguage { get; private set; }
        [DataMember]
        public string Locale => LocaleCulture.Name;
        [IgnoreDataMember]
        public CultureInfo LocaleCulture { get; private set; }

        /// <summary>
        /// Sets both cultures of the current thread and stores this instance in the logical call
        /// context that CurrentI18N reads.
        /// </summary>
        public void SetAsCurrentContextI18N()
        {
            Thread.CurrentThread.CurrentUICulture = UILanguage.Culture;
            Thread.CurrentThread.CurrentCulture = LocaleCulture;

            CallContext.LogicalSetData(I18NKey, this);
        }

        public void SetAsDefaultI18N()
        {
            UILanguage.Culture.SetDefaultThreadCurrentUICulture();
            LocaleCulture.SetDefaultThreadCurrentCulture();
        }

        /// <summary>
        /// Meant for a using block: the returned object switches now and switches back on Dispose.
        /// </summary>
        public IDisposable ChangeToTemporalI18N()
        {
            return new TemporalI18N(this);
        }

        public class TemporalI18N : IDisposable
        {
            readonly I18NFoundation current;

            public TemporalI18N(I18NFoundation temporal)
            {
                // Captured before switching; if no context value was set this is PrimaryI18N,
                // which Dispose then writes into the context explicitly.
                current = CurrentI18N;
                temporal.SetAsCurrentContextI18N();
            }

            public void Dispose()
            {
                current.SetAsCurrentContextI18N();
            }
        }

        public override string ToString()
        {
            return $"UILanguage:{UILanguage}, Locale:{Locale}";
        }

        #region private method
        /// <summary>
        /// Candidate order wins over list order: each non-null candidate is tested against every
        /// master entry before the next candidate is tried. Example: fr-FR then ja-JP gives ja; no
        /// match at all gives the first entry.
        /// </summary>
        private UILanguagePowerType DetermineUILanguage(IEnumerable<string> langCandidates)
        {
            return (from lang in langCandidates
                    where lang != null
                    from tupple in UILanguageMasterList
                    where tupple.Matches(lang)
                    select tupple).FirstOrDefault() ?? DafaultUILanguage;
        }

        /// <summary>
        /// Returns the first non-null candidate that CreateLocaleCulture accepts, silently skipping
        /// names that throw, else en-US.
        /// </summary>
        private CultureInfo DetermineLocale(IEnumerable<string> localeCandidates)
        {
            foreach (var locale in localeCandidates.Where(l => l != null))
            {
                try
                {
                    return CreateLocaleCulture(locale);
                }
                catch (Exception)
                {
                }
            }

            return DefaultLocale;
        }


        #endregion
    }
}
