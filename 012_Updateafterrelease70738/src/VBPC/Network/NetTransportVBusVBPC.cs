namespace Telveria.Protocol.VBPC.Network
{
	using Telveria.Common;
	using Telveria.Common.Encoding;
	using Telveria.Common.Network;
	
	public class NetTransportVBusVBPC : NetTransport
	{
		#region constructors
		public NetTransportVBusVBPC( VBPCIF connection ) : base()
		{
			vbpc_connection = connection ;
		}
		#endregion
		
		#region internal methods
		public override string ToString()
		{
			if ( Error != "" )
			{
				return "<NetTransportVBus>Error:" + Error + "</NetTransportVBus>";
			}
			return "NetTransportVBus";
		}
		#endregion

		#region vbXiComms.NetTransport Properties and Methods
		public override bool IsConnected
		{
			get{ return true ; }
		}
		
		public override bool ReadyToSend
		{
			get
			{
				return true;
			}
		}
		
		public override bool ReadyToReceive
		{
			get
			{
				return true;
			}
		}

		public override int Available
		{
			get
			{return 0 ;}
		}

		public override bool SendData( byte[] vBusData )
		{
			return true ;
		}

		public override bool SendData(byte[] data, int offset, int size)
		{
			return true ;
		}

		public override int GetByte()
		{
		    return 0 ;
		}

		public override int ReadData(byte[] data, int offset, int size)
		{
			return 0 ;
		}

		public override void Flush()
		{}
		
		public override void Close()
		{}
		#endregion

		#region fields
		private VBPCIF vbpc_connection ;
		#endregion
	}
}
