/*
 * Product states with fixed values: Issued 0, Registered 1, Disabled 2.
 */
namespace Telveria.Common.Defines
{
    public enum ProductStatus
    {
        Issued = 0,
        Registered = 1,
        Disabled = 2,
    }
}
