/*
 * Declares a late-bound COM interface that shows an email configuration form, sends a message and
 * reads the last error, each method reached through a fixed DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.MasterEntity.ComIF
{
    [ComVisible(true), Guid("8EA440E7-3981-4FBE-AFF1-8F2C8CCC42E1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAscentEmailUtil
    {
        [DispId(10)]
        string ShowEmailConfigurationForm(string emailConfigurationXML, string emailTo);
        [DispId(20)]
        bool SendEmail(string emailConfigurationXML, string emailTo, string emailSubject, string emailBody, string emailAttachment);

        [DispId(1)]
        string LastError();

    }
}
