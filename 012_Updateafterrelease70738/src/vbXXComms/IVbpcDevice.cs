/*
 * Internal contract for operations on a device: properties and measurements, login sessions,
 * database backup and restore, firmware and image uploads, data queries, server and license
 * settings, and raw VBUS packet exchange. Most actions report success as a bool, while queries
 * return response objects, strings or byte arrays. Several upload methods take a file name rather
 * than file contents.
 */
namespace Base
{
	using System;

	using Telveria.Protocol.VBPC;

	internal interface IVbpcDevice
	{
		#region Device
		VBPCGetDeviceResponse GetDeviceProperties();

		VBPCGetMeasurementResponse GetMeasurement();

		VBPCGetHardwareResponse GetHardware();

		byte[] ScreenShot();

		bool KeyPress( vb_Button_ID button );

		bool SyncTime();

		bool SetTimeDate( DateTime dateTime, TimeZone timeZone );
		#endregion

		#region Session
		bool Login();

		/// <summary>
		/// Overload of Login that is given a MyPPCrypt object.
		/// </summary>
		bool Login( Telveria.Common.Encoding.MyDualCrypt.MyPPCrypt crypt );

		bool Logout();
		#endregion

		#region Database
		bool DropDatabase();

		byte[] BackupDatabase();

		bool RestoreDatabase( string fileName );

		bool ClearEntity( EntityCode code, uint id );

		string GetEntity( EntityCode code, uint id, EntityCode[] children );

		bool SendXML( string xml );
		#endregion

		#region Firmware
		bool Proflash( string fileName );

		bool Proflash2( string firstFileName, string secondFileName );

		bool Image( string fileName, string imageName );
		#endregion

		#region Data
		string GetGroup( GroupCode code, int[] ids );

		VBPCGetStreamDataResponse GetStreamData( string path, string start, string end );

		string GetStatData();

		bool Initialize();
		#endregion

		#region Server
		VBPCGetvbServerResponse getvbServer();

		/// <summary>
		/// Every server and proxy setting, port included, is passed as a string; only the server
		/// mode and the proxy type are enums.
		/// </summary>
		bool SetvbServer( string address, string port, string userName, string password, string site,
			Telveria.Common.Defines.vbServerMode mode, string proxyAddress,
			Telveria.Common.Defines.ProxyServerType proxyType, string proxyUserName, string proxyPassword );
		#endregion

		#region Language and Help
		bool UpdateLanguage( string language, string fileName );

		bool UpdateHelp( string language, string fileName );
		#endregion

		#region License
		bool vbXUnlockLicense( VBPCLicenseFileData license );

		bool vbXUnlockLicenseData( byte[] data );
		#endregion

		#region VBUS
		byte[] VBUSWrapper( byte[] packet );

		byte[] VBUSGetPacket();

		bool VBUSSwitchCode( int code );

		bool SwitchUSBMode();
		#endregion
	}
}
