/*
 * Registration result codes, numbered implicitly from Unknown at 0 to NewLicenceGenerated at 7.
 */
namespace Telveria.Common.Defines
{
    public enum RegistationErrorCode
    {
        Unknown,
        Success,
        FailedToDoAllApplication,
        CustomerNotRegistered,
        CLKExpired,
        WrongContextID,
        FailedToTradeIn,
        /// <summary>
        /// Each alias below takes the value of the member it names, and FailedToDoAllApplication
        /// has none. Adding members above shifts every later value and each alias with it.
        /// </summary>
        NewLicenceGenerated,

        // names of the same codes used by the licence client
        ERRCODE_REG_SUCCESSFUL = Success,
        ERRCODE_REG_CLK_UNREGISTERED = CustomerNotRegistered,
        ERRCODE_REG_CLK_EXPIRED = CLKExpired,
        ERRCODE_REG_INVALID_CONTEX_ID = WrongContextID,
        ERRCODE_REG_TRADE_IN_FAILURE = FailedToTradeIn,
        ERRCODE_NEW_LICENCE_GENERATED = NewLicenceGenerated,
    }
}
