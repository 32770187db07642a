// Namespaces that the files of this part name only in using directives
namespace Telveria.Common.Utility { }
namespace Telveria.Common.Model.Acquisition { }
namespace Telveria.Common.Presentation { }
namespace Telveria.Protocol.VBPC.Presentation { }
namespace Telveria.Common.LumberLog { }
