/*
 * Parses and rebuilds the body of an NTLM challenge (type 2) message after the part handled by
 * NTLMBase, following the layout in the table below. That body holds a target name buffer, the
 * flags, an 8-byte challenge, then an optional context, target info buffer and OS version, with
 * the payload bytes kept in _BlockData. decode takes LowestOffset, the first payload position,
 * from the smallest nonzero buffer offset, and reads optional fields only while the header has not
 * reached it. encode picks the header end from which optional fields are present, shifts the
 * buffer offsets by the difference, and writes the fields. Getters turn buffer offsets back into
 * _BlockData indices by subtracting LowestOffset.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Telveria.Common.Data;

namespace Telveria.Protocol.NTLM
{
    /*
        Description     Content
        0               NTLMSSP Signature  Null-terminated ASCII "NTLMSSP"(0x4e544c4d535350 00)
        8               NTLM Message Type  long (0x02000000) 
        12              Target Name        security buffer
        20              Flags              long
        24              Challenge          8 bytes
        (32)            Context (optional) 8 bytes (two consecutive longs)
        (40)            Target Info (optional) security buffer
        (48)            Os Version Structure (Optional)    8 bytes
        32 or 48 (or 56)  Start of data block  
    */
    internal class NTLMType2 : NTLMBase
    {
        #region DATA
        private NTLMSecurityBuffer _TargetName;

        private uint _ContextA;
        private uint _ContextB;
        private NTLMSecurityBuffer _TargetInfo;
        private NTLMOS _OSVersion;
        /// <summary>
        /// Position of the first payload byte. A buffer's Offset minus this value is its index into
        /// _BlockData, and it is zero until decode or encode sets it.
        /// </summary>
        private int LowestOffset;

        private NTLMFlags _NTLMFlag = NTLMFlags.NegotiateUnicode;
        private byte[] _Challenge = new byte[8];
        private List<byte> _BlockData = new List<byte>();
        #endregion

        #region Constructor
        public NTLMType2()
            : base(NTLMMessageType.Type2)
        { 
        }

        public NTLMType2(string authString)
            : base(authString)
        {
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return "NTLMType2: " + TargetName + "  (" + ((uint)_NTLMFlag).ToString("X4") + ")";
        }

        protected override bool decode(byte[] authData, ref int pos)
        {
            try
            {
                // xx starts at 8 for the challenge length and is later reused as the payload byte
                // count.
                int i, xx = 8;
                this.LowestOffset = authData.Length;

                // TargetName
                this._TargetName = new NTLMSecurityBuffer(authData, ref pos);
                // A zero offset marks an empty buffer and cannot mark the payload start.
                if ((_TargetName.Offset != 0) && _TargetName.Offset < LowestOffset)
                    LowestOffset = (int)_TargetName.Offset;

                // Flags
                this._NTLMFlag = (NTLMFlags) (StringFNs.LittleEndian(StringFNs.DecodeUInt(authData, ref pos)));
                for (i = 0; i < xx; i++)
                    _Challenge[i] = authData[pos++];

                // Each optional field is read only while pos is below the payload start. Example:
                // a target name offset of 48 reads the context up to pos 40 and the target info up
                // to 48, then skips the OS version. An offset of 32 reads no optional field.
                if (pos < LowestOffset)
                {
                    _ContextA = StringFNs.LittleEndian(StringFNs.DecodeUInt(authData, ref pos));
                    _ContextB = StringFNs.LittleEndian(StringFNs.DecodeUInt(authData, ref pos));
                }

                if (pos < LowestOffset)
                {
                    this._TargetInfo = new NTLMSecurityBuffer(authData, ref pos);
                    if ((_TargetInfo.Offset != 0) && _TargetInfo.Offset < LowestOffset)
                        LowestOffset = (int)_TargetInfo.Offset;
                }

                if (pos < LowestOffset)
                {
                    this._OSVersion = new NTLMOS(authData, ref pos);
                    // The version has no offset of its own, so the payload is taken to follow it
                    // directly.
                    LowestOffset = pos;
                }

                // Copy the remaining block of data if found
                if (LowestOffset > 0)
                {
                    // Copies authData.Length - LowestOffset bytes, reading from pos onward.
                    xx = authData.Length - LowestOffset;
                    for (i = 0; i < xx; i++)
                        _BlockData.Add(authData[pos++]);
                }
            }
            catch { return false; }

            return true;
        }


        protected override int encodeSize()
        {
            // The target name buffer plus 8 challenge bytes and 4 flag bytes. _TargetName must be
            // set, or this throws.
            int size = _TargetName.encodeSize() + 8 + 4;
            // Context and target info are counted together, and an absent target info still costs
            // an empty placeholder buffer.
            if (_ContextA + _ContextB > 0 || _TargetInfo != null || _OSVersion != null)
            {
                size += 8; // Size of the two four-byte context values
                if (_TargetInfo != null)
                    size += _TargetInfo.encodeSize();
                else
                    size += new NTLMSecurityBuffer().encodeSize();
            }

            if (_OSVersion != null)
                size += _OSVersion.encodeSize();

            if (_BlockData != null)
                size += _BlockData.Count;


            return size;
        }
        
        protected override bool encode(byte[] authData, ref int pos)
        {

            // Header end: 32 with no optional fields, 48 with context and target info, or 56 when
            // the OS version follows them.
            int NewOffset = 32;
            if (_TargetInfo != null)
                NewOffset = 48;

            if (_OSVersion != null)
                NewOffset = 56;

            // Moves stored buffer offsets onto the new header end. Example: on a new object,
            // TargetName "AB" in UTF-16 stores offset 0 and length 4 with LowestOffset 0. With no
            // target info or OS version, diff is 32 and the offset becomes 32. A smaller NewOffset
            // wraps through uint, which lowers the offsets in an unchecked context.
            if (NewOffset != LowestOffset)
            {
                uint diff = (uint)(NewOffset - LowestOffset);
                LowestOffset = NewOffset;

                if (_TargetName != null)
                    _TargetName.Offset += diff;

                if (_TargetInfo != null)
                    _TargetInfo.Offset += diff;
            }

            int i, xx = 8;
            try
            {
                // This sits inside the try, so a null _TargetName makes encode return false.
                _TargetName.encode(authData, ref pos);

                // Flags
                StringFNs.EncodeData(StringFNs.LittleEndian((uint)(_NTLMFlag)), authData, ref pos);

                // Nonce
                for (i = 0; i < xx; i++)
                    authData[pos++] = _Challenge[i];

                // Context is written only together with the target info, using an empty target
                // info buffer if none is set. ContextA and ContextB are therefore not sent when
                // neither target info nor an OS version is present.
                if (LowestOffset >= 48)
                {
                    StringFNs.EncodeData(StringFNs.LittleEndian(_ContextA), authData, ref pos);
                    StringFNs.EncodeData(StringFNs.LittleEndian(_ContextB), authData, ref pos);

                    if (_TargetInfo == null)
                        _TargetInfo = new NTLMSecurityBuffer();
                    _TargetInfo.encode(authData, ref pos);
                }

                // Reachable only when _OSVersion was non-null at the start, since only that sets
                // LowestOffset to 56.
                if (LowestOffset >= 56)
                    _OSVersion.encode(authData, ref pos);

                if (_BlockData.Count > 0)
                {
                    xx = _BlockData.Count;
                    for (i = 0; i < xx; i++)
                        authData[pos++] = _BlockData[i];
                }


            }
            catch { return false; }

            return true;			
        }
        #endregion

        #region Properties
        public NTLMFlags NTLMFlag
        {
            get { return _NTLMFlag; }
            set { _NTLMFlag = value; }
        }

        /// <summary>
        /// Returns the stored array itself. encode copies its first 8 bytes, so a shorter array
        /// makes encode return false.
        /// </summary>
        public byte[] Challenge
        {
            get { return _Challenge; }
			set { _Challenge = value; }
        }

		public uint ContextA
        {
			get { return _ContextA; }
			set { _ContextA = value; }
        }

		public uint ContextB
        {
			get { return _ContextB; }
			set { _ContextB = value; }
        }

        public NTLMOS OSVersion
        {
            get { return _OSVersion; }
            set { _OSVersion = value; }
        }

        public string NTLMFlagString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                NTLMFlags curflag = NTLMFlags.NegotiateUnicode;

                for (int i = 0; i < 32; i++)
                {
                    if ((curflag & _NTLMFlag) > 0)
                    {
                        // Appends the flag's enum name, or its number if it has none, followed by
                        // a comma, including after the last.
                        sb.Append(curflag);
                        sb.Append(",");
                    }
                    curflag = (NTLMFlags)((uint)curflag << 1);
                }
                return sb.ToString();
            }
        }


        public string TargetName
        {
            get 
            {
                if (_TargetName != null && _BlockData != null)
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        int offset = (int)_TargetName.Offset - LowestOffset;
                        int length = _TargetName.Length;

                        // The encoding follows the NegotiateOEM flag at read time: ASCII when it
                        // is set, UTF-16 little-endian otherwise.
                        if ((NTLMFlag & NTLMFlags.NegotiateOEM) > 0)
                            return Encoding.ASCII.GetString(_BlockData.ToArray(), offset, length);
                        
                        return Encoding.Unicode.GetString(_BlockData.ToArray(), offset, length);
                    }
                    catch { ; }
                }
                return null;
            }
            set 
            {
                byte[] Data;

                // Uses NTLMFlag as it stands now, so set the flags before TargetName. Changing
                // NegotiateOEM afterwards makes the getter decode with the other encoding. Length
                // is in bytes, so "AB" takes 2 bytes in ASCII and 4 in UTF-16.
                if ((NTLMFlag & NTLMFlags.NegotiateOEM) > 0)
                    Data = Encoding.ASCII.GetBytes(value);
                else
                    Data = Encoding.Unicode.GetBytes(value);

                if (_TargetName == null)
                    _TargetName = new NTLMSecurityBuffer();

                // Appended at the end of _BlockData, so an earlier value stays in the payload.
                _TargetName.Offset = (uint)_BlockData.Count;
                _TargetName.Length = (ushort)Data.Length;
                _TargetName.AllocatedSpace = (ushort)Data.Length;

                for (int i = 0; i < Data.Length; i++)
                    _BlockData.Add(Data[i]);
            }
        }

		// Returns the TargetInfo (AV Pairs) with delimiters declaring what information is present
        public string TargetInfo
        {
			get 
			{
				if(_TargetInfo == null || _BlockData == null)
					return null;

                try
                {
                    StringBuilder sb = new StringBuilder();
                    // offset becomes a _BlockData index, and end is the index just past the target
                    // info bytes.
                    int offset = (int)_TargetInfo.Offset - LowestOffset;
                    int end = offset + _TargetInfo.Length;
                    ushort AvId;
                    ushort AvLen;
                    string sVal;
                    byte[] _Data = _BlockData.ToArray();

                    while (offset < end)
                    {
                        // The id is compared as DecodeUShort returns it, without the LittleEndian
                        // conversion that the length gets.
                        AvId = StringFNs.DecodeUShort(_Data, ref offset);
                        AvLen = StringFNs.LittleEndian(StringFNs.DecodeUShort(_Data, ref offset));
                        // Each value is read as UTF-16, and then offset steps past it. Example: a
                        // pair with length 8 yields four characters, moving offset 4 + 8 = 12
                        // bytes in total. A zero-length pair still adds an "id=|" entry.
                        sVal = Encoding.Unicode.GetString(_BlockData.ToArray(), offset, AvLen);
                        offset += AvLen;

                        switch (AvId)
                        {
                            case 0x0100:    sb.Append("ServerName="); break;
                            case 0x0200:    sb.Append("DomainName="); break;
                            case 0x0300:    sb.Append("Full DNSHostName="); break;
                            case 0x0400:    sb.Append("DNSDomainName="); break;
                            // Unknown ids are printed as hexadecimal with at least two digits.
                            default:        sb.Append(AvId.ToString("X2") + "="); break;
                        }
                        sb.Append(sVal);
                        sb.Append("|");
                    }
                    return sb.ToString();
                }
                catch { ; }

                // Reached when parsing throws, for example when a pair's length runs past the
                // payload, so no partial string is returned.
                return null;
			}
        }

        public byte[] TargetInfoRaw
        {
            get
            {
                if (_TargetInfo != null && _BlockData != null)
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        int offset = (int)_TargetInfo.Offset - LowestOffset;
                        int length = _TargetInfo.Length;

                        // Returns a copy of the target info bytes. A range outside _BlockData
                        // throws and yields null.
                        return _BlockData.GetRange(offset, length).ToArray();
                    }
                    catch { ; }
                }
                return null;
            }
        }

        #endregion
    }
}
