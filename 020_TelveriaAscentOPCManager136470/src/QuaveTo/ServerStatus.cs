/*
 * A WCF status service whose one shared instance answers GetConnectionCount by calling the
 * delegate passed to its constructor.
 */
using System;
using System.ServiceModel;

namespace QuaveTo
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class StatusServer : IStatusServer
    {
        private Func<int> _action;

        public StatusServer(Func<int> action)
        {
            _action = action;
        }

        public int GetConnectionCount()
        {
            return _action();
        }
    }
}
