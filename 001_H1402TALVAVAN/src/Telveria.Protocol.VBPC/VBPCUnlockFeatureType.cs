/*
 * Unlock feature categories, with Invalid as the default zero value.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCUnlockFeatureType
	{
		Invalid,
		General,
		Langauge,
		Subway,
		Subway2
	}
}
