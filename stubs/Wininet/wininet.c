/* Stand-in for Windows' wininet.dll, which 019's Telveria.CLK.Utils calls through P/Invoke
   (InternetGetConnectedState) before every call to the licence web service. Built by
   stubs/Stubs.csproj into libwininet.so, which Mono loads for DllImport("wininet") from the
   library's folder. Like the real call it reports a LAN connection when an interface other
   than loopback is up and running with an address, and no connection otherwise. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 0x02
#define INTERNET_CONNECTION_OFFLINE 0x20

int InternetGetConnectedState(unsigned int *lpdwFlags, unsigned int dwReserved)
{
    struct ifaddrs *list, *ifa;
    int connected = 0;

    if (getifaddrs(&list) == 0)
    {
        for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
        {
            if (ifa->ifa_addr != NULL
                && (ifa->ifa_addr->sa_family == AF_INET || ifa->ifa_addr->sa_family == AF_INET6)
                && (ifa->ifa_flags & IFF_UP) && (ifa->ifa_flags & IFF_RUNNING)
                && !(ifa->ifa_flags & IFF_LOOPBACK))
            {
                connected = 1;
            }
        }
        freeifaddrs(list);
    }
    if (lpdwFlags != 0)
        *lpdwFlags = connected ? INTERNET_CONNECTION_LAN : INTERNET_CONNECTION_OFFLINE;
    return connected;
}
