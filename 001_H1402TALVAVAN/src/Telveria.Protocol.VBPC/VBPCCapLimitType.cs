/*
 * Capability limit kinds as int values 0 through 4, Spectrum to Streaming.
 */
namespace Telveria.Protocol.VBPC
{
	public enum VBPCCapLimitType
	{
		Spectrum,
		TimeWave,
		DMod,
		Pack6,
		Streaming
	}
}
