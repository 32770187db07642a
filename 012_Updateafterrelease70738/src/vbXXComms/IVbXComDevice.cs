/*
 * Declares the device queries exposed to COM automation clients, covering connection, type,
 * version, network, language and status details. Each is a method returning a plain value or an
 * array.
 */
using System;
using System.Runtime.InteropServices;

namespace Telveria.Protocol.ComIF
{
	/// <summary>
	/// This is a dispatch-only COM interface: late-bound clients find members by these DispIds and
	/// the interface by this Guid, so changing either breaks clients already built against them.
	/// The DispIds need not be in order, but each must stay unique.
	/// </summary>
	[Guid("5D9DEA21-7634-411b-9034-34793DDA9628")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComVisible(true)]
	public interface IVbXComDevice
	{
		#region Connection
		[DispId(1)]
		int Connected();

		[DispId(2)]
		string Vendor();
		
		[DispId(3)]
		string SN();
		#endregion
		
		#region Type
		[DispId(100)]
		int MajorType();
		
		[DispId(101)]
		int MinorType();
		
		[DispId(102)]
		bool DemoType();
		
		[DispId(103)]
		bool SimulatorType();
		#endregion

		#region DevicePropert
		[DispId(5)]
		string vbName() ;

		[DispId(6)]
		string DateTime();

		[DispId(7)]
		string Processor() ;

		[DispId(10)]
		string OSVersion();
		
		[DispId(11)]
		string SoftwareVersion();
		
		[DispId(12)]
		string DBVersion();
		
		[DispId(13)]
		string VersionDate();
		
		[DispId(14)]
		string HWVersion();

		[DispId(200)]
		int PacketVersion();
		
		[DispId(15)]
		int VBUSVersion();

		[DispId(16)]
		string XMLVersion() ;
		#endregion

		#region Network
		[DispId(20)]
		VBPCIpAddressIF[] Network();

		[DispId(21)]
		int ConnectedNetwork();

		[DispId(22)]
		string IP();
		
		[DispId(23)]
		int Port();
		#endregion

		#region Language
		[DispId(30)]
		string SupportedLanguages();

		[DispId(31)]
		string Language();
		#endregion
		
		#region Status
		[DispId(40)]
		string Module();
		
		[DispId(41)]
		byte TestStatus();
		#endregion
	}
}
