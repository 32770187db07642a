#region using directives

using System;
using System.Net.Sockets;

#endregion

namespace Telveria.Common.Network
{
    /// <summary>
    ///  A communications chanel driver that uses the Windows
    /// Socket implementation
    /// </summary>
    public class NetTransportSocket : NetTransport
    {
        protected System.Net.Sockets.Socket _TCPSock;
        private long _DataSent;
        private long _DataReceived;
        private readonly byte[] _Buffer= new byte[1];

        /// <param name="sock">Open communications socket</param>
        public NetTransportSocket(System.Net.Sockets.Socket sock)
        {
            this._TCPSock = sock;

            try
            {
                _TCPSock.ReceiveTimeout = _ReceiveTimeout;
                _TCPSock.SendTimeout = _SendTimeout;
            }
            catch { }
        }

        public override string ToString()
        {
            return "NetTransportSocket: " + this.RemoteIP;
        }

        /// <summary>
        /// Test if we are still connected on the communications channel
        /// </summary>
        /// <returns>
        /// True if we are still connected, false if we are
        /// not connected or it is not known
        /// </returns>
        public override bool IsConnected
        {
            get
            {
                if (null == _TCPSock)
                    return false;

                return _TCPSock.Connected;
            }
        }

        /// <summary>
        /// This function is usually used in a while() loop to prevent the
        /// transport from getting sent data when it isn't ready to
        /// receive it.
        /// </summary>
        /// <returns>
        /// True if the transport is ready to send more messages. False
        /// if the transport is back logged and will block on send.
        /// </returns>
        public override bool ReadyToSend
        {
            get
            {
                if (_TCPSock == null || _TCPSock.Connected == false)
                    throw new System.Exception("Socket has been closed");
            
                // Poll returns a boolean
                // Test for errors
                if (true == _TCPSock.Poll(10, System.Net.Sockets.SelectMode.SelectError))
                    return false;

                if (false == _TCPSock.Poll(_SendTimeout*1000, System.Net.Sockets.SelectMode.SelectWrite))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// This function is usually used in a wait()
        /// to prevent sync overrun where we have blocked on ReceiveData.
        /// If this routine indicates we are ready to receive, ReceiveData()
        /// likely won't block.
        /// </summary>
        /// <returns>
        /// True if the receive system has data for us. False if
        /// we are stalled waiting for data to arrive.
        /// </returns>
        public override bool ReadyToReceive
        {
            get
            {
                if (_TCPSock == null || _TCPSock.Connected == false)
                    throw new System.Exception("Socket has been closed");

                // If we are in error state, we are done
                if (true == _TCPSock.Poll(10, System.Net.Sockets.SelectMode.SelectError))
                {
                    Close();
                    throw new System.Exception("Socket has been closed");
                }

                // Poll returns boolean
                if (false == _TCPSock.Poll(_ReceiveTimeout*1000, System.Net.Sockets.SelectMode.SelectRead))
                    return false;
                // Detect remote termination
                if (0 == _TCPSock.Available)
                    throw new System.Exception("Socket has been closed");

                return true;
            }
        }

        // <summary> Count of bytes available for immediate comm receives</summary>
        public  override int Available
        {
            get {
                if (_TCPSock == null || _TCPSock.Connected == false)
                    return 0;
                return _TCPSock.Available;
            }
        }

        /// <summary>
        /// Send a bus formatted payload on the transport layer.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] vBusData)
        {
            if (_TCPSock == null || _TCPSock.Connected == false)
                return false;

            try
            {
                _DataSent += _TCPSock.Send(vBusData);
            }
            catch (Exception)
            {
                if( _TCPSock != null && _TCPSock.Connected == false )
                    Close();
                throw;
            }

            return true;
        }

        /// <summary>
        /// Send a bus formatted payload on the transport layer.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] data, int offset, int size)
        {
            if (_TCPSock == null || _TCPSock.Connected == false)
                return false;

            try
            {
                _DataSent += _TCPSock.Send(data, offset, size, SocketFlags.None);
            }
            catch (Exception)
            {
                if( _TCPSock != null && _TCPSock.Connected == false )
                    Close();
                throw;
            }

            return true;
        }

        /// <summary>
        /// A blocking get.  Wait for a byte to show up in the transport
        /// </summary>
        /// <returns>
        /// byte of data, -1 on error or closed transport, -2 for timeout.
        /// </returns>
        public override int GetByte()
        {
            if (_TCPSock == null || _TCPSock.Connected == false)
                return -1;

            // Max 1 second
            if (_TCPSock.Poll(1000000, System.Net.Sockets.SelectMode.SelectRead))
            {
                try
                {
                    // Readable does not guarantee there is data to read
                    int rc = _TCPSock.Receive(_Buffer);
                    if( rc > 0 )
                    {
                        _DataReceived++;
                        return _Buffer[0];
                    }
                }
                catch
                {
                }
                Close();
                return -1;
            }
            // Nothing arrived within the poll time
            return -2;
        }

        /// <summary> Read some number of bytes of data from channel, fill
        /// the array.
        /// </summary>
        /// <param name="data">byte array to put data into.</param>
        /// <param name="offset">index to put data within the array</param>
        /// <param name="size"> size of data to attempt to receive. Only read less
        /// than size if we hit TMO_R</param>
        /// <returns> number of bytes received or negative on error.
        /// A return value less than the requested size indicates
        /// that MAX_TIMEOUT has been hit.
        /// </returns>
        public override int ReadData(byte[] data, int offset, int size)
        {
            if (_TCPSock == null || _TCPSock.Connected == false)
                return 0;

    		try {
	    		// This isn't really very useful, since it
		    	// only returns what is available
		        return _TCPSock.Receive(data, offset, size, SocketFlags.None);
            }
            catch { }

			return 0;
        }


        /// <summary>
        /// Flush any pending data, useful to cancel left over frames
        /// from a timeout.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// Close up the communications transport.
        /// </summary>
        public override void Close()
        {
            if (null != _TCPSock)
            {
                try
                {
                    _TCPSock.Close();
                }
                catch {/* Who knows if it is already open */}
                _TCPSock = null;
            }
        }

        /// <summary>
        /// Returns the open socket.  Generally not recommended
        /// and is here for debugging during development
        /// </summary>
        /// <returns>
        /// Active socket of the transport or null
        /// </returns>
        public  Socket Socket
        {
            get { return _TCPSock; }
        }

        /// <summary>
        /// Returns the remote IP address of the socket
        /// </summary>
        /// <returns>
        /// IP address of the socket or null on error.
        /// </returns>
        public string RemoteIP
        {
            get
            {
                if (null != _TCPSock)
                    return _TCPSock.RemoteEndPoint.ToString();

                return null;
            }
        }

        //  We need to inform socket layer about timeouts
        override public int ReceiveTimeout
        {
            get
            {
                return _ReceiveTimeout;
            }
            set
            {
                _ReceiveTimeout = value;
                _TCPSock.ReceiveTimeout = _ReceiveTimeout;
            }
        }
        override public int SendTimeout
        {
            get
            {
                return _SendTimeout;
            }
            set
            {
                _SendTimeout = value;
                _TCPSock.SendTimeout = _SendTimeout;
            }
        }

        public long DataSent
        {
            get { return _DataSent; }
        }

        // Debugging code
        public long DataReceived
        {
            get { return _DataReceived; }
        }
    }
}
