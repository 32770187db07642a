namespace Telveria.Protocol.LMWebServiceExchange
{
    /// <summary>The summary of the licences issued under a CLK.</summary>
    public class LicenseSummaryOb : LicenseExchangeOb
    {
        public string CLK;
    }
}
