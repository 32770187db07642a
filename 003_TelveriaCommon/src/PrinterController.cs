using System;
using Telveria.Common.Print;

namespace Telveria.Common.IO {
    public class PrinterController : IDisposable {

        PrintCE _PrinterConnection = null;
        String _LastError = null;
        /// <summary>
        /// Create the printer controller from the printer itself, this should never fail
        /// </summary>
        /// <param name="printer">The printer itself</param>
        public PrinterController(PrintCE printer) {
            _PrinterConnection = printer;
            _PrinterConnection.StartDoc();
        }

        public override string ToString()
        {
            if (_PrinterConnection == null)
                return "PrinterController: <finished>";
            return "PrinterController: " + _PrinterConnection;
        }

        /// <summary>
        /// Dispose should clean up incase documents are not completed
        /// </summary>
        public void Dispose() {
            if (_PrinterConnection != null) {
                _PrinterConnection.UnInit();
                _PrinterConnection = null;
            }
        }

        /// <summary>
        /// Get the last error returned from printing
        /// </summary>
        public string LastError {
            get { return _LastError; }
            set { _LastError = value; }
        }

        public string PdfFile
        {
            set { this._PrinterConnection.PDFFile = value; }
        }

        /// <summary>
        /// This is page width in pixels
        /// </summary>
        public int PageWidth {
            get {
                return (int)_PrinterConnection.PageWidth;
            }
        }

        /// <summary>
        /// This is page height in pixels
        /// </summary>
        public int PageHeight {
            get {
                return (int)_PrinterConnection.PageHeight;
            }
        }

        /// <summary>
        /// Add a new page, remember that if this is multi-page pdf, then additional pages must be in place otherwise
        /// the other pages will not be printer for pdf creation
        /// </summary>
        /// <returns></returns>
        public PrintPage NewPage() {
            return new PrintPage(_PrinterConnection);
        }

        /// <summary>
        /// This function issues the print command, if this function exits successfull (user does not cancel the print or
        /// other errors), true is returned, otherwise false is returned and the _LastError will be a string 
        /// that describes the error
        /// </summary>
        /// <returns>True if printed or false if there was an error</returns>
        public bool Print() {
            int err;
            try {
                err = _PrinterConnection.EndDoc();
                _PrinterConnection.UnInit();
                _PrinterConnection = null;

                if (err == 0) {
                    return true;
                } else {
                    switch (err) {
                    case 1:
                        _LastError = "User Interrupted Printing";
                        break;
                    case 2:
                        _LastError = "Connection Errors detected";
                        break;
                    default:
                        _LastError = "Unable to connect to printer (" + err + ")";
                        break;
                    }
                }

            } catch (Exception e) {
                _LastError = e.Message;
            }

            return false;
        }
    }
}
