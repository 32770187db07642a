/*
 * Operating system kinds numbered 0 to 9 in declaration order, with Unknown at 8.
 */
namespace Telveria.Common.Windows
{
	public enum OSType
	{
		Win95,
		Win98,
		WinMe,
		WinNT,
		Win2000,
		WinXP,
		WinVista,
		Win7,
		Unknown,
		CE6
	}
}
