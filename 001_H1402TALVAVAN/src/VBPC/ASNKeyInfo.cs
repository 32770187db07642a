using System;
using System.Security.Cryptography;

namespace Telveria.Common.Crypto
{
    /// <summary>
    /// The public part of an RSA key as exchanged by MyDualCrypt: the modulus followed by the
    /// public exponent, which is always the 3 byte value 01 00 01.
    /// </summary>
    public class ASNKeyInfo : IDisposable
    {
        static readonly byte[] PublicExponent = { 0x01, 0x00, 0x01 };

        byte[] _Modulus;
        byte[] _Exponent;

        /// <summary>
        /// Constructor: no modulus, the standard exponent
        /// </summary>
        public ASNKeyInfo()
        {
            this._Modulus = new byte[0];
            this._Exponent = (byte[])PublicExponent.Clone();
        }//Constructor

        /// <summary>
        /// Constructor: the public part of a key
        /// </summary>
        public ASNKeyInfo(RSAParameters key)
        {
            if (key.Exponent == null || key.Exponent.Length != PublicExponent.Length)
                throw new CryptographicException("ASNKeyInfo: unsupported public exponent");
            this._Modulus = (byte[])key.Modulus.Clone();
            this._Exponent = (byte[])key.Exponent.Clone();
        }//Constructor

        /// <summary/>
        public byte[] Modulus
        {
            get { return this._Modulus; }
        }//Modulus

        /// <summary/>
        public byte[] Exponent
        {
            get { return this._Exponent; }
        }//Exponent

        /// <summary/>
        public void Dispose()
        {
            this._Modulus = null;
            this._Exponent = null;
        }//Dispose
    }
}
