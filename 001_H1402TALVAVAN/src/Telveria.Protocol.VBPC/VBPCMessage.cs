/*
 * Progress message kinds covering preamble search, decoding, downloading and sending.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCMessage
	{
		LocatingPreamble,
		DecodingPacket,
		Downloading,
		SendingPacket
	}
}
