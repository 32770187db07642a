#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace Telveria.Common.Network
{
    /// <summary>
    /// This class handles a buffer of data rather than communicating with a
    /// peer on an interface.  This is not tested.
    /// </summary>
    public class NetTransportData : NetTransport
    {
        private int _Pos = 0;
        private List<byte> _Data = new List<byte>();

        public NetTransportData() { }
        /// <param name="data">Initialize with the data we want to receive</param>
        public NetTransportData(byte[] data)
        {
            _Data.AddRange(data);
            _Pos = 0;
        }

        public override string ToString()
        {
            return "NetTransportData: " + _Data.Count;
        }
        /// <returns>
        /// True if we are still connected, false if we are
        /// not connected or it is not known
        /// </returns>
        public override bool IsConnected
        {
            get { return true; }
        }

        /// <returns>
        /// True if the transport is ready to send more messages. False
        /// if the transport is back logged.
        /// </returns>
        public override bool ReadyToSend
        {
            get { return true; }
        }

        /// <returns>
        /// True if there is more data to receive
        /// </returns>
        public override bool ReadyToReceive
        {
            get { if( _Pos < _Data.Count) return true; return false; }
        }

        /// <summary> Count of bytes available for immediate comm receives</summary>
        public override int Available
        {
            get { return _Data.Count - _Pos; }
        }

        /// <summary>
        /// Send a bus formatted payload on the transport layer.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] vBusData)
        {
            _Data.AddRange(vBusData);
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
            for(int i = offset; i < offset + size; i++)
                _Data.Add(data[i]);
            return true;
        }

        /// <summary>
        /// A blocking get.  Wait for a byte to show up in the transport
        /// </summary>
        /// <returns>
        /// byte of data, -1 for (end of stream)
        /// </returns>
        public override int GetByte()
        {
            if (_Pos < _Data.Count)
                return _Data[_Pos++];
            else
                return -1;
        }

        /// <summary> Read some number of bytes of data from channel, fill
        /// the array.
        /// </summary>
        /// <param name="data">byte array to put data into.</param>
        /// <param name="offset">index to put data within the array</param>
        /// <param name="size"> size of data to attempt to receive. Only read less
        /// than size if the buffer runs out</param>
        /// <returns> number of bytes received.
        /// A return value less than the requested size indicates
        /// that the end of the buffer has been hit.
        /// </returns>
        public override int ReadData(byte[] data, int offset, int size)
        {
            int i = 0;
            for (; i < size; i++)
            {
                if( _Pos < _Data.Count )
                    data[offset + i] = _Data[_Pos++];
                else
                    return i;
            }

            return size;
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
            
        }

        /// <summary>
        /// Property that controls the data.  Note that
        /// Get returns a copy of the byte array not the
        /// real one used internally.
        /// </summary>
        public byte[] Data
        {
            get { return _Data.ToArray(); }
            set { _Data = new List<byte>(); _Data.AddRange(value); _Pos = 0; }
        }

        //  Property for playback offset
        public int Position { get { return _Pos; } set { _Pos = value; } }

        public void Clear() { _Data.Clear(); _Pos = 0; }
    }
}
