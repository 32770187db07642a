/*
 * Names four license kinds; None comes first, so it is the zero default.
 */
namespace General
{
	public enum LicenseType
	{
		None,
		Machine,
		Dongle,
		Demo
	}
}
