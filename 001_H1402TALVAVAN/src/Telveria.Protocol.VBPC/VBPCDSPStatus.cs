/*
 * DSP status states as plain, non-flag int values 0 to 3.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCDSPStatus
	{
		StreamMode,
		ReadyForVBusPacket,
		BusyPleaseWait,
		VBusResponseWaiting
	}
}
