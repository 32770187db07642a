/*
 * Exposes one lazily created LanguageManager through GetInstance, along with static strings and
 * name/value maps that every caller of the class shares.
 */
using System.Globalization;
using System.Collections.Specialized;

namespace Localization
{
    internal class LanguageManager
    {
        /// <summary>
        /// These seven strings are filled once by the static constructor, six from
        /// StartupHelpers.AppInitializer.qsip3axTVq and one from a literal.
        /// </summary>
        static string _text1;
        static string _text2;
        static string _text3;
        static string _text4;
        static string _text5;
        static string _text6;
        static string _text7;

        /// <summary>
        /// Both maps are static, and _cultureMap stays null until LoadDefaults runs.
        /// </summary>
        static NameValueCollection _cultureMap;
        static NameValueCollection _translations;

        
        /// <summary>
        /// The constructor is private, so the only instance is the one InstanceHolder creates.
        /// </summary>
        LanguageManager()
        {
        }

        public void Refresh(bool reload)
        {
        }

        /// <summary>
        /// The runtime runs InstanceHolder's static constructor the first time Instance is touched,
        /// so one object is created on the first call and the same object is returned on every
        /// call.
        /// </summary>
        public static LanguageManager GetInstance()
        {
            return InstanceHolder.Instance;
        }

        internal void SetCulture(CultureInfo culture)
        {
        }

        internal void LoadCulture(CultureInfo culture, bool force)
        {
        }

        internal void LoadDefaults()
        {
            // Each call replaces the whole map with a new one holding four numeric keys, each
            // mapped to "1".
            _cultureMap = new NameValueCollection();
            _cultureMap.Add("513", "1");
            _cultureMap.Add("1044", "1");
            _cultureMap.Add("2070", "1");
            _cultureMap.Add("3081", "1");
        }

        internal string Translate(string key)
        {
            return null;
        }

        internal string Localize(string key)
        {
            return null;
        }
        
        /// <summary>
        /// Runs once, before the class is first used.
        /// </summary>
        static LanguageManager()
        {
            _text1 = StartupHelpers.AppInitializer.qsip3axTVq(5506);
            _text2 = StartupHelpers.AppInitializer.qsip3axTVq(5524);
            _text3 = "NextCore";
            _text4 = StartupHelpers.AppInitializer.qsip3axTVq(5538);
            _text5 = StartupHelpers.AppInitializer.qsip3axTVq(5594);
            _text6 = StartupHelpers.AppInitializer.qsip3axTVq(5694);
            _text7 = StartupHelpers.AppInitializer.qsip3axTVq(5908);
        }

        /// <summary>
        /// Instance lives in a separate nested class so that it is not created until GetInstance
        /// first reads it.
        /// </summary>
        private class InstanceHolder
        {
            internal static readonly LanguageManager Instance;
            
            static InstanceHolder()
            {
                Instance = new LanguageManager();
            }

            public InstanceHolder()
            {
            }
        }
    }
}
