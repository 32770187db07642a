#region using directives

using System;
using System.Net.Sockets;

#endregion

namespace Telveria.Common.Network
{
    /// <summary>
    /// A communications channel: the byte transport under the VBPC and VBus protocols
    /// (socket, serial port, stream, memory, USB)
    /// </summary>
    public abstract class NetTransport
    {
        /// <summary>Receive timeout in milliseconds</summary>
        protected int _ReceiveTimeout = 10 * 1000;
        /// <summary>Send timeout in milliseconds</summary>
        protected int _SendTimeout = 10 * 1000;

        private string _Error = "";

        /// <summary>
        /// True if we are still connected on the communications channel
        /// </summary>
        public virtual bool IsConnected
        {
            get { return true; }
        }

        /// <summary>True if the transport will not block on send</summary>
        public abstract bool ReadyToSend { get; }

        /// <summary>True if data has arrived (waits up to the receive timeout)</summary>
        public abstract bool ReadyToReceive { get; }

        /// <summary>Count of bytes available for immediate receive</summary>
        public abstract int Available { get; }

        public abstract bool SendData(byte[] vBusData);

        public abstract bool SendData(byte[] data, int offset, int size);

        /// <summary>A blocking get: byte of data, negative on error, closed or timeout</summary>
        public abstract int GetByte();

        /// <summary>Read up to size bytes into data at offset: the count read</summary>
        public abstract int ReadData(byte[] data, int offset, int size);

        public abstract void Flush();

        public abstract void Close();

        public virtual int ReceiveTimeout
        {
            get { return _ReceiveTimeout; }
            set { _ReceiveTimeout = value; }
        }

        public virtual int SendTimeout
        {
            get { return _SendTimeout; }
            set { _SendTimeout = value; }
        }

        /// <summary>The last error of the transport ("" if none)</summary>
        public string Error
        {
            get { return _Error; }
            set { _Error = value; }
        }

        public virtual string LastError
        {
            get { return _Error; }
        }

        /// <summary>True if the protocol may send its initial packet on this transport</summary>
        public virtual bool AllowSendingInitialPacket
        {
            get { return false; }
        }
    }

    public static class NetTransportHelper
    {
        /// <summary>
        /// Connects a TCP socket to host:port and returns it as a transport
        /// </summary>
        public static NetTransport BuildSocketStream(string host, int port)
        {
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(host, port);
            }
            catch
            {
                client.Close();
                throw;
            }
            return new NetTransportSocket(client.Client);
        }
    }
}
