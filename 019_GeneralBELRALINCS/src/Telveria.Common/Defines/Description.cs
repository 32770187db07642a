using System;

namespace Telveria.Common.Defines
{
    /// <summary>
    /// The display name of a Defines member (ApplicationType: the product name LicenseClientIF shows)
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class Description : Attribute
    {
        private readonly string _Text;

        public Description(string text)
        {
            _Text = text;
        }

        public string Text
        {
            get { return _Text; }
        }
    }
}
