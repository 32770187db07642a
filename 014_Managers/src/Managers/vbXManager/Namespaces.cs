// Namespaces the 014 files name only in using lines (ProflashGUI, Util); nothing in them is used
namespace Telveria.Common.Utilities
{
}

namespace Telveria.vbServerProtocol
{
}
