#region using directives

using System;
using System.IO.Ports;
using System.Threading;

#endregion

namespace Telveria.Common.Network
{
    /// <summary>
    ///  A communications chanel driver that uses a
    /// serial (COM) port
    /// </summary>
    public class NetTransportCom : NetTransport
    {
        protected SerialPort _ComPort;
        private long _DataSent;
        private long _DataReceived;

        /// <param name="comPort">Open communications port</param>
        public NetTransportCom(SerialPort comPort)
        {
            this._ComPort = comPort;
        }

        public override string ToString()
        {
            return "NetTransportCom: " + _ComPort.PortName;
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
                if (null == _ComPort)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Set/Get the read timeout for the com port (milliseconds)
        /// </summary>
        public override int ReceiveTimeout
        {
            get { return _ReceiveTimeout; } 
            set { _ReceiveTimeout = value; _ComPort.ReadTimeout = value; }
        }

        /// <summary>
        /// Set/Get the write timeout for the com port (milliseconds)
        /// </summary>
        public override int SendTimeout
        {
            get { return _ComPort.WriteTimeout; } 
            set { _ComPort.WriteTimeout = value; }
        }

        /// <summary>
        /// This function is usually used in a while() loop to prevent the
        /// transport from getting sent data when it isn't ready to
        /// receive it.
        /// </summary>
        /// <returns>
        /// True if the transport is ready to send more data. False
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
            get
            {
                // Wait up to the receive timeout for data to arrive
                if (0 == _ComPort.BytesToRead)
                {
                    int timeOut = _ReceiveTimeout/100;
                    while (timeOut-- > 0 && 0 == _ComPort.BytesToRead)
                    {
                        Thread.Sleep(100);
                    }
                    // Final test
                    if (0 == _ComPort.BytesToRead)
                        return false; 
                }
                return true;
            }
        }


        /// <summary> Count of bytes available for immediate comm receives</summary>
        public override int Available
        {
            get
            {
                return _ComPort.BytesToRead;
            }
        }

        /// <summary>
        /// Send a bus formatted data payload on the transport.
        /// A transport can closed by the remote unexpectedly.
        /// Set a try-catch to handle the network exception.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] vBusData)
        {
            return SendData(vBusData, 0, vBusData.Length);
        }

        /// <summary>
        /// Send a bus formatted data payload on the transport.
        /// A transport can closed by the remote unexpectedly.
        /// Set a try-catch to handle the network exception.
        /// </summary>
        /// <returns>
        /// True if message sent. False if it did not send
        /// </returns>
        public override bool SendData(byte[] data, int offset, int size)
        {
            _DataSent += size;

            while (size > 0)
            {
                int limit;
                if (size > 8192)
                    limit = 8192;
                else
                    limit = size;

                try
                {
                    _ComPort.Write(data, offset, limit);
                }
                catch (TimeoutException)
                {
                    return false;
                }

                size -= limit;
                offset += limit;
            }
            return true;
        }

        /// <summary>
        /// A blocking get.  Wait for a byte to show up in the transport
        /// </summary>
        /// <returns>
        /// byte of data, -1 at end of stream
        /// </returns>
        public override int GetByte()
        {
            _DataReceived++;
            return _ComPort.ReadByte();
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
            int total = 0;
            while (total < size)
            {
                try
                {
                    total += _ComPort.Read(data, offset + total, size - total);
                }
                catch (TimeoutException)
                {
                    if (0 == total)
                        return -1;
                    break;
                }
            }
            _DataReceived += total;
            return total;
        }

        /// <summary>
        /// Flush any pending data, useful to cancel left over frames
        /// from a bad timeout.
        /// </summary>
        public override void Flush()
        {
            if (_ComPort != null)
            {
                int timeOut = 10;
                // wait up to a second
                while (_ComPort.BytesToWrite > 0 && timeOut-- > 0)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Close up the communications transport.
        /// </summary>
        public override void Close()
        {
            if (null != _ComPort)
            {
                try
                {
                    _ComPort.Close();
                    _ComPort.Dispose();
                }
                catch { }
                _ComPort = null;
            }
        }

        //  To handle X-ON
        public SerialPort SerialPort
        {
            get { return _ComPort; }
        }

        /// <summary>
        /// Returns the port name of the com port
        /// </summary>
        /// <returns>
        /// Port name of the com port or null on error.
        /// </returns>
        public string PortName
        {
            get
            {
                if (null != _ComPort)
                    return _ComPort.PortName;

                return null;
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
