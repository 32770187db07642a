/*
 * License file formats; Unknown is the default value 0.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCLicenseFileFormat
	{
		Unknown,
		Format1
	}
}
