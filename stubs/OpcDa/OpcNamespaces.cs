// Stand-in for namespaces of the OPC DA client libraries (OpcRcw.Da, the OPC Foundation's COM
// wrappers; OPC.Common, Advosol's) that 002 names only in using lines: nothing is used from them.
namespace OpcRcw.Da
{
}

namespace OPC.Common
{
}
