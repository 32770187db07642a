namespace Telveria.Common.Defines
{
    /// <summary>
    /// Product ID
    /// </summary>
    public enum InstrumentTypeMajor
    {
        // names used by the unit classes (012): the device type's lowest byte
        MT_VBOnline = 1,
        MT_RangerStation = 3,
        MT_RangerSensor = 4,
        MT_VBSmartSensor = 8,
        MT_Mask = 0xFF,

        /// <summary>
        /// JPN_MSG_ASC01 as0100001 = Offline = classical (electronic balancer)
        /// </summary>
        vbClassic = 0,

        /// <summary>
        /// JPN_MSG_ASC01 as0100002 = Online = Modular = Remote = state of the art 16 channels
        /// </summary>
        vbOnline = 1,

        /// <summary>
        /// JPN_MSG_ASC01 as0100003 = VB-x = new generation free-standing box
        /// </summary>
        vbX = 2,

        /// <summary>
        /// JPN_MSG_ASC01 as0100004 = RangerStation = HHD = Handheld = Intergrated Handheld University Network
        /// </summary>
        vbRangerStation = 3,

        /// <summary>
        /// JPN_MSG_ASC01 as0100005 = Ranger = Handheld
        /// </summary>
        vbRanger = 4,


        /// <summary>
        /// Server
        /// </summary>
        vbServer = 5,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0x7FFFFFFF,

        // the wireless sensor is the Ranger (the bulk/device tasks compare both with the major type)
        WISS = vbRanger,
        Bachmann = 7,

        // names of the same products used by the bulk tasks
        Online = vbOnline,
        VBX = vbX,
        RangerStation = vbRangerStation,
        Ranger = vbRanger,
        VIBCONSOLE = vbOnline,
        VIBRADOS = vbClassic,
        RANGERSTATION = vbRangerStation,
        BASESTATION = vbRanger,
        UNKNOWN = Unknown,
        // and by 014's AddOnlineForm
        iFmInstrumentStation = vbRangerStation,
        iFmInstrumentSA = vbRanger,
    }
}
