using System.Linq;
using PollingJobs;
using Telveria.Protocol.VBPC;
using Telveria.Tests.Devices;
using VbUnitPolling;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class PollingJobTests
    {
        // a Ranger Station behind its XPort is polled for its sensors; a vbX is polled for its properties
        [Fact]
        public void PollingJobs_FindTheSensorsAndTheUnit()
        {
            using (VBusStandIn units = new VBusStandIn("rangerstation:3001", "ranger:4001", "ranger:4002"))
            using (VbxStandIn vbx = new VbxStandIn("--sn 321"))
            {
                string[] address = units.Address(3001).Split(':');
                vbOnline xport = new vbOnline(address[0], int.Parse(address[1]), 0);
                xport.SN = "3001";
                RangerStation station = new RangerStation(xport);
                station.SN = "3001";
                xport.VB = station;

                VbUnitRangeJob range = new VbUnitRangeJob(xport, 2);
                Assert.Equal(new[] { "0004001", "0004002" }, range.Rangers.Select(r => r.SN).OrderBy(s => s).ToArray());
                Assert.All(range.Rangers, r => Assert.Equal("3001", r.LinkToStation));
                Assert.Equal(2, station.Order_Processed);
                Assert.Equal(vbUnit_State.NONE, station.State);

                UnitPollJob poll = new UnitPollJob("127.0.0.1", vbx.TcpPort);
                Assert.False(poll.ProcessPhase());
                Assert.True(poll.IsReady());
                Assert.Equal("321", poll.CurrentUnit().SN);
            }
        }
    }
}
