using System;
using System.IO;
using System.Net;
using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBus.Header;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class VBPCIFTests
    {
        // the client finds the vbX by its serial number, logs in, reads and sets its properties, and flashes it
        [Fact]
        public void Client_FindsTheUnitBySerialNumberAndRunsItsCommands()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 9001 --name Kiln --vbus vbOnline:91005"))
            {
                VBPCBroadcastIF.BroadcastEndPoint = new IPEndPoint(IPAddress.Loopback, vbx.UdpPort);
                VBPCIF client = new VBPCIF();
                vbX connected = null;
                Assert.True(client.connect("9001", null, null, null, null, unit => connected = unit), client.LastError);
                Assert.Equal("Kiln", connected.vbName);
                Assert.Equal(vbx.TcpPort, connected.Port);

                Assert.False(client.SetProperties("Oven", null));
                Assert.Contains("needs a login", client.LastError);
                Assert.True(client.Login(), client.LastError);
                Assert.True(client.SetProperties("Oven", null));
                Assert.Equal("Oven", client.GetDeviceProperties().vbName);
                Assert.True(client.SetvbServer("10.0.0.9:8080", "site", "pw", "North", "admin", vbServerMode.SyncMode, null, ProxyServerType.None, null, null));
                Assert.Equal("10.0.0.9:8080", client.getvbServer().vbServerIP);
                Assert.True(client.UpdateLanguage("de", null));
                Assert.True(client.SetvbMode(vbMainMenuMask.HideBalance | vbMainMenuMask.HideRoute));
                Assert.Equal(vbMainMenuMask.HideBalance | vbMainMenuMask.HideRoute, client.GetvbMode().vbMainMenuMask);
                Assert.True(client.KeyPress(vb_Button_ID.Key2));
                Assert.Equal(ScreenID.Measure, client.GetCurrentScreen().CurrentScreenID);

                string firmware = Path.Combine(ProgramRunner.TempFolder("proflash"), "vbx_13_5_0.mpf");
                File.WriteAllBytes(firmware, new byte[200000]);
                // VBus tunnelled in VBUSWrapper commands to the vbOnline on the vbX's VBus port
                VBusError vbusError;
                VBus vbus = new VBus(new NetTransportVBusVBPC(client), 91005, VBusPacketType.XPort, 1);
                VBusReadDeviceIDResponse id = (VBusReadDeviceIDResponse)vbus.Send(new VBusReadDeviceID(), VBusType.ReadDeviceID, out vbusError);
                Assert.True(id != null, vbus.LastError);
                Assert.Equal(91005u, id.Serial);

                VBPCCommandList commands = new VBPCCommandList(client);
                commands.Proflash2(firmware, "13.5.0");
                commands.BackupDatabase();
                commands.Logout();
                Assert.Equal(int.MaxValue, commands.go());
                Assert.NotEmpty((byte[])commands.GetReturn("BackupDatabase"));
                Assert.False(client.isLoggedIn);
                client.Dispose();
                Assert.False(client.isConnected);

                Assert.Null(VBPCBroadcastIF.Get("9002"));
                Assert.False(new VBPCIF().connect("9002"));
            }
        }
    }
}
