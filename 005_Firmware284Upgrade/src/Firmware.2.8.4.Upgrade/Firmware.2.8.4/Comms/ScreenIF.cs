namespace Telveria.Protocol.VBPC.Network
{
    /// <summary>
    /// The VBPC side of the bulk tasks (BulkTasksIF): Setup starts looking for units on the network (the
    /// broadcasts of VBPCBroadcastIF, which keep running in the background), shutdown ends its use.
    /// </summary>
    public static class ScreenIF
    {
        /// <summary>how this PC connects to the units</summary>
        public static VBPCConnectionType ConnectionType = VBPCConnectionType.Ascent;

        public static bool DebugMode;

        public static void Setup(VBPCConnectionType connectionType, bool debugMode)
        {
            ConnectionType = connectionType;
            DebugMode = debugMode;
            VBPCBroadcastIF.PreformvbUnitCheck();
        }

        public static void shutdown()
        {
            DebugMode = false;
        }
    }
}
