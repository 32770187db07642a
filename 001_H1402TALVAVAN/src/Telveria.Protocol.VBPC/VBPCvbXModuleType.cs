/*
 * Module types, UNKNOWN at 0 through NOT_SUPPORTED at 9, in declaration order.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCvbXModuleType
	{
		UNKNOWN,
		vb5,
		vb6,
		vb7,
		vb8,
		vbBalancer,
		vbBalancerPlus,
		Scout100,
		Scout140,
		NOT_SUPPORTED
	}
}
