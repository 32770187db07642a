using Telveria.Common.Network;
using Telveria.Protocol.VBus;
using Telveria.Protocol.VBus.Header;
using Xunit;

namespace Telveria.Tests.Devices
{
    // Telveria.Protocol.VBus: a session with a unit, or with a Ranger sensor through its station
    public class VBusTests
    {
        private static VBus Open(VBusStandIn units, int station, uint serial, VBusDevice device)
        {
            string[] address = units.Address(station).Split(':');
            return new VBus(NetTransportHelper.BuildSocketStream(address[0], int.Parse(address[1])), serial, device, VBusPacketType.XPort, 14);
        }

        // the answer of the unit addressed, or its error: null back, the error in err and LastError
        [Fact]
        public void Send_ReturnsTheAnswerOrTheUnitsError()
        {
            using (VBusStandIn units = new VBusStandIn("rangerstation:3001", "ranger:4001"))
            {
                VBusError err;
                using (VBus sensor = Open(units, 3001, 4001, (VBusDevice)4001))
                {
                    VBusReadDeviceIDResponse id = (VBusReadDeviceIDResponse)sensor.Send(new VBusReadDeviceID(), VBusType.ReadDeviceID, out err);
                    Assert.Null(err);
                    Assert.Equal("ranger 4001 2.08.03", id.GetDeviceName() + " " + id.Serial + " " + id.GetVersion());
                    Assert.Null(sensor.Send(new VBusGetvbOnlineCapabilities(), VBusType.GetvbOnlineCapabilities, out err));
                    Assert.Equal(vbus_error.VBUS_ERR_UNKNOWN_COMMAND, (vbus_error)err.Error);
                    Assert.Contains("ranger does not answer", sensor.LastError);
                }

                // the sensor's serial number without its device: the station refuses it
                using (VBus station = Open(units, 3001, 4001, VBusDevice.ConsoleInstance))
                {
                    Assert.Null(station.Send(new VBusReadDeviceID(), VBusType.ReadDeviceID, out err));
                    Assert.Equal(vbus_error.VBUS_ERR_WRONG_DEVICE, (vbus_error)err.Error);
                }
            }
        }
    }
}
