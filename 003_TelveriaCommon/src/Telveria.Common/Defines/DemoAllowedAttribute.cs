using System;

namespace Telveria.Common.Defines
{
    /// <summary>
    /// Marks an ApplicationType that may run in demo mode
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DemoAllowedAttribute : Attribute
    {
        private readonly bool _Allowed;

        public DemoAllowedAttribute(bool allowed)
        {
            _Allowed = allowed;
        }

        public bool Allowed
        {
            get { return _Allowed; }
        }
    }
}
