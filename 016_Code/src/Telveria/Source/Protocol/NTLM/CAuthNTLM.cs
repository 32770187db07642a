namespace Telveria.Protocol
{
}
