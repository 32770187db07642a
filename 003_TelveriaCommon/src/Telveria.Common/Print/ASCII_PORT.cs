/*
 * Output port codes numbered implicitly, from ASCII_IR at 0 to ASCII_USB at 18.
 */
namespace Telveria.Common.Print
{
    public enum ASCII_PORT
    {
        ASCII_IR = 0,
        ASCII_COM1,
        ASCII_COM2,
        ASCII_COM3,
        ASCII_COM4,
        ASCII_COM5,
        ASCII_COM6,
        ASCII_COM7,
        ASCII_COM8,
        ASCII_FILE,
        ASCII_NET,
        /// <summary>
        /// COM9 is 11, not 9, because FILE and NET took 9 and 10.
        /// </summary>
        ASCII_COM9,
        ASCII_COM10,
        ASCII_COM11,
        ASCII_COM12,
        ASCII_BLUETOOTH_BROADCOM,
        ASCII_BLUETOOTH_MICROSOFT,
        ASCII_LPT1,
        ASCII_USB,
    }
}
