/*
 * Two enums listing the stages of a send and of a receive.
 */
namespace Telveria.USBComms
{
	public enum LTCPTinySendStatus
	{
		NONE,
		BuiltTCP,
		WaitAck,
		SentPacket
	}
	
	public enum LTCPTinyReceiveStatus
	{
		NONE,
		Preamble,
		Header,
		Body,
		CRC
	}
}
