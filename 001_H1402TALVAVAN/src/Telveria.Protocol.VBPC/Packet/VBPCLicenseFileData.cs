/*
 * Reads and writes vbX unlock licence files and checks that a file belongs to a given unit.
 * DecodeLicenseFile parses the bytes into the private fields and turns any read error into a
 * reason text. It then compares the module type, serial number and Colibri serial number with the
 * caller's values. EncodeLicenseFile writes the same layout from the current properties, so its
 * output decodes again for the same unit. Features use the library's own protocol version rather
 * than a connection's, so the file bytes depend on content alone.
 */
using System;
using System.Collections.Generic;
using Telveria.Common.IO;

namespace Telveria.Protocol.VBPC
{
    /// <summary>
    /// An unlock licence file of a vbX: issued for one unit (module type, serial number and Colibri board
    /// serial number), it lists the features it unlocks. Layout (little endian): "VBXLIC", format byte,
    /// module type, serial number, Colibri serial number, flags (bit 0: the database must be emptied),
    /// feature count, the features.
    /// </summary>
    public class VBPCLicenseFileData
    {
        static readonly byte[] Magic = System.Text.Encoding.ASCII.GetBytes("VBXLIC");
        const byte FlagEmptyDatabase = 0x01;

        /// <summary>
        /// Unknown until a file decodes; only DecodeLicenseFile sets it.
        /// </summary>
        VBPCLicenseFileFormat _Format = VBPCLicenseFileFormat.Unknown;
        VBPCvbXModuleType _ModuleType;
        uint _SerialNumber;
        uint _ColibriSN;
        bool _EmptyDatabaseRequired;
        List<VBPCUnlockFeature> _Features = new List<VBPCUnlockFeature>();

        public override string ToString()
        {
            return "Licence " + _Format + " for " + _ModuleType + " U" + _SerialNumber + ": " + _Features.Count + " features";
        }

        public VBPCLicenseFileFormat Format { get { return _Format; } }
        public VBPCvbXModuleType ModuleType { get { return _ModuleType; } set { _ModuleType = value; } }
        public uint SerialNumber { get { return _SerialNumber; } set { _SerialNumber = value; } }
        public uint ColibriSN { get { return _ColibriSN; } set { _ColibriSN = value; } }
        public bool EmptyDatabaseRequired { get { return _EmptyDatabaseRequired; } set { _EmptyDatabaseRequired = value; } }
        public List<VBPCUnlockFeature> Features { get { return _Features; } }

        /// <summary>
        /// reads a licence file and checks that it is for this unit; false with the reason if it is not
        /// </summary>
        public bool DecodeLicenseFile(byte[] data, VBPCvbXModuleType moduleType, uint serialNumber, uint colibriSN, ref string errorReason)
        {
            try
            {
                using (SlipStream stream = new SlipStream(data))
                {
                    // The first six bytes must equal the magic; a shorter file throws and the
                    // catch below reports it as damaged.
                    byte[] magic = stream.deserializeBytes(Magic.Length);
                    for (int i = 0; i < Magic.Length; i++)
                    {
                        if (magic[i] != Magic[i])
                        {
                            errorReason = "Not a licence file";
                            return false;
                        }
                    }
                    _Format = (VBPCLicenseFileFormat)stream.deserializeBytes(1)[0];
                    // Only Format1 is understood; any other format byte stops before the unit
                    // fields are read.
                    if (_Format != VBPCLicenseFileFormat.Format1)
                    {
                        errorReason = "Unknown licence file format " + _Format;
                        return false;
                    }
                    _ModuleType = (VBPCvbXModuleType)stream.deserializeInt32();
                    _SerialNumber = stream.deserializeUInt32();
                    _ColibriSN = stream.deserializeUInt32();
                    // Only bit 0 of the flag byte is used; other bits are ignored.
                    _EmptyDatabaseRequired = (stream.deserializeBytes(1)[0] & FlagEmptyDatabase) != 0;
                    _Features.Clear();
                    int count = stream.deserializeUInt16();
                    for (int i = 0; i < count; i++)
                    {
                        VBPCUnlockFeature feature = new VBPCUnlockFeature();
                        feature.decode(stream, VBPC.VBPCVersion);
                        _Features.Add(feature);
                    }
                }
            }
            catch (Exception err)
            {
                errorReason = "Licence file damaged: " + err.Message;
                return false;
            }

            // The identity checks run after parsing, so on a mismatch the properties still hold
            // the file's values.
            if (_ModuleType != moduleType)
            {
                errorReason = "Licence file is for a " + _ModuleType + ", not a " + moduleType;
                return false;
            }
            // Both serial numbers must match, so a file issued for the same unit number with
            // another board is refused.
            if (_SerialNumber != serialNumber || _ColibriSN != colibriSN)
            {
                errorReason = "Licence file is for unit U" + _SerialNumber + " (board " + _ColibriSN + ")";
                return false;
            }
            return true;
        }

        /// <summary>the licence file's bytes</summary>
        public byte[] EncodeLicenseFile()
        {
            using (SlipStream stream = new SlipStream())
            {
                stream.append(Magic);
                // Always written as Format1, whatever Format holds.
                stream.Write((byte)VBPCLicenseFileFormat.Format1);
                stream.append((int)_ModuleType);
                stream.append(_SerialNumber);
                stream.append(_ColibriSN);
                stream.Write((byte)(_EmptyDatabaseRequired ? FlagEmptyDatabase : 0));
                stream.append((ushort)_Features.Count);
                // A using variable is read-only and cannot be passed by ref, so feature.encode
                // gets a second reference to the same stream.
                SlipStream body = stream;
                foreach (VBPCUnlockFeature feature in _Features) feature.encode(ref body, VBPC.VBPCVersion);
                // Read is called before the using block disposes the stream.
                return stream.Read();
            }
        }
    }

    /// <summary>licence file sent to unlock features (answered by vbXUnlockFeatureResponse)</summary>
    [VBPCType(VBPCType.vbXUnlockFeature)]
    public class VBPCvbXUnlockFeature : VBPCBinary
    {
        public override string ToString()
        {
            return "VBPCvbXUnlockFeature";
        }
    }
}
