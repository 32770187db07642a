/*
 * Lists Clear, MD5 and SHA1, with NONE = -1 so that Clear is zero.
 */
namespace Telveria.Common.Zip
{
	public enum EFileEnc
	{
		NONE = -1,
		Clear,
		MD5,
		SHA1
	}
}
