namespace Telveria.Common.Windows
{
    /// <summary>
    /// Class to determine the simple version of the operating System
    /// </summary>
    public static class OSInfo
    {
        public static OSType getOSInfo()
        {
            return OSType.CE6;
        }//getOSInfo
    }
}
