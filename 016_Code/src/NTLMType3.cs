/*
 * Builds and parses the third NTLM message, the client's authenticate reply. decode reads the
 * header's security buffers, the optional session key, flags and OS version, then copies the
 * payload into _BlockData; the getters index it by each buffer's Offset minus LowestOffset. For a
 * new message, the setters and SetPassword append strings and responses to _BlockData with offsets
 * counted from its start. encodeSize then picks the header size, shifts every offset by it and
 * returns the byte count, and encode relies on that shift having happened before it writes the
 * header and payload. SetPassword derives both responses from a password and the server's
 * NTLMType2 challenge, using either DES-based responses or HMAC-MD5 responses with a random client
 * nonce.
 */
namespace Telveria.Protocol.NTLM
{
    internal class NTLMType3 : NTLMBase
    {
        private static byte[] clientNonce = new byte[8]
        {
      byte.MaxValue,
      byte.MaxValue,
      byte.MaxValue,
      (byte) 0,
      (byte) 17,
      (byte) 34,
      (byte) 51,
      (byte) 68
        };
        private const string LM_DESString = "KGS!@#$%";
        /// <summary>
        /// Starts with the NegotiateNTLM2Key and NegotiateUnicode bits set. decode replaces it only
        /// when the header has room for the flags field. Bit 2 of this value picks ASCII over
        /// UTF-16 for every string buffer, and SetPassword branches on it.
        /// </summary>
        private NTLMFlags _NTLMFlag = NTLMFlags.NegotiateNTLM2Key | NTLMFlags.NegotiateUnicode;
        /// <summary>
        /// Payload bytes that follow the header. Each security buffer's Offset minus LowestOffset
        /// indexes into this list.
        /// </summary>
        private System.Collections.Generic.List<byte> _BlockData = new System.Collections.Generic.List<byte>();
        private NTLMSecurityBuffer _LMResponse;
        private NTLMSecurityBuffer _NTLMResponse;
        private NTLMSecurityBuffer _TargetName;
        private NTLMSecurityBuffer _UserName;
        private NTLMSecurityBuffer _WorkstationName;
        private NTLMSecurityBuffer _SessionKey;
        private NTLMOS _OSVersion;
        /// <summary>
        /// Where the payload starts in the encoded message. After decode it is the smallest
        /// non-zero buffer offset, after encodeSize it is the chosen header size, and for a new
        /// instance it is 0 until then, so offsets taken from _BlockData.Count stay valid.
        /// </summary>
        private int LowestOffset;

        public NTLMType3()
          : base(NTLMMessageType.Type3)
        {
        }

        public NTLMType3(string authString)
          : base(authString)
        {
        }

