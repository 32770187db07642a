/*
 * Extended command codes as ushort; NoCmd is 0, RebootDSP 1, ReloadDSPInfo 2.
 */
namespace Telveria.Protocol.VBPC
{
	public enum vbXExtendedCmd : ushort
	{
		NoCmd,
		RebootDSP,
		ReloadDSPInfo
	}
}
