/*
 * Screen identifiers stored as ushort, grouped in blocks of a hundred per screen area.
 */
namespace Telveria.Protocol.VBPC
{
	public enum ScreenID : ushort
	{
		INVALID = 65535,
		UNKNOWN = 0,
		SleepMenu = 10,
		MainMenu = 100,
		Route = 200,
		/// <summary>
		/// Implicit value 201, one past Route.
		/// </summary>
		RouteTree,
		Measure = 300,
		MeasureData,
		MeasureRecording,
		RecordReview = 400,
		Folders = 500,
		Balance = 600,
		Options = 700,
		RemoteComms = 800,
		Comms = 900,
		Other = 1000,
		PopupMessage
	}
}
