/*
 * Sets the calling thread's .NET user-interface culture from a per-executable language code kept
 * under the current user's Software\Borland\Locales registry key. AlignLanguage is the public
 * entry point and hands off to the single shared Singleton, whose constructor fills two static
 * tables mapping .NET culture names to short Delphi resource codes and back. Align reads the
 * registry value named after the executable's path and then tries, in order, a Delphi code from
 * the table, a neutral culture name, and a specific culture's Windows three-letter name, falling
 * back to en-US. When no value exists, the OS culture is turned into a Delphi code, applied, and
 * written back so that later runs read it.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Telveria.Common.Language
{
    public static class AlignLanguage
    {
        /// <summary>
        /// The first call also builds the mapping tables. popupFaults only reaches
        /// SetDotNetCulture, and the message boxes in Align appear whether or not it is set.
        /// </summary>
        public static void DotNetUIToDelphiWin32HostAppUI(bool popupFaults)
        {
            Singleton.Instance.Align(popupFaults);
        }
    }
    /// <summary>
    /// The lookup tables are static fields but are filled in the private constructor, so they hold
    /// entries only once the instance held by Nested has been created.
    /// </summary>
    internal class Singleton
    {
        /// <summary>
        /// Returned by GetDotNetCode for an unknown Delphi code. Align tests for it by value before
        /// moving on to its culture searches.
        /// </summary>
        private static string CNOMATCH = "nomatch";
        /// <summary>
        /// Many cultures can share one code, e.g. every es-* name maps to ESN. NameValueCollection
        /// compares keys without regard to case.
        /// </summary>
        private static NameValueCollection dotnetCINamesTODelphiResCodes;
        /// <summary>
        /// Holds one .NET culture per Delphi code, used to turn a stored code back into a culture,
        /// e.g. PTB gives pt-BR.
        /// </summary>
        private static NameValueCollection DelphiResCodesTOdotnetCINames;
        private Singleton()
        {
            this.BuildMaps();
        }

        /// <summary>
        /// Fallback culture for the read-failure, null-value and no-match paths in Align.
        /// </summary>
        private static string CDEFAULTDOTNETLANG = "en-US";
        /// <summary>
        /// The Delphi code for English. BuildMaps pairs it with CDEFAULTDOTNETLANG in both tables,
        /// and GetDelphiCode returns it for any unmapped culture, so an unknown OS culture ends up
        /// as en-US.
        /// </summary>
        private static string CDEFAULTDELPHILANG = "";
        private static string CANTSETLANG = "Unable to set language to:";
        private static string CMISSINGRESOURCE = "The following language resource file is missing:";
        private static string CMISSINGRESOURCEACTION = "One or more windows or messages will not appear in the selected language.  Please check your installation";
        private static string CMISSINGRESOURCECAPTION = "Missing Language";

        /// <summary>
        /// Each path below calls SetDotNetCulture exactly once and then returns, so the first
        /// source that matches wins.
        /// </summary>
        public void Align(bool popupFaults)
        {
            LoadStrings(Thread.CurrentThread.CurrentUICulture);
            string DelphiCode;
            string DotNetCode;
            string RegLangRegTree = @"Software\Borland\Locales";
            string RegLangFullName = @"HKEY_CURRENT_USER\" + RegLangRegTree;
            // The value name is the full executable path, so each program using this key keeps its
            // own entry.
            string RegLangEntryName = Application.ExecutablePath.ToString();
            string RegLang;
            try
            {
                RegistryKey currentUser = Registry.CurrentUser;
               // The subkey is opened only to test whether it exists. A null result is treated the
               // same as a missing value.
               currentUser= currentUser.OpenSubKey(RegLangRegTree);
                if (currentUser != null)
                {
                    // GetValue gives the "NOKEY" default when the key exists but the value does
                    // not. The cast throws if the value is stored as a non-string type, and that
                    // lands in the catch below.
                    RegLang = (string)Registry.GetValue(RegLangFullName, RegLangEntryName, "NOKEY");
                   
                }
                else
                {
                    RegLang = "NOKEY";
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Problem reading the language in from registry: " + e.Message, "AlignLanguage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any failure while reading, including that cast, applies en-US after the message
                // is shown.
                SetDotNetCulture(System.Globalization.CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG), popupFaults);
                return;
            }

            //take code defined in registry and try to align host UI with that.
            if (RegLang == null)
            {
                // A null read, which GetValue returns when the key itself is not found, also falls
                // back to en-US.
                SetDotNetCulture(System.Globalization.CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG), popupFaults);
                return;
            }

            // if no code is defined in registry, take current OS language setting and use that to set default language.
            if (RegLang == "NOKEY") //no entry for client exe   
            {
                // The OS language is taken from the formatting culture, not the UI culture.
                CultureInfo osLang = CultureInfo.CurrentCulture;
                // This is a round trip through both tables. For example, de-AT gives DE and DE
                // gives de, so neutral German is applied. An unmapped name such as ar-SA gives
                // CDEFAULTDELPHILANG, which maps back to en-US.
                DelphiCode = this.GetDelphiCode(osLang.Name);
                DotNetCode = this.GetDotNetCode(DelphiCode);
                // Every code that the forward table yields also has a reverse entry, so this
                // branch is a guard for codes without one.
                if (DotNetCode == CNOMATCH)
                {
                    DotNetCode = CDEFAULTDOTNETLANG;
                }
                SetDotNetCulture(System.Globalization.CultureInfo.GetCultureInfo(DotNetCode), popupFaults);
                //create key entry
                try
                {
                    // The Delphi code is stored rather than the .NET name, so the next run takes
                    // the GetDotNetCode path below. SetValue creates the key if it is missing. A
                    // failed write leaves the culture already applied.
                    Registry.SetValue(RegLangFullName, RegLangEntryName, DelphiCode);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Problem setting the language in the registry: " + e.Message, "AlignLanguage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            // The usual case, where the registry holds a Delphi code. The lookup ignores case, so
            // "de" also finds DE.
            DotNetCode = this.GetDotNetCode(RegLang);
            if (DotNetCode != CNOMATCH)
            {
               
                SetDotNetCulture(System.Globalization.CultureInfo.GetCultureInfo(DotNetCode), popupFaults);
                
                return;
            }

            //some programs are Delphi Hosted, and some are .Net Hosted, so it is possible the language code may have been write in the other languages format
            //so check that as well. 
            foreach(System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures))
	        {
		        // The value may instead be a .NET neutral culture name that the table lacks, such
		        // as "el". It is compared case-insensitively through ToUpper.
		        if(ci.Name.ToUpper() == RegLang.ToUpper())
                {
                    SetDotNetCulture(ci, popupFaults);
                    return;
                }
	        }
            foreach(System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures))
	        {
		        // The value may also be a Windows three-letter language name, e.g. "DEU" matches
		        // de-DE. The first culture in enumeration order with that name wins.
		        if(ci.ThreeLetterWindowsLanguageName.ToUpper() == RegLang.ToUpper())
                {
                    SetDotNetCulture(ci, popupFaults);
                    return;
                }
	        }

            // Nothing matched. The registry value is left as it is, so the same search repeats on
            // the next run.
            SetDotNetCulture(System.Globalization.CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG),popupFaults);
            return;

        }

        /// <summary>
        /// Every read returns the same object, and the runtime creates it, and so runs BuildMaps,
        /// once and thread-safely.
        /// </summary>
        public static Singleton Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        internal void LoadStrings(CultureInfo ci)
        {
        }
        /// <summary>
        /// Only the calling thread's UI culture changes. Its formatting culture and other threads
        /// keep their settings. CultureInfo has no == operator, so the check compares references,
        /// and an equal but separate instance is simply assigned again.
        /// </summary>
        internal void SetDotNetCulture(CultureInfo ci, bool popup)
        {
            this.LoadStrings(ci);
            if (Thread.CurrentThread.CurrentUICulture == ci) // if setting to current culture - do nothing
                return;
            Thread.CurrentThread.CurrentUICulture = ci;
            
        }

        internal void BuildMaps()
        {
            // The capacities are only starting sizes. Add on a NameValueCollection appends to an
            // existing key instead of throwing, which is why the getters split on commas.
            DelphiResCodesTOdotnetCINames = new NameValueCollection(19);
            dotnetCINamesTODelphiResCodes = new NameValueCollection(80);

            try
            {

            // Each block adds one reverse entry for a Delphi code and forward entries for every
            // .NET culture that should load it.
            DelphiResCodesTOdotnetCINames.Add("CH","zh-CHS");
            dotnetCINamesTODelphiResCodes.Add("zh-CN","CH");
            dotnetCINamesTODelphiResCodes.Add("zh-SG","CH");
            dotnetCINamesTODelphiResCodes.Add("zh-CHS","CH");

            DelphiResCodesTOdotnetCINames.Add("CHT","zh-CHT");
            dotnetCINamesTODelphiResCodes.Add("zh-HK","CHT");
            dotnetCINamesTODelphiResCodes.Add("zh-MO","CHT");
            dotnetCINamesTODelphiResCodes.Add("zh-TW","CHT");
            dotnetCINamesTODelphiResCodes.Add("zh-CHT","CHT");

            DelphiResCodesTOdotnetCINames.Add("CS","cs");
            dotnetCINamesTODelphiResCodes.Add("cs","CS");
            dotnetCINamesTODelphiResCodes.Add("cs-CZ","CS");

            DelphiResCodesTOdotnetCINames.Add("NL","nl");
            dotnetCINamesTODelphiResCodes.Add("nl","NL");
            dotnetCINamesTODelphiResCodes.Add("nl-BE","NL");
            dotnetCINamesTODelphiResCodes.Add("nl-NL","NL");
            
            //delphi doesn't really seem to differentiate between English code pages - they are all the same really.
            DelphiResCodesTOdotnetCINames.Add(CDEFAULTDELPHILANG,CDEFAULTDOTNETLANG);
            dotnetCINamesTODelphiResCodes.Add(CDEFAULTDOTNETLANG,CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-AU",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-BZ",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-CA",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-029",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-IE",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-JM",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-NZ",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-PH",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-ZA",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-TT",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-GB",CDEFAULTDELPHILANG);
            dotnetCINamesTODelphiResCodes.Add("en-ZW",CDEFAULTDELPHILANG);

            DelphiResCodesTOdotnetCINames.Add("FI","fi");
            dotnetCINamesTODelphiResCodes.Add("fi","FI");
            dotnetCINamesTODelphiResCodes.Add("fi-FI","FI");

            DelphiResCodesTOdotnetCINames.Add("FR","fr");
            dotnetCINamesTODelphiResCodes.Add("fr","FR");
            dotnetCINamesTODelphiResCodes.Add("fr-BE","FR");
            dotnetCINamesTODelphiResCodes.Add("fr-CA","FR");
            dotnetCINamesTODelphiResCodes.Add("fr-FR","FR");
            dotnetCINamesTODelphiResCodes.Add("fr-LU","FR");
            dotnetCINamesTODelphiResCodes.Add("fr-MC","FR");
            dotnetCINamesTODelphiResCodes.Add("fr-CH","FR");

            DelphiResCodesTOdotnetCINames.Add("DE","de");
            dotnetCINamesTODelphiResCodes.Add("de","DE");
            dotnetCINamesTODelphiResCodes.Add("de-AT","DE");
            dotnetCINamesTODelphiResCodes.Add("de-DE","DE");
            dotnetCINamesTODelphiResCodes.Add("de-LI","DE");
            dotnetCINamesTODelphiResCodes.Add("de-LU","DE");
            dotnetCINamesTODelphiResCodes.Add("de-CH","DE");
            
            DelphiResCodesTOdotnetCINames.Add("HU","hu");
            dotnetCINamesTODelphiResCodes.Add("hu","HU");
            dotnetCINamesTODelphiResCodes.Add("hu-HU","HU");

            DelphiResCodesTOdotnetCINames.Add("IT","it");
            dotnetCINamesTODelphiResCodes.Add("it","IT");
            dotnetCINamesTODelphiResCodes.Add("it-IT","IT");
            dotnetCINamesTODelphiResCodes.Add("it-CH","IT");
            
            DelphiResCodesTOdotnetCINames.Add("KO","ko");
            dotnetCINamesTODelphiResCodes.Add("ko","KO");
            dotnetCINamesTODelphiResCodes.Add("ko-KR","KO");

            DelphiResCodesTOdotnetCINames.Add("PL","pl");
            dotnetCINamesTODelphiResCodes.Add("pl","PL");
            dotnetCINamesTODelphiResCodes.Add("pl-PL","PL");
            
            // pt-PT and neutral pt also load PTB, whose reverse entry is pt-BR, so a pt-PT system
            // ends up with the Brazilian culture.
            DelphiResCodesTOdotnetCINames.Add("PTB","pt-BR");
            dotnetCINamesTODelphiResCodes.Add("pt-BR","PTB");
            dotnetCINamesTODelphiResCodes.Add("pt-PT","PTB");
            dotnetCINamesTODelphiResCodes.Add("pt","PTB");
            
            DelphiResCodesTOdotnetCINames.Add("RU","ru");
            dotnetCINamesTODelphiResCodes.Add("ru","RU");
            dotnetCINamesTODelphiResCodes.Add("ru-RU","RU");
            
            // ESN maps back to the specific es-ES culture rather than neutral es.
            DelphiResCodesTOdotnetCINames.Add("ESN","es-ES");
            dotnetCINamesTODelphiResCodes.Add("es","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-AR","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-BO","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-CL","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-CO","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-CR","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-DO","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-EC","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-SV","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-GT","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-HN","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-MX","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-NI","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-PA","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-PY","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-PE","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-PR","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-ES","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-UY","ESN");
            dotnetCINamesTODelphiResCodes.Add("es-VE","ESN");
            
            DelphiResCodesTOdotnetCINames.Add("SW","sw");
            dotnetCINamesTODelphiResCodes.Add("sw","SW");
            dotnetCINamesTODelphiResCodes.Add("sw-KE","SW");
            
            DelphiResCodesTOdotnetCINames.Add("SV","sv");
            dotnetCINamesTODelphiResCodes.Add("sv","SV");
            dotnetCINamesTODelphiResCodes.Add("sv-FI","SV");
            dotnetCINamesTODelphiResCodes.Add("sv-SE","SV");
            
            DelphiResCodesTOdotnetCINames.Add("TR","tr");
            dotnetCINamesTODelphiResCodes.Add("tr","TR");
            dotnetCINamesTODelphiResCodes.Add("tr-TR","TR");
            
            // The Delphi code JP differs from the .NET name ja, so conversion must go through the
            // tables.
            DelphiResCodesTOdotnetCINames.Add("JP","ja");
            dotnetCINamesTODelphiResCodes.Add("ja","JP");
            dotnetCINamesTODelphiResCodes.Add("ja-JP","JP");
            }
            catch(Exception ex)
            {
                // An exception here leaves only the entries added before it. Later lookups then
                // return CNOMATCH or CDEFAULTDELPHILANG.
                MessageBox.Show("Problem occured populating the language mappings: " + ex.Message,"AlignLanguage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
        }

        /// <summary>
        /// Returns the first stored code for the name, since values for a repeated key come back
        /// comma-joined. Any absent name gives CDEFAULTDELPHILANG and is treated as English.
        /// </summary>
        internal string GetDelphiCode(string ciName)
        {
            string code = dotnetCINamesTODelphiResCodes.Get(ciName);
            if (code != null)
            {
                string delphiCodes = (string)code;
                String[] codeParts = delphiCodes.Split(',');
                return codeParts[0];
            }

            return CDEFAULTDELPHILANG;
        }

        /// <summary>
        /// Uses the same first-value rule but returns the CNOMATCH sentinel rather than a default,
        /// so Align can go on to try its other searches.
        /// </summary>
        internal string GetDotNetCode(string delphiResCode)
        {
            string code = DelphiResCodesTOdotnetCINames.Get(delphiResCode);
            if (code != null)
            {
                string dotnetCode = (string)code;
                String[] codeParts = dotnetCode.Split(',');
                return codeParts[0];
            }
            return CNOMATCH;
        }

        //singleton instantiation support

        private class Nested
        {
            internal static readonly Singleton instance = new Singleton();
        }
    }

}
