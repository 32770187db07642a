// Namespaces that the files of this part name only in using directives (not Telveria.Protocol.vbX: it would
// hide the class vbX from 012's Telveria.Protocol.ComIF; those using lines are dropped)
namespace vbPCDL { }
namespace vbForm { }
namespace Telveria.Protocol.vbXSetup { }
namespace Telveria.Protocol.VNETS { }
namespace Telveria.Protocol.VBPC.IFace { }
namespace Telveria.Common.Comms { }
