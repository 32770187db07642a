using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AscentSecurity
{
	public class Helper
	{
        private static System.Collections.Hashtable hashTable;
        public Helper()
		{
		}
        // this method needs to be run before all others
        protected static void Init()
        {
            if (hashTable == null)
            {
                hashTable = new System.Collections.Hashtable();
                hashTable.Add(-999, "Invalid service");
                hashTable.Add(-121, "Cannot free DOS Memory");
                hashTable.Add(-120, "Cannot allocate DOS Memory");
                hashTable.Add(-112, "Cannot close the HASP Device Driver");
                hashTable.Add(-111, "Cannot read the HASP Device Driver");
                hashTable.Add(-110, "Cannot open the HASP Device Driver");
                hashTable.Add(-103, "HASP Device Driver error");
                hashTable.Add(-102, "Cannot close the HASP Device Driver");
                hashTable.Add(-101, "Cannot read the HASP Device Driver");
                hashTable.Add(-100, "Cannot open HASP Device Driver");
                hashTable.Add(-29, "A HASP was found but it is not a HASP4 Time");
                hashTable.Add(-28, "A HASP with specified passwords was not found");
                hashTable.Add(-27, "Time Out - Unsuccessful Write operation");
                hashTable.Add(-26, "Invalid address - Address is not in 0 - 15");
                hashTable.Add(-25, "Invalid hours");
                hashTable.Add(-24, "Invalid minutes");
                hashTable.Add(-23, "Invalid seconds");
                hashTable.Add(-22, "Invalid year");
                hashTable.Add(-21, "Invalid month");
                hashTable.Add(-20, "Invalid day");
                hashTable.Add(-13, "Driver version mismatch");
                hashTable.Add(-12, "Invalid parameter");
                hashTable.Add(-11, "Terminal Server with SP3 was found");
                hashTable.Add(-10, "Terminal Server was found");
                hashTable.Add(-9, "Buffer pointer is invalid");
                hashTable.Add(-8, "Not a HASP4 plug");
                hashTable.Add(-7, "Encode/Decode data is too short");
                hashTable.Add(-6, "Parallel port busy");
                hashTable.Add(-5, "Unsuccessful Write operation");
                hashTable.Add(-4, "A HASP was found but it does not have a memory");
                hashTable.Add(-3, "A HASP with specified passwords was not found");
                hashTable.Add(-2, "Address out of range");
                hashTable.Add(-1, "Time Out - Unsuccessful Write operation");
                hashTable.Add(1, "IPX, NetBIOS or TCP/IP have not been installed properly");
                hashTable.Add(2, "IPX, TCP/IP: Communication error - Unable to get socket number");
                hashTable.Add(3, "IPX, TCP/IP: Communication error");
                hashTable.Add(4, "No NetHASP License Manager was found");
                hashTable.Add(5, "Cannot open NetHASP License Manager address file");
                hashTable.Add(6, "Cannot close NetHASP License Manager address file");
                hashTable.Add(7, "IPX, NetBIOS: Communication error - failed to send packet");
                hashTable.Add(8, "No answer from NetHASP License Manager");
                hashTable.Add(10, "Service requested without LOGIN");
                hashTable.Add(11, "NetBIOS: Communication error - adapter error");
                hashTable.Add(15, "No active NetHASP Licence Manager was found");
                hashTable.Add(18, "Cannot perform LOGIN - SetServerByName failed");
                hashTable.Add(19, "NetHASP configuration file syntax error");
                hashTable.Add(20, "Error handling NetHASP configuration file");
                hashTable.Add(21, "Memory allocation error");
                hashTable.Add(22, "Memory release error");
                hashTable.Add(23, "Invalid NetHASP memory address");
                hashTable.Add(24, "Invalid NetHASP service");
                hashTable.Add(25, "TCP/IP: failed to load WINSOCK.DLL");
                hashTable.Add(26, "TCP/IP: failed to unload WINSOCK.DLL");
                hashTable.Add(28, "TCP/IP: WINSOCK.DLL startup error");
                hashTable.Add(30, "TCP/IP: Failed to close socket. Please contact HASP Tech Support");
                hashTable.Add(33, "SetProtocol service requested without performing LOGOUT");
                hashTable.Add(34, "Terminal Server with SP3 was found");
                hashTable.Add(40, "NetHASP services are not supported");
                hashTable.Add(129, "NetHASP key is not connected to the NetHASP Licence Manager");
                hashTable.Add(130, "Program Number is not in the Program List of the NetHASP memory");
                hashTable.Add(131, "Error reading NetHASP memory");
                hashTable.Add(132, "Error writing NetHASP memory");
                hashTable.Add(133, "Number of stations exceeded");
                hashTable.Add(134, "Number of activations exceeded");
                hashTable.Add(135, "LOGOUT called without LOGIN");
                hashTable.Add(136, "NetHASP Licence Manager is busy");
                hashTable.Add(137, "No space in NetHASP Log Table");
                hashTable.Add(138, "NetHASP Internal error");
                hashTable.Add(139, "NetHASP Licence Manager crashed and reactivated");
                hashTable.Add(140, "NetHASP Licence Manager does not support the station's network");
                hashTable.Add(141, "Invalid Service");
                hashTable.Add(142, "Invalid NetHASP Licence Manager name in configuration file");
                hashTable.Add(150, "Invalid NetHASP Licence Manager name in 'SetServerByName'");
                hashTable.Add(151, "NetHASP Licence Manager with assigned name already exists");
                hashTable.Add(152, "Encryption has failed");
                hashTable.Add(153, "Decryption has failed");
                hashTable.Add(155, "NetHASP License Manager is far too old");
            }
        }
        public static string Item(int error)
		{
			Init();
			return (string)hashTable[error];
		}
    
    }
}
namespace AscentSecurity
{
    public enum HaspError
    {
        HASPERR_SUCCESS	= 0,
        HASPERR_INVALID_SERVICE = -999,   // invalid service

