/*
 * Maps culture names to short language resource codes and back, then uses those maps to pick and
 * apply the UI culture for the current thread. The only instance is created lazily through Nested;
 * its constructor fills both static maps before Instance returns it. Align reads a per-executable
 * code from the current user's registry. When there is no stored value, it derives a code from the
 * OS culture and writes that code back. Otherwise it maps the stored code to a culture, trying the
 * code map, then neutral culture names, then three-letter Windows language names. Every path ends
 * in SetDotNetCulture, with en-US as the fallback.
 */
using Telveria.Common.Registry;
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Telveria.Common.Language
{
	/// <summary>
	/// This class is responsible for performing the language and translation
	/// between .NET FW2.0 CultureInfo.name codes and the Delphi Win32 language codes.
	/// It is designed to be a singleton as it uses lazy initialization for performance
	/// reasons.
	/// </summary>
	/// <remarks>
	/// The singleton and singleton accessor properties here closely follow the examples
	/// in Microsoft's paper on singleton at: http://tinyurl.com/47jyo3 under the section
	/// "Singleton Design Patterns".
	/// </remarks>
	internal class Singleton
	{
		#region [Private or Protected] - Accessed within the library (Telveria.Common.*)
		#region Singleton
		/// <summary>
		/// Culture name used whenever no registry value, map entry or culture search gives a usable
		/// culture.
		/// </summary>
		private static string CDEFAULTDOTNETLANG = "en-US";
		/// <summary>
		/// Code that every English culture maps to; its reverse entry leads back to
		/// CDEFAULTDOTNETLANG, so any English user ends up on en-US.
		/// </summary>
		private static string CDEFAULTDELPHILANG = "";
		private static string CANTSETLANG = "Unable to set language to:";
		/// <summary>
		/// Sentinel returned by GetDotNetCode when a code has no reverse entry; callers compare
		/// against it, so it must not equal any real culture name.
		/// </summary>
		private static string CNOMATCH = "nomatch";
		private static string CMISSINGRESOURCE =
		      "The following language resource file is missing:";
		private static string CMISSINGRESOURCEACTION =
		      "One or more windows or messages will not appear in the selected language.  Please check your installation";
		private static string CMISSINGRESOURCECAPTION = "Missing Language";
		//Lazy initialization
		private class Nested
		{
			/// <summary>
			/// An explicit static constructor keeps the runtime from initialising Nested early, so
			/// the instance is built only when Instance first reads Nested.instance; the runtime
			/// runs the initialiser once even under concurrent first calls.
			/// </summary>
			static Nested ()
			{
			}

			internal static readonly Singleton instance = new Singleton();
		}

		/// <summary>
		/// Private, so Nested is the only creator; the maps are filled before any caller can reach
		/// a lookup method.
		/// </summary>
		private Singleton ()
		{
			// initialize private fields
			BuildMaps();
		}
		#endregion

		#region Delphi <--> .Net CI mapping

		/// <summary>
		/// Many-to-one: several culture names, regional and neutral, share one code (fr-BE, fr-CA
		/// and fr all give FR).
		/// </summary>
		private static NameValueCollection dotnetCINamesTODelphiResCodes;

		/// <summary>
		/// One entry per code, naming the single culture used when that code is read back.
		/// </summary>
		private static NameValueCollection DelphiResCodesTOdotnetCINames;

		/// <summary>
		/// Assigns fresh collections before adding, so calling it again rebuilds the maps rather
		/// than adding a second value under each key.
		/// </summary>
		internal void BuildMaps ()
		{
			// Initial capacities only size the storage; the code map receives 19 entries and both
			// collections grow if needed.
			DelphiResCodesTOdotnetCINames = new NameValueCollection(19);
			dotnetCINamesTODelphiResCodes = new NameValueCollection(80);

			// If an Add throws, the maps stay partly filled and lookups for the missing entries
			// fall back to the defaults in GetDelphiCode and Align.
			try
			{
				#region Simplified Chinese
				// CH reads back as the neutral zh-CHS, while zh-CN, zh-SG and zh-CHS all map to
				// CH.
				DelphiResCodesTOdotnetCINames.Add("CH",
				                                  "zh-CHS");
				dotnetCINamesTODelphiResCodes.Add( "zh-CN",
				                                   "CH");
				dotnetCINamesTODelphiResCodes.Add("zh-SG",
				                                  "CH");
				dotnetCINamesTODelphiResCodes.Add("zh-CHS",
				                                  "CH");
				#endregion

				#region Traditional Chinese
				DelphiResCodesTOdotnetCINames.Add("CHT",
				                                  "zh-CHT");
				dotnetCINamesTODelphiResCodes.Add("zh-HK",
				                                  "CHT");
				dotnetCINamesTODelphiResCodes.Add("zh-MO",
				                                  "CHT");
				dotnetCINamesTODelphiResCodes.Add("zh-TW",
				                                  "CHT");
				dotnetCINamesTODelphiResCodes.Add("zh-CHT",
				                                  "CHT");
				#endregion

				#region Czech
				DelphiResCodesTOdotnetCINames.Add("CS",
				                                  "cs");
				dotnetCINamesTODelphiResCodes.Add("cs",
				                                  "CS");
				dotnetCINamesTODelphiResCodes.Add("cs-CZ",
				                                  "CS");
				#endregion

				#region Dutch
				DelphiResCodesTOdotnetCINames.Add("NL",
				                                  "nl");
				dotnetCINamesTODelphiResCodes.Add("nl",
				                                  "NL");
				dotnetCINamesTODelphiResCodes.Add("nl-BE",
				                                  "NL");
				dotnetCINamesTODelphiResCodes.Add("nl-NL",
				                                  "NL");
				#endregion

				#region English
				// English is the default pair: the default code maps to en-US, and en-US plus
				// twelve regional English cultures map to the default code.
				DelphiResCodesTOdotnetCINames.Add(CDEFAULTDELPHILANG,
				                                  CDEFAULTDOTNETLANG);
				dotnetCINamesTODelphiResCodes.Add(CDEFAULTDOTNETLANG,
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-AU",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-BZ",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-CA",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-029",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-IE",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-JM",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-NZ",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-PH",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-ZA",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-TT",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-GB",
				                                  CDEFAULTDELPHILANG);
				dotnetCINamesTODelphiResCodes.Add("en-ZW",
				                                  CDEFAULTDELPHILANG);
				#endregion

				#region Finnish
				DelphiResCodesTOdotnetCINames.Add("FI",
				                                  "fi");
				dotnetCINamesTODelphiResCodes.Add("fi",
				                                  "FI");
				dotnetCINamesTODelphiResCodes.Add("fi-FI",
				                                  "FI");
				#endregion

				#region French
				DelphiResCodesTOdotnetCINames.Add("FR",
				                                  "fr");
				dotnetCINamesTODelphiResCodes.Add("fr",
				                                  "FR");
				dotnetCINamesTODelphiResCodes.Add("fr-BE",
				                                  "FR");
				dotnetCINamesTODelphiResCodes.Add("fr-CA",
				                                  "FR");
				dotnetCINamesTODelphiResCodes.Add("fr-FR",
				                                  "FR");
				dotnetCINamesTODelphiResCodes.Add("fr-LU",
				                                  "FR");
				dotnetCINamesTODelphiResCodes.Add("fr-MC",
				                                  "FR");
				dotnetCINamesTODelphiResCodes.Add("fr-CH",
				                                  "FR");
				#endregion

				#region German
				DelphiResCodesTOdotnetCINames.Add("DE",
				                                  "de");
				dotnetCINamesTODelphiResCodes.Add("de",
				                                  "DE");
				dotnetCINamesTODelphiResCodes.Add("de-AT",
				                                  "DE");
				dotnetCINamesTODelphiResCodes.Add("de-DE",
				                                  "DE");
				dotnetCINamesTODelphiResCodes.Add("de-LI",
				                                  "DE");
				dotnetCINamesTODelphiResCodes.Add("de-LU",
				                                  "DE");
				dotnetCINamesTODelphiResCodes.Add("de-CH",
				                                  "DE");
				#endregion

				#region Hungarian
				DelphiResCodesTOdotnetCINames.Add("HU",
				                                  "hu");
				dotnetCINamesTODelphiResCodes.Add("hu",
				                                  "HU");
				dotnetCINamesTODelphiResCodes.Add("hu-HU",
				                                  "HU");
				#endregion

				#region Italian
				DelphiResCodesTOdotnetCINames.Add("IT",
				                                  "it");
				dotnetCINamesTODelphiResCodes.Add("it",
				                                  "IT");
				dotnetCINamesTODelphiResCodes.Add("it-IT",
				                                  "IT");
				dotnetCINamesTODelphiResCodes.Add("it-CH",
				                                  "IT");
				#endregion

				#region Korean
				DelphiResCodesTOdotnetCINames.Add("KO",
				                                  "ko");
				dotnetCINamesTODelphiResCodes.Add("ko",
				                                  "KO");
				dotnetCINamesTODelphiResCodes.Add("ko-KR",
				                                  "KO");
				#endregion

				#region Polish
				DelphiResCodesTOdotnetCINames.Add("PL",
				                                  "pl");
				dotnetCINamesTODelphiResCodes.Add("pl",
				                                  "PL");
				dotnetCINamesTODelphiResCodes.Add("pl-PL",
				                                  "PL");
				#endregion

				#region Portuguese
				// pt-PT also maps to PTB, so a Portuguese (Portugal) user round-trips to pt-BR:
				// pt-PT → PTB → pt-BR.
				DelphiResCodesTOdotnetCINames.Add("PTB",
				                                  "pt-BR");
				dotnetCINamesTODelphiResCodes.Add("pt-BR",
				                                  "PTB");
				dotnetCINamesTODelphiResCodes.Add("pt-PT",
				                                  "PTB");
				dotnetCINamesTODelphiResCodes.Add("pt",
				                                  "PTB");
				#endregion

				#region Russian
				DelphiResCodesTOdotnetCINames.Add("RU",
				                                  "ru");
				dotnetCINamesTODelphiResCodes.Add("ru",
				                                  "RU");
				dotnetCINamesTODelphiResCodes.Add("ru-RU",
				                                  "RU");
				#endregion

				#region Spanish
				// The Spanish code reads back as es-ES, so for example es-MX → ESN → es-ES.
				DelphiResCodesTOdotnetCINames.Add("ESN",
				                                  "es-ES");
				dotnetCINamesTODelphiResCodes.Add("es",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-AR",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-BO",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-CL",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-CO",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-CR",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-DO",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-EC",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-SV",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-GT",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-HN",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-MX",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-NI",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-PA",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-PY",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-PE",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-PR",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-ES",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-UY",
				                                  "ESN");
				dotnetCINamesTODelphiResCodes.Add("es-VE",
				                                  "ESN");
				#endregion

				#region Swahili
				DelphiResCodesTOdotnetCINames.Add("SW",
				                                  "sw");
				dotnetCINamesTODelphiResCodes.Add("sw",
				                                  "SW");
				dotnetCINamesTODelphiResCodes.Add("sw-KE",
				                                  "SW");
				#endregion

				#region Swedish
				DelphiResCodesTOdotnetCINames.Add("SV",
				                                  "sv");
				dotnetCINamesTODelphiResCodes.Add("sv",
				                                  "SV");
				dotnetCINamesTODelphiResCodes.Add("sv-FI",
				                                  "SV");
				dotnetCINamesTODelphiResCodes.Add("sv-SE",
				                                  "SV");
				#endregion

				#region Turkish
				DelphiResCodesTOdotnetCINames.Add("TR",
				                                  "tr");
				dotnetCINamesTODelphiResCodes.Add("tr",
				                                  "TR");
				dotnetCINamesTODelphiResCodes.Add("tr-TR",
				                                  "TR");
				#endregion

				#region Japanese
				// The code (JP) and the culture name (ja) differ here, so the maps must be used
				// rather than comparing strings directly.
				DelphiResCodesTOdotnetCINames.Add("JP",
				                                  "ja");
				dotnetCINamesTODelphiResCodes.Add("ja",
				                                  "JP");
				dotnetCINamesTODelphiResCodes.Add("ja-JP",
				                                  "JP");
				#endregion
			}
			catch ( Exception e )
			{
				// Reports the failure and returns, leaving whatever entries were added before the
				// exception.
				MessageBox.Show("Problem occured populating the language mappings: " +
				                e.Message,
				                "AlignLanguage",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
			}
		}

		// get the Win32 Delphi language string for a .NET 2.0
		// CultureInfo name. If there's no match, return the default Delphi language
		internal string GetDelphiCode ( string ciName )
		{
			// NameValueCollection keys compare case-insensitively by default, and Get returns null
			// for an absent key.
			string hit = dotnetCINamesTODelphiResCodes.Get(ciName);

			if ( hit != null )
			{
				// Get joins multiple values under one key with commas; only the first is kept.
				// Example: "de-CH" gives "DE".
				string[] hits = hit.Split(',');
				return hits[0];
			}
			// An unmapped culture such as "ar-SA" gets the default code, which later reads back as
			// en-US.
			return CDEFAULTDELPHILANG;
		}

		// attempt to get a .NET 2.0 CultureInfo compatible language
		// string based on the Win32 Delphi language string
		// If there's no match, return "nomatch"
		internal string GetDotNetCode ( string delphiResCode )
		{
			// Same lookup in the reverse map: "FR" gives "fr", "PTB" gives "pt-BR".
			string hit = DelphiResCodesTOdotnetCINames.Get(delphiResCode);

			if ( hit != null )
			{
				string[] hits = hit.Split(',');
				return hits[0];
			}
			// Returned instead of null so Align can try its culture-name searches on the raw code.
			return CNOMATCH;
		}
		#endregion

		#region Usual accessors, properties, and methods

		// instance accessor
		public static Singleton Instance
		{
			get
			{
				// First access triggers Nested's initialiser and so the map building; later calls
				// return the same object.
				return Nested.instance;
			}
		}

		internal void LoadStrings (CultureInfo ci)
		{
		}

		/// <summary>
		/// Changes only the UI culture of the calling thread; CurrentCulture, which drives
		/// formatting, and other threads are left as they were.
		/// </summary>
		internal void SetDotNetCulture ( CultureInfo ci, bool popup )
		{

			LoadStrings(ci);

			// CultureInfo does not overload ==, so this compares references and skips the
			// assignment only when this very object is already set.
			if ( Thread.CurrentThread.CurrentUICulture == ci )
			{
				return;
			}
			Thread.CurrentThread.CurrentUICulture = ci;

		}

		/// <summary>
		/// Uses User Registry and User Language Preferences to align the
		/// .NET version of the UI culture.
		/// </summary>
		/// <remarks>one way to test is to go into the control panel regional options
		/// and change the UI language set.  then make sure that the resources get loaded correctly.
		/// if the language is not set based on this setting, look for a file called
		/// $appname.exe.config in the bin directory</remarks>
		public void Align ( bool popupFaults )
		{
			// Called with the thread's existing UI culture before any registry work.
			LoadStrings(Thread.CurrentThread.CurrentUICulture);
			string langCode;
			string newLang;

			// get Delphi win32 code from the registry
			string userHive = @"Software\Borland\Locales";
			// The static Registry.GetValue/SetValue calls need the hive named inside the string,
			// while OpenSubKey below takes a path relative to CurrentUser.
			string keyName = "HKEY_CURRENT_USER\\" + userHive;

			// The executable's full path is the value name, so each executable keeps its own
			// language code under the same key.
			string path = System.Windows.Forms.Application.ExecutablePath.ToString();

			try
			{
				// not sure this is the neatest way to do a check an assignment in the same line
				Microsoft.Win32.RegistryKey testKey = Microsoft.Win32.Registry.CurrentUser;
				// OpenSubKey returns null when the key is absent, which is treated like a missing
				// value.
				testKey = testKey.OpenSubKey(userHive);
				if ( testKey == null )
				{
					langCode = "NOKEY";
				}
				else
				{
					// GetValue returns the supplied default "NOKEY" when the key exists but this
					// executable has no value; a non-string value makes the cast throw into the
					// catch below.
					langCode = (string)Microsoft.Win32.Registry.GetValue(
					      keyName,
					      path,
					      "NOKEY"
					);
				}
			}
			catch ( Exception e )
			{
				// problem reading registry
				MessageBox.Show("Problem reading the language in from registry: " +
				                e.Message,
				                "AlignLanguage",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				// Any read or cast failure selects en-US and stops here.
				SetDotNetCulture(CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG),
				                 popupFaults);
				return;
			}

			// couldn't find the key
			if ( langCode == null )
			{
				// GetValue yields null when the key is absent at call time, so this also falls
				// back to en-US.
				SetDotNetCulture(CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG),
				                 popupFaults);
				return;
			}

			// if language hasn't been set, use OS setting
			if ( langCode == "NOKEY" )
			{
				// The OS culture (CurrentCulture, not the UI culture) seeds the first choice.
				CultureInfo thisCI = CultureInfo.CurrentCulture;
				string oscultureinfo = thisCI.Name;
				string delphiCode = GetDelphiCode(oscultureinfo);
				// Round trip through both maps: an OS culture of fr-CH gives FR, then fr. Unmapped
				// cultures arrive here as the default code and become en-US.
				string newCIName = GetDotNetCode(delphiCode);
				// Guards against a code with no reverse entry, such as after a partly failed
				// BuildMaps.
				if ( newCIName == CNOMATCH )
				{
					newCIName = CDEFAULTDOTNETLANG;
				}
				// The culture is applied before writing, so a failed registry write still leaves
				// the chosen culture in place.
				SetDotNetCulture(CultureInfo.GetCultureInfo(newCIName), popupFaults);

				// Stores the code, not the culture name, so the next run takes the mapped branch
				// below instead of rereading the OS culture.
				try
				{
					// store the culture in the registry
					Microsoft.Win32.Registry.SetValue(keyName,
					                                  path,
					                                  delphiCode);
				}
				catch ( Exception e )
				{
					// problem writing registry
					MessageBox.Show("Problem setting the language in the registry: " +
					                e.Message,
					                "AlignLanguage",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Error);
				}

				return;
			}
			// if we got a value, then use it
			/////////////////////
			// attempt to map the delphi win32 language string to a .NET language id string
			/////////////////////


			newLang = GetDotNetCode(langCode);
			// A recognised code such as "CHT" is applied straight away as zh-CHT.
			if ( newLang != CNOMATCH )
			{
				SetDotNetCulture(
				      CultureInfo.GetCultureInfo(newLang),
				      popupFaults);
				return;
			}
			// we didn't get a match with delphi style language
			// abbreviations (CH for example) so try .NET style CultureInfo.Name first
			// and then .NET style CultureInfo.ThreeLetterWindowsLanguageName
			foreach ( CultureInfo cItem in CultureInfo.GetCultures(CultureTypes.NeutralCultures) )
			{
				// Case-insensitive match on neutral culture names, so a stored value like "el" or
				// "EL" selects the neutral Greek culture.
				if ( cItem.Name.ToUpper() == langCode.ToUpper() )
				{
					SetDotNetCulture(cItem, popupFaults);
					return;
				}
			}
			foreach ( CultureInfo cItem in CultureInfo.GetCultures(CultureTypes.SpecificCultures) )
			{
				// Then matches Windows three-letter names, e.g. "DEU" selects the first specific
				// culture in the enumeration that reports DEU.
				if ( cItem.ThreeLetterWindowsLanguageName.ToUpper() == langCode.ToUpper() )
				{
					SetDotNetCulture(cItem, popupFaults);
					return;
				}
			}
			// Nothing matched the stored value, so en-US is used.
			SetDotNetCulture(CultureInfo.GetCultureInfo(CDEFAULTDOTNETLANG),
			                 popupFaults);
		}
		#endregion
		#endregion
	}
}
