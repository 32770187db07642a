/*
 * Defines the status codes the HASP key calls report and turns them into readable messages.
 * HaspError names the codes: success is zero, negative values cover the local key and driver, and
 * positive values cover NetHASP. NetWarning is a separate set whose numbers overlap HaspError, so
 * a value only has meaning with its own enum. Helper.Item builds a static message table on the
 * first call and looks a code up in it.
 */
using System;
using System.Collections;

namespace AscentSecurity
{
    /// <summary>
    /// Dongle compares each call's status with HASPERR_SUCCESS after casting the int to this enum;
    /// values not listed here still cast without error.
    /// </summary>
    public enum HaspError
    {
        HASPERR_SUCCESS = 0,

        HASPERR_INVALID_SERVICE = -999,

        /// <summary>
        /// The DOS_ variants sit at -110 to -121, separate from the -100 to -102 driver codes with
        /// matching names.
        /// </summary>
        HASPERR_CANT_FREE_DOSMEM = -121,
        HASPERR_CANT_ALLOC_DOSMEM = -120,
        HASPERR_DOS_CANT_CLOSE_HDD = -112,
        HASPERR_DOS_CANT_READ_HDD = -111,
        HASPERR_DOS_CANT_OPEN_HDD = -110,

        HASPERR_CANT_CLOSE_HDD = -102,
        HASPERR_CANT_READ_HDD = -101,
        HASPERR_CANT_OPEN_HDD = -100,

        /// <summary>
        /// Codes -20 to -29 carry the TH_ prefix, and Helper's messages tie them to the HASP4 Time
        /// key.
        /// </summary>
        HASPERR_NOT_A_TIMEHASP = -29,

        HASPERR_TH_INVALID_PASSWORDS = -28,
        HASPERR_TH_TIMEOUT = -27,
        HASPERR_TH_INVALID_ADDRESS = -26,
        HASPERR_TH_INVALID_HOUR = -25,
        HASPERR_TH_INVALID_MINUTE = -24,
        HASPERR_TH_INVALID_SECOND = -23,
        HASPERR_TH_INVALID_YEAR = -22,
        HASPERR_TH_INVALID_MONTH = -21,
        HASPERR_TH_INVALID_DAY = -20,

        HASPERR_INVALID_PARAMETER = -12,
        HASPERR_TS_SP3_FOUND = -11,

        HASPERR_TS_FOUND = -10,
        HASPERR_INVALID_POINTER = -9,

        HASPERR_HARDWARE_NOT_SUPPORTED = -8,
        HASPERR_DATA_TOO_SHORT = -7,

        HASPERR_PORT_BUSY = -6,

        HASPERR_MH_WRITE_FAIL = -5,
        HASPERR_NOT_A_MEMOHASP = -4,

        /// <summary>
        /// Two names share -3, so casting -3 to HaspError and calling ToString may give either
        /// name. Helper adds -3 only once, under HASPERR_HASP_NOT_FOUND, so its Add calls never
        /// repeat a key.
        /// </summary>
        HASPERR_MH_INVALID_PASSWORDS = -3,
        HASPERR_HASP_NOT_FOUND = -3,
        HASPERR_MH_INVALID_ADDRESS = -2,

        /// <summary>
        /// -1 is the only code between -2 and 0, and Helper gives it the same write-timeout message
        /// as -27.
        /// </summary>
        HASPERR_MH_TIMEOUT = -1,

        // NetHASP
        HASPERR_NO_PROTOCOLS = 1,
        /// <summary>
        /// Values from 1 to 40 are not contiguous; Helper adds 34 as a bare integer because no
        /// member has that value.
        /// </summary>
        HASPERR_NO_SOCKET_NUMBER = 2,
        HASPERR_COMM_ERROR = 3,
        HASPERR_NO_NHLM = 4,
        HASPERR_NO_NHLM_ADDRFILE = 5,
        HASPERR_CANT_CLOSE_NHLM_ADDRFILE = 6,
        HASPERR_CANT_SEND_PACKET = 7,
        HASPERR_SILENT_NHLM = 8,
        HASPERR_NO_LOGIN = 10,
        HASPERR_ADAPTER_ERROR = 11,
        HASPERR_NO_ACTIVE_NHLM = 15,
        HASPERR_SSBN_FAILED = 18,
        HASPERR_NHCF_SYNTAX_ERROR = 19,
        HASPERR_NHCF_GENERIC_ERROR = 20,
        HASPERR_NH_ENOMEM = 21,
        HASPERR_NH_CANT_FREE_MEM = 22,
        HASPERR_NH_INVALID_ADDRESS = 23,
        HASPERR_NH_ENCDEC_ERR = 24,
        HASPERR_CANT_LOAD_WINSOCK = 25,
        HASPERR_CANT_UNLOAD_WINSOCK = 26,
        HASPERR_WINSOCK_ERROR = 28,
        HASPERR_CANT_CLOSE_SOCKET = 30,
        HASPERR_SETPROTOCOL_FAILED = 33,
        HASPERR_NH_NOT_SUPPORTED = 40,

