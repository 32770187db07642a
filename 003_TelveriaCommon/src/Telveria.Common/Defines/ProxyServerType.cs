namespace Telveria.Common.Defines
{
    public enum ProxyServerType
    {
        SockV5Proxy = 0x00,
        SockV4Proxy = 0x01,
        HttpProxy = 0x02,
    }
}
