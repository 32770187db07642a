using System;

namespace Telveria.Common.UI.Table
{
    /// <summary>
    /// A note on a member, for the table views that show it
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionAttribute : Attribute
    {
        private readonly string _Description;

        public DescriptionAttribute(string description)
        {
            _Description = description;
        }

        public string Description
        {
            get { return _Description; }
        }
    }
}
