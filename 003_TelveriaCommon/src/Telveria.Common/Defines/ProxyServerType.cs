/*
 * Proxy kinds coded SOCKS5 0x00, SOCKS4 0x01, HTTP 0x02 and None 0xFF. Every later alias takes one
 * of the first three values, so it compares equal to its base member, and ToString may print any
 * of the names sharing that value.
 */
namespace Telveria.Common.Defines
{
    public enum ProxyServerType
    {
        SockV5Proxy = 0x00,
        SockV4Proxy = 0x01,
        HttpProxy = 0x02,
        None = 0xFF,

        // names of the same types used by the callers
        SOCKS_V5 = SockV5Proxy,
        SOCKS_V4 = SockV4Proxy,
        HTTP = HttpProxy,
        Socks5proxy = SockV5Proxy,
        Socks4proxy = SockV4Proxy,
        Httpproxy = HttpProxy,
        SocksV5 = SockV5Proxy,
        SocksV4 = SockV4Proxy,
        HTTP_Proxy = HttpProxy,
        vbSERVER_PROXYTYPE_SOCKSv5 = SockV5Proxy,
        vbSERVER_PROXYTYPE_SOCKSv4 = SockV4Proxy,
        vbSERVER_PROXYTYPE_HTTP = HttpProxy,
    }
}
