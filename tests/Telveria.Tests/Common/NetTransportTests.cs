/*
 * Moves bytes through three NetTransport kinds, a loopback TCP socket pair, a MemoryStream and an
 * in-memory buffer, and checks offsets, counts and end-of-data results. The Receive helper is
 * shared by all of them to pull an exact number of bytes.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using Telveria.Common.Network;
using Xunit;

namespace Telveria.Tests.Common
{
    public class NetTransportTests
    {
        /// <summary>
        /// ReadData can return fewer bytes than asked, so this loops until size bytes have arrived
        /// or the transport reports nothing more to receive, then asserts that all of them came.
        /// </summary>
        static byte[] Receive(NetTransport transport, int size)
        {
            byte[] data = new byte[size];
            int pos = 0;
            while (pos < size && transport.ReadyToReceive)
                pos += transport.ReadData(data, pos, size - pos);
            Assert.Equal(size, pos);
            return data;
        }

        [Fact]
        public void BytesAcrossALoopbackSocket()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the client.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                NetTransport client = NetTransportHelper.BuildSocketStream("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                NetTransportSocket server = new NetTransportSocket(listener.AcceptSocket());

                Assert.True(client.ReadyToSend);
                // Offset 1 and count 3 send only 2, 3 and 4.
                Assert.True(client.SendData(new byte[] { 1, 2, 3, 4, 5 }, 1, 3));
                Assert.Equal(new byte[] { 2, 3, 4 }, Receive(server, 3));
                server.SendData(new byte[] { 9 });
                Assert.Equal(9, client.GetByte());
                // The server has sent one byte, so DataSent must be 1.
                Assert.Equal(3, server.DataSent + 2);

                client.Close();
                Assert.False(client.IsConnected);
                server.Close();
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void BytesThroughAStreamAndMemory()
        {
            MemoryStream ms = new MemoryStream();
            NetTransportStream stream = new NetTransportStream(ms);
            stream.SendData(new byte[] { 10, 20, 30 });
            // The write left the position at the end, so rewinding lets the same stream be read
            // back; GetByte gives -1 once all three bytes are read.
            ms.Position = 0;
            Assert.Equal(3, stream.Available);
            Assert.Equal(10, stream.GetByte());
            Assert.Equal(new byte[] { 20, 30 }, Receive(stream, 2));
            Assert.Equal(-1, stream.GetByte());

            NetTransportData data = new NetTransportData(new byte[] { 7 });
            // The buffer starts with 7 and the two bytes from offset 1 are appended after it, so
            // reads yield 7, 8, 9 and then nothing is left to receive.
            data.SendData(new byte[] { 0, 8, 9 }, 1, 2);
            Assert.Equal(new byte[] { 7, 8, 9 }, Receive(data, 3));
            Assert.False(data.ReadyToReceive);
        }
    }
}
