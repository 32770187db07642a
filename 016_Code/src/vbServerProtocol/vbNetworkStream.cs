/*
 * Wraps a connected socket as a NetworkStream that keeps byte counters and also exposes most
 * Socket members directly. DataIn and DataOut are running totals, while DataCount counts bytes
 * read since DataSize was last set and is reported as Position, with DataSize reported as Length.
 * A caller can therefore set the size of an expected payload and watch progress toward it.
 * ReadLine builds text lines from single bytes, and Password starts from
 * vbServerInterface.ServerPassword. The pass-through socket members act on the same socket the
 * base stream reads and writes, so both share one connection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;


namespace Telveria.Protocol.vbServer
{
    public class vbNetworkStream : NetworkStream
    {
        #region public
        public vbNetworkStream(Socket xsocket)
              : base(xsocket)
        {
            // Kept separately so the pass-through members below can reach the socket.
            socket = xsocket;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows progress as DataCount of DataSize, e.g. "10 of 100", and adds the connection state
        /// only when a socket is held.
        /// </summary>
        public override string ToString()
        {
            if (this.socket != null)
            {
                return ("vbNetworkStream: " + this.DataCount + " of " + this.datasize + "  Connected=" + this.socket.Connected);
            }
            return ("vbNetworkStream: " + this.DataCount + " of " + this.datasize);
        }

        /// <summary>
        /// Gives callers the same socket the stream was created with.
        /// </summary>
        public Socket getSocket
        {
            get
            {
                return this.socket;
            }
        }

        public string Password
        {
            get
            {
                // Everything up to and including the first '}' is dropped: "{a}b" gives "b", and a
                // value without '}' comes back unchanged.
                int i = this._Password.IndexOf('}');
                if (i >= 0)
                {
                    return this._Password.Substring(i + 1);
                }
                return this._Password;
            }
            set
            {
                this._Password = value;
            }
        }
        /// <summary>
        /// Reads byte by byte until a line feed or the end of the stream; carriage returns are
        /// skipped and the line feed is not included, so "ab\r\n" gives "ab".
        /// </summary>
        public string ReadLine()
        {
            int buf;
            StringBuilder result = new StringBuilder();

            for (buf = this.ReadByte(); buf != -1; buf = this.ReadByte())
            {
                if (buf != 13)
                {
                    if (buf == '\n') { break; }
                    // Each byte becomes the char with the same code, so bytes above 127 map to
                    // Latin-1 characters instead of being decoded as UTF-8.
                    result.Append(Convert.ToChar((byte)buf));
                }
            }
            return result.ToString();
        }

        public long DataIn
        {
            get
            {
                return this._DataIn;
            }
        }
        public long DataOut
        {
            get
            {
                return this._DataOut;
            }
        }
        /// <summary>
        /// Counts the requested size, not a measured amount, and then sends through the base
        /// stream.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int size)
        {
            this._DataOut += size;
            base.Write(buffer, offset, size);
        }
        /// <summary>
        /// Adds one to DataIn on every call before reading.
        /// </summary>
        public override int ReadByte()
        {
            this._DataIn++;
            return base.ReadByte();
        }

        #endregion

        #region Private
        /// <summary>
        /// -1 means no payload size has been set, and Length returns -1 until one is.
        /// </summary>
        private long datasize = -1;
        private long DataCount;
        /// <summary>
        /// The stored value is kept whole; the Password getter trims it on each read.
        /// </summary>
        private string _Password = vbServerInterface.ServerPassword;
        private long _DataIn;
        private long _DataOut;
        private Socket socket;

        /// <summary>
        /// Setting a size also resets DataCount to zero, so Position starts again from 0 for the
        /// new payload.
        /// </summary>
        public long DataSize
        {
            get
            {
                return this.datasize;
            }
            set
            {
                this.datasize = value;
                this.DataCount = 0;
            }
        }
        /// <summary>
        /// Reports the expected payload size set through DataSize, not a count taken from the
        /// connection.
        /// </summary>
        public override long Length
        {
            get
            {
                return this.datasize;
            }
        }
        /// <summary>
        /// Reports DataCount, the bytes read through Read and Receive since DataSize was last set;
        /// the setter passes straight to the base stream.
        /// </summary>
        public override long Position
        {
            get
            {
                return this.DataCount;
            }
            set
            {
                base.Position = value;
            }
        }
        /// <summary>
        /// Both counters grow by the bytes actually returned, which can be fewer than size; a
        /// return of 0 adds nothing.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int size)
        {
            int count = base.Read(buffer, offset, size);
            this.DataCount += count;
            this._DataIn += count;
            return count;
        }
        /// <summary>
        /// These properties read the wrapped socket each time, so they show its current state.
        /// </summary>
        public AddressFamily AddressFamily
        {
            get
            {
                return this.socket.AddressFamily;
            }
        }
        public int Available
        {
            get
            {
                return this.socket.Available;
            }
        }
        public bool Blocking
        {
            get
            {
                return this.socket.Blocking;
            }
            set
            {
                this.socket.Blocking = value;
            }
        }
        public bool Connected
        {
            get
            {
                return this.socket.Connected;
            }
        }
        public System.IntPtr Handle
        {
            get
            {
                return this.socket.Handle;
            }
        }
        public EndPoint LocalEndPoint
        {
            get
            {
                return this.socket.LocalEndPoint;
            }
        }
        public ProtocolType ProtocolType
        {
            get
            {
                return this.socket.ProtocolType;
            }
        }
        public EndPoint RemoteEndPoint
        {
            get
            {
                return this.socket.RemoteEndPoint;
            }
        }

        public SocketType SocketType
        {
            get
            {
                return this.socket.SocketType;
            }
        }
        /// <summary>
        /// Accept, Bind, Listen, Connect and the Begin/End pairs act on the wrapped socket without
        /// touching any counter.
        /// </summary>
        public Socket Accept()
        {
            return this.socket.Accept();
        }
        public IAsyncResult BeginAccept(System.AsyncCallback callback, object state)
        {
            return this.socket.BeginAccept(callback, state);
        }
        public IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state)
        {
            return this.socket.BeginConnect(remoteEP, callback, state);
        }

        public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, System.AsyncCallback callback, object state)
        {
            return this.socket.BeginReceive(buffer, offset, size, socketFlags, callback, state);
        }
        public IAsyncResult BeginReceiveFrom(byte[] buffer, int offset, int size, SocketFlags socketFlags, ref System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state)
        {
            return this.socket.BeginReceiveFrom(buffer, offset, size, socketFlags, ref remoteEP, callback, state);
        }
        public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, System.AsyncCallback callback, object state)
        {
            return this.socket.BeginSend(buffer, offset, size, socketFlags, callback, state);
        }
        public IAsyncResult BeginSendTo(byte[] buffer, int offset, int size, SocketFlags socketFlags, System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state)
        {
            return this.socket.BeginSendTo(buffer, offset, size, socketFlags, remoteEP, callback, state);
        }
        public void Bind(System.Net.EndPoint localEP)
        {
            this.socket.Bind(localEP);
        }
        public void Connect(System.Net.EndPoint remoteEP)
        {
            this.socket.Connect(remoteEP);
        }
        public Socket EndAccept(System.IAsyncResult asyncResult)
        {
            return this.socket.EndAccept(asyncResult);
        }
        public void EndConnect(System.IAsyncResult asyncResult)
        {
            this.socket.EndConnect(asyncResult);
        }
        public int EndReceive(System.IAsyncResult asyncResult)
        {
            return this.socket.EndReceive(asyncResult);
        }
        public int EndReceiveFrom(System.IAsyncResult asyncResult, ref System.Net.EndPoint endPoint)
        {
            return this.socket.EndReceiveFrom(asyncResult, ref endPoint);
        }
        public int EndSend(System.IAsyncResult asyncResult)
        {
            return this.socket.EndSend(asyncResult);
        }
        public int EndSendTo(System.IAsyncResult asyncResult)
        {
            return this.socket.EndSendTo(asyncResult);
        }
        public object GetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName)
        {
            return this.socket.GetSocketOption(optionLevel, optionName);
        }
        public void GetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, byte[] optionValue)
        {
            this.socket.GetSocketOption(optionLevel, optionName, optionValue);
        }
        public byte[] GetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, int optionLength)
        {
            return this.socket.GetSocketOption(optionLevel, optionName, optionLength);
        }
        public int IOControl(int ioControlCode, byte[] optionInValue, byte[] optionOutValue)
        {
            return this.socket.IOControl(ioControlCode, optionInValue, optionOutValue);
        }
        public void Listen(int backlog)
        {
            this.socket.Listen(backlog);
        }
        public bool Poll(int microSeconds, SelectMode mode)
        {
            return this.socket.Poll(microSeconds, mode);
        }
        /// <summary>
        /// The Receive overloads add the bytes the socket returned to both DataCount and DataIn, in
        /// the same way as Read.
        /// </summary>
        public int Receive(byte[] buffer)
        {
            int count = this.socket.Receive(buffer);
            this.DataCount += count;
            this._DataIn += count;
            return count;
        }
        public int Receive(byte[] buffer, SocketFlags socketFlags)
        {
            int count = this.socket.Receive(buffer, socketFlags);
            this.DataCount += count;
            this._DataIn += count;
            return count;
        }
        public int Receive(byte[] buffer, int size, SocketFlags socketFlags)
        {
            int count = this.socket.Receive(buffer, size, socketFlags);
            this.DataCount += count;
            this._DataIn += count;
            return count;
        }
        public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            int count = this.socket.Receive(buffer, offset, size, socketFlags);
            this.DataCount += count;
            this._DataIn += count;
            return count;
        }
        /// <summary>
        /// The ReceiveFrom overloads pass straight to the socket and leave DataCount and DataIn
        /// unchanged.
        /// </summary>
        public int ReceiveFrom(byte[] buffer, ref System.Net.EndPoint remoteEP)
        {
            return this.socket.ReceiveFrom(buffer, ref remoteEP);
        }
        public int ReceiveFrom(byte[] buffer, SocketFlags socketFlags, ref System.Net.EndPoint remoteEP)
        {
            return this.socket.ReceiveFrom(buffer, socketFlags, ref remoteEP);
        }
        public int ReceiveFrom(byte[] buffer, int size, SocketFlags socketFlags, ref System.Net.EndPoint remoteEP)
        {
            return this.socket.ReceiveFrom(buffer, size, socketFlags, ref remoteEP);
        }
        public int ReceiveFrom(byte[] buffer, int offset, int size, SocketFlags socketFlags, ref System.Net.EndPoint remoteEP)
        {
            return this.socket.ReceiveFrom(buffer, offset, size, socketFlags, ref remoteEP);
        }
        /// <summary>
        /// The Send and SendTo overloads add buffer.Length or size to DataOut before sending, that
        /// is, the amount asked for rather than the count the socket returns.
        /// </summary>
        public int Send(byte[] buffer)
        {
            this._DataOut += buffer.Length;
            return this.socket.Send(buffer);
        }
        public int Send(byte[] buffer, SocketFlags socketFlags)
        {
            this._DataOut += buffer.Length;
            return this.socket.Send(buffer, socketFlags);
        }
        public int Send(byte[] buffer, int size, SocketFlags socketFlags)
        {
            this._DataOut += size;
            return this.socket.Send(buffer, size, socketFlags);
        }
        public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            this._DataOut += size;
            return this.socket.Send(buffer, offset, size, socketFlags);
        }
        public int SendTo(byte[] buffer, System.Net.EndPoint remoteEP)
        {
            this._DataOut += buffer.Length;
            return this.socket.SendTo(buffer, remoteEP);
        }
        public int SendTo(byte[] buffer, SocketFlags socketFlags, System.Net.EndPoint remoteEP)
        {
            this._DataOut += buffer.Length;
            return this.socket.SendTo(buffer, socketFlags, remoteEP);
        }
        public int SendTo(byte[] buffer, int size, SocketFlags socketFlags, System.Net.EndPoint remoteEP)
        {
            this._DataOut += size;
            return this.socket.SendTo(buffer, size, socketFlags, remoteEP);
        }
        public int SendTo(byte[] buffer, int offset, int size, SocketFlags socketFlags, System.Net.EndPoint remoteEP)
        {
            this._DataOut += size;
            return this.socket.SendTo(buffer, offset, size, socketFlags, remoteEP);
        }
        public void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, bool optionValue)
        {
            this.socket.SetSocketOption(optionLevel, optionName, optionValue);
        }
        public void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, byte[] optionValue)
        {
            this.socket.SetSocketOption(optionLevel, optionName, optionValue);
        }
        public void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, int optionValue)
        {
            this.socket.SetSocketOption(optionLevel, optionName, optionValue);
        }
        public void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, object optionValue)
        {
            this.socket.SetSocketOption(optionLevel, optionName, optionValue);
        }
        public void Shutdown(SocketShutdown how)
        {
            this.socket.Shutdown(how);
        }
        /// <summary>
        /// Closes the wrapped socket directly; base.Close is not called.
        /// </summary>
        public override void Close()
        {
            this.socket.Close();
        }

        #endregion
    }
}
