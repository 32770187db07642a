using System;

namespace Telveria.Common.XML
{
    ///<summary>Element specific structure, never exposed publically</summary>
    internal class LableValue
    {
        /// <summary>Element label</summary>
        public string Label;
        /// <summary>Element Data</summary>
        public string Value;

        /// <summary>String Representation</summary>
        public override string ToString()
        {
            return "LV: " + Label;
        }
    }
}
