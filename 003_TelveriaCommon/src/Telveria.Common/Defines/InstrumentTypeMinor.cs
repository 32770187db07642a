namespace Telveria.Common.Defines
{
    /// <summary>
    /// Product communication option
    /// </summary>
    public enum InstrumentTypeMinor
    {
        // names used by the unit classes (012): the device type's two lowest bytes (with the major type)
        MT_MinorNotApplicable = 0,
        MT_ECO = 0x0800,
        MT_Mask = 0xFFFF,

        /// <summary>
        /// indepepender from product
        /// </summary>
        vbCommon = 0,

        /// <summary>
        /// Online 16
        /// </summary>
        vbOnline16 = 1,

        /// <summary>
        /// Bachmann electronic board
        /// </summary>
        vbBachmann = 2,

        vb5 = 1,
        vb6 = 2,
        vb7 = 3,
        vb8 = 4,

        /// <summary>
        /// Ranger balancer
        /// </summary>
        vbBalancer = 5,

        /// <summary>
        /// Smart zero box
        /// </summary>
        vbBalancerPlus = 6,

        Scout100 = 0x07,
        Scout140 = 0x08,
        Scout200 = 0x09,

        Base = 0x0A,
        XCAL = 0x0B,
        DM5 = 0x0C,
        BT400 = 0x0D,

        // names of the same options used by the bulk tasks
        vbOnlineNormal = vbCommon,
        Online13 = vbCommon,
        vbOnlineBachMann = vbBachmann,
        Bachmann = vbBachmann,
        ONLINE16 = vbOnline16,
        Online16 = vbOnline16,
        BACHMANN = vbBachmann,
    }
}
