namespace Telveria.Common.Zip
{
    public enum EFileEnc
    {
        NONE = -1,
        Clear = 0,
        MD5 = 1,
        SHA1 = 2
    }

}