        /// <summary>
        /// From 129 the values run consecutively to 142, then 150 to 155 with 151 and 154 absent;
        /// Helper adds 151 as a bare integer.
        /// </summary>
        HASPERR_NH_HASPNOTFOUND = 129,
        HASPERR_INVALID_PROGNUM = 130,
        HASPERR_NH_READ_ERROR = 131,
        HASPERR_NH_WRITE_ERROR = 132,
        HASPERR_NO_MORE_STATIONS = 133,
        HASPERR_NO_MORE_ACTIVATIONS = 134,
        HASPERR_LOGOUT_BEFORE_LOGIN = 135,
        HASPERR_NHLM_BUSY = 136,
        HASPERR_NHLM_FULL = 137,
        HASPERR_NH_INTERNAL_ERROR = 138,
        HASPERR_NHLM_CRASHED = 139,
        HASPERR_NHLM_UNSUPPORTED_NETWORK = 140,
        HASPERR_NH_INVALID_SERVICE_2 = 141,
        HASPERR_NHCF_INVALID_NHLM = 142,

        HASPERR_SSBN_INVALID_NHLM = 150,
        HASPERR_ENC_ERROR_NHLM = 152,
        HASPERR_DEC_ERROR_NHLM = 153,
        HASPERR_OLD_LM_VERSION_NHLM = 155
    };

    /// <summary>
    /// Its values 1 to 7, 19 and 22 are also HaspError values with other names, and Helper's table
    /// holds messages only for the HaspError meanings.
    /// </summary>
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

    /// <summary>
    /// Only the static members do any work: Item fills and reads a shared table, and the public
    /// constructor is empty.
    /// </summary>
    public class Helper
    {
        public Helper()
        {
        }

        /// <summary>
        /// Null until the first Init call, this then holds one message per int code.
        /// </summary>
        static Hashtable hashTable = null;

