using System;

namespace Telveria.Common.Defines
{
    /// <summary>
    /// Marks an ApplicationType that may be licensed by the dongle
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class RunFromDongleAllowedAttribute : Attribute
    {
        private readonly bool _Allowed;

        public RunFromDongleAllowedAttribute(bool allowed)
        {
            _Allowed = allowed;
        }

        public bool Allowed
        {
            get { return _Allowed; }
        }
    }
}
