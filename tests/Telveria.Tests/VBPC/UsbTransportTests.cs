using System;
using System.Linq;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Header;
using Telveria.USBComms;
using Telveria.Utilities;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class UsbTransportTests
    {
        // a packet (with its 4 byte length) goes to the vbX over USB as an LTCP-Tiny command line, the answer comes back
        [Fact]
        public void UsbTransport_CarriesAPacketToTheUnitAndItsAnswerBack()
        {
            using (VbxStandIn vbx = new VbxStandIn("--sn 321 --usb 0"))
            {
                NetTransportUSB usb = new NetTransportUSB(new LTCPTiny(new USBConnection("127.0.0.1:" + vbx.UsbPort)));
                NetTransportData request = new NetTransportData();
                VBPCGetDevice get = new VBPCGetDevice();
                get.Transport = request;
                Packet.EncodeResponse(get, new VBPCTransportInformation());
                byte[] packet = request.Data;
                byte[] framed = new byte[] { 0, 0, 0, (byte)packet.Length }.Concat(packet).ToArray();

                Assert.True(usb.SendData(framed));
                Assert.True(usb.GetByte() >= 0 && usb.Available > 0);
                byte[] answer = new byte[usb.Available];
                usb.ReadData(answer, 0, answer.Length);

                string error;
                VBPCPacket reply = Packet.ReadPacket(new NetTransportData(answer), new VBPCTransportInformation(), 0, null, out error);
                Assert.Equal(VBPCType.GetDevicePropertiesResponse, reply.PacketType);
                VBPCGetDeviceResponse device = new VBPCGetDeviceResponse();
                device.decode(reply.Data, Telveria.Protocol.VBPC.VBPC.VBPCVersion);
                Assert.Equal(321u, device.Serial);

                // the next packet's answer comes back too, though the line before left its terminator in the buffer
                Assert.True(usb.SendData(framed));
                Assert.True(usb.GetByte() >= 0 && usb.Available > 0);
                usb.Close();
            }
        }
    }
}
