/*
 * Thread levels 0 to 2, with Maxlevel (3) one past the highest.
 */
namespace Telveria.Common.Threading
{
    public enum ThreadLevel
    {
        Level1 = 0,
        Level2 = 1,
        Level3 = 2,
        Maxlevel = 3,
    }
}
