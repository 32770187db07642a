/*
 * Numbers the application and device types, from None at 0x00 up to CDM30IHUBADV at 0x10, with no
 * gaps. Each member carries a Description with its display text. The first nine, None through
 * JigCustomization, also carry DemoAllowed and RunFromDongleAllowed flags.
 */
namespace Telveria.Common.Defines
{
    public enum ApplicationType
    {
        [Description("None")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(false)]
        None = 0x00,

        /// <summary>
        /// Ascent is the only member marked DemoAllowed(true).
        /// </summary>
        [Description("Ascent")]
        [DemoAllowed(true)]
        [RunFromDongleAllowed(true)]
        Ascent = 0x01,

        [Description("Online Manager")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(true)]
        OnlineManager = 0x02,

        [Description("Ascent Watcher")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(true)]
        AscentWatcher = 0x03,

        [Description("Ascent OPC")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(true)]
        AscentOPC = 0x04,

        [Description("Ascent View")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(false)]
        AscentView = 0x05,

        /// <summary>
        /// The display text differs from the member name here, so code that matches on Description
        /// must use "Remote Comms", not vbServer.
        /// </summary>
        [Description("Remote Comms")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(false)]
        vbServer = 0x06,

        [Description("AddCRC")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(false)]
        AddCRC = 0x07,

        [Description("JigCustomization")]
        [DemoAllowed(false)]
        [RunFromDongleAllowed(false)]
        JigCustomization = 0x08,

        /// <summary>
        /// From here on, members carry only a Description, with neither DemoAllowed nor
        /// RunFromDongleAllowed.
        /// </summary>
        [Description("CDM3000")]
        CDM3000 = 0x09,

        [Description("CDM3002")]
        CDM3002 = 0x0A,

        [Description("CDM3005")]
        CDM3005 = 0x0B,

        [Description("CDM3006")]
        CDM3006 = 0x0C,

        [Description("CDM3007")]
        CDM3007 = 0x0D,

        [Description("CDM3008")]
        CDM3008 = 0x0E,

        [Description("CDM30IHUB")]
        CDM30IHUB = 0x0F,

        [Description("CDM30IHUBADV")]
        CDM30IHUBADV = 0x10,


    }
}
