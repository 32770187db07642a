/*
 * Wraps the native PrintCE.dll ASCII printing functions behind an instance API. The constructor
 * loads the library, checks its version and initializes it with a license key before any other
 * call is made. Properties read the library's state, sent-byte count and version live on each
 * access. The send methods turn the native integer result into a bool, while the connect,
 * disconnect and COM port methods pass their arguments straight through.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.Common.Print {
    public class PrintASCII {

        /// <summary>
        /// Used only to report why LoadLibrary returned a zero handle.
        /// </summary>
        [DllImport("CoreDll.dll")]
        private static extern int GetLastError();
        [DllImport("CoreDll.dll")]
        private static extern int LoadLibrary(string lpFileName);

        [DllImport("PrintCE.dll")]
        private static extern void ASCII_Init(string szLicenseKey);

        [DllImport("PrintCE.dll")]
        private static extern void ASCII_UnInit();

        [DllImport("PrintCE.dll")]
        private static extern int ASCII_SendChar(byte ch);

        [DllImport("PrintCE.dll")]
        private static extern int ASCII_SendString(string str);

        [DllImport("PrintCE.dll")]
        private static extern int ASCII_SendArray(byte[] array, int size);
        [DllImport("PrintCE.dll")]
        private static extern int ASCII_Connect(int port, string param);
        [DllImport("PrintCE.dll")]
        private static extern void ASCII_Disconnect();

        [DllImport("PrintCE.dll")]
        private static extern int ASCII_GetState();
        [DllImport("PrintCE.dll")]
        private static extern int ASCII_GetSentBytes();

        [DllImport("PrintCE.dll")]
        private static extern int ASCII_GetVersion();

        [DllImport("PrintCE.dll")]
        private static extern void ASCII_SetComPortParam(Int32 BaudRate, Int32 fParity,
                                                         Int32 Parity, Int32 StopBits, Int32 ByteSize, Int32 fOutX, Int32 fInX, Int32 fOutxCtsFlow, Int32 fOutxDsrFlow, Int32 fDtrControl, Int32 fRtsControl, Int32 fDsrSensitivity, Int32 fTXContinueOnXoff);



        /// <summary>
        /// Each step can stop construction: a load failure throws before the version is read, and a
        /// failed version check throws before Init runs.
        /// </summary>
        public PrintASCII () {
            //makes sure that the library is pre-loaded and not unloaded
            int hLib = PrintASCII.LoadLibrary(@"\Windows\PrintCE.dll");
            if (hLib == 0) {
                throw new PrintCeLoadLibException(GetLastError());
            }
            // The raw version is scaled by 1000, so 2500 gives 2.5 and passes, while 2499 gives
            // 2.499 and throws.
            if (ASCII_GetVersion () / 1000.0 < 2.5) {
                throw new PrintCeVersionLibException();
            }
            // Init runs only after both checks pass, so a thrown exception leaves the library
            // uninitialized.
            Init(PrintCE._TelveriaLicenseKey);
        }

        /// <summary>
        /// Each read calls into the native library, so the value is never cached between reads.
        /// </summary>
        public int State
        {
            get { return ASCII_GetState(); }
        }
        public int SentBytes
        {
            get { return ASCII_GetSentBytes(); }
        }

        public int Version
        {
            get { return ASCII_GetVersion(); }
        }

        public void Init(string szLicenseKey) {
            ASCII_Init(szLicenseKey);
        }

        /// <summary>
        /// The constructor calls Init, but nothing in this class calls UnInit.
        /// </summary>
        public void UnInit() {
            ASCII_UnInit();
        }

        /// <summary>
        /// A nonzero native result counts as success and maps to true; zero maps to false.
        /// </summary>
        public bool SendByte(byte val) {
            return (ASCII_SendChar(val) != 0);
        }

        public bool SendString(string str) {
            return ASCII_SendString(str) != 0;
        }
        /// <summary>
        /// count is passed as the native size without being checked against bytes.Length, so
        /// callers must keep it within the array.
        /// </summary>
        public bool SendBytes(byte[] bytes, int count) {
            return (ASCII_SendArray(bytes, count) != 0);

        }
        /// <summary>
        /// The port enum is cast to its integer value, and param is passed through unchanged.
        /// </summary>
        public bool Connect(ASCII_PORT port, String param) {
            return (ASCII_Connect((int)port, param) != 0);
        }
        public void Disconnect() {
            ASCII_Disconnect();
        }
        /// <summary>
        /// All thirteen values are forwarded in the same order as the native signature.
        /// </summary>
        public void SetComPortParam(Int32 BaudRate, Int32 fParity,
                                 Int32 Parity, Int32 StopBits, Int32 ByteSize, Int32 fOutX, Int32 fInX, Int32 fOutxCtsFlow, Int32 fOutxDsrFlow, Int32 fDtrControl, Int32 fRtsControl, Int32 fDsrSensitivity, Int32 fTXContinueOnXoff) {
            ASCII_SetComPortParam(BaudRate, fParity, Parity, StopBits,
                                  ByteSize, fOutX, fInX, fOutxCtsFlow, fOutxDsrFlow, fDtrControl, fRtsControl, fDsrSensitivity, fTXContinueOnXoff);
        }
    }

}
