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
    }
}
