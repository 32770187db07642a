using Org.BouncyCastle.Crypto.Digests;

namespace Telveria.Common.Encoding
{
    /// <summary>
    /// MD4 message digest (RFC 1320) as a HashAlgorithm, for the NTLM password hash.
    /// .NET has none; the digest itself is BouncyCastle's.
    /// </summary>
    public class MD4 : System.Security.Cryptography.HashAlgorithm
    {
        private MD4Digest _Digest = new MD4Digest();

        public MD4()
        {
            HashSizeValue = 128;
        }

        public static new MD4 Create()
        {
            return new MD4();
        }

        public override void Initialize()
        {
            _Digest.Reset();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            _Digest.BlockUpdate(array, ibStart, cbSize);
        }

        protected override byte[] HashFinal()
        {
            byte[] hash = new byte[_Digest.GetDigestSize()];
            _Digest.DoFinal(hash, 0);
            return hash;
        }
    }

    /// <summary>
    /// HMAC-MD5 of data under key, as the NTLMv2 responses use it.
    /// </summary>
    public static class HMACMD5
    {
        public static byte[] createHash(byte[] data, byte[] key)
        {
            using (System.Security.Cryptography.HMACMD5 hmac = new System.Security.Cryptography.HMACMD5(key))
            {
                return hmac.ComputeHash(data);
            }
        }
    }
}