        // HASP Device driver error codes
        HASPERR_CANT_FREE_DOSMEM = -121,	// Cannot free DOS Memory
        HASPERR_CANT_ALLOC_DOSMEM = -120,	// Cannot allocate DOS Memory
        HASPERR_DOS_CANT_CLOSE_HDD = -112,	// Cannot close the HASP Device Driver
        HASPERR_DOS_CANT_READ_HDD = -111,	// Cannot read the HASP Device Driver
        HASPERR_DOS_CANT_OPEN_HDD = -110,	// Cannot open the HASP Device Driver
        HASPERR_CANT_CLOSE_HDD = -102,	    // Cannot close the HASP Device Driver
        HASPERR_CANT_READ_HDD = -101,	    // Cannot read the HASP Device Driver
        HASPERR_CANT_OPEN_HDD = -100,	    // Cannot open HASP Device Driver

        //  HASP4 TIMER error codes
        HASPERR_NOT_A_TIMEHASP = -29,	// A HASP was found but it is not a HASP4 Time	
        HASPERR_TH_INVALID_PASSWORDS = -28,	// A HASP with specified passwords was not found
        HASPERR_TH_TIMEOUT = -27,	// Time Out - Unsuccessful Write operation
        HASPERR_TH_INVALID_ADDRESS = -26,	// Invalid address - Address does not Fit in 0 - 15   
        HASPERR_TH_INVALID_HOUR = -25,	// Invalid hours
        HASPERR_TH_INVALID_MINUTE = -24,	// Invalid minutes
        HASPERR_TH_INVALID_SECOND = -23,	// Invalid seconds
        HASPERR_TH_INVALID_YEAR = -22,	// Invalid year
        HASPERR_TH_INVALID_MONTH = -21,	// Invalid month
        HASPERR_TH_INVALID_DAY = -20,	// Invalid day

