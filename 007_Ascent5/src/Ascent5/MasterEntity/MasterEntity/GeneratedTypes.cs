/*
 * Lists hash choices for zip file encoding, with NONE at -1.
 */
namespace Telveria.Common.Zip
{
    public enum EFileEnc
    {
        NONE = -1,
        Clear = 0,
        MD5 = 1,
        SHA1 = 2,
        SHA256 = 3,
        SHA384 = 4,
        SHA512 = 5,
        RIPEMD160 = 6
    }

}
