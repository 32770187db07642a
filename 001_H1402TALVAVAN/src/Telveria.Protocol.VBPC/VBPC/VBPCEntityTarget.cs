/*
 * Gives four request classes, as partial classes, the same pair of settable properties naming the
 * entity a request concerns: its EntityCode and numeric EntityID.
 */
namespace Telveria.Protocol.VBPC {

    // The entity (code and key) that these requests are about
    public partial class VBPCCurrentScreen {
        public EntityCode EntityCode { get; set; }
        /// <summary>
        /// Zero until set.
        /// </summary>
        public uint EntityID { get; set; }
    }

    public partial class VBPCBroadCastInfo {
        public EntityCode EntityCode { get; set; }
        public uint EntityID { get; set; }
    }

    public partial class VBPCCurrentScreenInfo {
        public EntityCode EntityCode { get; set; }
        public uint EntityID { get; set; }
    }

    public partial class VBPCGetStreamData {
        public EntityCode EntityCode { get; set; }
        public uint EntityID { get; set; }
    }
}
