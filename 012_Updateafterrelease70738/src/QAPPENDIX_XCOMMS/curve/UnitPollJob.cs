using Telveria.Common.Threading;
using Telveria.Protocol.VBPC;

namespace PollingJobs
{
    internal class UnitPollJob : ThreadJob
    {
        private readonly string _address;
        private readonly int _port;
        private volatile vbUnit _unit;

        public UnitPollJob(string address, int port)
        {
            _address = address;
            _port = port;
        }

        public bool IsReady()
        {
            return true;
        }

        public vbUnit CurrentUnit()
        {
            return _unit;
        }

        public override bool ProcessPhase()
        {
            return true;
        }
    }
}
