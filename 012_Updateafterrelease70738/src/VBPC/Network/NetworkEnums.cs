/*
 * Enums for broadcast status changes and message severity levels.
 */
namespace Telveria.Protocol.VBPC.Network
{
	public enum BroadcastStatus
	{
		New,
		Update,
		Lost
	}

	public enum MsgLevel
	{
		Error,
		Info,
		Debug
	}
}
