using System;
using Telveria.Common.Data;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// Base Class
    /// </summary>
    public abstract class VBPCSub : StreamDataCvt, IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected VBPCSub() { }
        /// <summary/>
        public virtual void Dispose() { }
        /// <summary/>
        public virtual bool decode(SlipStream data, UInt16 ProtocolID) { return true; }
        /// <summary/>
        public virtual bool encode(ref SlipStream data, UInt16 ProtocolID) { return true; }
    }//end class
}//end namespace
