// Stand-in for the USBIO driver (USBIOCOMLib, the Windows USB driver of the vbX) as 012's LTCPTiny uses it:
// a connection to one USB device, which reads and writes bytes. There is no USB device here: the "device"
// is the vbX instrument stand-in's USB endpoint (stubs/VbxInstrument --usb PORT), reached over TCP at the
// address given as the connection's unique id ("host:port").
using System;
using System.Net.Sockets;

namespace Telveria.Utilities
{
    public class USBConnection
    {
        /// <summary>the device's unique id: here the address of the device end ("host:port")</summary>
        public string m_sUniqueId;

        private TcpClient _Client;

        public USBConnection(string uniqueId)
        {
            m_sUniqueId = uniqueId;
        }

        public bool IsOpen
        {
            get { return _Client != null && _Client.Connected; }
        }

        /// <summary>opens the device (a reopen resets the device end)</summary>
        public void Open()
        {
            Close();
            string[] parts = m_sUniqueId.Split(':');
            _Client = new TcpClient();
            _Client.Connect(parts[0], Convert.ToInt32(parts[1]));
        }

        public void Close()
        {
            if (_Client != null) _Client.Close();
            _Client = null;
        }

        /// <summary>bytes the device has sent and that are not read yet</summary>
        public int BytesToRead
        {
            get { return IsOpen ? _Client.Available : 0; }
        }

        /// <summary>
        /// reads up to count bytes into the array that starts at data (the driver's COM signature: the first
        /// element by reference); read is what came, 0 if nothing is waiting
        /// </summary>
        public unsafe void Read(out byte data, int count, out int read)
        {
            data = 0;
            read = 0;
            if (!IsOpen) return;
            count = Math.Min(count, _Client.Available);
            if (count <= 0) return;
            byte[] buffer = new byte[count];
            read = _Client.GetStream().Read(buffer, 0, count);
            fixed (byte* first = &data)
            {
                for (int i = 0; i < read; i++) first[i] = buffer[i];
            }
        }

        /// <summary>writes count bytes of data to the device</summary>
        public void Write(byte[] data, int count, out int written)
        {
            written = 0;
            if (!IsOpen) return;
            _Client.GetStream().Write(data, 0, count);
            written = count;
        }
    }
}