        /// <summary>
        /// Fills the table on the first call only; later calls pass over it at the null check.
        /// Hashtable.Add throws on a repeated key, so any new entry must not reuse an existing
        /// number, including the bare integers.
        /// </summary>
        protected static void Init()
        {
            if (null == hashTable)
            {
                hashTable = new Hashtable();
                // Keys are cast to int because Item looks up a boxed int, and a boxed HaspError
                // would not compare equal to it.
                hashTable.Add((int)HaspError.HASPERR_INVALID_SERVICE, "Invalid service");
                hashTable.Add((int)HaspError.HASPERR_CANT_FREE_DOSMEM, "Cannot free DOS Memory");
                hashTable.Add((int)HaspError.HASPERR_CANT_ALLOC_DOSMEM, "Cannot allocate DOS Memory");
                // The DOS_ and plain driver codes for close and read share message text, so a
                // message alone does not tell which code was returned. The same holds for -28 and
                // -3, -27 and -1, and -11 and 34.
                hashTable.Add((int)HaspError.HASPERR_DOS_CANT_CLOSE_HDD, "Cannot close the HASP Device Driver");
                hashTable.Add((int)HaspError.HASPERR_DOS_CANT_READ_HDD, "Cannot read the HASP Device Driver");
                hashTable.Add((int)HaspError.HASPERR_DOS_CANT_OPEN_HDD, "Cannot open the HASP Device Driver");
                // -103 has no HaspError member, so it is added as a bare integer between the DOS
                // and driver ranges.
                hashTable.Add(-103, "HASP Device Driver error");
                hashTable.Add((int)HaspError.HASPERR_CANT_CLOSE_HDD, "Cannot close the HASP Device Driver");
                hashTable.Add((int)HaspError.HASPERR_CANT_READ_HDD, "Cannot read the HASP Device Driver");
                hashTable.Add((int)HaspError.HASPERR_CANT_OPEN_HDD, "Cannot open HASP Device Driver");
                hashTable.Add((int)HaspError.HASPERR_NOT_A_TIMEHASP, "A HASP was found but it is not a HASP4 Time");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_PASSWORDS, "A HASP with specified passwords was not found");
                hashTable.Add((int)HaspError.HASPERR_TH_TIMEOUT, "Time Out - Unsuccessful Write operation");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_ADDRESS, "Invalid address - Address is not in 0 - 15");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_HOUR, "Invalid hours");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_MINUTE, "Invalid minutes");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_SECOND, "Invalid seconds");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_YEAR, "Invalid year");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_MONTH, "Invalid month");
                hashTable.Add((int)HaspError.HASPERR_TH_INVALID_DAY, "Invalid day");
                // -13 likewise has no member and is added directly.
                hashTable.Add(-13, "Driver version mismatch");
                hashTable.Add((int)HaspError.HASPERR_INVALID_PARAMETER, "Invalid parameter");
                hashTable.Add((int)HaspError.HASPERR_TS_SP3_FOUND, "Terminal Server with SP3 was found");
                hashTable.Add((int)HaspError.HASPERR_TS_FOUND, "Terminal Server was found");
                hashTable.Add((int)HaspError.HASPERR_INVALID_POINTER, "Buffer pointer is invalid");
                hashTable.Add((int)HaspError.HASPERR_HARDWARE_NOT_SUPPORTED, "Not a HASP4 plug");
                hashTable.Add((int)HaspError.HASPERR_DATA_TOO_SHORT, "Encode/Decode data is too short");
                hashTable.Add((int)HaspError.HASPERR_PORT_BUSY, "Parallel port busy");
                hashTable.Add((int)HaspError.HASPERR_MH_WRITE_FAIL, "Unsuccessful Write operation");
                hashTable.Add((int)HaspError.HASPERR_NOT_A_MEMOHASP, "A HASP was found but it does not have a memory");
                // This is the only entry for -3; adding HASPERR_MH_INVALID_PASSWORDS as well would
                // throw, since both names equal -3.
                hashTable.Add((int)HaspError.HASPERR_HASP_NOT_FOUND, "A HASP with specified passwords was not found");
                hashTable.Add((int)HaspError.HASPERR_MH_INVALID_ADDRESS, "Address out of range");
                hashTable.Add((int)HaspError.HASPERR_MH_TIMEOUT, "Time Out - Unsuccessful Write operation");
                hashTable.Add((int)HaspError.HASPERR_NO_PROTOCOLS, "IPX, NetBIOS or TCP/IP have not been installed properly");
                hashTable.Add((int)HaspError.HASPERR_NO_SOCKET_NUMBER, "IPX, TCP/IP: Communication error - Unable to get socket number");
                hashTable.Add((int)HaspError.HASPERR_COMM_ERROR, "IPX, TCP/IP: Communication error");
                hashTable.Add((int)HaspError.HASPERR_NO_NHLM, "No NetHASP License Manager was found");
                hashTable.Add((int)HaspError.HASPERR_NO_NHLM_ADDRFILE, "Cannot open NetHASP License Manager address file");
                hashTable.Add((int)HaspError.HASPERR_CANT_CLOSE_NHLM_ADDRFILE, "Cannot close NetHASP License Manager address file");
                hashTable.Add((int)HaspError.HASPERR_CANT_SEND_PACKET, "IPX, NetBIOS: Communication error - failed to send packet");
                hashTable.Add((int)HaspError.HASPERR_SILENT_NHLM, "No answer from NetHASP License Manager");
                hashTable.Add((int)HaspError.HASPERR_NO_LOGIN, "Service requested without LOGIN");
                hashTable.Add((int)HaspError.HASPERR_ADAPTER_ERROR, "NetBIOS: Communication error - adapter error");
                hashTable.Add((int)HaspError.HASPERR_NO_ACTIVE_NHLM, "No active NetHASP Licence Manager was found");
                hashTable.Add((int)HaspError.HASPERR_SSBN_FAILED, "Cannot perform LOGIN - SetServerByName failed");
                hashTable.Add((int)HaspError.HASPERR_NHCF_SYNTAX_ERROR, "NetHASP configuration file syntax error");
                hashTable.Add((int)HaspError.HASPERR_NHCF_GENERIC_ERROR, "Error handling NetHASP configuration file");
                hashTable.Add((int)HaspError.HASPERR_NH_ENOMEM, "Memory allocation error");
                hashTable.Add((int)HaspError.HASPERR_NH_CANT_FREE_MEM, "Memory release error");
                hashTable.Add((int)HaspError.HASPERR_NH_INVALID_ADDRESS, "Invalid NetHASP memory address");
                hashTable.Add((int)HaspError.HASPERR_NH_ENCDEC_ERR, "Invalid NetHASP service");
                hashTable.Add((int)HaspError.HASPERR_CANT_LOAD_WINSOCK, "TCP/IP: failed to load WINSOCK.DLL");
                hashTable.Add((int)HaspError.HASPERR_CANT_UNLOAD_WINSOCK, "TCP/IP: failed to unload WINSOCK.DLL");
                hashTable.Add((int)HaspError.HASPERR_WINSOCK_ERROR, "TCP/IP: WINSOCK.DLL startup error");
                hashTable.Add((int)HaspError.HASPERR_CANT_CLOSE_SOCKET, "TCP/IP: Failed to close socket. Please contact HASP Tech Support");
                hashTable.Add((int)HaspError.HASPERR_SETPROTOCOL_FAILED, "SetProtocol service requested without performing LOGOUT");
                // 34 has no HaspError member.
                hashTable.Add(34, "Terminal Server with SP3 was found");
                hashTable.Add((int)HaspError.HASPERR_NH_NOT_SUPPORTED, "NetHASP services are not supported");

                hashTable.Add((int)HaspError.HASPERR_NH_HASPNOTFOUND, "NetHASP key is not connected to the NetHASP Licence Manager");
                hashTable.Add((int)HaspError.HASPERR_INVALID_PROGNUM, "Program Number is not in the Program List of the NetHASP memory");
                hashTable.Add((int)HaspError.HASPERR_NH_READ_ERROR, "Error reading NetHASP memory");
                hashTable.Add((int)HaspError.HASPERR_NH_WRITE_ERROR, "Error writing NetHASP memory");
                hashTable.Add((int)HaspError.HASPERR_NO_MORE_STATIONS, "Number of stations exceeded");
                hashTable.Add((int)HaspError.HASPERR_NO_MORE_ACTIVATIONS, "Number of activations exceeded");
                hashTable.Add((int)HaspError.HASPERR_LOGOUT_BEFORE_LOGIN, "LOGOUT called without LOGIN");
                hashTable.Add((int)HaspError.HASPERR_NHLM_BUSY, "NetHASP Licence Manager is busy");
                hashTable.Add((int)HaspError.HASPERR_NHLM_FULL, "No space in NetHASP Log Table");
                hashTable.Add((int)HaspError.HASPERR_NH_INTERNAL_ERROR, "NetHASP Internal error");
                hashTable.Add((int)HaspError.HASPERR_NHLM_CRASHED, "NetHASP Licence Manager crashed and reactivated");
                hashTable.Add((int)HaspError.HASPERR_NHLM_UNSUPPORTED_NETWORK, "NetHASP Licence Manager does not support the station's network");
                hashTable.Add((int)HaspError.HASPERR_NH_INVALID_SERVICE_2, "Invalid Service");
                hashTable.Add((int)HaspError.HASPERR_NHCF_INVALID_NHLM, "Invalid NetHASP Licence Manager name in configuration file");

                hashTable.Add((int)HaspError.HASPERR_SSBN_INVALID_NHLM, "Invalid NetHASP Licence Manager name in 'SetServerByName'");
                // 151 has no member either; it sits between the 150 and 152 entries.
                hashTable.Add(151, "NetHASP Licence Manager with assigned name already exists");
                hashTable.Add((int)HaspError.HASPERR_ENC_ERROR_NHLM, "Encryption has failed");
                hashTable.Add((int)HaspError.HASPERR_DEC_ERROR_NHLM, "Decryption has failed");
                hashTable.Add((int)HaspError.HASPERR_OLD_LM_VERSION_NHLM, "NetHASP License Manager is far too old");
            }
        }

        /// <summary>
        /// Returns the message for a status code, or null for any code not in the table, including
        /// 0 (success), because the Hashtable indexer returns null for a missing key.
        /// </summary>
        public static string Item(int error)
        {
            Init();
            return (string)hashTable[error];
        }
    }

}
