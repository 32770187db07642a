using System;

namespace Telveria.Protocol.VBPC
{
	/// <summary>
	/// The unit's network entries and type (the half of vbUnit that its subclasses fill)
	/// </summary>
	public partial class vbUnit
	{
		/// <summary>broadcast id answered by any sensor when no user setting is made</summary>
		public const long KEY_SENSOR_GENERIC = 0;

		/// <summary>the xPort data of a vbOnline is little endian</summary>
		protected const bool LittleEndian = true;

		protected Telveria.Common.Defines.VBPCIpAddress[] _Network;
		protected Telveria.Common.Defines.VBPCIpAddress _ComInfo;
		protected Telveria.Common.Defines.InstrumentTypeMajor _MajorType = Telveria.Common.Defines.InstrumentTypeMajor.Unknown;
		protected Telveria.Common.Defines.InstrumentTypeMinor _MinorType;
		protected Telveria.Common.Defines.InstrumentTypeExtra _ExtraType;

		public override string ToString()
		{
			return String.Format("{0}\n  IP {1}:{2}\n  U{3}", UnitTypeName, _Network[0]._IPRemote, _Network[0]._Port, SerialNumber);
		}
	}

	/// <summary>
	/// The user's settings the units use: the broadcast id of this PC
	/// </summary>
	public static class UserSettings
	{
		private static long _broadCastID;
		private static bool _ready;

		public static bool isUserSettingsReady()
		{
			return _ready;
		}

		public static long BroadCastID
		{
			get { return _broadCastID; }
			set { _broadCastID = value; _ready = true; }
		}
	}
}
