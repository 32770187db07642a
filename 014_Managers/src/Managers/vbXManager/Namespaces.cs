// A namespace Util.cs names only in a using line; nothing in it is used
namespace Telveria.vbServerProtocol
{
}
