using System;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using System.Collections.Specialized;
using System.Windows.Forms;
using Globalization = System.Globalization;

namespace Telveria.Common.Language {
    public static class AlignLanguage {
        /// <summary>
        /// Takes the language set in delphi and transposes it into dotnet ui
        /// </summary>
        /// <param name="popupFaults">bool popupfaults: informs the singleton whether it should throw up a popup notification when there is a problem with the language</param>
        public static void DotNetUIToDelphiWin32HostAppUI(Boolean popupFaults) {
            Singleton lSingleton = Singleton.Instance;
            lSingleton.Align(popupFaults);
        }
    }

    internal class Singleton {
         private static string CNOMATCH = "nomatch";
        // for aborting the alignment of languages dotNetCulture contains the default language which is set in the common file should something go horribly wrong
        private static string CDEFAULTDOTNETLANG = "en-US";
         //delphi file language default
         private static string CDEFAULTDELPHILANG = "";
         //errors
         private static string CANTSETLANG = "Unable to set language to:";
         private static string CMISSINGRESOURCE = "The following language resource file is missing:";
         private static string CMISSINGRESOURCEACTION = "One or more windows or messages will not appear in the selected language.  Please check your installation";
         private static string CMISSINGRESOURCECAPTION = "Missing Language";
         //mapping delphi default file language decimal to .net resource file name
         private static NameValueCollection dotnetCINamesTODelphiResCodes;
         //mapping .net culture info names to delphi resource decimals
         private static NameValueCollection DelphiResCodesTOdotnetCINames;

        private Singleton() {
            //map language codes from between the two
            this.BuildMaps();
        }

