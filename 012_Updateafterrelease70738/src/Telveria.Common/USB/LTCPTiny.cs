using System;
using System.Threading;
using Telveria.Common.Network ;
using Telveria.Utilities;
namespace Telveria.USBComms
{
    public class LTCPTiny : NetTransport
    {
        #region Constructors
        public LTCPTiny( USBConnection usb )
        {
            this.m_usb = usb;
            //  Reset the ltcpTiny layer so it is in a known state.
            RebootUSBDevice();
            m_TinySendStatus = LTCPTinySendStatus.NONE;
            m_TinyReceiveStatus = LTCPTinyReceiveStatus.NONE;
        }
        #endregion
        #region ToString
        public override string ToString()
        {
            return "LTCPTiny";
        }
        #endregion
        #region public properties.
        public USBConnection USBConnection
        {
            get { return m_usb ; }
        }

        public string UniqueId
        {
            get { return m_usb.m_sUniqueId ; }
        }
        #endregion
        #region public methods.
        /// <summary>
        /// Drops the data already processed from the local receive buffer so we are ready for a new incoming packet.
        /// </summary>
        public void ClearReceivedData()
        {
            m_sData = m_sData.Substring( m_lengthDataAlreadyProcessed );
            m_lengthDataAlreadyProcessed = 0 ;
        }
        #endregion
        #region NetTransport properities and methods.
        override public bool ReadyToSend
        {
            get { return true ; }
        }
        override public bool ReadyToReceive
        {
            get { return true ; }
        }
        override public int Available
        {
            get { return m_Received.Count; }
        }
        override public bool SendData( byte[] vBusData )
        {
            // For LTCP, we strip off the length, when sending to PC.  The VBPC requires the whole packet.
            byte[] packetToSend = new byte[ vBusData.Length - 4 ] ;
            Array.Copy( vBusData , 4 , packetToSend , 0 , packetToSend.Length);
        //  Notify the transport layer to send this packet.
            if( this.m_TinySendStatus == LTCPTinySendStatus.NONE)
             {
                 this.m_PacketToSend = packetToSend ;
                 SendDataPacket();
             }
            return true;
        }
        override public bool SendData( byte[] data, int offset, int size )
        {
            // For LTCP, we strip off the length, when sending to PC.  The VBPC requires the whole packet.
            byte[] packetToSend = new byte[ size - 4 ] ;
            Array.Copy( data, (offset + 4), packetToSend , 0 ,  packetToSend.Length ) ;
        //  Notify the transport layer to send this packet.
            if( this.m_TinySendStatus == LTCPTinySendStatus.NONE)
             {
                 this.m_PacketToSend = packetToSend ;
                 SendDataPacket();
             }
            return true;
        }
        override public int GetByte()
        {
            if( m_Received.Count == 0 )
                this.ReadDataPacket();
            if( m_Received.Count == 0 )
                return -2;
            byte b = m_Received[0];
            m_Received.RemoveAt(0);
            return b;
        }
        override public int ReadData( byte[] data , int offset , int size )
        {
            if( m_Received.Count == 0 )
                this.ReadDataPacket();
            int count = Math.Min( size , m_Received.Count );
            m_Received.CopyTo( 0 , data , offset , count );
            m_Received.RemoveRange( 0 , count );
            return count;
        }
        override public void Flush()
        {
        }
        override public void Close()
        {
            m_usb.Close();
        }
        #endregion
        #region private methods.
        private void RebootUSBDevice()
        {
            USBConnection.Close() ;
            Thread.Sleep(1000);
            USBConnection.Open() ;
            Thread.Sleep(1000);
            m_sData = "" ;
        }
        /// <summary>
        /// Receives a command line packet (analogous to a vBus packet under VBPC).
        /// If we completed a packet on the last read, this method will read the next command line
        /// packet, if it exists in the buffer.
        /// NOTE: this reads any data in the incoming buffer and stores it in a local buffer ( m_sData ), but
        /// only passes command lines to the user until it finds one that is complete.
        /// </summary>
        private PacketBuffer ReceiveCommandLine()
        {
            System.Threading.Thread.Sleep(10);
            if( m_usb.IsOpen )
            {
                int cReads = 0 ;
                while( BYTES_TO_READ != 0 && cReads++ < 100 )
                {
                    Int32 nbytes ;
                    Byte[] bToRead = new Byte[ 512 ] ;
                    m_usb.Read( out bToRead[0] , BYTES_TO_READ , out nbytes ) ;
                    if( nbytes == 0 )
                    {
                        Thread.Sleep(100);
                    }
                    else
                    {
                        String sBuffer = System.Text.ASCIIEncoding.ASCII.GetString( bToRead );
                        sBuffer = sBuffer.Trim('\0','\n');
                        m_sData += sBuffer ;
                    }
                }
                if( sReceivedLine != "" )
                {
                    sLastReceivedLine = sReceivedLine ;
                    sReceivedLine = "" ;
                }
                else
                {
                    if ( m_sData.TrimStart( SEND_TERMINATOR.ToCharArray() ).IndexOf( RCV_TERMINATOR , m_startIndex ) > 0 )
                    {
                        while( m_sData.StartsWith( SEND_TERMINATOR ) )
                        {
                            m_sData = m_sData.Substring(SEND_TERMINATOR.Length) ;
                        }
                        if( m_sData.Length != 0 )
                        {
                            int firstTerminator = m_sData.IndexOf( RCV_TERMINATOR ) ;
                            sLastReceivedLine = m_sData.Substring( 0 , firstTerminator  );
                            m_sData = m_sData.Substring( firstTerminator ) ;
                            System.Threading.Thread.Sleep(450);
                            // we stripped off the response, now lets strip off the command that was echoed
                            while( sLastReceivedLine.IndexOf( RCV_PREFIX ) > 0 ){
                                sLastReceivedLine = sLastReceivedLine.Substring( sLastReceivedLine.IndexOf( RCV_PREFIX ) + 2) ;
                            }
                        }
                    }
                    else
                    {
                        sLastReceivedLine = "Error";
                    }
                    m_lengthDataAlreadyProcessed = m_sData.Length - 1 ;
                    sReceivedLine = "" ;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You do not have a valid usb connection");
                sLastReceivedLine = "";
            }
            PacketBuffer ba = new PacketBuffer( sLastReceivedLine );
            return ba;
        }
        /// <summary>
        /// Sends the packet as a command line: its bytes in hex, then the terminator.
        /// </summary>
        private void SendDataPacket()
        {
            m_TinySendStatus = LTCPTinySendStatus.BuiltTCP;
            byte[] line = System.Text.Encoding.ASCII.GetBytes( PacketBuffer.ToHex( m_PacketToSend ) + SEND_TERMINATOR );
            int written;
            m_TinySendStatus = LTCPTinySendStatus.SentPacket;
            m_usb.Write( line , line.Length , out written );
            m_TinySendStatus = LTCPTinySendStatus.NONE;
        }
        /// <summary>
        /// Waits (up to the receive time out) for the answer line of the device and queues its packet,
        /// with the 4 byte length in front again, for GetByte and ReadData.
        /// </summary>
        private void ReadDataPacket()
        {
            m_TinyReceiveStatus = LTCPTinyReceiveStatus.Preamble;
            DateTime end = DateTime.Now.AddMilliseconds( _ReceiveTimeout );
            do
            {
                m_startIndex = 0 ;
                PacketBuffer packet = this.ReceiveCommandLine();
                if( sLastReceivedLine != "Error" && sLastReceivedLine != "" )
                {
                    m_TinyReceiveStatus = LTCPTinyReceiveStatus.Body;
                    byte[] data = packet.Data;
                    m_Received.Add( (byte)( data.Length >> 24 ) );
                    m_Received.Add( (byte)( data.Length >> 16 ) );
                    m_Received.Add( (byte)( data.Length >> 8 ) );
                    m_Received.Add( (byte)data.Length );
                    m_Received.AddRange( data );
                    break;
                }
            }
            while( DateTime.Now < end && m_usb.IsOpen );
            m_TinyReceiveStatus = LTCPTinyReceiveStatus.NONE;
        }
        /// <summary>bytes waiting from the device (at most a read buffer)</summary>
        private int BYTES_TO_READ
        {
            get { return Math.Min( 512 , m_usb.BytesToRead ) ; }
        }
        #endregion
        #region private fields.
        private const string RCV_PREFIX = "c@";
        private const string SEND_TERMINATOR = "\r";
        private const string RCV_TERMINATOR = "\r";

        private USBConnection m_usb;
        private string m_sData = "";
        private int m_lengthDataAlreadyProcessed;
        private int m_startIndex;
        private string sReceivedLine = "";
        private string sLastReceivedLine = "";
        private byte[] m_PacketToSend;
        private LTCPTinySendStatus m_TinySendStatus;
        private LTCPTinyReceiveStatus m_TinyReceiveStatus;
        private readonly System.Collections.Generic.List<byte> m_Received = new System.Collections.Generic.List<byte>();
        #endregion
    }
}
