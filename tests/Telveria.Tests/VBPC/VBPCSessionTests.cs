using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Telveria.Common.Encoding;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class VBPCSessionTests
    {
        // a session with the vbX: welcome, key exchange, encrypted login, a command and its answer
        [Fact]
        public void Session_SwapsKeysLogsInEncryptedAndGetsTheDeviceProperties()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 4711 --name Pump --user admin --password secret"))
            using (Telveria.Protocol.VBPC.VBPC session = new Telveria.Protocol.VBPC.VBPC(vbx.Connect(), true))
            {
                session.EnableTimeout = true;
                Assert.Null(session.LastError);
                Assert.Equal(VBPCVersion.VBPC100, (VBPCVersion)session.ConnectionInfomation.VBPCVersion);

                VBPCError err;
                MyDualCrypt.MyPPCrypt myKey = new MyDualCrypt.MyPPCrypt();
                VBPCSwapEncryptKey swap = new VBPCSwapEncryptKey();
                swap.setData(myKey.PublicKey);
                VBPCSwapEncryptKeyResponse keys = (VBPCSwapEncryptKeyResponse)session.Send(swap, VBPCType.SwapEncryptionKeysResponse, out err);
                session.setKey(keys.getData(), myKey);
                Assert.True(session.KeySetup());

                VBPCLogin login = new VBPCLogin();
                login.Username = "admin";
                login.Password = "wrong";
                login.Encrypt = true;
                Assert.Null(session.Send(login, VBPCType.LoginResponse, out err));
                Assert.Contains("FailedLogin", err.Result);

                login.Password = "secret";
                Assert.IsType<VBPCLoginResponse>(session.Send(login, VBPCType.LoginResponse, out err));

                VBPCGetDeviceResponse device = (VBPCGetDeviceResponse)session.Send(new VBPCGetDevice(), VBPCType.GetDevicePropertiesResponse, out err);
                Assert.Equal(4711u, device.Serial);
                Assert.Equal("Pump", device.vbName);
                Assert.Equal(vbx.TcpPort, device.IPAddress[0].Port);
            }
        }

        // a packet encrypted for another key does not decode; nothing arriving ends in a time out
        [Fact]
        public void Receive_FailsOnAForeignKeyAndTimesOut()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Socket accepted = null;
            Thread accept = new Thread(() => accepted = listener.AcceptSocket());
            accept.Start();
            NetTransport client = NetTransportHelper.BuildSocketStream("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            accept.Join(5000);
            listener.Stop();

            using (Telveria.Protocol.VBPC.VBPC sender = new Telveria.Protocol.VBPC.VBPC(new NetTransportSocket(accepted)))
            using (Telveria.Protocol.VBPC.VBPC receiver = new Telveria.Protocol.VBPC.VBPC(client))
            {
                receiver.EnableTimeout = true;
                client.ReceiveTimeout = 2000;
                sender.setKey(new MyDualCrypt.MyPPCrypt().PublicKey, new MyDualCrypt.MyPPCrypt());
                receiver.setKey(new MyDualCrypt.MyPPCrypt().PublicKey, new MyDualCrypt.MyPPCrypt());

                VBPCError err;
                VBPCLogin login = new VBPCLogin();
                login.Password = "secret";
                login.Encrypt = true;
                Assert.True(sender.Send(login, out err));
                VBPCEntity got = null;
                try
                {
                    got = receiver.Receive(true);
                    Assert.Contains("does not decrypt", receiver.LastError);
                }
                catch (FormatException)
                {
                    // now and then a foreign key still passes RSA's padding check, and the body doesn't parse
                }
                Assert.Null(got);

                Assert.Null(receiver.Receive(true));
                Assert.Contains("time out", receiver.LastError);
            }
        }
    }
}
