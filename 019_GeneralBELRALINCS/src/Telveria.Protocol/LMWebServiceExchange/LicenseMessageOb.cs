namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>
    /// The answer of the licence web service: SucFlag, and the signed, encrypted object asked for
    /// (or why it was refused) in Message.
    /// </summary>
    public class LicenseMessageOb : LicenseExchangeOb
    {
        public bool SucFlag;
        public string Message;
    }
}
