namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>The customer a CLK (Telveria licence key) is registered to.</summary>
    public class LicenseCustomerOb : LicenseExchangeOb
    {
        public string CLK;
    }
}
