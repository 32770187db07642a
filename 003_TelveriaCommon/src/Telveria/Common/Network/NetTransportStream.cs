#region using directives

using System.IO;

#endregion

namespace Telveria.Common.Network
{
    /// <summary>
    /// This class implements a Stream as a data transport, which
    /// allows the program to talk to a file or a peer via a
    /// generic Stream.
    /// </summary>
    public class NetTransportStream : NetTransport
    {
        private const long DATA_RECEIVED = 0;
        private Stream _StreamPipe;
        private long _DataSent;

        /// <param name="sock">An open Stream (or a Stream derived class)</param>
        public NetTransportStream(Stream sock)
        {
            this._StreamPipe = sock;
            if (_StreamPipe.CanTimeout)
            {
                try
                {
                    _StreamPipe.ReadTimeout = 10*1000;
                }
                catch { }
                try
                {
                    _StreamPipe.WriteTimeout = 10*1000;
                }
                catch { }
            }
        }

        public override string ToString()
        {
            return "NetTransportStream: " + this._StreamPipe;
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
                if (null == _StreamPipe)
                    return false;

                return true;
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
                // Not really implemented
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
            get { return true; }
        }

        public override int Available
        {
            get
            {
                try
                {
                    return (int)(_StreamPipe.Length - _StreamPipe.Position);
                }
                catch { }

                return -1;
            }
        }

        /// <summary>
        /// Send a bus formatted data payload on the transport.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] vBusData)
        {
            try
            {
                _StreamPipe.Write(vBusData, 0, vBusData.Length);
                _DataSent += vBusData.Length;
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Send a bus formatted data payload on the transport.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] data, int offset, int size)
        {
            try
            {
                _StreamPipe.Write(data, offset, size);
                _DataSent += size;
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// A blocking get.  Wait for a byte to show up in the transport
        /// </summary>
        /// <returns>
        /// byte of data, -1 for end of file, -2 on error or timeout.
        /// </returns>
        public override int GetByte()
        {
            try
            {
                return _StreamPipe.ReadByte();
            }
            catch { }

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
            try
            {
                return _StreamPipe.Read(data, offset, size);
            }
            catch { }

            return -2;
        }

        /// <summary>
        /// Flush any pending data, useful to cancel left over frames
        /// from a bad timeout.
        /// </summary>
        public override void Flush()
        {
            if (_StreamPipe != null)
            {
                _StreamPipe.Flush();
            }
        }

        /// <summary>
        /// Close up the communications transport.
        /// </summary>
        public override void Close()
        {
            if (null != _StreamPipe)
            {
                try
                {
                    _StreamPipe.Close();
                }
                catch { }
                _StreamPipe = null;
            }
        }

        /// <summary>
        /// Returns the open Stream.
        /// </summary>
        /// <returns>
        /// Active stream of the transport or null
        /// </returns>
        public Stream Stream
        {
            get { return _StreamPipe; }
        }

        override public int ReceiveTimeout
        {
            get { return _StreamPipe.ReadTimeout; }
            set { _StreamPipe.ReadTimeout = value; }
        }

        override public int SendTimeout
        {
            get { return _StreamPipe.WriteTimeout; }
            set { _StreamPipe.WriteTimeout = value; }
        }

        public long DataSent
        {
            get { return _DataSent; }
        }

        // Debugging code
        public long DataReceived
        {
            get { return DATA_RECEIVED; }
        }
    }
}
