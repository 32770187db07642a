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

        /// <summary>poll interval (ms)</summary>
        private const int PollInterval = 2000;

        /// <summary>true once the unit has answered a poll</summary>
        public bool IsReady()
        {
            return _unit != null;
        }

        public vbUnit CurrentUnit()
        {
            return _unit;
        }

        /// <summary>
        /// one poll: connects to the unit at the address, reads its device properties and keeps the unit they
        /// describe (null while it does not answer); then waits for the next poll
        /// </summary>
        public override bool ProcessPhase()
        {
            if (Stop) return true;
            Telveria.Protocol.VBPC.Network.VBPCIF connection = new Telveria.Protocol.VBPC.Network.VBPCIF();
            try
            {
                _unit = connection.connect(null, _address, _port.ToString(), null, null, null) ? connection.ConnectedVB : null;
                if (_unit == null) LastError(connection.LastError);
            }
            finally
            {
                connection.Dispose();
            }
            Wait(PollInterval);
            return false;
        }
    }
}