        HASPERR_INVALID_PARAMETER = -12, // Invalid parameter
        HASPERR_TS_SP3_FOUND	  = -11,	// Terminal Server with SP3 was found
        HASPERR_TS_FOUND          = -10,	// Terminal Server was found
        HASPERR_INVALID_POINTER   = -9,	// Buffer pointer is invalid
        HASPERR_HARDWARE_NOT_SUPPORTED = -8, // Not a HASP4 plug
        HASPERR_DATA_TOO_SHORT	  = -7,	// Encode/Decode data is too short
        HASPERR_PORT_BUSY         = -6,	// Parallel port busy

        // HASP error codes
        HASPERR_MH_WRITE_FAIL     = -5,	 // Unsuccessful Write operation
        HASPERR_NOT_A_MEMOHASP    = -4,	 // A HASP was found but it does not have a memory
        HASPERR_MH_INVALID_PASSWORDS = -3,	// A HASP with specified passwords was not found
        HASPERR_HASP_NOT_FOUND = -3,  // insecure apis it should be HASPERR_MH_INVALID_PASSWORDS
        HASPERR_MH_INVALID_ADDRESS= -2,	// Address out of range
        HASPERR_MH_TIMEOUT        = -1,	// Time Out - Unsuccessful Write operation

        // NetHASP Error Codes
        HASPERR_NO_PROTOCOLS	= 1,	// IPX, NetBIOS or TCP/IP have not been installed properly
        HASPERR_NO_SOCKET_NUMBER= 2,	// IPX, TCP/IP: Communication error - Unable to get socket number
        HASPERR_COMM_ERROR		= 3,	// IPX, TCP/IP: Communication error
        HASPERR_NO_NHLM			= 4,	// NetHASP License Manager was not found
        HASPERR_NO_NHLM_ADDRFILE= 5,	// Cannot open NetHASP License Manager address file
        HASPERR_CANT_CLOSE_NHLM_ADDRFILE=6, // Cannot close NetHASP License Manager address file
        HASPERR_CANT_SEND_PACKET= 7,		// IPX, NetBIOS: Communication error - failed to send packet
        HASPERR_SILENT_NHLM		= 8,		// No answer from NetHASP License Manager
        HASPERR_NO_LOGIN		= 10,		// Service requested without LOGIN
        HASPERR_ADAPTER_ERROR	= 11,		// NetBIOS: Communication error - adapter error
        HASPERR_NO_ACTIVE_NHLM	= 15,		// No active NetHASP Licence Manager was found
        HASPERR_SSBN_FAILED		= 18,		// Cannot perform LOGIN - SetServerByName faild
        HASPERR_NHCF_SYNTAX_ERROR= 19,		// NetHASP configuration file syntax error
        HASPERR_NHCF_GENERIC_ERROR= 20,		// Error handling NetHASP configuration file
        HASPERR_NH_ENOMEM		= 21,		// Memory allocation error
        HASPERR_NH_CANT_FREE_MEM= 22,		// Memory release error 
        HASPERR_NH_INVALID_ADDRESS= 23,		// Invalid NetHASP memory address
        HASPERR_NH_ENCDEC_ERR	= 24,		// Invalid NetHASP service
        HASPERR_CANT_LOAD_WINSOCK=25,		// TCP/IP failed to load WINSOCK.DLL
        HASPERR_CANT_UNLOAD_WINSOCK= 26,	// TCP/IP failed to unload WINSOCK.DLL
        HASPERR_WINSOCK_ERROR	= 28,		// TCP/IP  - WINSOCK.DLL startup error
        HASPERR_CANT_CLOSE_SOCKET= 30,		// TCP/IP  - Failed to close socket. Please contact HASP Tech Support
        HASPERR_SETPROTOCOL_FAILED=33,		// TCP/IP - SetProtocol service requested without performing LOGOUT
        HASPERR_NH_NOT_SUPPORTED= 40,		// NetHASP services are not supported

