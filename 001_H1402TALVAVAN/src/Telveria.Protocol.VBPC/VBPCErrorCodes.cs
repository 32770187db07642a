/*
 * Byte error codes counting down from 255, while UNKNOWN is 0, the enum's default value.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCErrorCodes : byte
	{
		CriticalFault = 255,
		InvalidIPAddr = 254,
		InvalidNetMask = 253,
		InvalidGateway = 252,
		InvalidDateTime = 251,
		ClearTableFailure = 250,
		FailedLogin = 249,
		DecryptFailure = 248,
		FolderDoesNotExist = 247,
		AsynchLock = 246,
		LowBattery = 245,
		Ignored = 244,
		AnotherProcessHasControl = 243,
		NotSupported = 242,
		LicenseFileInvalid = 241,
		UNKNOWN = 0
	}
}
