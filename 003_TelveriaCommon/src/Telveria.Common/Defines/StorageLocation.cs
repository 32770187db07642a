namespace Telveria.Common.Defines
{
    public enum StorageLocation
    {
        NONE = -1,

        /// <summary>
        /// 0 (default)
        /// </summary>
        SDCard = 0x00,

        /// <summary>
        /// 1
        /// </summary>
        USBDrive = 0x01,

        /// <summary>
        /// 2
        /// </summary>
        FlashPart00 = 0x02,

        /// <summary>
        /// 3
        /// </summary>
        FlashPart01 = 0x03,

        /// <summary>
        /// 4
        /// </summary>
        FlashPart02 = 0x04,

        /// <summary>
        /// 5
        /// </summary>
        FlashPart03 = 0x05,

        /// <summary>
        /// 6
        /// </summary>
        FlashALL = 0x06,
    }



}
