/*
 * Defines the bit values for NTLM message flags and a numbering for the three NTLM message types.
 * vbSeverHttpProxy ORs NTLMFlags members together for the Type1 and Type3 messages it builds, and
 * tests the proxy's Type2 flags with a bitwise AND.
 */
namespace Telveria.Protocol.NTLM
{
	/// <summary>
	/// Each member is a single distinct bit of a uint, so members combine with | and are tested
	/// with &amp;, as in (flags &amp; NegotiateNTLM2Key) &gt; 0.
	/// </summary>
	public enum NTLMFlags : uint
	{
		NegotiateUnicode              = 0x00000001,
		NegotiateOEM                  = 0x00000002,
		RequestTarget                 = 0x00000004,
		unknown1                      = 0x00000008,
		NegotiateSign                 = 0x00000010,
		NegotiateSeal		          = 0x00000020,
		NegotiateDatagramStyle        = 0x00000040,
		NegotiateLanManagerKey        = 0x00000080,
		NegotiateNetware              = 0x00000100,
		NegotiateNTLM                 = 0x00000200,
		unknown2                      = 0x00000400,
		NegotiateAnonymous            = 0x00000800,
		NegotiateDomainSupplied       = 0x00001000,
		NegotiateWorkstationSupplied  = 0x00002000,
		NegotiateLocalCall            = 0x00004000,
		NegotiateAlwaysSign           = 0x00008000,
		TargetTypeDomain              = 0x00010000,
		TargetTypeServer              = 0x00020000,
		TargetTypeShare               = 0x00040000,
		NegotiateNTLM2Key             = 0x00080000,
		RequestInitResponse           = 0x00100000,
		RequestAcceptResponse         = 0x00200000,		
		RequestNonNTSessionKey        = 0x00400000,
		NegotiateTargetInfo           = 0x00800000,
		unknown3                      = 0x01000000,
		unknown4                      = 0x02000000,
		unknown5                      = 0x04000000,
		unknown6                      = 0x08000000,
		unknown7                      = 0x10000000,
		Negotiate128                  = 0x20000000,
		NegotiateKeyExchange          = 0x40000000,
		Negotiate56                   = 0x80000000
	} 

   
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly; the values 1 to 3
    /// follow the message numbers in the member names.
    /// </summary>
    enum NTLMMessageType : uint
    {
        Type1 = 0x00000001,
        Type2 = 0x00000002,
        Type3 = 0x00000003
    }
}
