using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class UnitModelTests
    {
        static vbUnit Unit(string ip1, string remote1, int port1, string remote2, int port2)
        {
            vbUnit unit = new vbUnit(0);
            unit.Network[0].IPAddress = ip1;
            unit.Network[0].IPRemote = remote1;
            unit.Network[0].Port = port1;
            unit.Network[1].IPRemote = remote2;
            unit.Network[1].Port = port2;
            return unit;
        }

        // units compared, copied and given addresses (CompareTo's order, the copies, AddIP)
        [Fact]
        public void Units_CompareCopyAndTakeAddresses()
        {
            vbUnit a = Unit("10.0.0.5", "10.0.0.5", 2300, "223.0.0.2", 2301);
            vbUnit b = Unit("10.0.0.5", null, 0, null, 0);
            Assert.Equal(0, a.CompareTo(b));
            Assert.NotEqual(0, a.CompareTo(Unit("10.0.0.6", null, 0, null, 0)));

            b.Copy(a);
            Assert.Equal("10.0.0.5", b.Network[0].IPRemote);
            Assert.Equal("223.0.0.2", b.Network[1].IPRemote);
            Assert.Equal(2301, b.Network[1].Port);

            RangerStation station = new RangerStation(a);
            Assert.Equal(2300, station.Network[0].Port);
            Assert.Equal(2301, station.Network[1].Port);

            vbUnit c = Unit("10.0.0.7", "10.0.0.7", 10001, null, 0);
            Assert.True(c.AddIP(Unit("0.0.0.0", "192.168.1.9", 10002, null, 0)));
            Assert.Equal("192.168.1.9", c.Network[1].IPRemote);
            Assert.False(c.AddIP(Unit("0.0.0.0", "192.168.1.9", 10002, null, 0)));

            vbOnline online = new vbOnline("192.168.1.20", 10001, 0);
            Assert.Equal("VB Online", online.UnitTypeName);
            Assert.Equal("192.168.1.20", online.IP);
        }
    }
}