        HASPERR_NH_HASPNOTFOUND	= 129,		// NetHASP key is not connected to the NetHASP Licence Manager
        HASPERR_INVALID_PROGNUM	= 130,		// ProgNum is not in the Program List
        HASPERR_NH_READ_ERROR	= 131,		// Error reading NetHASP memory
        HASPERR_NH_WRITE_ERROR	= 132,		// Error writing NetHASP memory
        HASPERR_NO_MORE_STATIONS= 133,		// Number of stations exceeded
        HASPERR_NO_MORE_ACTIVATIONS=134,	// Number of activations exceeded
        HASPERR_LOGOUT_BEFORE_LOGIN=135,	// LOGOUT called without LOGIN
        HASPERR_NHLM_BUSY		= 136,		// NetHASP Licence Manager is busy
        HASPERR_NHLM_FULL		= 137,		// No space in NetHASP Log Table
        HASPERR_NH_INTERNAL_ERROR=138,		// NetHASP Internal error
        HASPERR_NHLM_CRASHED	= 139,		// NetHASP Licence Manager crashed and reactivated
        HASPERR_NHLM_UNSUPPORTED_NETWORK=140,// NetHASP Licence Manager does not support the stations network
        HASPERR_NH_INVALID_SERVICE_2= 141,	// Invalid service requested by application
        HASPERR_NHCF_INVALID_NHLM	= 142,	// Invalid NetHASP Licence Manager name in configuration file
        HASPERR_SSBN_INVALID_NHLM	= 150,	// Invalid NetHASP Licence Manager name in 'SetServerByName' 
        HASPERR_ENC_ERROR_NHLM		= 152,	// encryption has failed
        HASPERR_DEC_ERROR_NHLM		= 153,	// decryption has failed