        public override string ToString()
        {
            return "NTLMType3: " + this.UserName + " (" + this.WorkstationName + ")";
        }
        /// <summary>
        /// Reads the five mandatory buffers in wire order while tracking the smallest non-zero
        /// offset; an offset of 0 marks an empty buffer and is skipped. If any read throws, the
        /// method returns false.
        /// </summary>
        protected override bool decode(byte[] authData, ref int pos)
        {
            try
            {
                this.LowestOffset = authData.Length;
                this._LMResponse = new NTLMSecurityBuffer(authData, ref pos);
                if (this._LMResponse.Offset != 0U && (long)this._LMResponse.Offset < (long)this.LowestOffset)
                    this.LowestOffset = (int)this._LMResponse.Offset;
                this._NTLMResponse = new NTLMSecurityBuffer(authData, ref pos);
                if (this._NTLMResponse.Offset != 0U && (long)this._NTLMResponse.Offset < (long)this.LowestOffset)
                    this.LowestOffset = (int)this._NTLMResponse.Offset;
                this._TargetName = new NTLMSecurityBuffer(authData, ref pos);
                if (this._TargetName.Offset != 0U && (long)this._TargetName.Offset < (long)this.LowestOffset)
                    this.LowestOffset = (int)this._TargetName.Offset;
                this._UserName = new NTLMSecurityBuffer(authData, ref pos);
                if (this._UserName.Offset != 0U && (long)this._UserName.Offset < (long)this.LowestOffset)
                    this.LowestOffset = (int)this._UserName.Offset;
                this._WorkstationName = new NTLMSecurityBuffer(authData, ref pos);
                if (this._WorkstationName.Offset != 0U && (long)this._WorkstationName.Offset < (long)this.LowestOffset)
                    this.LowestOffset = (int)this._WorkstationName.Offset;
                // Optional fields exist only while the header still ends before the first payload
                // byte. Room left here means a session-key buffer and the 4-byte little-endian
                // flags follow.
                if (pos < this.LowestOffset)
                {
                    this._SessionKey = new NTLMSecurityBuffer(authData, ref pos);
                    this._NTLMFlag = (NTLMFlags)Telveria.Common.Data.StringFNs.LittleEndian(Telveria.Common.Data.StringFNs.DecodeUInt(authData, ref pos));
                    if (this._SessionKey.Offset != 0U && (long)this._SessionKey.Offset < (long)this.LowestOffset)
                        this.LowestOffset = (int)this._SessionKey.Offset;
                }
                // The OS version is read only if header space still remains, and after it pos
                // marks where the payload begins.
                if (pos < this.LowestOffset)
                {
                    this._OSVersion = new NTLMOS(authData, ref pos);
                    this.LowestOffset = pos;
                }
                // Copies authData.Length - LowestOffset bytes starting at pos. Example: a 100-byte
                // message whose first payload byte sits at 72 yields 28 bytes, and a buffer with
                // Offset 80 then starts at index 8 of _BlockData.
                if (this.LowestOffset > 0)
                {
                    int length = authData.Length - this.LowestOffset;
                    for (int index = 0; index < length; ++index)
                        this._BlockData.Add(authData[pos++]);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// The header size is 52 for the five buffers, 64 once a session-key buffer and flags are
        /// added, and 72 with an OS version. If it differs from LowestOffset, every present offset
        /// moves by the difference. A message built through the setters has LowestOffset 0, so a
        /// user name stored at offset 10 becomes 62 under a 52-byte header; a second call finds the
        /// two equal and shifts nothing.
        /// </summary>
        protected override int encodeSize()
        {
            int num1 = 52;
            if (this._SessionKey != null)
                num1 = 64;
            if (this._OSVersion != null)
                num1 = 72;
            if (num1 != this.LowestOffset)
            {
                // The difference is unsigned, so when the new header is smaller than LowestOffset
                // the addition wraps around and still moves the offsets down by the right amount.
                uint num2 = (uint)(num1 - this.LowestOffset);
                this.LowestOffset = num1;
                if (this._LMResponse != null)
                    this._LMResponse.Offset += num2;
                if (this._NTLMResponse != null)
                    this._NTLMResponse.Offset += num2;
                if (this._TargetName != null)
                    this._TargetName.Offset += num2;
                if (this._UserName != null)
                    this._UserName.Offset += num2;
                if (this._WorkstationName != null)
                    this._WorkstationName.Offset += num2;
                if (this._SessionKey != null)
                    this._SessionKey.Offset += num2;
            }
            // The returned size leaves 12 header bytes out and adds the payload, so a 52-byte
            // header with 40 payload bytes gives 52 - 12 + 40 = 80.
            int num3 = num1 - 12;
            if (this._BlockData != null)
            {
                num3 += this._BlockData.Count;
            }
            return num3;
        }

        /// <summary>
        /// Writes the header fields in wire order and then the payload; missing buffers are written
        /// as new, empty NTLMSecurityBuffer instances. Returns false if any write throws, for
        /// example when authData is too small.
        /// </summary>
        protected override bool encode(byte[] authData, ref int pos)
        {
            try
            {
                if (this._LMResponse == null)
                    this._LMResponse = new NTLMSecurityBuffer();
                this._LMResponse.encode(authData, ref pos);
                if (this._NTLMResponse == null)
                    this._NTLMResponse = new NTLMSecurityBuffer();
                this._NTLMResponse.encode(authData, ref pos);
                if (this._TargetName == null)
                    this._TargetName = new NTLMSecurityBuffer();
                this._TargetName.encode(authData, ref pos);
                if (this._UserName == null)
                    this._UserName = new NTLMSecurityBuffer();
                this._UserName.encode(authData, ref pos);
                if (this._WorkstationName == null)
                    this._WorkstationName = new NTLMSecurityBuffer();
                this._WorkstationName.encode(authData, ref pos);
                // LowestOffset here is the header size set by encodeSize. At 64 or 72 the
                // session-key buffer (empty if unset) and the flags are written, so an OS version
                // always follows them. With a 52-byte header the flags are not sent.
                if (this.LowestOffset >= 64)
                {
                    if (this._SessionKey == null)
                        this._SessionKey = new NTLMSecurityBuffer();
                    this._SessionKey.encode(authData, ref pos);
                    Telveria.Common.Data.StringFNs.EncodeData(Telveria.Common.Data.StringFNs.LittleEndian((uint)this._NTLMFlag), authData, ref pos);
                }
                if (this._OSVersion != null)
                    this._OSVersion.encode(authData, ref pos);
                if (this._BlockData.Count > 0)
                {
                    int count = this._BlockData.Count;
                    for (int index = 0; index < count; ++index)
                        authData[pos++] = this._BlockData[index];
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        public NTLMFlags NTLMFlag
        {
            get
            {
                return this._NTLMFlag;
            }
            set
            {
                this._NTLMFlag = value;
            }
        }
        public NTLMOS OSVersion
        {
            get
            {
                return this._OSVersion;
            }
            set
            {
                this._OSVersion = value;
            }
        }
        
        /// <summary>
        /// Tests 32 single-bit values, starting at NegotiateUnicode and doubling each step, and
        /// appends the enum name of each bit set in _NTLMFlag followed by a comma. The result keeps
        /// a trailing comma, is empty when no tested bit is set, and shows bits without an enum
        /// name as numbers.
        /// </summary>
        public string NTLMFlagString
        {
            get
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                NTLMFlags ntlmFlags = NTLMFlags.NegotiateUnicode;
                for (int index = 0; index < 32; ++index)
                {
                    if (((uint)ntlmFlags & (uint)this._NTLMFlag) > 0U)
                    {
                        stringBuilder.Append(ntlmFlags.ToString());
                        stringBuilder.Append(",");
                    }
                    ntlmFlags = (NTLMFlags)((uint)ntlmFlags << 1);
                }
                return stringBuilder.ToString();
            }
        }
      
        /// <summary>
        /// Decodes as ASCII when bit 2 of NTLMFlag is set, otherwise as UTF-16LE. Returns null when
        /// the buffer is missing or its range falls outside _BlockData.
        /// </summary>
        public string TargetName
        {
            get
            {
                        if (this._TargetName != null && this._BlockData != null)
                        {
                            try
                            {
                                int index = (int)this._TargetName.Offset - this.LowestOffset;
                                int length = this._TargetName.Length;
                                if (((uint)this.NTLMFlag & 2U) > 0U)
                                    return System.Text.Encoding.ASCII.GetString(this._BlockData.ToArray(), index, length);
                                return System.Text.Encoding.Unicode.GetString(this._BlockData.ToArray(), index, length);
                            }
                            catch
                            {
                            }
                        }
                        return null;
            }
            // Set NTLMFlag before calling this, because the encoding is fixed now from the current
            // flags while the getter decodes with whatever flags are in force later. Length and
            // AllocatedSpace are ushort, so a byte count above 65535 wraps.
            set
            {
                byte[] bytes;
                if (((uint)this.NTLMFlag & 2U) > 0U)
                    bytes = System.Text.Encoding.ASCII.GetBytes(value);
                else
                    bytes = System.Text.Encoding.Unicode.GetBytes(value);

                if (this._TargetName == null) 
                    this._TargetName = new NTLMSecurityBuffer();
                this._TargetName.Offset = (uint) this._BlockData.Count;
                this._TargetName.Length = this._TargetName.AllocatedSpace = (ushort) bytes.Length;
                int length = bytes.Length;
                for (int index = 0; index < length; ++index)
                    this._BlockData.Add(bytes[index]);
            }
        }

        public string UserName
        {
            get
            {
                if (this._UserName != null && this._BlockData != null)
                {
                    try
                    {
                        int index = (int)this._UserName.Offset - this.LowestOffset;
                        int length = this._UserName.Length;
                        string targetName = this.TargetName;
                        string str;
                        if (((uint)this.NTLMFlag & 2U) > 0U)
                            str = System.Text.Encoding.ASCII.GetString(this._BlockData.ToArray(), index, length);
                        else
                            str = System.Text.Encoding.Unicode.GetString(this._BlockData.ToArray(), index, length);
                        if (targetName != null && targetName.Length > 0)
                            return targetName + "\\" + str;
                        return str;
                    }
                    catch
                    {
                    }
                }
                return null;
            }
            set
            {
                string str = value;
                string s;
                string[] strArray = str.Split('\\');
                if (strArray.Length == 1)
                {
                    s = strArray[0];
                }
                else
                {
                    this.TargetName = strArray[0];
                    s = strArray[1];
                }
                byte[] bytes;
                if (((uint)this.NTLMFlag & 2U) > 0U)
                    bytes = System.Text.Encoding.ASCII.GetBytes(s);
                else
                    bytes = System.Text.Encoding.Unicode.GetBytes(s);

                if (this._UserName == null) 
                    this._UserName = new NTLMSecurityBuffer();
                this._UserName.Offset = (uint) this._BlockData.Count;
                this._UserName.Length = this._UserName.AllocatedSpace = (ushort)bytes.Length;
                int length = bytes.Length;
                for (int index = 0; index < length; ++index)
                    this._BlockData.Add(bytes[index]);
            }
        }

        /// <summary>
        /// Same decoding as UserName but without the target prefix. SetPassword reads it for the
        /// HMAC input.
        /// </summary>
        public string UserNameOnly
        {
            get
            {
                if (this._UserName != null && this._BlockData != null)
                {
                    try
                    {
                        int index = (int)this._UserName.Offset - this.LowestOffset;
                        int length = this._UserName.Length;
                        if (((uint)this.NTLMFlag & 2U) > 0U)
                            return System.Text.Encoding.ASCII.GetString(this._BlockData.ToArray(), index, length);
                        return System.Text.Encoding.Unicode.GetString(this._BlockData.ToArray(), index, length);
                    }
                    catch
                    {
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Encoded and decoded like TargetName, with the encoding chosen by bit 2 of NTLMFlag.
        /// </summary>
        public string WorkstationName
        {
            get
            {
                if (this._WorkstationName != null && this._BlockData != null)
                {
                    try
                    {
                        int index = (int)this._WorkstationName.Offset - this.LowestOffset;
                        int length = this._WorkstationName.Length;
                        if (((uint)this.NTLMFlag & 2U) > 0U)
                            return System.Text.Encoding.ASCII.GetString(this._BlockData.ToArray(), index, length);
                        return System.Text.Encoding.Unicode.GetString(this._BlockData.ToArray(), index, length);
                    }
                    catch
                    {
                    }
                }
                return null;
            }
            set
            {
                byte[] bytes;
                if (((uint)this.NTLMFlag & 2U) > 0U)
                    bytes = System.Text.Encoding.ASCII.GetBytes(value);
                else
                    bytes = System.Text.Encoding.Unicode.GetBytes(value);
                if (this._WorkstationName == null)
                    this._WorkstationName = new NTLMSecurityBuffer();
                this._WorkstationName.Offset = (uint) this._BlockData.Count;
                this._WorkstationName.Length = this._WorkstationName.AllocatedSpace = (ushort)bytes.Length;
                int length = bytes.Length;
                for (int index = 0; index < length; ++index) 
                    this._BlockData.Add(bytes[index]);
            }
        }

        /// <summary>
        /// Copies Length bytes from _BlockData starting at Offset minus LowestOffset. Returns null
        /// when the buffer is unset or the range does not fit.
        /// </summary>
        public byte[] LMResponse
        {
            get
            {
                if (this._LMResponse != null && this._BlockData != null)
                {
                    try
                    {
                        int index = (int)this._LMResponse.Offset - this.LowestOffset;
                        int count = this._LMResponse.Length;
                        return this._BlockData.GetRange(index, count).ToArray();
                    }
                    catch
                    {
                    }
                }
                return null;
            }
            // Appends the raw bytes and points the buffer at them; SetPassword always stores 24
            // bytes here.
            set
            {
                if (this._LMResponse == null) 
                    this._LMResponse = new NTLMSecurityBuffer();
                this._LMResponse.Offset = (uint) this._BlockData.Count;
                this._LMResponse.Length = this._LMResponse.AllocatedSpace = (ushort)value.Length;
                int length = value.Length;
                for (int index = 0; index < length; ++index)
                    this._BlockData.Add(value[index]);
            }
        }

        /// <summary>
        /// SetPassword stores 24 bytes here in the DES branch, and the 16-byte proof plus the blob
        /// in the HMAC branch.
        /// </summary>
        public byte[] NTLMResponse
        {
            get
            {
                if (this._NTLMResponse != null && this._BlockData != null)
                {
                    try
                    {
                        int index = (int)this._NTLMResponse.Offset - this.LowestOffset;
                        int count = this._NTLMResponse.Length;
                        return this._BlockData.GetRange(index, count).ToArray();
                    }
                    catch
                    {
                    }
                }
                return null;
            }
            set
            {
                if (this._NTLMResponse == null) 
                    this._NTLMResponse = new NTLMSecurityBuffer();
                this._NTLMResponse.Offset = (uint) this._BlockData.Count;
                this._NTLMResponse.Length = this._NTLMResponse.AllocatedSpace = (ushort)value.Length;
                int length = value.Length;
                for (int index = 0; index < length; ++index)
                    this._BlockData.Add(value[index]);
            }
        }

        /// <summary>
        /// Spreads 56 input bits (7 bytes) over 8 output bytes, 7 bits in the high positions of
        /// each. It then sets the low bit as parity: with evenParity false the bit is set when the
        /// 7 bits hold an even count of ones, giving each byte odd parity as DES keys expect.
        /// Example: an input starting with 0xFF gives a first byte of seven ones with low bit 0,
        /// which is 0xFE.
        /// </summary>
        private static byte[] adjustBytes(byte[] data, bool evenParity)
        {
            byte[] numArray = new byte[8];
            int num1 = 56;
            int index1 = 0;
            int index2 = 0;
            int num2 = 0;
            int index3 = 0;
            bool flag = false;
            for (int index4 = 0; index4 < num1; ++index4)
            {
                bool bit;
                // Reads input bits most significant first; index1 walks the bits inside
                // data[index2].
                if (((int)data[index2] & 128 >> index1) != 0)
                    bit = true;
                else
                    bit = false;
                ++index1;
                if (index1 >= 8)
                {
                    ++index2;
                    index1 = 0;
                }
                if (bit)
                {
                    numArray[index3] = (byte)((uint)numArray[index3] | (uint)(128 >> num2));
                    // flag is true while an odd number of ones has gone into the current output
                    // byte.
                    if (flag)
                        flag = false;
                    else
                        flag = true;
                }
                ++num2;
                // After 7 bits, 128 >> 7 = 1 addresses the low parity bit, and the next output
                // byte begins.
                if (num2 >= 7)
                {
                    if (evenParity)
                    {
                        if (flag)
                            numArray[index3] = (byte)((uint)numArray[index3] | (uint)(128 >> num2));
                    }
                    else if (!flag)
                        numArray[index3] = (byte)((uint)numArray[index3] | (uint)(128 >> num2));
                    flag = false;
                    num2 = 0;
                    ++index3;
                }
            }
            return numArray;
        }

        /// <summary>
        /// Eight bytes from the cryptographic random generator. SetPassword draws a fresh nonce on
        /// each call and puts the same nonce in both responses.
        /// </summary>
        private static byte[] createClientNonce()
        {
            byte[] nonce = new byte[8];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                rng.GetBytes(nonce);
            return nonce;
        }

        /// <summary>
        /// Encrypts in ECB mode and keeps only data.Length bytes. With DES's default PKCS7 padding,
        /// TransformFinalBlock appends a padding block, so an 8-byte input yields 16 bytes and the
        /// first 8 are kept.
        /// </summary>
        private static byte[] DESEncrypt(byte[] data, byte[] key)
        {
            System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create("DES");
            des.Key = key;
            des.Mode = System.Security.Cryptography.CipherMode.ECB;
            int length = data.Length;
            byte[] inputBuffer = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            byte[] numArray = new byte[length];
            for (int index = 0; index < length; ++index)
                numArray[index] = inputBuffer[index];
            return numArray;
        }

        /// <summary>
        /// With flag bit 0x200 set, it computes the DES-based LM and NT responses. Otherwise, and
        /// only if bit 0x80000 is set, it computes HMAC-MD5 responses with a client nonce and
        /// timestamp; with neither bit set it does nothing. Set UserName first, since the HMAC
        /// branch reads UserNameOnly and TargetName.
        /// </summary>
        public void SetPassword(string password, NTLMType2 NTLM2)
        {
            if (((uint)this.NTLMFlag & 512U) > 0U)
            {
                try
                {
                    byte[] data1 = new byte[7];
                    byte[] data2 = new byte[7];
                    // The upper-cased password is cut into two 7-character halves padded with zero
                    // bytes, so "secret" fills the first half with "SECRET" plus one zero.
                    // Convert.ToByte throws for characters above 255, and the empty catch then
                    // leaves LMResponse unset.
                    string lmPassword = password.ToUpper();
                    int length = lmPassword.Length;
                    if (length < 15)
                    {
                        int num = 0;
                        for (int index = 0; index < 7; ++index)
                            data1[index] = num >= length ? (byte)0 : System.Convert.ToByte(lmPassword[num++]);
                        for (int index = 0; index < 7; ++index)
                            data2[index] = num >= length ? (byte)0 : System.Convert.ToByte(lmPassword[num++]);
                    }
                    byte[] key1 = NTLMType3.adjustBytes(data1, false);
                    byte[] key2 = NTLMType3.adjustBytes(data2, false);
                    // Each half, expanded to a DES key, encrypts the fixed text "KGS!@#$%", and
                    // the two results join into a 16-byte hash.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes("KGS!@#$%");
                    byte[] numArray1 = NTLMType3.DESEncrypt(bytes, key1);
                    byte[] numArray2 = NTLMType3.DESEncrypt(bytes, key2);
                    System.Collections.Generic.List<byte> byteList = new System.Collections.Generic.List<byte>();
                    byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray1);
                    byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray2);
                    // The 16-byte hash is zero-padded to 21 bytes so it splits into three 7-byte
                    // DES keys. Each key encrypts the 8-byte challenge, and the three results form
                    // a 24-byte response.
                    int num1 = 21 - byteList.Count;
                    for (int index = 0; index < num1; ++index)
                        byteList.Add((byte)0);
                    byte[] key3 = NTLMType3.adjustBytes(byteList.GetRange(0, 7).ToArray(), false);
                    byte[] key4 = NTLMType3.adjustBytes(byteList.GetRange(7, 7).ToArray(), false);
                    byte[] key5 = NTLMType3.adjustBytes(byteList.GetRange(14, 7).ToArray(), false);
                    byte[] data3 = NTLM2.Challenge;
                    byte[] numArray3 = NTLMType3.DESEncrypt(data3, key3);
                    byte[] numArray4 = NTLMType3.DESEncrypt(data3, key4);
                    byte[] numArray5 = NTLMType3.DESEncrypt(data3, key5);
                    byteList = new System.Collections.Generic.List<byte>();
                    byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray3);
                    byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray4);
                    byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray5);
                    this.LMResponse = byteList.ToArray();
                }
                catch
                {
                }
                try
                {
                    // MD4 over the UTF-16LE password gives 16 bytes, and the same pad-to-21,
                    // three-key DES step turns them into 24 bytes. Unlike the LM block, a failure
                    // here is rethrown to the caller.
                    Telveria.Common.Encoding.MD4 md4 = Telveria.Common.Encoding.MD4.Create();
                    byte[] bytes1 = System.Text.Encoding.Unicode.GetBytes(password);
                    byte[] source1 = md4.ComputeHash(bytes1);
                    System.Collections.Generic.List<byte> byteList1 = new System.Collections.Generic.List<byte>();
                    byteList1.AddRange((System.Collections.Generic.IEnumerable<byte>)source1);
                    int num2 = 21 - byteList1.Count;
                    for (int index = 0; index < num2; ++index)
                        byteList1.Add((byte)0);
                    byte[] key1 = NTLMType3.adjustBytes(byteList1.GetRange(0, 7).ToArray(), false);
                    byte[] key2 = NTLMType3.adjustBytes(byteList1.GetRange(7, 7).ToArray(), false);
                    byte[] key3 = NTLMType3.adjustBytes(byteList1.GetRange(14, 7).ToArray(), false);
                    byte[] data = NTLM2.Challenge;
                    byte[] numArray1 = NTLMType3.DESEncrypt(data, key1);
                    byte[] numArray2 = NTLMType3.DESEncrypt(data, key2);
                    byte[] numArray3 = NTLMType3.DESEncrypt(data, key3);
                    System.Collections.Generic.List<byte> byteList2 = new System.Collections.Generic.List<byte>();
                    byteList2.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray1);
                    byteList2.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray2);
                    byteList2.AddRange((System.Collections.Generic.IEnumerable<byte>)numArray3);
                    this.NTLMResponse = byteList2.ToArray();
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                // With neither 0x200 nor 0x80000 set, both responses stay untouched.
                if (((uint)this.NTLMFlag & 524288U) <= 0U)
                    return;
                byte[] nonce = NTLMType3.createClientNonce();
                Telveria.Common.Encoding.MD4 md4 = Telveria.Common.Encoding.MD4.Create();
                byte[] bytes = System.Text.Encoding.Unicode.GetBytes(password);
                byte[] source = md4.ComputeHash(bytes);
                // The upper-cased user name plus target name in UTF-16LE goes through
                // HMACMD5.createHash together with the password's MD4 hash. The 16-byte result
                // feeds both later HMAC calls.
                byte[] hBytes = System.Text.Encoding.Unicode.GetBytes((this.UserNameOnly + this.TargetName).ToUpper());
                byte[] source2 = Telveria.Common.Encoding.HMACMD5.createHash(hBytes, source);
                System.Collections.Generic.List<byte> byteList = new System.Collections.Generic.List<byte>();
                byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)NTLM2.Challenge);
                byteList.AddRange((System.Collections.Generic.IEnumerable<byte>)nonce);
                byte[] array1 = byteList.ToArray();
                // The LM response is the HMAC over the challenge followed by the nonce, with the
                // nonce appended: 16 + 8 = 24 bytes.
                byte[] source3 = Telveria.Common.Encoding.HMACMD5.createHash(array1, source2);
                System.Collections.Generic.List<byte> byteList1 = new System.Collections.Generic.List<byte>();
                byteList1.AddRange((System.Collections.Generic.IEnumerable<byte>)source3);
                byteList1.AddRange((System.Collections.Generic.IEnumerable<byte>)nonce);
                byte[] array2 = byteList1.ToArray();
                this.LMResponse = array2;
                // Recomputes the hash from the same inputs, so source5 holds the same bytes as
                // source2.
                Telveria.Common.Encoding.MD4 md4_1 = Telveria.Common.Encoding.MD4.Create();
                byte[] bytes1 = System.Text.Encoding.Unicode.GetBytes(password);
                byte[] source4 = md4_1.ComputeHash(bytes1);
                byte[] hBytes1 = System.Text.Encoding.Unicode.GetBytes((this.UserNameOnly + this.TargetName).ToUpper());
                byte[] source5 = Telveria.Common.Encoding.HMACMD5.createHash(hBytes1, source4);
                System.Collections.Generic.List<byte> byteList2 = new System.Collections.Generic.List<byte>();
                // The blob is two 1 bytes and six 0 bytes, an 8-byte little-endian timestamp, the
                // client nonce, four zeros, the server's TargetInfoRaw and four more zeros. A
                // 40-byte TargetInfoRaw gives 8 + 8 + 8 + 4 + 40 + 4 = 72 bytes.
                byteList2.Add((byte)1);
                byteList2.Add((byte)1);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                // Multiplying TotalSeconds by 10,000,000 gives 100-nanosecond ticks since the
                // Windows file-time epoch, taken from the local clock because DateTime.Now is
                // used.
                System.TimeSpan timeSpan = System.DateTime.Now - new System.DateTime(1601, 1, 1);
                ulong num = (ulong)(timeSpan.TotalSeconds * 10000000.0);
                int pos = 0;
                byte[] destData = new byte[8];
                Telveria.Common.Data.StringFNs.EncodeData(Telveria.Common.Data.StringFNs.LittleEndian(num), destData, ref pos);
                byteList2.AddRange((System.Collections.Generic.IEnumerable<byte>)destData);
                byteList2.AddRange((System.Collections.Generic.IEnumerable<byte>)nonce);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.AddRange((System.Collections.Generic.IEnumerable<byte>)NTLM2.TargetInfoRaw);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byteList2.Add((byte)0);
                byte[] array3 = byteList2.ToArray();
                System.Collections.Generic.List<byte> byteList3 = new System.Collections.Generic.List<byte>();
                byteList3.AddRange((System.Collections.Generic.IEnumerable<byte>)NTLM2.Challenge);
                byteList3.AddRange((System.Collections.Generic.IEnumerable<byte>)array3);
                byte[] array4 = byteList3.ToArray();
                // The proof is the HMAC over the challenge plus the blob, and the NT response is
                // that 16-byte proof followed by the blob, so a 72-byte blob gives 16 + 72 = 88
                // bytes.
                byte[] source6 = Telveria.Common.Encoding.HMACMD5.createHash(array4, source5);
                System.Collections.Generic.List<byte> byteList4 = new System.Collections.Generic.List<byte>();
                byteList4.AddRange((System.Collections.Generic.IEnumerable<byte>)source6);
                byteList4.AddRange((System.Collections.Generic.IEnumerable<byte>)array3);
                byte[] array5 = byteList4.ToArray();
                this.NTLMResponse = array5;
            }
        }
    }
}
