/*
 * Loads application settings from a fixed config file into static properties, using reflection so
 * that each property reads the appSettings entry whose key matches its own name. The static
 * constructor runs Refresh on first access, and later Refresh calls reload the file into the same
 * properties. Settings are parsed with Convert.ChangeType, so each value's text has to fit its
 * property's type.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Telveria.AscentOPCManager
{
    /// <summary>
    ///  Application configuration provider
    /// </summary>
    /// <remarks>
    ///  'System.Configuration.ConfigurationManager' doesn't provide static binding to the 'config' file so we had to reinvent it.
    /// </remarks>
    public static class Config
    {
        /// <summary>
        /// XPath template filled with a property name, so adding a property with the same name as
        /// an appSettings key is enough to bind it.
        /// </summary>
        private const string KEYPATH = "/configuration/appSettings/add[@key='{0}']";
        private const BindingFlags BF = BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty;

        private static readonly NLog.Logger log = NLog.LogManager.GetLogger("Config");

        /// <summary>
        /// Resolved against the application's base directory, not the working directory, so the
        /// file is found however the process is started.
        /// </summary>
        public static readonly string PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DANSrv.exe.config");

        public static string ClsidServer { get; private set; }
        public static string ClsidApp { get; private set; }
        public static string ServerProgID { get; private set; }
        public static string CurrServerProgID { get; private set; }
        public static string ServerName { get; private set; }
        public static string CurrServerName { get; private set; }
        public static string CompanyName { get; private set; }
        public static int UpdatePeriod { get; private set; }
        public static string BrowseMode { get; private set; }
        public static string ValidateMode { get; private set; }
        public static char BranchDelemitter { get; private set; }
        public static string ClientUpdateMode { get; private set; }
        public static string WriteCacheUpdateMode { get; private set; }
        public static string DBServer { get; private set; }
        public static string DBPath { get; private set; }
        public static string DBUserName { get; private set; }
        public static string DBPassword { get; private set; }
        public static int ServerStatusUpdatePeriodMS { get; private set; }
        public static int ServiceStatusChangeTimeOut { get; private set; }

        static Config()
        {
            // An exception from Refresh here, such as a missing or malformed file, surfaces as a
            // TypeInitializationException on any later use of Config.
            Refresh();
        }

        /// <summary>
        ///  Update the config from the file.
        /// </summary>
        public static void Refresh()
        {
            // Load the current XML document
            XmlDocument doc = new XmlDocument();
            doc.Load(PATH);
            
            // Read configuration
            foreach (var p in typeof(Config).GetProperties(BF))
            {
                // A missing key leaves the property unchanged: the type default on first load
                // (null, 0 or '\0'), or the previous value on a reload.
                XmlNode item = doc.SelectSingleNode(string.Format(KEYPATH, p.Name));
                if (item != null)
                {
                    XmlAttribute attr = item.Attributes["value"];
                    if (attr != null)
                    {
                        // Throws on text that does not fit the type, for example a non-numeric int
                        // or a char value that is not exactly one character long.
                        object value = Convert.ChangeType(attr.Value, p.PropertyType);
                        // A null target is passed because every bound property is static.
                        p.SetValue(null, value, null);
                    }
                }
            }
        }
    }
}