        public void Align(Boolean popupFaults) {
            //load common strings that are called upon in the constructor
            LoadStrings(Thread.CurrentThread.CurrentUICulture);

            //determine what we have to build on depending on whether the registry key exists or not
            string lDelphiCulture, lDelphiCode, lDotnetCode;

            string lregPath = "Software\\Borland\\Locales";
            string lregBasePath = "HKEY_CURRENT_USER\\" + lregPath;
            string lregRootPath = System.Windows.Forms.Application.ExecutablePath.ToString() ;
            try {
                RegistryKey lsubkeys = Registry.CurrentUser;
                lsubkeys = lsubkeys.OpenSubKey(lregPath);
                
                if (lsubkeys == null) 
                {
                    lDelphiCulture = "NOKEY";
				}
				else
				{
				    lDelphiCulture = (string)Registry.GetValue(lregBasePath, lregRootPath, "NOKEY");
                }
				
            }
            catch ( Exception E) {
                MessageBox.Show("Problem reading the language in from registry: " + E.Message, "AlignLanguage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.SetDotNetCulture(CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG), popupFaults);
                return;
            }
            if (lDelphiCulture == null){
                this.SetDotNetCulture(CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG), popupFaults);
                return;
            }

            //create our own if we were not able to open the registry.. rely on delphi to create this registry key anyway as first exe
            //launch up gets the setup task so shouldn't be a problem
            if (lDelphiCulture == "NOKEY") {
                // get the user culture - this is set in the control panel's regional settings
                CultureInfo uiCult = System.Globalization.CultureInfo.CurrentCulture;
                //a culture name is seen as "en-GB or en-US", we just need the GB or US,UK bits
                lDelphiCode = this.GetDelphiCode(uiCult.Name);
                //mapping for .net culture, decide what to set
                lDotnetCode = this.GetDotNetCode(lDelphiCode);
                //set it up
                if (lDotnetCode == CNOMATCH) {
                    lDotnetCode = CDEFAULTDOTNETLANG;
                }
                this.SetDotNetCulture(CultureInfo.GetCultureInfo(lDotnetCode), popupFaults);
                //set the registry setting for next time
                try {
                    Registry.SetValue(lregBasePath, lregRootPath, lDelphiCode );
                }
                catch (System.Exception Ex) {
                    MessageBox.Show("Problem setting the language in the registry: " + Ex.Message, "AlignLanguage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                }
                return;
            }
            
            //ok so we arent transposing it should be a 3 letter delphi code. go find the culture info name
            lDotnetCode = this.GetDotNetCode(lDelphiCulture);
            if (lDotnetCode != CNOMATCH) {
                this.SetDotNetCulture(CultureInfo.GetCultureInfo(lDotnetCode), popupFaults);
                return;
            }

            //we arent transposing languages (we havent found it in common) so its not a delphi code....
            //going to iterate through each CultureInfo and see if we have a match
            //could use a switch but its simple and wont be used ulrtra frequently
            foreach (CultureInfo cu in CultureInfo.GetCultures(CultureTypes.NeutralCultures)) {
                if (cu.Name.ToUpper() == lDelphiCulture.ToUpper()) {
                    this.SetDotNetCulture(cu, popupFaults);
                    return;
                }
            }
            foreach (CultureInfo cu in CultureInfo.GetCultures(CultureTypes.SpecificCultures)) {
                if (cu.ThreeLetterWindowsLanguageName.ToUpper() == lDelphiCulture.ToUpper()) {
                    this.SetDotNetCulture(cu, popupFaults);
                    return;
                }
            }

            //something has gone horribly wrong and rather than crash out the .net app and piss the user off 
            //we are going to carry on as normal albeit with the wrong language
            this.SetDotNetCulture(CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG), popupFaults);
        }
            
        /// <summary>
        /// A singleton for the AlignLanguage Object, thread safety built in
        /// </summary>
        public static Singleton Instance {
            get { return Nested.instance; }
        }

        private class Nested {
            static Nested() {
            }

            internal static readonly Singleton instance = new Singleton();
        }

        /// <summary>
        /// Placeholder for loading language resources for the given culture. 
        /// </summary>
        /// <param name="ci"></param>
        internal void LoadStrings(CultureInfo ci) {
        }

        internal   void SetDotNetCulture(CultureInfo ci, Boolean popup) {
            // * try load up appropriate resource
            LoadStrings(ci);

            //look if it has actually changed
            if (Thread.CurrentThread.CurrentUICulture == ci ) {
                return;
            }

            //set the culture in dotnet
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        internal void BuildMaps() {
            
            DelphiResCodesTOdotnetCINames = new  System.Collections.Specialized.NameValueCollection(19);
#region buildmapslong
   
            dotnetCINamesTODelphiResCodes = new  System.Collections.Specialized.NameValueCollection(80);
            //I can port this down into a binary based array of bytes containing the info i need and then 
            // * use it as an embedded resource and deserialise it. but less overhead to just make it here.
            // * sad fact is it should never need to be changed
            
            try {
                //chinese simplified
                DelphiResCodesTOdotnetCINames.Add("CH", "zh-CHS");
                dotnetCINamesTODelphiResCodes.Add("zh-CN", "CH");
                dotnetCINamesTODelphiResCodes.Add("zh-SG", "CH");
                dotnetCINamesTODelphiResCodes.Add("zh-CHS", "CH");
                //chinese traditional
                DelphiResCodesTOdotnetCINames.Add("CHT", "zh-CHT");
                dotnetCINamesTODelphiResCodes.Add("zh-HK", "CHT");
                dotnetCINamesTODelphiResCodes.Add("zh-MO", "CHT");
                dotnetCINamesTODelphiResCodes.Add("zh-TW", "CHT");
                dotnetCINamesTODelphiResCodes.Add("zh-CHT", "CHT");
                //czech
                DelphiResCodesTOdotnetCINames.Add("CS", "cs");
                dotnetCINamesTODelphiResCodes.Add("cs", "CS");
                dotnetCINamesTODelphiResCodes.Add("cs-CZ", "CS");
                //dutch
                DelphiResCodesTOdotnetCINames.Add("NL", "nl");
                dotnetCINamesTODelphiResCodes.Add("nl", "NL");
                dotnetCINamesTODelphiResCodes.Add("nl-BE", "NL");
                dotnetCINamesTODelphiResCodes.Add("nl-NL", "NL");
                //english
                DelphiResCodesTOdotnetCINames.Add(CDEFAULTDELPHILANG, CDEFAULTDOTNETLANG);
                dotnetCINamesTODelphiResCodes.Add(CDEFAULTDOTNETLANG, CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-AU", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-BZ", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-CA", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-029", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-IE", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-JM", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-NZ", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-PH", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-ZA", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-TT", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-GB", CDEFAULTDELPHILANG);
                dotnetCINamesTODelphiResCodes.Add("en-ZW", CDEFAULTDELPHILANG);
                //finnish
                DelphiResCodesTOdotnetCINames.Add("FI", "fi");
                dotnetCINamesTODelphiResCodes.Add("fi", "FI");
                dotnetCINamesTODelphiResCodes.Add("fi-FI", "FI");
                //french
                DelphiResCodesTOdotnetCINames.Add("FR", "fr");
                dotnetCINamesTODelphiResCodes.Add("fr", "FR");
                dotnetCINamesTODelphiResCodes.Add("fr-BE", "FR");
                dotnetCINamesTODelphiResCodes.Add("fr-CA", "FR");
                dotnetCINamesTODelphiResCodes.Add("fr-FR", "FR");
                dotnetCINamesTODelphiResCodes.Add("fr-LU", "FR");
                dotnetCINamesTODelphiResCodes.Add("fr-MC", "FR");
                dotnetCINamesTODelphiResCodes.Add("fr-CH", "FR");
                //german
                DelphiResCodesTOdotnetCINames.Add("DE", "de");
                dotnetCINamesTODelphiResCodes.Add("de", "DE");
                dotnetCINamesTODelphiResCodes.Add("de-AT", "DE");
                dotnetCINamesTODelphiResCodes.Add("de-DE", "DE");
                dotnetCINamesTODelphiResCodes.Add("de-LI", "DE");
                dotnetCINamesTODelphiResCodes.Add("de-LU", "DE");
                dotnetCINamesTODelphiResCodes.Add("de-CH", "DE");
                //hungary
                DelphiResCodesTOdotnetCINames.Add("HU", "hu");
                dotnetCINamesTODelphiResCodes.Add("hu", "HU");
                dotnetCINamesTODelphiResCodes.Add("hu-HU", "HU");
                //italian
                DelphiResCodesTOdotnetCINames.Add("IT", "it");
                dotnetCINamesTODelphiResCodes.Add("it", "IT");
                dotnetCINamesTODelphiResCodes.Add("it-IT", "IT");
                dotnetCINamesTODelphiResCodes.Add("it-CH", "IT");
                //korean
                DelphiResCodesTOdotnetCINames.Add("KO", "ko");
                dotnetCINamesTODelphiResCodes.Add("ko", "KO");
                dotnetCINamesTODelphiResCodes.Add("ko-KR", "KO");
                //polish
                DelphiResCodesTOdotnetCINames.Add("PL", "pl");
                dotnetCINamesTODelphiResCodes.Add("pl", "PL");
                dotnetCINamesTODelphiResCodes.Add("pl-PL", "PL");
                //portuguese
                DelphiResCodesTOdotnetCINames.Add("PTB", "pt-BR");
                dotnetCINamesTODelphiResCodes.Add("pt-BR", "PTB");
                dotnetCINamesTODelphiResCodes.Add("pt-PT", "PTB");
                dotnetCINamesTODelphiResCodes.Add("pt", "PTB");
                //russian
                DelphiResCodesTOdotnetCINames.Add("RU", "ru");
                dotnetCINamesTODelphiResCodes.Add("ru", "RU");
                dotnetCINamesTODelphiResCodes.Add("ru-RU", "RU");
                //spanish
                DelphiResCodesTOdotnetCINames.Add("ESN", "es-ES");
                dotnetCINamesTODelphiResCodes.Add("es", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-AR", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-BO", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-CL", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-CO", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-CR", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-DO", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-EC", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-SV", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-GT", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-HN", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-MX", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-NI", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-PA", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-PY", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-PE", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-PR", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-ES", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-UY", "ESN");
                dotnetCINamesTODelphiResCodes.Add("es-VE", "ESN");
                //swahili
                DelphiResCodesTOdotnetCINames.Add("SW", "sw");
                dotnetCINamesTODelphiResCodes.Add("sw", "SW");
                dotnetCINamesTODelphiResCodes.Add("sw-KE", "SW");
                //swedish
                DelphiResCodesTOdotnetCINames.Add("SV", "sv");
                dotnetCINamesTODelphiResCodes.Add("sv", "SV");
                dotnetCINamesTODelphiResCodes.Add("sv-FI", "SV");
                dotnetCINamesTODelphiResCodes.Add("sv-SE", "SV");
                //turkish
                DelphiResCodesTOdotnetCINames.Add("TR", "tr");
                dotnetCINamesTODelphiResCodes.Add("tr", "TR");
                dotnetCINamesTODelphiResCodes.Add("tr-TR", "TR");
                //japan
                DelphiResCodesTOdotnetCINames.Add("JP", "ja");
                dotnetCINamesTODelphiResCodes.Add("ja", "JP");
                dotnetCINamesTODelphiResCodes.Add("ja-JP", "JP");
            }
            catch (Exception E) {
                MessageBox.Show("Problem occured populating the language mappings: " + E.Message, "AlignLanguage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
#endregion
        }

        internal String GetDelphiCode(String ciName) {
            string lciName = dotnetCINamesTODelphiResCodes.Get(ciName);
            if (lciName != null) {
            string lciName2= lciName;
            string[] lciName1;
            lciName1 = lciName2.Split(',');
            return lciName1[0];
            }
            return CDEFAULTDELPHILANG;
        
        }

        internal String GetDotNetCode(String delphiResCode ) {
            //will return nomatch if there is no match.
            string ldelphiResCode = DelphiResCodesTOdotnetCINames.Get(delphiResCode);
            if (ldelphiResCode != null) {
                string ldelphiResCode2 = ldelphiResCode;
                string[] ldelphiResCode1;
                ldelphiResCode1 = ldelphiResCode2.Split(',');
                return ldelphiResCode1[0];
            }
            return CNOMATCH;
        }
       
    }
    
    
}
