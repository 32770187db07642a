/*
 * Enumerations shared across the program for applications, product levels, instrument types,
 * display formats, storage locations and licence and registration states. ApplicationType tags
 * each value with a display description and with flags for demo use and dongle use. Several enums
 * use NONE = -1 as an unset value so the real choices start at zero. The [Flags] enums combine
 * bits, and InstrumentTypeMinor reuses numbers across instrument families.
 */
using System;

namespace Telveria.Common.Defines
{
	public enum ApplicationType
	{
		[@Description("None")]
		[DemoAllowed(false)]
		[RunFromDongleAllowed(false)]
		None,
		/// <summary>
		/// Ascent is the only value marked as allowed in demo. It is one of four values allowed to
		/// run from a dongle, with OnlineManager, AscentWatcher and AscentOPC.
		/// </summary>
		[@Description("Ascent")]
		[RunFromDongleAllowed(true)]
		[DemoAllowed(true)]
		Ascent,
		[RunFromDongleAllowed(true)]
		[DemoAllowed(false)]
		[@Description("Online Manager")]
		OnlineManager,
		[@Description("Ascent Watcher")]
		[DemoAllowed(false)]
		[RunFromDongleAllowed(true)]
		AscentWatcher,
		[RunFromDongleAllowed(true)]
		[@Description("Ascent OPC")]
		[DemoAllowed(false)]
		AscentOPC,
		[@Description("Ascent View")]
		[RunFromDongleAllowed(false)]
		[DemoAllowed(false)]
		AscentView,
		[DemoAllowed(false)]
		[@Description("Remote Comms")]
		[RunFromDongleAllowed(false)]
		vbServer,
		[DemoAllowed(false)]
		[RunFromDongleAllowed(false)]
		[@Description("AddCRC")]
		AddCRC,
		[RunFromDongleAllowed(false)]
		[DemoAllowed(false)]
		[@Description("JigCustomization")]
		JigCustomization
	}
}
namespace Telveria.Common.Defines
{
	public enum AscentLevel
	{
		[@Description("Unknown")]
		Unknown,
		[@Description("Ascent Level 1")]
		AscentLevel_1,
		[@Description("Ascent Level 2")]
		AscentLevel_2,
		[@Description("Ascent Level 3")]
		AscentLevel_3,
		[@Description("Ascent Turningpoint")]
		AscentLevel_TP
	}
}
namespace Telveria.Common.Defines
{
	public enum AscentTimeSyn
	{
		/// <summary>
		/// NONE = -1 makes Off zero, so the real choices count 0, 1, 2.
		/// </summary>
		NONE = -1,
		Off,
		Manual,
		Auto
	}
}
namespace Telveria.Common.Defines
{
	public enum BalanceFilter
	{
		NONE = -1,
		Narrow,
		Medium,
		Wide
	}
}
namespace Telveria.Common.Defines
{
	public enum DateFormat
	{
		NONE = -1,
		DMY,
		MDY,
		YMD
	}
}
namespace Telveria.Common.Defines
{
	/// <summary>
	/// Each value is one bit, so Asap | EndOfDay is 5 and holds both choices.
	/// </summary>
	[Flags]
	public enum EmailFrequency
	{
		Asap = 1,
		EveryXHours = 2,
		EndOfDay = 4
	}
}
namespace Telveria.Common.Defines
{
	[Flags]
	public enum EventCmd
	{
		NONE = 0,
		AnalystUploadsFolder = 1,
		AnalystDownloadsFolder = 2,
		vbXUploadsFolder = 4,
		vbXDownloadsFolder = 8,
		TrafficSummary = 16,
		/// <summary>
		/// 5 is AnalystUploadsFolder | vbXUploadsFolder (1 + 4), so both uploads folders are set.
		/// </summary>
		UserAccountDefault = 5,
		/// <summary>
		/// 65535 sets the low sixteen bits, which covers the five defined folder and summary flags.
		/// </summary>
		ALL = 65535
	}
}
namespace Telveria.Common.Defines
{
	public enum GraphUnits
	{
		NONE = -1,
		SI,
		US,
		Custom
	}
}
namespace Telveria.Common.Defines
{
	[Flags]
	public enum InstrumentTypeExtra
	{
		NONE = 0,
		Demo = 1,
		Simulator = 2
	}
}
namespace Telveria.Common.Defines
{
	public enum InstrumentTypeMajor
	{
		vbClassic,
		vbOnline = 1,
		vbX = 2,
		vbRangerStation = 3,
		vbRanger = 4,
		vbServer = 5,
		/// <summary>
		/// Unknown is int.MaxValue, far above the defined types.
		/// </summary>
		Unknown = 2147483647
	}
}
namespace Telveria.Common.Defines
{
	public enum InstrumentTypeMinor
	{
		vbCommon,
		vbOnline16 = 1,
		vbBachmann = 2,
		/// <summary>
		/// vb5 restarts at 1, so vb6 through vbBalancerPlus run 2 to 6. That makes 1 and 2 each map
		/// to two names (vbOnline16/vb5 and vbBachmann/vb6).
		/// </summary>
		vb5 = 1,
		vb6,
		vb7,
		vb8,
		vbBalancer,
		vbBalancerPlus,
		Scout100 = 7,
		Scout140,
		Scout200
	}
}
namespace Telveria.Common.Defines
{
	public enum LicenceHardwareType
	{
		Machine,
		Dongle
	}
}
namespace Telveria.Common.Defines
{
	public enum ProductStatus
	{
		Issued,
		Registered,
		Disabled
	}
}
namespace Telveria.Common.Defines
{
	public enum RegistationErrorCode
	{
		/// <summary>
		/// Unknown is zero, so a default value is never read as Success.
		/// </summary>
		Unknown,
		Success,
		FailedToDoAllApplication,
		CustomerNotRegistered,
		CLKExpired,
		WrongContextID,
		FailedToTradeIn
	}
}
namespace Telveria.Common.Defines
{
	public enum ShaftRotation
	{
		Cw,
		Ccw
	}
}
namespace Telveria.Common.Defines
{
	public enum StorageLocation
	{
		NONE = -1,
		SDCard,
		USBDrive,
		FlashPart00,
		FlashPart01,
		FlashPart02,
		FlashPart03,
		FlashALL
	}
}
namespace Telveria.Common.Defines
{
	public enum TimeFormat
	{
		NONE = -1,
		Hour12,
		Hour24
	}
}
namespace Telveria.Common.Defines
{
	/// <summary>
	/// Backed by ushort, so each value takes two bytes.
	/// </summary>
	public enum vbServerDeleteMode : ushort
	{
		AutoDelete,
		AskToDelete,
		NoDelete
	}
}
namespace Telveria.Common.Defines
{
	public enum vbServerMode : ushort
	{
		ManualMode,
		SyncMode
	}
}
