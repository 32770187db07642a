// Namespaces that 016's files name in `using` lines only (vbServerConfig, vbServerPermissionIF,
// vbServerInterfaceV2); nothing in them is used, so they are declared empty.
namespace Telveria.Common.ASL.Structures
{
}

namespace Telveria.UIControls
{
}
