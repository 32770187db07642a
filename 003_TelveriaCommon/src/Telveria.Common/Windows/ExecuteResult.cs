namespace Telveria.Common.Windows
{
    /// <summary>
    /// Outcome of CommandExecute.Execute / ExecuteNoWait
    /// </summary>
    public enum ExecuteResult
    {
        Success = 0,
        MissingFile = 1,
        StartFailed = 2,
        Failed = 3,
    }
}
