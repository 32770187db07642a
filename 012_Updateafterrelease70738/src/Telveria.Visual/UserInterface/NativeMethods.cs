namespace Telveria.Common.UI
{
    /// <summary>
    /// Window style values of user32 the forms set
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>a window that is not activated when shown or clicked</summary>
        public const int WS_EX_NOACTIVATE = 0x08000000;
    }
}
