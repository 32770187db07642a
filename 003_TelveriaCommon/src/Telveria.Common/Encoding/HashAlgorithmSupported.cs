namespace Telveria.Common.Encoding
{
    public enum HashAlgorithmSupported
    {
        NONE = -1,


        /// <summary>
        /// "Clear"
        /// </summary>
        Clear = 0x00,

        /// <summary>
        /// "MD5" (default size)
        /// </summary>
        MD5 = 0x01,

        /// <summary>
        /// "SHA1" (default size)
        /// </summary>
        SHA1 = 0x02,

        /// <summary>
        /// "SHA256" (default size)
        /// </summary>
        SHA256 = 0x03,

        /// <summary>
        /// "SHA384" (default size)
        /// </summary>
        SHA384 = 0x04,

        /// <summary>
        /// "SHA512" (default size)
        /// </summary>
        SHA512 = 0x05,

        /// <summary>
        /// "RIPEMD160"
        /// </summary>
        RIPEMD160


    }
}
