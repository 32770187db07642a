/*
 * Exposes the reporting framework's configuration through one synchronized Settings instance:
 * application-scoped properties are read-only and give resource paths plus lists of report files
 * and stylesheet pairings, while user-scoped properties have setters for the editor's remembered
 * lists, options and folder locations. Every property reads the base class indexer, and the
 * user-scoped ones also write it, under a key equal to its own name; a value comes from the
 * configuration file or, failing that, from the DefaultSettingValue string parsed into the
 * property's type.
 */
namespace Telveria.ReportingFramework.Properties
{
    /// <summary>
    /// Settings of the reporting framework: where the embedded report definitions and their
    /// default stylesheets are (application scope), and the Advanced Reporter's remembered
    /// lists, options and folders (user scope).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized; the field is created once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// All callers share this one object, so a value set through it is seen everywhere in the
        /// process.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application-scoped properties have no setter; their values can change only by editing
        /// the application's configuration.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ReportingFramework.Reports")]
        public string PathReportDefinition
        {
            // The indexer key must match the property name exactly; renaming one without the other
            // makes the lookup throw SettingsPropertyNotFoundException.
            get { return ((string)(this["PathReportDefinition"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ReportingFramework.Stylesheets.Individual")]
        public string PathReportStylesheetsIndividual
        {
            get { return ((string)(this["PathReportStylesheetsIndividual"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ReportingFramework.Stylesheets.Summary")]
        public string PathReportStylesheetsSummary
        {
            get { return ((string)(this["PathReportStylesheetsSummary"])); }
        }

        /// <summary>
        /// The default is an XML-serialized StringCollection, here holding the single entry
        /// machine.xml.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>machine.xml</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ReportDefinitionFiles
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["ReportDefinitionFiles"])); }
        }

        /// <summary>
        /// Each entry pairs a report definition file with a stylesheet as name=stylesheet, with
        /// machine.xml=machine.xslt as the one default.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>machine.xml=machine.xslt</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ReportStylesheetsIndividiual
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["ReportStylesheetsIndividiual"])); }
        }

        /// <summary>
        /// Same default pairing as the individual stylesheets, but read from its own key, so
        /// configuration may set it apart.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>machine.xml=machine.xslt</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ReportStylesheetsSummary
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["ReportStylesheetsSummary"])); }
        }

        /// <summary>
        /// The default serializes an empty ArrayOfString, so the property starts as an empty
        /// collection rather than null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection editorFaultList
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["editorFaultList"])); }
            // User-scoped values set here stay in memory; they are written to the user's
            // configuration only when Save is called on the instance.
            set { this["editorFaultList"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection editorAnalysts
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["editorAnalysts"])); }
            set { this["editorAnalysts"] = value; }
        }

        /// <summary>
        /// "False" is parsed to the bool false, which a value missing from configuration falls back
        /// to.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool editorMASShowDate
        {
            get { return ((bool)(this["editorMASShowDate"])); }
            set { this["editorMASShowDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool editorMASSortAlpha
        {
            get { return ((bool)(this["editorMASSortAlpha"])); }
            set { this["editorMASSortAlpha"] = value; }
        }

        /// <summary>
        /// The empty default makes these location strings start as "", not null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string editorLastBackupLocation
        {
            get { return ((string)(this["editorLastBackupLocation"])); }
            set { this["editorLastBackupLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string editorLastRestoreLocation
        {
            get { return ((string)(this["editorLastRestoreLocation"])); }
            set { this["editorLastRestoreLocation"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string editorLastStylesheetLocation
        {
            get { return ((string)(this["editorLastStylesheetLocation"])); }
            set { this["editorLastStylesheetLocation"] = value; }
        }
    }
}
