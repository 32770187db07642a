/*
 * Describes candidate firmware files, either proflash packages or images, with the version, OS,
 * serial, language and processor limits from their headers and a Suitability grade. CompareTo
 * orders a list so the best candidate comes first. Good grades come before the rest, then proflash
 * before image, then versions in reversed VersionCompare order, then the file name.
 */
using Telveria.Common.IO;
using System;
using System.IO;

namespace Telveria.vbXManager
{
    enum FileType
    {
        Proflash,
        Image
    };

    /// <summary>
    /// Suitable and Recommended are the only grades isGood accepts. Every lower value records why a
    /// file was rejected.
    /// </summary>
    enum Suitability
    {
        Unsuitable = 0, // Incompatible
        FileCorrupted,  // Corrupted
        NewAscent,      // Newascent
        OSNotSupported, // Osnotsupport
        ProcessorNotSupported,  // Processornotsupp

        LanguageNotSupported, // Langnotsupport
        PXA270ChineseCantProfash, // needs to be image, can't proflash

        Suitable = 9, // good
        Recommended, // Optimum
    };

    class ProflashFileHeaderInfo : IComparable
    {
        public FileInfo FileInfo;
        public FileType FileType;
        public string minAscentVersion;
        public string notes;
        public Suitability Suitability;
        public string dSPVersion;
        public string supportedOSVersions;
        public string fwVersion;
        public string OSVersion;
        public string vbXSNMin;
        public string vbXSNMax;
        public string vbXVersionMin;
        public string vbXVersionMax;
        public string Language;
        public string Message;
        public string Processor;

        /// <summary>
        /// Proflash header, so the image-only fields stay null. Neither constructor sets
        /// Suitability, so it starts as Unsuitable (0) until assigned.
        /// </summary>
        public ProflashFileHeaderInfo(FileInfo fileInfo, string AscVerMin, string DSPVer, string Notes, string FWVer, string osVersions)
        {
            FileInfo = fileInfo;
            FileType = FileType.Proflash;

            minAscentVersion = AscVerMin;
            notes = Notes;
            dSPVersion = DSPVer;
            supportedOSVersions = osVersions;
            fwVersion = FWVer;

            OSVersion = null;

            vbXSNMin = null;
            vbXSNMax = null;
            vbXVersionMin = null;
            vbXVersionMax = null;
            Language = null;
            Message = null;
            Processor = null;
        }

        /// <summary>
        /// Image header, so dSPVersion and supportedOSVersions stay null.
        /// </summary>
        public ProflashFileHeaderInfo(FileInfo fileInfo, string AscVerMin, string FWVer, string osVersion, string Notes, string snMin, string snMax, string versionMin, string versionMax, string language, string processor, string message)
        {
            FileInfo = fileInfo;
            FileType = FileType.Image;

            minAscentVersion = AscVerMin;
            fwVersion = FWVer;
            notes = Notes;

            // IndexOf must be above 0, so "fw_OS1.7.img" yields "1.7" but a name starting with
            // "OS1.7" keeps a null OS version.
            if (osVersion == null && FileInfo.Name.IndexOf("OS1.7")>0)
                osVersion = "1.7";

            OSVersion = osVersion;

            vbXSNMin = snMin;
            vbXSNMax = snMax;
            vbXVersionMin = versionMin;
            vbXVersionMax = versionMax;

            Message = message;
            Processor = processor;
            Language = language;

            dSPVersion = null;
            supportedOSVersions = null;
        }

        public override string ToString()
        {
            return "ProflashFileHeaderInfo: " + FileType + " (FW=" + fwVersion + ") (" + notes + ")";
        }

        private bool isGood(Suitability x)
        {
            if (x == Suitability.Suitable || x == Suitability.Recommended)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A non-null argument of another type throws InvalidCastException at the cast. The ±100
        /// results matter to a sort only by their sign.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            ProflashFileHeaderInfo other = (ProflashFileHeaderInfo)obj;

            if (other == this)
                return 0;

            // Grade decides first, so a Suitable image precedes an Unsuitable proflash. Suitable
            // and Recommended are not told apart here.
            if (isGood(Suitability) != isGood(other.Suitability))
            {
                if (Suitability == Suitability.Suitable || Suitability == Suitability.Recommended)
                    return -100;
                else
                    return 100;
            }

            if (FileType != other.FileType)
            {
                if (FileType == FileType.Proflash)
                    return -100;
                else
                    return 100;
            }

            if (FileType == FileType.Proflash)
            {
                int r = 0;
                if (r == 0 && fwVersion != null && other.fwVersion != null)
                    r = ResourceHelper.VersionCompare(other.fwVersion, fwVersion);
                if (r == 0)
                    r = String.Compare(FileInfo.Name, other.FileInfo.Name, true);
                return r;
            }
            else
            {
                int r = 0;
                if (r == 0)
                {
                    // An image with an OS version sorts before one without one. Only when both
                    // have one are they compared, again in reversed order.
                    if (OSVersion != null && other.OSVersion != null)
                        r = ResourceHelper.VersionCompare(other.OSVersion, OSVersion);
                    else if (OSVersion != null)
                        r = -1;
                    else if (other.OSVersion != null)
                        r = 1;
                }
                if (r == 0 && fwVersion != null && other.fwVersion != null)
                    r = ResourceHelper.VersionCompare(other.fwVersion, fwVersion);
                // The case-insensitive file name is the last tiebreak, so differently named files
                // never compare equal.
                if (r == 0)
                    r = String.Compare(FileInfo.Name, other.FileInfo.Name, true);
                return r;
            }
        }
    }
}
