/*
 * Names the data access layer kinds a COM client can choose; there is one member.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.ReportingFramework
{
    [ComVisible(true),
    Guid("1810CF8E-5901-470f-8D22-96D0B2ED2E3F")]
    public enum eDALType
    {
        DAL_Firebird
    }
}
