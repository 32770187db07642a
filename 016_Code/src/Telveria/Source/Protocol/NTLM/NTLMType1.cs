/*
 * Parses and rebuilds the body of an NTLM negotiate (type 1) message that follows the part handled
 * by NTLMBase. That body holds the flags, optional domain and workstation security buffers, an
 * optional 8-byte OS version, and the trailing payload bytes, which are kept in _BlockData. decode
 * sets LowestOffset to the smallest nonzero payload offset. That value decides which optional
 * header fields exist and maps each buffer's absolute Offset to an index in _BlockData. The Domain
 * and Workstation setters append bytes with offsets relative to _BlockData, and encode then shifts
 * every offset by the gap between LowestOffset and the header end it is about to write.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Telveria.Common.Data;

namespace Telveria.Protocol.NTLM
{
    internal class NTLMType1 : NTLMBase
    {
        #region DATA
        private NTLMSecurityBuffer _Domain;
        private NTLMSecurityBuffer _Workstation;

        private NTLMOS   _OSVersion;
        /// <summary>
        /// Position of the first payload byte. Each buffer's Offset minus this value is its index
        /// into _BlockData. It is zero on a freshly built message, so offsets stored by the setters
        /// are already _BlockData indices.
        /// </summary>
        private int LowestOffset;

        private NTLMFlags _NTLMFlag = NTLMFlags.NegotiateUnicode;
        private List<byte> _BlockData = new List<byte>();
        #endregion

        #region Constructor
        public NTLMType1()
            : base(NTLMMessageType.Type1)
        { }

        public NTLMType1(string authString)
            : base(authString)
        { }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return "NTLMType1: " + ((uint)_NTLMFlag).ToString("X4");
        }

        protected override bool decode(byte[] authData, ref int pos)
        {
            try
            {
                // Starts at the message length so that any buffer with a nonzero offset lowers it.
                // A zero offset marks an empty buffer and is ignored.
                this.LowestOffset = authData.Length;
					
                // Flags
                this._NTLMFlag = (NTLMFlags)(StringFNs.LittleEndian(StringFNs.DecodeUInt(authData, ref pos)));
                
                // A header field is read only while pos is still before the first payload byte, so
                // the payload offset decides which optional fields exist. Example: with the flags
                // read from 12 to 16 and a domain offset of 32, the domain buffer moves pos to 24
                // and the workstation buffer to 32. The OS version is then skipped because pos is
                // no longer below 32.
                if (pos < LowestOffset)
                {
                    this._Domain = new NTLMSecurityBuffer(authData, ref pos);
                    if ((_Domain.Offset != 0) && _Domain.Offset < LowestOffset)
                        LowestOffset = (int)_Domain.Offset;
                }

                if (pos < LowestOffset)
                {
                    this._Workstation = new NTLMSecurityBuffer(authData, ref pos);
                    if ((_Workstation.Offset != 0) && _Workstation.Offset < LowestOffset)
                        LowestOffset = (int)_Workstation.Offset;
                }

                if (pos < LowestOffset)
                {
                    this._OSVersion = new NTLMOS(authData, ref pos);
                    // The version carries no offset of its own, so the payload is taken to start
                    // right after it.
                    LowestOffset = pos;
                }

                // Copy the remaining block of data if found
                if (LowestOffset > 0)
                {
                    // Copies authData.Length - LowestOffset bytes, reading from pos onward.
                    int xx = authData.Length - LowestOffset;
                    for (int i = 0; i < xx; i++)
                        _BlockData.Add(authData[pos++]);
                }
            }
            catch { return false; }

            return true;		
        }


        protected override int encodeSize()
        {
            // Starts with the four flag bytes only.
            int size = 4;
            if (_Domain != null)
                size += _Domain.encodeSize();
            else if ((_Workstation != null) || (_OSVersion != null))
                size += new NTLMSecurityBuffer().encodeSize();

            if(_Workstation != null)
                size += _Workstation.encodeSize();
            else if ((_Domain != null) || (_OSVersion != null))
                size += new NTLMSecurityBuffer().encodeSize();

            if (_OSVersion != null)
                size += _OSVersion.encodeSize();

            if(_BlockData != null)
                size += _BlockData.Count;

            return size;
        }

        protected override bool encode(byte[] authData, ref int pos)
        {

            // Header end for what encode will write: 32 after the flags and two 8-byte buffers, or
            // 40 when the 8-byte OS version follows. Zero means the message ends after the flags.
            int NewOffset = 0;
            if ((_Domain != null) || (_Workstation != null))
                NewOffset = 32;

            if (_OSVersion != null)
                NewOffset = 40;

            // Moves stored offsets so they point past the new header. Example: on a new object,
            // Domain "AB" and Workstation "PC" get offsets 0 and 2 with LowestOffset 0. With no OS
            // version, diff is 32, so the offsets become 32 and 34. A smaller NewOffset wraps in
            // the uint cast and the addition wraps back in an unchecked context, which lowers the
            // offsets.
            if (NewOffset != LowestOffset)
            {
                uint diff = (uint)(NewOffset - LowestOffset);
                LowestOffset = NewOffset;

                if (_Domain != null)
                    _Domain.Offset += diff;

                if (_Workstation != null)
                    _Workstation.Offset += diff;
            }

            int i;
            int xx;
            try
            {
                // Flags
               StringFNs.EncodeData(StringFNs.LittleEndian((uint)(_NTLMFlag)), authData, ref pos);

                // Both buffers are always written as a pair, with an empty one created for a
                // missing side, so the header layout stays fixed. This leaves both fields non-null
                // after encode.
                if (LowestOffset >= 32)
                {
                    if (_Domain == null)
                        _Domain = new NTLMSecurityBuffer();
                    _Domain.encode(authData, ref pos);

                    if (_Workstation == null)
                        _Workstation = new NTLMSecurityBuffer();
                    _Workstation.encode(authData, ref pos);
                }

                // Reached only when _OSVersion was non-null at the top of encode, since only that
                // sets LowestOffset to 40.
                if (LowestOffset >= 40)
                    _OSVersion.encode(authData, ref pos);

                // Payload bytes are written in stored order, which matches the offsets adjusted
                // above.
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
                
                // Tests 32 single-bit values, starting at NegotiateUnicode and shifting left on
                // each pass. Each set bit is appended by enum name, or by number if it has no
                // name, followed by a comma, including after the last one.
                for (int i=0; i<32; i++)
                {
                    if ((curflag & _NTLMFlag) > 0)
                    {
                        sb.Append(curflag);
                        sb.Append(",");
                    }
                    curflag = (NTLMFlags)((uint)curflag << 1);
                }
                return sb.ToString();
            }
        }


        public string Domain
        {
            get
            {
                if (_Domain != null && _BlockData != null)
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        // Converts the absolute buffer offset into a _BlockData index. A range
                        // outside the list throws, is caught, and yields null.
                        int offset = (int)_Domain.Offset - LowestOffset;
                        int length = _Domain.Length;

                        return Encoding.ASCII.GetString(_BlockData.ToArray(), offset, length);
                    }
                    catch { ; }
                }
                return null;
            }
            set
            {
                // Bytes are appended at the end of _BlockData, so setting Domain twice leaves the
                // earlier bytes in place and points the buffer at the new copy. Length and
                // AllocatedSpace are the ASCII byte count cast to ushort.
                byte[] Data = Encoding.ASCII.GetBytes(value);

                if (_Domain == null)
                    _Domain = new NTLMSecurityBuffer();
                
                _Domain.Offset = (uint)_BlockData.Count;
                _Domain.Length = (ushort)Data.Length;
                _Domain.AllocatedSpace = (ushort)Data.Length;

                for (int i = 0; i < Data.Length; i++)
                    _BlockData.Add(Data[i]);
            }
        }

        public string Workstation
        {
            get
            {
                if (_Workstation != null && _BlockData != null)
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        int offset = (int)_Workstation.Offset - LowestOffset;
                        int length = _Workstation.Length;

                        return Encoding.ASCII.GetString(_BlockData.ToArray(), offset, length);
                    }
                    catch { ; }
                }
                return null;
            }
            set
            {
                byte[] Data = Encoding.ASCII.GetBytes(value);

                if (_Workstation == null)
                    _Workstation = new NTLMSecurityBuffer();

                // Same scheme as Domain: the offset is the current payload length, kept relative
                // to _BlockData until encode shifts it.
                _Workstation.Offset = (uint)_BlockData.Count;
                _Workstation.Length = (ushort)Data.Length;
                _Workstation.AllocatedSpace = (ushort)Data.Length;

                for (int i = 0; i < Data.Length; i++)
                    _BlockData.Add(Data[i]);
            }
        }
        #endregion
    }

    /// <summary>
    /// Eight-byte OS version block: a major byte, a minor byte, a two-byte build and a four-byte
    /// reserved value, each multi-byte value passed through LittleEndian. It inherits StringFNs so
    /// those helpers are called without qualification.
    /// </summary>
    internal class NTLMOS : StringFNs
    {
        private byte _VersionMajor;
        private byte _VersionMinor;
        private ushort _VersionBuild;
        /// <summary>
        /// Holds the decoded value, or 0x0000000F for an instance built from version numbers.
        /// encode writes it back unchanged.
        /// </summary>
        private uint _Reserved = 0x0000000F;

        public NTLMOS(byte[] authData, ref int pos)
        {
            decode(authData, ref pos);
        }

        public NTLMOS(byte versionMajor, byte versionMinor, ushort versionBuild)
        {
            _VersionMajor = versionMajor;
            _VersionMinor = versionMinor;
            _VersionBuild = versionBuild;
        }

        #region Overrides

        public override string ToString()
        {
            return "NTLMOS: " + _VersionMajor + "." + _VersionMinor + "." + _VersionBuild;
        }

        /// <summary>
        /// Advances pos by 8 on success. A short array throws and returns false, leaving any fields
        /// already read set.
        /// </summary>
        public bool decode(byte[] authData, ref int pos)
        {
            try
            {
                _VersionMajor = authData[pos++];
                _VersionMinor = authData[pos++];
                _VersionBuild = LittleEndian(DecodeUShort(authData, ref pos));
                _Reserved = LittleEndian(DecodeUInt(authData, ref pos));
                return true;
            }
            catch { ; }

            return false;
        }

        public int encodeSize()
        {
            return 8;
        }

        public bool encode(byte[] authData, ref int pos)
        {
            try
            {
                authData[pos++] = _VersionMajor;
                authData[pos++] = _VersionMinor;
                EncodeData(LittleEndian(_VersionBuild), authData, ref pos);
                EncodeData(LittleEndian(_Reserved), authData, ref pos);

                return true;
            }
            catch { ; }

            return false;
        }
        #endregion

        #region Properties
        public byte VersionMajor
        {
            get { return _VersionMajor; }
            set { _VersionMajor = value; }
        }

        public byte VersionMinor
        {
            get { return _VersionMinor; }
            set { _VersionMinor = value; }
        }

        public ushort VersionBuild
        {
            get { return _VersionBuild; }
            set { _VersionBuild = value; }
        }
        #endregion
    }
}