        HASPERR_OLD_LM_VERSION_NHLM	= 155 //NetHASP License Manager is far too old

    };
}
namespace AscentSecurity
{
    // See chapter 9 in "HASPUG4.DOC" file supplied with API for
    // explanation of the following "warning" messages.
    public enum NetWarning
    {
        HASPERR_IPX_UNAVAILABLE = 1,
        HASPERR_NETBIOS_UNAVAILABLE = 2,
        HASPERR_IPX_NETBIOS_UNAVAILABLE = 3,
        HASPERR_TCPIP_UNAVAILABLE = 4,
        HASPERR_IPX_TCPIP_UNAVAILABLE = 5,
        HASPERR_TCPIP_NETBIOS_UNAVAILABLE = 6,
        HASPERR_PROTOCOLS_UNAVAILABLE = 7,
        HASPERR_SUSPICIOUS_LOGOUT = 18,
        HASPERR_NHCF_BAD_TOKEN = 19,
        HASPERR_MISSING_IP_ADDR = 20,
        HASPERR_CANT_FREE_MEM = 22
    };
}
namespace AscentSecurity
{
    [ComVisible(true)]
    public interface I_AscentSecurity
    {
        //************************************************
        /// <summary>
        /// Needs this method to determine if the current user is licensed to run a certain feature
        /// </summary>
        bool IsUserLicensedToRun(string featureName);
        //************************************************
        /// <summary>
        /// Needs this method to determine if the current user is licensed to use a certain VB to send PSets to.
        /// 'vbSerialNumber' is the 6 digit serial number of the VB.
        /// </summary>
        bool IsUserLicensedToUseVB(string vbSerialNumber);
        //************************************************
        /// <summary>
        /// This method needs to be called by the client at regular intervals to ensure the security is still valid. If this method returns false than this is the signal to the client to shutdown.
        /// 
        /// Called in periodic intervals
        /// </summary>
        bool SecurityStillValid();
        //************************************************
        /// <summary>
        /// Needs to be called by the client to start the authentication process.
        /// </summary>
        void InitialiseSecurity(ref int status, ref string errMessage);
        //************************************************
        bool IsInitialized();
        //************************************************
        bool IsDongleConnected();
        //************************************************
        string GetAscentMode();
        //************************************************
        string GetDongleSerialNumber();
        //************************************************
        int GetMaxSimultUsers();
        //************************************************
        bool CheckExpiry(ref int days_left, ref bool start_it);
        //************************************************
        bool WriteToDongle(string dongleInfoXml);
        //************************************************
        void GetVersionInfo(ref string version_high, ref string version_low, ref string about_me, ref string serial_number);
        //************************************************
        /// <summary>
        /// returns true if security is still valid but in demonstration mode 
        /// </summary>
        bool IsInDemo();
        //************************************************
        /// <summary>
        /// For checking if user is licensed to send a PSET to a data collector.  Will return 
        /// whether he is allowed to send to the VB with serial number 'vbSerialNumber'. 
        ///  
        /// Call when you are writing psets to a data collector
        /// </summary>
        void CheckDataLicenses(int dataLicense, string vbSerialNumber, ref int licensesLeft, ref bool registerIt);
        //************************************************
        /// <summary>
        /// Returns the totals of VBonline/DOS/Win and DataDog licenses of
        /// all VBs scanned so far. Note that it can change over time.
        /// </summary>
        void Getvb_datadog_vbonline(ref int vb, ref int datadog, ref int vbonline);
        //************************************************
        /// <summary>
        /// Helper / debugging function for other code to see what VB serial numbers are contained
        /// in the dongle.
        /// </summary>
        string GetVBSerialNumbersInString();
    };
}
namespace General
{
    public class Features
    {
        private static System.Collections.Generic.Dictionary<string, string> dictionary;
        private static System.Collections.Generic.Dictionary<string, string> feat_descriptions;
        protected static void Init()
        {
            if (dictionary == null)
            {
                dictionary = new Dictionary<string, string>();
                dictionary.Add("1_0",  "DEMO_MODE");
                dictionary.Add("1_1",  "DI1100");
                dictionary.Add("1_2",  "ALLOW_DB_RETROGRADE");
                dictionary.Add("1_3",  "ENABLE_ONLINE");
                dictionary.Add("1_4",  "FEATUREUPGRADE_FROM_8_00");
                dictionary.Add("1_5",  "ALLOW_TA_ISO_CREATE4ALL");
                dictionary.Add("1_6",  "ALLOW_TA_ISO_SEND");
                dictionary.Add("1_7",  "ALLOW_BETA_VERSION");
                dictionary.Add("1_8",  "COMMUNICATE_ANY_DATADOG");
                dictionary.Add("1_9",  "COMMUNICATE_ANY_VBONLINE");
                dictionary.Add("1_10", "COMMUNICATE_ANY_VB");
                dictionary.Add("1_11", "USE_ANY_DATADOG_DATA");
                dictionary.Add("1_12", "USE_ANY_VBONLINE_DATA");
                dictionary.Add("1_13", "USE_ANY_VB_DATA");
                dictionary.Add("1_14", "NETWORK_DATABASE");
                dictionary.Add("1_15", "DIAGNOSTICS_SUPPORT");

                dictionary.Add("2_0",  "TA_ISO");
                dictionary.Add("2_1",  "CUSTOM_REPORT");
                dictionary.Add("2_2",  "ADVANCED_ANALYSIS");
                dictionary.Add("2_3",  "STATISTICAL_ALARMS");
                dictionary.Add("2_4",  "undefined");
                dictionary.Add("2_5",  "undefined");
                dictionary.Add("2_6",  "undefined");
                dictionary.Add("2_7",  "KEYPHASOR_TACH");
                dictionary.Add("2_8",  "ONBOARD_CRITERIA");
                dictionary.Add("2_9",  "QUICKSCAN");
                dictionary.Add("2_10", "ENABLEOPC");
                dictionary.Add("2_11", "HARDWARE_CONFIG");
                dictionary.Add("2_12", "NUMDATA_TO_ANYVB");
                dictionary.Add("2_13", "NUMDATA");
                dictionary.Add("2_14", "BODE");
                dictionary.Add("2_15", "ORBITS");

                dictionary.Add("3_0",  "undefined");
                dictionary.Add("3_1",  "undefined");
                dictionary.Add("3_2",  "undefined");
                dictionary.Add("3_3",  "undefined");
                dictionary.Add("3_4",  "undefined");
                dictionary.Add("3_5",  "undefined");
                dictionary.Add("3_6",  "undefined");
                dictionary.Add("3_7",  "undefined");
                dictionary.Add("3_8",  "undefined");
                dictionary.Add("3_9",  "undefined");
                dictionary.Add("3_10", "undefined");
                dictionary.Add("3_11", "undefined");
                dictionary.Add("3_12", "undefined");
                dictionary.Add("3_13", "undefined");
                dictionary.Add("3_14", "undefined");
                dictionary.Add("3_15", "undefined");
            }
        }
        protected static void InitFeatDescs()
        {
            if (feat_descriptions == null)
            {
                feat_descriptions = new Dictionary<string, string>();
                feat_descriptions.Add("DEMO_MODE",                  "Demonstration mode restrictions");
                feat_descriptions.Add("DI1100",                     "Enable support for DI1100 instruments");
                feat_descriptions.Add("ALLOW_DB_RETROGRADE",        "Allow retrograding of databases to 7.41 format");
                feat_descriptions.Add("ENABLE_ONLINE",              "Enable the online system");
                feat_descriptions.Add("FEATUREUPGRADE_FROM_8_00",   "Token for feature upgrade from 8.00 to next version");
                feat_descriptions.Add("ALLOW_TA_ISO_CREATE4ALL",    "TA/ISO created with this version of Ascent can be sent into any VB by any version of Ascent");
                feat_descriptions.Add("ALLOW_TA_ISO_SEND",          "Allow TA/ISO created psets to be sent to ANY VB");
                feat_descriptions.Add("ALLOW_BETA_VERSION",         "Allow use of BETA versions of software");
                feat_descriptions.Add("COMMUNICATE_ANY_DATADOG",    "Allow communication with any DataHound device");
                feat_descriptions.Add("COMMUNICATE_ANY_VBONLINE",   "Allow communication with any vbOnline device");
                feat_descriptions.Add("COMMUNICATE_ANY_VB",         "Allow communication with any VB");
                feat_descriptions.Add("USE_ANY_DATADOG_DATA",       "Allow use of any Data Dog data");
                feat_descriptions.Add("USE_ANY_VBONLINE_DATA",      "Allow use of any vbOnline data");
                feat_descriptions.Add("USE_ANY_VB_DATA",            "Allow use of any VB data");
                feat_descriptions.Add("NETWORK_DATABASE",           "Network access to databases");
                feat_descriptions.Add("DIAGNOSTICS_SUPPORT",        "Diagnostic System Supported");

                feat_descriptions.Add("TA_ISO",                     "TA ISO");
                feat_descriptions.Add("CUSTOM_REPORT",              "Custom report");
                feat_descriptions.Add("ADVANCED_ANALYSIS",          "Advanced analysis");
                feat_descriptions.Add("STATISTICAL_ALARMS",         "Statistical alarms");
                feat_descriptions.Add("KEYPHASOR_TACH",             "Keyphasor tach");
                feat_descriptions.Add("ONBOARD_CRITERIA",           "Enable Onboard Criteria");
                feat_descriptions.Add("QUICKSCAN",                  "Enable Quickscan");
                feat_descriptions.Add("ENABLEOPC",                  "Enable OPC functionality");
                feat_descriptions.Add("HARDWARE_CONFIG",            "Allow user to configure hardware (Telveria staff only)");
                feat_descriptions.Add("NUMDATA_TO_ANYVB",           "Send keypad entry data to any VB");
                feat_descriptions.Add("NUMDATA",                    "Keypad entry data");
                feat_descriptions.Add("BODE",                       "Bode Plot Analysis");
                feat_descriptions.Add("ORBITS",                     "Orbit Analysis");
            }
        }
        public static string Item(string key)
        {
            if (dictionary == null)
            {
                Init();
            }
            return dictionary[key];
        }
        public static string Description(string featureName)
        {
            if (feat_descriptions == null)
            {
                InitFeatDescs();
            }
            return feat_descriptions[featureName];
        }
    }
}
