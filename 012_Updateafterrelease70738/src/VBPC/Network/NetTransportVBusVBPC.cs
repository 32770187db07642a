/*
 * Turns a VBPCIF connection into a NetTransport by sending each packet as a request and buffering
 * the reply bytes. SendData appends answers to the end of a byte list, and GetByte and ReadData
 * take bytes from its front, so replies come out in the order they were sent. Flush and Close both
 * just empty that list.
 */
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
		/// <summary>
		/// Returns false rather than throwing when no connection was given.
		/// </summary>
		public override bool IsConnected
		{
			get{ return vbpc_connection != null && vbpc_connection.isConnected ; }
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
			{return received.Count ;}
		}

		// each VBus packet goes to the vbX in a VBUSWrapper command; its answer is queued for reading
		public override bool SendData( byte[] vBusData )
		{
			byte[] answer = vbpc_connection.VBUSWrapper( vBusData ) ;
			if ( answer == null )
			{
				Error = vbpc_connection.LastError ;
				return false ;
			}
			received.AddRange( answer ) ;
			return true ;
		}

		/// <summary>
		/// Copies the slice into its own array so the wrapper call gets exactly size bytes.
		/// </summary>
		public override bool SendData(byte[] data, int offset, int size)
		{
			byte[] packet = new byte[ size ] ;
			System.Array.Copy( data, offset, packet, 0, size ) ;
			return SendData( packet ) ;
		}

		public override int GetByte()
		{
			// -2 signals an empty buffer and cannot be confused with any byte value from 0 to 255.
			if ( received.Count == 0 ) return -2 ;
			byte b = received[0] ;
			received.RemoveAt( 0 ) ;
		    return b ;
		}

		public override int ReadData(byte[] data, int offset, int size)
		{
			// Takes whatever is queued, up to size. With 4 bytes waiting and size 10 it copies 4
			// and returns 4, and an empty buffer returns 0.
			int count = System.Math.Min( size, received.Count ) ;
			received.CopyTo( 0, data, offset, count ) ;
			received.RemoveRange( 0, count ) ;
			return count ;
		}

		public override void Flush()
		{
			received.Clear() ;
		}
		
		/// <summary>
		/// Does not touch the VBPCIF connection; only pending reply bytes are dropped.
		/// </summary>
		public override void Close()
		{
			received.Clear() ;
		}
		#endregion

		#region fields
		private VBPCIF vbpc_connection ;
		private readonly System.Collections.Generic.List<byte> received = new System.Collections.Generic.List<byte>() ;
		#endregion
	}
}
