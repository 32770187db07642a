/*
 * Keeps one software license for a given application type in a local encrypted file, checks it,
 * and refreshes it from a remote licensing web service. The constructor creates the license folder
 * if it is missing, resolves the product's display name from an attribute on the enum value, and
 * loads the license file. The validity properties then compare the loaded license with the
 * machine's hardware id, MAC addresses and blacklist. Server operations share one path: check
 * connectivity, send the request through CallCommand, unpack the reply with BuildObject, then
 * replace the in-memory license, rebuild the feature dictionary and write the file back. Errors
 * caught along these paths go into _LastError instead of being rethrown, so callers read LastError
 * after a false or null result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Telveria.Common;
using Telveria.ODB.Field;
using System.Windows.Forms;
using Telveria.Common.INI;
using System.IO;
using Telveria.Protocol.LMWebServiceExchange;
using Telveria.ODB.Utilities;
using Telveria.Common.Defines;
using Telveria.ODB;

namespace Telveria.CLK
{
    /// <summary>
    /// An instance is bound to one product type and one license folder for its lifetime. The
    /// license it holds is replaced only by LoadLicense, AddLicenseFile, AddLicense and
    /// AddInstrument.
    /// </summary>
    public class LicenseClientIF
    {
        #region Members
        /// <summary>
        /// Filled by Setup from the enum value's Description attribute, with "Unknown" as the
        /// fallback.
        /// </summary>
        private string _ProductName;
        private Telveria.Common.Defines.ApplicationType _ProductType;                        // application type enum
        /// <summary>
        /// The folder also holds nsf.xml and the server configuration file, and the constructor
        /// creates it if it is missing.
        /// </summary>
        private string _LicensePath;                                   // license file, version file, logo file or image file path
        /// <summary>
        /// A null value means no license is present, and every property below checks for it before
        /// reading license data.
        /// </summary>
        private LicenseOb _CurrentLicense;
        /// <summary>
        /// Holds the message from the last failing step. CallCommand resets it to null when the
        /// server reports success, so it reflects only the most recent server call.
        /// </summary>
        private string _LastError;
        /// <summary>
        /// Keys are group-prefixed tags such as "2_5" and values are feature names. It stays null
        /// until a license has been loaded or a server call has rebuilt it.
        /// </summary>
        private Dictionary<string, string> _FeatureList;
        #endregion

        #region Constructor
        public LicenseClientIF(ApplicationType productType, string licensePath)
        {
            _ProductType = productType;
            _LicensePath = licensePath;

            // A failure to create the folder is swallowed. LoadLicense then finds no file and
            // records "No License Detected" instead.
            try
            {
                if (!Directory.Exists(_LicensePath))
                {
                    Directory.CreateDirectory(_LicensePath);
                }
            }
            catch { }

            // Setup must run before LoadLicense, because LoadLicense puts _ProductName into its
            // error message.
            Setup();

            LoadLicense();
        }

        /// <summary>
        /// Reads the Description attribute on the enum member named by the value. For example, a
        /// member carrying a Description whose Text is "X" gives "X", and a member without one
        /// leaves "Unknown".
        /// </summary>
        private void Setup()
        {
            _ProductName = "Unknown";

            Type enumType = _ProductType.GetType();
            // If the value is not a named member, such as an undefined integer cast to the enum,
            // ToString gives digits and GetMember returns an empty array, so the name stays
            // "Unknown".
            System.Reflection.MemberInfo[] memInfo = enumType.GetMember(_ProductType.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attributes = memInfo[0].GetCustomAttributes(typeof(Description), false);

                if (attributes != null && attributes.Length > 0)
                {
                    _ProductName = ((Description)attributes[0]).Text;
                }
            }
        }

        /// <summary>
        /// Reading IsValid here can mark a past-date license as expired and rewrite the license
        /// file.
        /// </summary>
        public override string ToString()
        {
            if (IsLoaded)
            {
                return "LicenseClientIF: " + CLK + " (Valid=" + IsValid + ") (LastError=" + _LastError + ")";
            }
            else
            {
                return "LicenseClientIF: none (LastError=" + _LastError + ")";
            }
        }

        #endregion


        #region Licence
        #region Licence Process

        /// <summary>
        /// Returns true only when the file decrypts, parses and passes IsValid. A license that
        /// loads but is invalid is still kept in _CurrentLicense, so IsLoaded is true even when
        /// this returns false.
        /// </summary>
        private bool LoadLicense()
        {
            _CurrentLicense = LoadLocalNSF(LicenseFile);

            if (_CurrentLicense != null)
            {
                // Features are built whether or not the license is valid, so FeatureList reflects
                // whatever license the file holds.
                LoadFeaturesFromLicense();

                if (IsValid)
                {
                    return true;
                }
                else
                {
                    _LastError = "License not valid for " + _ProductName;
                }
            }
            else
            {
                _LastError = "No License Detected";
            }

            return false;
        }

        /// <summary>
        /// With a license present, its XML is encrypted and written to LicenseFile. With none, the
        /// file is deleted, so an empty license is persisted as a missing file. A failed write is
        /// not caught here and reaches the caller, while a failed delete is ignored.
        /// </summary>
        private void SaveLicense()
        {
            string file = LicenseFile;

            if (_CurrentLicense != null)
            {
                string data = CEncryption.EncryptAString(_CurrentLicense.ToXML());
                File.WriteAllText(file, data);
            }
            else
            {
                try
                {
                    File.Delete(file);
                }
                catch { }
            }
        }

        /// <summary>
        /// A missing file and any read, decrypt or parse failure all give null. AddLicenseFile
        /// relies on this to tell the encrypted format from other content.
        /// </summary>
        private LicenseOb LoadLocalNSF(string nsfFile)
        {
            if (File.Exists(nsfFile))
            {
                try
                {
                    string data = CEncryption.DecryptAString(File.ReadAllText(nsfFile));
                    return (LicenseOb)LicenseExchangeOb.FromXML(typeof(LicenseOb), data);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Splits the license's feature data into three lists of numbers and prefixes each number
        /// with its group index. For example, 5 in the second list becomes the key "2_5", whose
        /// value is Features.Name("2_5").
        /// </summary>
        private void LoadFeaturesFromLicense()
        {
            // A fresh dictionary is made on every call, so the previous license's features are
            // dropped even when no license is now present.
            _FeatureList = new Dictionary<string, string>();

            if (_CurrentLicense != null)
            {
                List<int>[] fobArray = CEncryption.PopulateFeatureSetAndBitArray(_CurrentLicense.Features);

                //Root features
                foreach (int feat in fobArray[0])
                {
                    string tag = "1_" + feat.ToString();
                    string name = Features.Name(tag);
                    _FeatureList.Add(tag, name);
                }

                //Cell features
                foreach (int feat in fobArray[1])
                {
                    string tag = "2_" + feat.ToString();
                    string name = Features.Name(tag);
                    _FeatureList.Add(tag, name);
                }

                //Main Features
                foreach (int feat in fobArray[2])
                {
                    string tag = "3_" + feat.ToString();
                    string name = Features.Name(tag);
                    _FeatureList.Add(tag, name);
                }
            }
        }

        /// <summary>
        /// Tests connectivity first, then, if asked, that the loaded license has a CLK. Calls that
        /// send the current CLK pass true; calls that take a CLK argument pass false.
        /// </summary>
        private bool CheckConnectionStatus(bool checkCLK)
        {
            if (!Utils.IsInternetConnected())
            {
                _LastError = "Please connect to the Internet";
                return false;
            }
            else if (checkCLK && String.IsNullOrEmpty(CLK))
            {
                _LastError = "Missing CLK(Telveria License Key)";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the payload under the parameter name "InputXml".
        /// </summary>
        private LicenseMessageOb CallCommand(string cmd, string dataxml)
        {
            return CallCommand(cmd, "InputXml", dataxml);
        }

        /// <summary>
        /// Builds the address as LicenseServer followed directly by the command name. It returns
        /// null with _LastError set when the web call throws, when the reply is not a parseable
        /// message, or when the message's SucFlag is false. Only a successful reply is returned,
        /// and that clears _LastError.
        /// </summary>
        private LicenseMessageOb CallCommand(string cmd, string parameterName, string dataxml)
        {
            LicenseMessageOb mob = null;
            string responseString;

            try
            {
                // LicenseServer rereads the configuration file on every call, so a changed address
                // takes effect on the next request.
                responseString = Utils.CallWebService(LicenseServer + cmd, parameterName, dataxml);
            }
            catch (Exception ex)
            {
                _LastError = cmd + " Web Call: " + ex.Message + "\n" + ex.StackTrace;
                return null;
            }

            try
            {
                mob = (LicenseMessageOb)LicenseExchangeOb.FromXML(typeof(LicenseMessageOb), responseString);
            }
            catch (Exception ex)
            {
                _LastError = cmd + " XML Conversion: " + ex.Message + "\n" + ex.StackTrace;
                return null;
            }

            if (mob.SucFlag)
            {
                _LastError = null;
            }
            else
            {
                // A failure reported by the server is turned into the same null result as a
                // transport failure, so the reason survives only in _LastError.
                _LastError = mob.Message;
                mob = null; // to fix the problem in UI
            }

            return mob;
        }

        /// <summary>
        /// A null message passes straight through as null without touching _LastError, so
        /// CallCommand's message is kept. Otherwise the message text is verified and decrypted by
        /// RestoreSingnedAndEncrypted, then parsed as T.
        /// </summary>
        private T BuildObject<T>(LicenseMessageOb mob) where T : LicenseExchangeOb
        {
            string data;

            if (mob != null)
            {
                if (CEncryption.RestoreSingnedAndEncrypted(mob.Message, out data))
                {
                    try
                    {
                        return (T)LicenseExchangeOb.FromXML(typeof(T), data);
                    }
                    catch (Exception ex)
                    {
                        _LastError = "Building Object: " + ex.Message + "\n" + ex.StackTrace;
                    }
                }
                else
                {
                    _LastError = "Failed to decode object - Corrupted Message";
                }
            }

            return null;
        }

        public string LastError
        {
            get
            {
                return _LastError;
            }
        }

        public string LicenseFile
        {
            get
            {
                // The license always lives under this fixed name inside the license folder.
                return Path.Combine(_LicensePath, "nsf.xml");
            }
        }

        /// <summary>
        /// The address is read from an XML configuration file in the license folder on every
        /// access. A missing or empty value falls back to the built-in service address. Because
        /// command names are appended directly, a stored value needs its trailing separator.
        /// </summary>
        public string LicenseServer
        {
            get
            {
                string filename = Path.Combine(_LicensePath, "BELRALIN_Config.xml");

                XmlIni xmlIni = new XmlIni(filename, "configuration");

                if (string.IsNullOrEmpty(xmlIni["TelveriaServerConnectionString"].Value))
                {
                    return "https://licensing.vendor.example/RegService.asmx/";
                }
                else
                {
                    return xmlIni["TelveriaServerConnectionString"].Value;
                }
            }
            set
            {
                string filename = Path.Combine(_LicensePath, "BELRALIN_Config.xml");

                XmlIni xmlIni = new XmlIni(filename, "configuration");

                // The setter writes the value into the same configuration key and saves the file
                // immediately.
                xmlIni["TelveriaServerConnectionString"].Value = value;
                xmlIni.Save();
            }
        }

        /// <summary>
        /// Get the product's name (ie Lynx or BigPPM).
        /// </summary>
        public string ProductName
        {
            get
            {
                return _ProductName;
            }
        }

        /// <summary>
        /// Returns true if a License is loaded (even if it has expired)
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return _CurrentLicense != null;
            }
        }

        /// <summary>
        /// Returns a string describing why the license is not valid.
        /// </summary>
        public string InValidString
        {
            // Runs the same checks in the same order as IsValid and names the first one that
            // fails, so the two properties must be changed together.
            get
            {
                if (_CurrentLicense == null)
                {
                    return "No License Key";
                }
                else if (_CurrentLicense.IsExpired)
                {
                    return "License has expired";
                }
                else if (DateTime.UtcNow.CompareTo(_CurrentLicense.ExpiryDate.ToUniversalTime()) > 0)
                {
                    _CurrentLicense.IsExpired = true;
                    SaveLicense();
                    return "License has expired";
                }
                else
                {
                    string id = Utils.GetHardwareId();
                    // A null hardware id counts as a mismatch even if the license's HID is also
                    // null, because the second condition catches it.
                    if (_CurrentLicense.HID != id || id == null)
                    {
                        return "License is not valid for this computer (" + Utils.GetComputerName() + ")";

                    }
                    else if (!CheckApplication(_ProductType))
                    {
                        return "License is not valid for this application (" + _ProductName + ")";
                    }
                    else if (IsBlackList)
                    {
                        return "This machine has been black listed";
                    }

                    return "Valid License";
                }

            }
        }

        /// <summary>
        /// Checks if all conditions hold to use the product.
        /// </summary>
        public bool IsValid
        {
            // The order of checks is: license present and not flagged, expiry date, hardware id,
            // application list, blacklist. The first failure returns false. Like InValidString,
            // this getter can set the expired flag and rewrite the license file.
            get
            {
                if (_CurrentLicense == null || _CurrentLicense.IsExpired)
                {
                    return false;

                }
                else if (DateTime.UtcNow.CompareTo(_CurrentLicense.ExpiryDate.ToUniversalTime()) > 0)
                {
                    _CurrentLicense.IsExpired = true;
                    SaveLicense();
                    return false;
                }
                else
                {
                    string id = Utils.GetHardwareId();
                    if (_CurrentLicense.HID != id || id == null)
                    {
                        return false;

                    }
                    else if (!CheckApplication(_ProductType))
                    {
                        return false;
                    }
                    else if (IsBlackList)
                    {
                        return false;
                    }

                    return true;
                }
            }
        }

        public bool IsBlackList
        {
            get
            {
                // Each MAC address is checked with the license's CLK, then the hardware id goes
                // through the same check, and the first hit returns true.
                string[] macs = Utils.GetMacAddresses();
                foreach (string mac in macs)
                {
                    if (BlackList.IsMACBlacklisted(mac, CLK))
                    {
                        return true;
                    }
                }

                if (BlackList.IsMACBlacklisted(Utils.GetHardwareId(), CLK))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns true if the License has expired.
        /// </summary>
        public bool IsExpired
        {
            get
            {
                // Only the stored flag is read here, not the date. A license past its expiry reads
                // as not expired until IsValid, InValidString or AddLicense has set the flag.
                return _CurrentLicense != null && _CurrentLicense.IsExpired;
            }
        }

        public bool IsCustomerRegistered
        {
            get
            {
                // Any loaded license counts as registered unless the server's code says the CLK is
                // unregistered. With no license, this returns false.
                if (_CurrentLicense != null && _CurrentLicense.RegErrorCode != RegistationErrorCode.ERRCODE_REG_CLK_UNREGISTERED)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsCLKExpired
        {
            get
            {
                // With a license loaded, only the server's error code is used. Without one, the
                // text of _LastError decides. For example, AddLicense with no stored license and
                // an expired-CLK reply leaves "CLK has expired", which matches.
                if (_CurrentLicense != null)
                {
                    if (_CurrentLicense.RegErrorCode == RegistationErrorCode.ERRCODE_REG_CLK_EXPIRED)
                    {
                        return true;
                    }
                }
                else if (_LastError != null && _LastError.IndexOf("has expired") >= 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the expiry date of the License.
        /// </summary>
        public DateTime ExpiredDate
        {
            get
            {
                // DateTime.MaxValue stands in for a missing license, so callers comparing dates
                // treat it as never expiring.
                if (_CurrentLicense != null)
                {
                    return _CurrentLicense.ExpiryDate;
                }
                else
                {
                    return DateTime.MaxValue;
                }
            }
        }

        /// <summary>
        /// Returns the issue (activation) date of the license.
        /// </summary>
        public DateTime IssueDate
        {
            get
            {
                // DateTime.MinValue is returned when no license is loaded.
                if (_CurrentLicense != null)
                {
                    return _CurrentLicense.IssueDate;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Methods that accept a null clk fall back to this value, which is null when no license is
        /// loaded.
        /// </summary>
        public string CLK
        {
            get
            {
                if (_CurrentLicense != null)
                {
                    return _CurrentLicense.CLK;
                }
                else
                {
                    return null;
                }
            }
        }

        public string HardwareID
        {
            get
            {
                // The id is queried fresh on each access rather than cached.
                return Utils.GetHardwareId();
            }
        }

        public string ComputerName
        {
            get
            {
                return Utils.GetComputerName();
            }
        }

        public List<ApplicationType> Applications
        {
            get
            {
                // Null rather than an empty list is returned when no license is loaded.
                if (_CurrentLicense != null)
                {
                    return _CurrentLicense.Applications;
                }

                return null;
            }
        }

        public bool CheckApplication(ApplicationType appType)
        {
            // Returns false whenever no license is loaded.
            if (_CurrentLicense != null && _CurrentLicense.Applications.Contains(appType))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region For all licensing (vb)
        public bool SupportAllVB
        {
            get
            {
                // Looks the name up among feature names, not tags.
                return IsValidFeature("COMMUNICATE_ANY_VB");
            }
        }

        public List<string> vbSNList
        {
            get
            {
                // Null when no license is loaded, which is why CompleteStatus guards its count
                // with IsLoaded.
                if (_CurrentLicense != null)
                {
                    return _CurrentLicense.Instruments;
                }

                return null;
            }
        }

        public bool CheckvbSN(string sn)
        {
            // Without a license this is false even if the blanket feature would allow any serial
            // number.
            if (_CurrentLicense != null)
            {
                if (SupportAllVB)
                {
                    return true;
                }

                List<String> list = _CurrentLicense.Instruments;

                for (int i = 0; i < list.Count; i++)
                {
                    // The comparison ignores case, so "ab12" matches a listed "AB12".
                    if (String.Compare(list[i], sn, true) == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region Features
        public List<string> FeatureList
        {
            get
            {
                // Returns only the names, in dictionary order, and reads _FeatureList directly.
                // CompleteStatus counts features only when IsLoaded is true.
                List<string> nameList = new List<string>();
                foreach (KeyValuePair<string, string> feat in _FeatureList)
                {
                    nameList.Add(feat.Value);
                }

                return nameList;
            }
        }

        public bool IsValidFeature(string featureName)
        {
            try
            {
                // Matches against the values, that is the names. The surrounding catch turns a
                // never-built dictionary into false.
                if (_FeatureList.ContainsValue(featureName))
                {
                    return true;
                }
            }
            catch { }

            return false;
        }

        #endregion

        #region Public Methods
        public bool ReloadLicenseFromFile()
        {
            // Rereads the file and returns true only if the reloaded license is valid.
            return LoadLicense();
        }

        public bool ReloadLicenseFromServer()
        {
            // Resends the current CLK with an empty application list. It returns false when no
            // license is loaded, because CLK is then null.
            List<ApplicationType> applist = new List<ApplicationType>();

            return AddLicense(CLK, applist);
        }

        #region GetCustomInformation
        public LicenseCustomerOb GetCustomInformation(string clk)
        {
            if (clk == null)
            {
                clk = CLK;
            }

            // A null clk falls back to the loaded license's CLK. If neither exists, or there is no
            // connection, this returns null without a server call.
            if (clk == null || !CheckConnectionStatus(false))
            {
                return null;
            }

            // Dashes are stripped before sending. For example, "AB-CD-EF" becomes "ABCDEF", which
            // is sent as-is under the parameter "InputCLKStr".
            clk = clk.Replace("-", "");

            LicenseMessageOb mob = CallCommand("ReadCustomer", "InputCLKStr", clk);

            LicenseCustomerOb info = BuildObject<LicenseCustomerOb>(mob);

            return info;
        }

        #endregion

        #region SetCustomInformation
        public bool SetCustomInformation(LicenseCustomerOb customerInfo)
        {
            if (!CheckConnectionStatus(false))
            {
                return false;
            }

            // Only success or failure of the call matters here; the reply's contents are not used.
            LicenseMessageOb mob = CallCommand("RegisterCustomer", customerInfo.ToXML());

            if (mob != null)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region AdLicenseFile
        public bool AddLicenseFile(string nsfFile)
        {
            LicenseOb ob;

            // The file is first tried as the encrypted local format. If that yields null, its text
            // is parsed as a raw server response.
            try
            {
                ob = LoadLocalNSF(nsfFile);

                if (ob == null)
                {
                    string responseString = File.ReadAllText(nsfFile);
                    ob = SharedLMUtils.ReadLicenseFromResponseString(responseString);
                }
            }
            catch 
            {
                ob = null;
            }

            if (ob == null)
            {
                _LastError = "File not valid or incorrect format";
                return false;
            }

            // No validity check is made here. The license is accepted as it is, its features are
            // rebuilt, and it is re-saved in encrypted form to LicenseFile, where IsValid judges
            // it later.
            _CurrentLicense = ob;
            LoadFeaturesFromLicense();
            SaveLicense();

            return true;
        }

        #endregion

        public string GetLicenseManualString(string clk)
        {
            List<ApplicationType> applist = new List<ApplicationType>();

            // Requests the license for this instance's own product type only.
            applist.Add(_ProductType);

            return GetLicenseManualString(clk, applist);
        }

        /// <summary>
        /// Builds the same encrypted registration request as AddLicense but returns it to the
        /// caller instead of sending it, so no connectivity check is made. It returns null when no
        /// CLK or hardware id is available.
        /// </summary>
        public string GetLicenseManualString(string clk, List<ApplicationType> appList)
        {
            if (clk == null)
            {
                clk = CLK;
            }

            if (clk == null)
            {
                return null;
            }

            clk = clk.Replace("-", "");

            string encryInputString;
            int timeZoneMins = 0;
            List<bool> enableList = new List<bool>();

            // One true entry is added per application. For example, two application types give
            // [true, true].
            for (int i = 0, n = appList.Count; i < n; i++)
            {
                enableList.Add(true);
            }

            string hardId = Utils.GetHardwareId();
            if (hardId == null)
            {
                return null;
            }

            encryInputString =
                SharedLMUtils.GetEncryptedRequestStringForSoftware(clk, hardId,
                Utils.GetComputerName(), appList, enableList, 0, timeZoneMins);

            return encryInputString;
        }

        public bool AddLicense(string clk)
        {
            // Requests the license for this instance's own product type only.
            List<ApplicationType> appList = new List<ApplicationType>();

            appList.Add(_ProductType);

            return AddLicense(clk, appList);
        }

        /// <summary>
        /// True means the server returned a decodable license object, not that the license was
        /// granted. Codes other than the two success codes leave the current license in place and
        /// set _LastError. An unlisted code leaves _LastError as null, because CallCommand cleared
        /// it.
        /// </summary>
        public bool AddLicense(string clk, List<ApplicationType> appList)
        {
            if (clk == null)
            {
                clk = CLK;
            }

            if (clk == null || !CheckConnectionStatus(false))
            {
                return false;
            }

            //
            //  <------- Take the "-" off the clk
            //

            clk = clk.Replace("-", "");

            string encryInputString;
            int timeZoneMins = 0;
            List<bool> enableList = new List<bool>();

            for (int i = 0, n = appList.Count; i < n; i++)
            {
                enableList.Add(true);
            }

            string hardId = Utils.GetHardwareId();
            // A null hardware id blocks registration here and is reported as a rights problem.
            if (hardId == null)
            {
                _LastError = "Admin rights require to add license";
                return false;
            }

            encryInputString =
                SharedLMUtils.GetEncryptedRequestStringForSoftware(clk, hardId,
                Utils.GetComputerName(), appList, enableList, 0, timeZoneMins);

            LicenseMessageOb mob = CallCommand("RegisterSoftware", encryInputString);

            LicenseOb licInfo = BuildObject<LicenseOb>(mob);

            if (licInfo != null)
            {

                switch (licInfo.RegErrorCode)
                {
                    case RegistationErrorCode.ERRCODE_NEW_LICENCE_GENERATED:
                    case RegistationErrorCode.ERRCODE_REG_SUCCESSFUL:
                        _CurrentLicense = licInfo;
                        break;
                    case RegistationErrorCode.ERRCODE_REG_CLK_EXPIRED:
                        // The expired flag goes on the already loaded license, and SaveLicense
                        // below persists it.
                        if (_CurrentLicense != null)
                        {
                            _CurrentLicense.IsExpired = true;
                        }
                        _LastError = "CLK has expired";
                        break;
                    case RegistationErrorCode.ERRCODE_REG_CLK_UNREGISTERED:
                        _LastError = "Customer Not Registered";
                        break;
                    case RegistationErrorCode.ERRCODE_REG_INVALID_CONTEX_ID:
                        _LastError = "Wrong Context ID";
                        break;
                    case RegistationErrorCode.ERRCODE_REG_TRADE_IN_FAILURE:
                        _LastError = "Failed To Trade In";
                        break;
                }

                // Features are rebuilt and the file is saved after every decoded reply, including
                // the error codes, so any change to the flag is written out.
                LoadFeaturesFromLicense();
                SaveLicense();

                return true;
            }

            return false;
        }

        [Obsolete]
        public bool RemoveLicense(List<ApplicationType> appList)
        {
            return false;
        }

        /// <summary>
        /// The CLK is signed and encrypted before sending. Null is returned when there is no
        /// connection, no CLK, or the reply cannot be decoded.
        /// </summary>
        public LicenseSummaryOb GetLicenseSummary()
        {
            if (!CheckConnectionStatus(true))
            {
                return null;
            }

            LicenseMessageOb mob = CallCommand("GetLicenseSummary", CEncryption.SignAndEncrypt(CLK));

            LicenseSummaryOb licenseInfo = BuildObject<LicenseSummaryOb>(mob);

            return licenseInfo;
        }

        /// <summary>
        /// Registers an instrument with the license server and replaces the local license with the returned one.
        /// </summary>
        public bool AddInstrument(string sn, DateTime qaDate)
        {
            if (!CheckConnectionStatus(true))
            {
                return false;
            }

            string encryInputString;
            int timeZoneMins = 0;

            // As in AddLicense, a null hardware id stops the request with a rights message.
            string hardId = Utils.GetHardwareId();
            if (hardId == null)
            {
                _LastError = "Admin rights require to add instrument";
                return false;
            }

            encryInputString =
                SharedLMUtils.GetEncryptedRequestStringForInstrument(
                CLK, hardId, 0, sn, qaDate, timeZoneMins);

            LicenseMessageOb mob = CallCommand("RegisterInstrument", encryInputString);

            // Unlike AddLicense, any decoded reply replaces the current license, even one carrying
            // the expired-CLK code.
            LicenseOb info = BuildObject<LicenseOb>(mob);

            if (info != null)
            {
                _CurrentLicense = info;
                // That code is turned into the stored expired flag so that IsValid and IsExpired
                // reject the new license.
                if (_CurrentLicense.RegErrorCode == RegistationErrorCode.ERRCODE_REG_CLK_EXPIRED)
                {
                    _CurrentLicense.IsExpired = true;
                }

                LoadFeaturesFromLicense();
                SaveLicense();

                return true;
            }

            return false;
        }

        #endregion

        public string CompleteStatus
        {
            // Builds a diagnostic report, one property per line. Reading it evaluates
            // InValidString and IsValid, so it can also mark a license as expired and rewrite the
            // file.
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("     LastError: " + _LastError);
                sb.AppendLine("       Product: " + ProductName);
                sb.AppendLine("");
 
                sb.AppendLine("        Loaded: " + IsLoaded);
                sb.AppendLine("Invalid String: " + InValidString);
                sb.AppendLine("");

                sb.AppendLine("      Is Valid: " + IsValid);
                sb.AppendLine("  Is BlackList: " + IsBlackList);
                sb.AppendLine("    Is Expired: " + IsExpired);
                sb.AppendLine(" Is Registered: " + IsCustomerRegistered);
                sb.AppendLine("    Is Expired: " + IsCLKExpired);
                sb.AppendLine("");

                sb.AppendLine("  Expired Date: " + ExpiredDate);
                sb.AppendLine("    Issue Date: " + IssueDate);
                sb.AppendLine("");

                sb.AppendLine("           CLK: " + CLK);
                sb.AppendLine("   Hardware ID: " + HardwareID);
                sb.AppendLine(" Computer Name: " + ComputerName);
                sb.AppendLine("");

                sb.AppendLine("Support All vb: " + SupportAllVB);
                // The IsLoaded guard avoids reading vbSNList when no license is loaded, since it
                // is null then.
                sb.AppendLine("           vbs: " + (IsLoaded ? vbSNList.Count : 0));
                sb.AppendLine("      Features: " + (IsLoaded ? FeatureList.Count : 0));

                return sb.ToString();
            }
        }

        #endregion
    }
}
