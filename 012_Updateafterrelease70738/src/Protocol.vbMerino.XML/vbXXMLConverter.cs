/*
 * Converts vbX XML data files between the versions held in a fixed rule table, and keeps a CRC
 * comment at the end of such files. It also holds a few small helpers: a self-deleting temp file,
 * a spooler port lister, an IP table byte helper and a COM wrapper around a DSP status response.
 * VBXXMLConvert checks the target and the file's own Version, and maps a 6.x source to the main
 * version. ConvertDocument then walks the table one neighbour at a time through Step, which reads
 * a static target set just before. Only after a complete chain does WriteDocument stamp the
 * Version element and the file get saved over itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Telveria.Transmit;
using Telveria.Capture;
using Telveria.Common.Language;
using Telveria.Global.IO;
using TelveriaCom.BurstModeComms;





using System.IO.Compression;


using Telveria.Common.Printing;
using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices.ComTypes;
//using Telveria.VBus; (declaring that namespace would hide the VBus class of 005 DeviceTasks: unused here)
using Telveria.Global;


using Protocol;
using Protocol.vbMerino.XML.V7;
using Protocol.vbMerino.XML.V6;
using Protocol.vbMerino.XML.V5;
using Protocol.vbMerino.XML.V4;
using Protocol.vbMerino.XML.V3;
using Protocol.vbMerino.XML.V2;
using Protocol.vbMerino.XML.V1;
using Protocol.vbMerino.XML.ERROR_XML;
using Telveria.Common.Defines;

using Protocol.Capture;
using System.Management;
using Telveria.Protocol.VBPC;
using Ionic.Zip;
using VBPC;
using USBIOCOMLib;
using Telveria.Common;
namespace Protocol.vbMerino.XML
{
    /// <summary>
    /// Static-only converter in which every convertible version is one entry of conversionRules. A
    /// version outside that table fails as target and as source, except a source starting with 6,
    /// which is taken as MainVersionSupport.
    /// </summary>
    public class vbXXMLConverter
    {
        public const string MainVersionSupport = "10.0.0"; //need to be fixed for every big upgrade 
        private const string HighestSupportVersion = "13.4.0";
        /// <summary>
        /// MaxVersionSupport always equals HighestSupportVersion; getAscentVersionSupport hands out
        /// one of the two public constants, or null.
        /// </summary>
        public const string MaxVersionSupport = HighestSupportVersion; //need to be fixed for every upgrade 

        private static Telveria.Common.Language.LocalResource localResource = new Telveria.Common.Language.LocalResource(NativeRuntime.Startup2.M99yRIp1IG(29750));

        public static string getAscentVersionSupport(string ascentVersion)
        {
            // Ascent from 7.0.738 on reads the newest vbX XML; older Ascent the main version
            if (string.IsNullOrEmpty(ascentVersion)) return null;
            // A non-negative VersionCompare result selects MaxVersionSupport, any other selects
            // MainVersionSupport.
            return Telveria.Common.IO.ResourceHelper.VersionCompare(ascentVersion, "7.0.738") >= 0 ? MaxVersionSupport : MainVersionSupport;
        }

        public static string xmlVersionInformation()
        {
            // the vbX XML versions that can be converted, oldest first
            List<string> names = new List<string>();
            // Names are joined in table order with a bare comma and no spaces, one entry per rule.
            foreach (ConversionModel.ConversionRule rule in conversionRules) names.Add(rule.Name);
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Converts xmlFileName in place and returns true, or returns false with a short English
        /// reason in errMessage and leaves the file unchanged. Versions are compared in normalized
        /// form, so 13.4 and 13.4.0 are the same. Exceptions from Load and Save, such as a missing
        /// file or malformed XML, are not caught and reach the caller.
        /// </summary>
        public static bool VBXXMLConvert(string fromVersion, string toVersion, string xmlFileName,
                                                                                    out string errMessage)
        {
            errMessage = "";
            bool success = false;
            // Checked first, so an unknown target fails before the file is read.
            CheckTargetVersion(toVersion, ref success);
            if (!success)
            {
                errMessage = FormatText("Unsupported target version", toVersion);
                return false;
            }

            XmlDocument xmlDoc = new XmlDocument();
            // The whole document is loaded here, and the version is then read a second time from
            // the file by a streaming reader.
            xmlDoc.Load(xmlFileName);
            string fileVersion = GetvbXXmlFileVersion(xmlFileName);
            // A file without a Version attribute skips this check and is taken to be fromVersion.
            // A file stamped 12.0 passes for fromVersion 12.0.0 but fails for 13.0.0.
            if (fileVersion != null && NormalizeVersion(fileVersion) != NormalizeVersion(fromVersion))
            {
                errMessage = FormatText("The file is version " + fileVersion + ", not", fromVersion);
                return false;
            }

            string versionPrefix = GetVersionPrefix(fromVersion);
            bool isMatched = GetRuleIndex(fromVersion) >= 0;
            string newVersion = NormalizeVersion(fromVersion);
            // For a 6.x source, newVersion becomes MainVersionSupport and the walk starts there,
            // so the 6.x number need not be in the table. The prefix is not normalized, so 06.1 is
            // not remapped.
            if (versionPrefix == "6")
                success = ConvertV6Document(xmlDoc, true, versionPrefix, ref newVersion);
            // When the prefix is not 6, success is still true from CheckTargetVersion. newVersion
            // is passed by value as the start of the walk and also by ref, which receives the
            // final version.
            success = success && ConvertDocument(xmlDoc, GetRuleIndex(newVersion) >= 0, versionPrefix, newVersion, NormalizeVersion(toVersion), Step, ref newVersion);
            if (!success)
            {
                errMessage = FormatText("Cannot convert " + fromVersion + " to", toVersion);
                return false;
            }
            // VersionConvertFrom records the normalized requested source, not the main version a
            // 6.x file was walked from.
            WriteDocument(xmlDoc, NormalizeVersion(fromVersion), newVersion);
            // Overwrites the source file; no copy of the old content is kept.
            xmlDoc.Save(xmlFileName);
            return true;
        }

        // one rule step from version towards target: the forward rule of version or the reverse one
        private static string target;
        /// <summary>
        /// Returns the name of the rule one index toward the static target, or null. It gives null
        /// when version is not a rule, when the needed handler is null (no reverse from the first
        /// rule, no forward from the last), or when the handler refuses. The handler's success flag
        /// is ignored; ConvertDocument stops by comparing names instead. A target outside the table
        /// has index -1, so every step goes backwards.
        /// </summary>
        private static string Step(string version)
        {
            int index = GetRuleIndex(version);
            if (index < 0) return null;
            string result = null;
            bool success = false;
            // Equal indices would pick the reverse handler, but ConvertDocument never calls Step
            // once version equals target.
            bool forward = GetRuleIndex(target) > index;
            ConversionHandlers.ConversionCallback handler = forward ? conversionRules[index].ForwardHandler : conversionRules[index].ReverseHandler;
            if (handler == null || !handler(version, ref result, ref success, target)) return null;
            return result;
        }

        // the rule of a version: to the next version or back to the one before
        private static bool Forward(int index, string version, ref string result, ref bool success, string target)
        {
            // version must be the rule at index itself, and the last index has no next rule;
            // either case returns false, which Step turns into null. success reports whether this
            // single step lands on the normalized target: from index 3 toward index 4 it is true,
            // toward index 6 it is false.
            if (GetRuleIndex(version) != index || index + 1 >= conversionRules.Length) return false;
            result = conversionRules[index + 1].Name;
            success = result == NormalizeVersion(target);
            return true;
        }

        private static bool Reverse(int index, string version, ref string result, ref bool success, string target)
        {
            // Mirror of Forward; index 0 has no earlier neighbour.
            if (GetRuleIndex(version) != index || index == 0) return false;
            result = conversionRules[index - 1].Name;
            success = result == NormalizeVersion(target);
            return true;
        }

        #region methodForConvert
        /// <summary>
        /// Ten rules in order. A rule's position here is its index, and Forward and Reverse only
        /// move between adjacent entries, so a new version goes in at its place with ForwardRuleN
        /// and ReverseRuleN bound to that same index. Names are matched against NormalizeVersion
        /// output, so a name not in major.minor.build form is never found.
        /// </summary>
        private static readonly ConversionModel.ConversionRule[] conversionRules = new ConversionModel.ConversionRule[] {
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29812), ForwardRule0, null),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29826), ForwardRule1, ReverseRule1),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29840), ForwardRule2, ReverseRule2),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29854), ForwardRule3, ReverseRule3),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29868), ForwardRule4, ReverseRule4),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29884), ForwardRule5, ReverseRule5),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29900), ForwardRule6, ReverseRule6),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29916), ForwardRule7, ReverseRule7),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29932), ForwardRule8, ReverseRule8),
            new ConversionModel.ConversionRule(NativeRuntime.Startup2.M99yRIp1IG(29948), null, ReverseRule9)
                                                            };
        #endregion

        #region methodAllowConversion
        /// <summary>
        /// Linear search of the normalized version over the rule names, giving -1 when none
        /// matches; 13.4 is looked up as 13.4.0.
        /// </summary>
        static int GetRuleIndex(string version)
        {
            string normal = NormalizeVersion(version);
            for (int i = 0; i < conversionRules.Length; i++)
                if (conversionRules[i].Name == normal) return i;
            return -1;
        }
        static string FormatText(string first, string second)
        {
            return first + " " + second;
        }
        static void CheckTargetVersion(string toVersion, ref bool success)
        {
            success = GetRuleIndex(toVersion) >= 0;
        }
        /// <summary>
        /// When /Data/Version is missing, a new Version element is put first under the root,
        /// whatever the root is named. Existing Version and VersionConvertFrom attributes are
        /// overwritten.
        /// </summary>
        static void WriteDocument(XmlDocument xmlDoc, string fromVersion, string toVersion)
        {
            XmlElement version = xmlDoc.SelectSingleNode("/Data/Version") as XmlElement;
            if (version == null)
            {
                version = xmlDoc.CreateElement("Version");
                xmlDoc.DocumentElement.PrependChild(version);
            }
            version.SetAttribute("Version", toVersion);
            version.SetAttribute("VersionConvertFrom", fromVersion);
        }
        #endregion

        #region methodVersionMatched
        static string NormalizeVersion(string version)
        {
            // major.minor.build (missing parts 0, further parts dropped)
            if (version == null) return null;
            string[] parts = version.Trim().Split('.');
            string[] normal = new string[3];
            for (int i = 0; i < 3; i++)
            {
                int value;
                normal[i] = i < parts.Length && int.TryParse(parts[i], out value) ? value.ToString() : "0";
            }
            return string.Join(".", normal);
        }
        static string GetVersionPrefix(string version)
        {
            if (version == null) return null;
            // Returns the text before the first dot, trimmed as a whole but not parsed: 6.2 gives
            // 6, 06.2 gives 06, and a version without dots is returned whole.
            return version.Trim().Split('.')[0];
        }
        #endregion

        #region methodCalls
        static bool ConvertV6Document(XmlDocument xmlDoc, bool isMatched, string versionPrefix, ref string newVersion)
        {
            // a version 6 (vb7 firmware 6) document is the main version's layout under an older number
            if (!isMatched || versionPrefix != "6") return false;
            newVersion = MainVersionSupport;
            return true;
        }
        static bool ConvertChannelTypes(XmlDocument xmlDoc, bool isMatched, string versionPrefix, string[] versions, ref string newVersion)
        {
            // steps through the given versions, each one a rule must reach from the one before
            if (!isMatched) return false;
            foreach (string version in versions)
            {
                if (GetRuleIndex(version) < 0) return false;
                newVersion = NormalizeVersion(version);
            }
            return true;
        }
        /// <summary>
        /// Sets the shared target first, because convertFn (Step) reads it rather than taking it as
        /// an argument. It then calls convertFn from fromVersion until it returns toVersion,
        /// collecting each name. From rule 2 to rule 5 the steps are rules 3, 4 and 5; from rule 5
        /// to rule 2 they are rules 4, 3 and 2. Each step moves one index closer, so the loop ends
        /// within the table length or fails on null. Equal versions give no steps and succeed.
        /// </summary>
        static bool ConvertDocument(XmlDocument xmlDoc, bool isMatched, string versionPrefix, string fromVersion, string toVersion, Telveria.Common.Defines.EventCallBackReturn<string, string> convertFn, ref string newVersion)
        {
            if (!isMatched) return false;
            target = toVersion;
            List<string> steps = new List<string>();
            string version = fromVersion;
            while (version != toVersion)
            {
                version = convertFn(version);
                if (version == null) return false;
                steps.Add(version);
            }
            // Rechecks every collected name against the table; newVersion is then set to toVersion
            // itself.
            if (!ConvertChannelTypes(xmlDoc, true, versionPrefix, steps.ToArray(), ref newVersion)) return false;
            newVersion = toVersion;
            return true;
        }
        #endregion

        #region conversionSteps
        /// <summary>
        /// Each ForwardRuleN binds Forward to index N so the table can hold it as a
        /// ConversionCallback; N must equal the entry's position.
        /// </summary>
        static bool ForwardRule0(string version, ref string result, ref bool success, string target)
        {
            return Forward(0, version, ref result, ref success, target);
        }
        static bool ForwardRule1(string version, ref string result, ref bool success, string target)
        {
            return Forward(1, version, ref result, ref success, target);
        }
        static bool ForwardRule2(string version, ref string result, ref bool success, string target)
        {
            return Forward(2, version, ref result, ref success, target);
        }
        static bool ForwardRule3(string version, ref string result, ref bool success, string target)
        {
            return Forward(3, version, ref result, ref success, target);
        }
        static bool ForwardRule4(string version, ref string result, ref bool success, string target)
        {
            return Forward(4, version, ref result, ref success, target);
        }
        static bool ForwardRule5(string version, ref string result, ref bool success, string target)
        {
            return Forward(5, version, ref result, ref success, target);
        }
        static bool ForwardRule6(string version, ref string result, ref bool success, string target)
        {
            return Forward(6, version, ref result, ref success, target);
        }
        static bool ForwardRule7(string version, ref string result, ref bool success, string target)
        {
            return Forward(7, version, ref result, ref success, target);
        }
        static bool ForwardRule8(string version, ref string result, ref bool success, string target)
        {
            return Forward(8, version, ref result, ref success, target);
        }
        /// <summary>
        /// Reverse numbering starts at 1 because the first entry has no reverse handler, just as no
        /// ForwardRule9 exists for the last entry.
        /// </summary>
        static bool ReverseRule1(string version, ref string result, ref bool success, string target)
        {
            return Reverse(1, version, ref result, ref success, target);
        }
        static bool ReverseRule2(string version, ref string result, ref bool success, string target)
        {
            return Reverse(2, version, ref result, ref success, target);
        }
        static bool ReverseRule3(string version, ref string result, ref bool success, string target)
        {
            return Reverse(3, version, ref result, ref success, target);
        }
        static bool ReverseRule4(string version, ref string result, ref bool success, string target)
        {
            return Reverse(4, version, ref result, ref success, target);
        }
        static bool ReverseRule5(string version, ref string result, ref bool success, string target)
        {
            return Reverse(5, version, ref result, ref success, target);
        }
        static bool ReverseRule6(string version, ref string result, ref bool success, string target)
        {
            return Reverse(6, version, ref result, ref success, target);
        }
        static bool ReverseRule7(string version, ref string result, ref bool success, string target)
        {
            return Reverse(7, version, ref result, ref success, target);
        }
        static bool ReverseRule8(string version, ref string result, ref bool success, string target)
        {
            return Reverse(8, version, ref result, ref success, target);
        }
        static bool ReverseRule9(string version, ref string result, ref bool success, string target)
        {
            return Reverse(9, version, ref result, ref success, target);
        }
        #endregion

        #region file_version
        public static string GetvbXXmlFileVersion(string xmlFileName) // For determining what versions of XML files are. 
        {
            using (FileStream fs = File.OpenRead(xmlFileName)) return GetvbXXmlFileVersion(fs);
        }

        /// <summary>
        /// Loads the whole file. Returns null when /Data/Version is missing or lacks
        /// GeneratedByPBDConverter, otherwise that attribute's text, which may be empty.
        /// </summary>
        public static string GetXmlGeneratedBy(string xmlFileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlFileName);
            XmlElement version = xmlDoc.SelectSingleNode("/Data/Version") as XmlElement;
            return version == null || !version.HasAttribute("GeneratedByPBDConverter") ? null : version.GetAttribute("GeneratedByPBDConverter");
        }

        public static string GetvbXXmlFileVersion(Stream xmlFileName) // For determining what versions of XML files are. 
        {
            // the Version attribute of /Data/Version, read without loading the whole file
            using (XmlReader reader = XmlReader.Create(xmlFileName))
            {
                while (reader.Read())
                {
                    // Depth 1 means a direct child of the root, whatever the root's name. The
                    // first such Version element wins, and a missing attribute gives null. Reading
                    // stops there, so the rest of the file is neither parsed nor checked.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Version" && reader.Depth == 1)
                        return reader.GetAttribute("Version");
                }
            }
            return null;
        }

        public static string GetvbXXmlVersionHeader(string xmlFileName) // For determining what versions of header of XML is.
        {
            using (FileStream fs = File.OpenRead(xmlFileName)) return GetvbXXmlVersionHeader(fs);
        }

        public static string GetvbXXmlVersionHeader(Stream xmlFileName) // For determining what versions of header of XML is. 
        {
            // the version of the XML declaration
            using (XmlReader reader = XmlReader.Create(xmlFileName))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.XmlDeclaration) return reader.GetAttribute("version");
                    // A declaration can only come before the first element, so reading stops
                    // there. A file without a declaration returns null, not 1.0.
                    if (reader.NodeType == XmlNodeType.Element) break;
                }
            }
            return null;
        }
        #endregion

        #region xmlVersionHackFix
        public static void MS_SelectSingleNode_Bug_HackFix()
        {
            // the first SelectSingleNode of a process builds the XPath machinery: done once on a small document
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<Data><Version/></Data>");
            xmlDoc.SelectSingleNode("/Data/Version");
        }
        #endregion
    }

    #region class vb7XmlValidator
    /// <summary>
    /// Adds validation and CRC handling to the converter's static members; every member here is
    /// static as well.
    /// </summary>
    public class vb7XmlValidator : vbXXMLConverter
    {
        #region Public Function IsValid(string xmlFileName, out string xmlFileProblem)

        /// <summary>
        /// Validates with showMessageBox true, so a failing file also raises a message box, then
        /// copies out the per-thread problem text; xmlFileProblem is empty when the file is valid.
        /// A missing or locked file throws from File.OpenRead instead of returning false.
        /// </summary>
        public static bool IsValid(string xmlFileName, out string xmlFileProblem)
        {
            xmlFileProblem = "";
            using (FileStream fs = File.OpenRead(xmlFileName))
            {
                bool valid = CheckStream(fs, true, false);
                xmlFileProblem = lastProblem ?? "";
                return valid;
            }
        }

        #endregion

        #region Private Function CheckStream(Stream stream, bool showMessageBox, bool isHistory)

        /// <summary>
        /// Per thread, so the text IsValid reads right after CheckStream is the one CheckStream set
        /// on the same thread; null means no problem.
        /// </summary>
        [ThreadStatic]
        private static string lastProblem;

        /// <summary>
        /// Copies the stream from its current position into memory once, so the parse and the CRC
        /// check each get a fresh MemoryStream over the same bytes. Tests run in order and the
        /// first failure wins; isHistory skips only the Version test, and a file without a CRC
        /// comment passes the CRC test. Only XmlException becomes a problem; other exceptions
        /// propagate and leave lastProblem as it was.
        /// </summary>
        private static bool CheckStream(Stream stream, bool showMessageBox, bool isHistory)
        {
            // a vbX XML file: well formed, a Data root with a Version, and a CRC that matches if it has one
            string problem = null;
            byte[] data;
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                data = copy.ToArray();
            }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(new MemoryStream(data));
                // The CRC comment follows the root element, and XML allows a comment there, so a
                // file carrying one still loads.
                if (xmlDoc.DocumentElement.Name != "Data") problem = "The root element is not Data";
                else if (!isHistory && xmlDoc.SelectSingleNode("/Data/Version") == null) problem = "The file has no version";
                else if (FindCRC(data) >= 0 && !XMLFileCRCCheck(new MemoryStream(data))) problem = "The CRC does not match the content";
            }
            catch (XmlException err)
            {
                problem = err.Message;
            }
            lastProblem = problem;
            // showMessageBox false only suppresses the box; lastProblem is set either way.
            if (problem != null && showMessageBox) MessageBox.Show(problem, "vbX XML");
            return problem == null;
        }

        #endregion

        #region CRC
        // the CRC is the file's last line: <!--CRC:XXXXXXXX--> over the bytes before it
        private const string CRCStart = "<!--CRC:";

        /// <summary>
        /// Reads the last 64 bytes as ASCII, finds the last marker and turns its position into an
        /// absolute offset. For 1000 bytes with the marker at tail index 44, the result is 936 + 44
        /// = 980. Shorter data is searched whole, and a marker more than 64 bytes from the end
        /// gives -1.
        /// </summary>
        private static int FindCRC(byte[] data)
        {
            string tail = System.Text.Encoding.ASCII.GetString(data, Math.Max(0, data.Length - 64), Math.Min(64, data.Length));
            int pos = tail.LastIndexOf(CRCStart);
            return pos < 0 ? -1 : Math.Max(0, data.Length - 64) + pos;
        }

        /// <summary>
        /// CRC32 over the first length bytes, as eight upper-case hex digits; this is the exact
        /// text AddCRCToFile writes and XMLFileCRCCheck compares against.
        /// </summary>
        private static string ComputeCRC(byte[] data, int length)
        {
            Telveria.Common.CRC.CRC32 crc = new Telveria.Common.CRC.CRC32();
            crc.Add(data, 0, length);
            return crc.CRC.ToString("X8");
        }

        /// <summary>
        /// Rewinds first, so the whole stream is read whatever its position; the stream must be
        /// seekable.
        /// </summary>
        private static byte[] ReadAll(Stream dataFile)
        {
            dataFile.Position = 0;
            using (MemoryStream copy = new MemoryStream())
            {
                dataFile.CopyTo(copy);
                return copy.ToArray();
            }
        }

        /// <summary>
        /// Truncates and rewrites from the start, so the stream must be seekable and writable.
        /// </summary>
        private static void WriteAll(Stream dataFile, byte[] data)
        {
            dataFile.Position = 0;
            dataFile.SetLength(0);
            dataFile.Write(data, 0, data.Length);
            dataFile.Flush();
        }
        /// <summary>
        /// Keeps only the bytes before the marker, dropping the marker and anything after it.
        /// Returns false, with the file unchanged, when there is no marker.
        /// </summary>
        public static bool StripCRCFromFile(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            int pos = FindCRC(data);
            if (pos < 0) return false;
            byte[] content = new byte[pos];
            Array.Copy(data, content, pos);
            File.WriteAllBytes(fileName, content);
            return true;
        }

        /// <summary>
        /// Returns false when a marker is already present, so CRCs never stack; UpdateCRCToFile
        /// replaces one instead. The CRC covers every byte in the stream, and the comment is
        /// appended directly without a line break, so the bytes before the marker are exactly the
        /// bytes hashed.
        /// </summary>
        public static bool AddCRCToFile(Stream dataFile)
        {
            byte[] data = ReadAll(dataFile);
            if (FindCRC(data) >= 0) return false;
            byte[] crc = System.Text.Encoding.ASCII.GetBytes(CRCStart + ComputeCRC(data, data.Length) + "-->");
            dataFile.Seek(0, SeekOrigin.End);
            dataFile.Write(crc, 0, crc.Length);
            dataFile.Flush();
            return true;
        }

        public static bool AddCRCToFile(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite)) return AddCRCToFile(fs);
        }

        /// <summary>
        /// Truncating first is needed because AddCRCToFile refuses a stream that still holds a
        /// marker; the result is AddCRCToFile's.
        /// </summary>
        public static bool UpdateCRCToFile(Stream dataFile)
        {
            byte[] data = ReadAll(dataFile);
            int pos = FindCRC(data);
            if (pos >= 0)
            {
                byte[] content = new byte[pos];
                Array.Copy(data, content, pos);
                WriteAll(dataFile, content);
            }
            return AddCRCToFile(dataFile);
        }

        public static bool UpdateCRCToFile(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite)) return UpdateCRCToFile(fs);
        }

        /// <summary>
        /// Returns false when there is no marker. Otherwise the eight characters after the marker
        /// are compared, case-sensitively, with the CRC of the bytes before it. A marker at 980
        /// hashes bytes 0 to 979 and reads the stored value from 988 to 995; fewer than eight bytes
        /// after the marker make GetString throw.
        /// </summary>
        public static bool XMLFileCRCCheck(Stream dataFile)
        {
            byte[] data = ReadAll(dataFile);
            int pos = FindCRC(data);
            if (pos < 0) return false;
            string stored = System.Text.Encoding.ASCII.GetString(data, pos + CRCStart.Length, 8);
            return stored == ComputeCRC(data, pos);
        }

        public static bool XMLFileCRCCheck(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName)) return XMLFileCRCCheck(fs);
        }
        #endregion

    }
    #endregion

}

namespace ConversionModel
{
    /// <summary>
    /// One entry of the converter's table: a version name and the callbacks that step to the next
    /// or the previous entry; a null callback means no step in that direction.
    /// </summary>
    struct ConversionRule
    {
        public string Name;
        public ConversionHandlers.ConversionCallback ForwardHandler;
        public ConversionHandlers.ConversionCallback ReverseHandler;

        public ConversionRule(string name, ConversionHandlers.ConversionCallback forwardHandler, ConversionHandlers.ConversionCallback reverseHandler)
            : this()
        {
            Name = name;
            ForwardHandler = forwardHandler;
            ReverseHandler = reverseHandler;
        }
    }
}

namespace NetworkInterop
{
    /// <summary>
    /// Interop declarations for the Windows IP Helper ARP table. MibIpNetRow is laid out
    /// sequentially like one row that GetIpNetTable fills, with the physical address as a fixed
    /// array of PhysAddrSize bytes, of which PhysAddrLen are used.
    /// </summary>
    static class IpNetTableNative
    {
        private const int PhysAddrSize = 8;
        /// <summary>
        /// The Win32 error GetIpNetTable returns when pdwSize is too small, with pdwSize then set
        /// to the size needed.
        /// </summary>
        private const int ErrorInsufficientBuffer = 122;
        [DllImport("IpHlpApi.dll", EntryPoint = "GetIpNetTable")]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern int GetIpNetTable(IntPtr pIpNetTable, [MarshalAs(UnmanagedType.U4)] ref int pdwSize, bool bOrder);
        [StructLayout(LayoutKind.Sequential)]
        private struct MibIpNetRow
        {
            [MarshalAs(UnmanagedType.U4)]
            public int Index;
            [MarshalAs(UnmanagedType.U4)]
            public int PhysAddrLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PhysAddrSize)]
            public byte[] PhysAddr;
            [MarshalAs(UnmanagedType.U4)]
            public int Addr;
            [MarshalAs(UnmanagedType.U4)]
            public int Type;
        }
        public static byte[] TransformBytes(byte[] bytes)
        {
            // an address of the table (host order) as the bytes of an IP address (network order)
            byte[] result = (byte[])bytes.Clone();
            // Works on a copy, so the caller's array is unchanged; on a little-endian host 01 02
            // 03 04 becomes 04 03 02 01, and on a big-endian host the bytes are returned as they
            // are.
            if (BitConverter.IsLittleEndian) Array.Reverse(result);
            return result;
        }
    }
}
namespace Telveria.Global.IO
{
    /// <summary>
    /// A file in the shared temp folder, opened exclusively and deleted by the OS when its stream
    /// closes, unless DoNotClear keeps it. Setup must run before the first instance is created,
    /// since the constructor combines the name with tempFolder.
    /// </summary>
    public class TempFile : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Shared by all instances and null until Setup runs.
        /// </summary>
        private static string tempFolder;

        private readonly string fileName;

        private FileStream fileStream;


        private bool doNotClear;

        #endregion

        #region Constructor

        private TempFile()
        {
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            return "TempFile: " + fileName;
        }

        /// <summary>
        /// CreateDirectory does nothing for an existing folder, so Setup may be called again; the
        /// last path wins.
        /// </summary>
        public static void Setup(string path)
        {
            tempFolder = path;
            Directory.CreateDirectory(tempFolder);
        }

        /// <summary>
        /// A name already ending in .tmp in any case keeps its ending, so data becomes data.tmp and
        /// DATA.TMP stays as it is. An existing file of that name is deleted first because
        /// CreateNew fails on it. FileShare.None, a 1 MiB buffer and DeleteOnClose mean no one else
        /// can open the file and it vanishes when the stream closes.
        /// </summary>
        public TempFile(string name, int roughSize)
        {
            if (!name.ToLower().EndsWith(".tmp"))
                name += ".tmp";

            fileName = Path.Combine(tempFolder, name);

            if (new FileInfo(fileName).Exists)
                new FileInfo(fileName).Delete();

            fileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None, 1048576, FileOptions.RandomAccess | FileOptions.DeleteOnClose);
        }
        void IDisposable.Dispose()
        {
            Close();
        }

        public static void CleanTempFolder()
        {
            // the temp files left by an earlier run (kept with DoNotClear)
            if (tempFolder == null || !Directory.Exists(tempFolder)) return;
            foreach (string file in Directory.GetFiles(tempFolder, "*.tmp"))
            {
                try
                {
                    System.IO.File.Delete(file);
                }
                catch (IOException)
                {
                }
            }
        }

        #endregion

        #region Public Properties

        // DoNotClear: the file stays after Close (copied aside, as the stream deletes itself on close)
        public bool DoNotClear
        {
            get { return doNotClear; }
            set { doNotClear = value; }
        }

        public string Filename
        {
            get { return fileName; }
        }

        public FileStream File
        {
            get { return fileStream; }
        }

        /// <summary>
        /// A second call returns at once, since fileStream is then null. With DoNotClear, the
        /// contents are copied to the name plus .kept before closing, because closing deletes the
        /// file. The copy is moved back only after Close, once the delete has freed the name; a
        /// leftover .kept file is overwritten.
        /// </summary>
        public void Close()
        {
            if (fileStream == null) return;
            if (doNotClear)
            {
                fileStream.Flush();
                fileStream.Position = 0;
                using (FileStream keep = new FileStream(fileName + ".kept", FileMode.Create)) fileStream.CopyTo(keep);
            }
            fileStream.Close();
            fileStream = null;
            if (doNotClear) System.IO.File.Move(fileName + ".kept", fileName);
        }

        #endregion
    }
}
namespace Telveria.Printer
{
    /// <summary>
    /// Plain data holder; the constructor does not set PrinterName, which stays null until
    /// assigned.
    /// </summary>
    public class PrintPortInfo
    {
        public string PrinterName;
        public string IPAddress;
        public int Port;
        public string PortName;
        public string QueueName;

        public PrintPortInfo(string ipAddress, int port, string portName, string queueName)
        {
            IPAddress = ipAddress;
            Port = port;
            PortName = portName;
            QueueName = queueName;
        }
    }
    public class PrinterSystemCalls
    {
        #region Interop

        /// <summary>
        /// Laid out like the Win32 PORT_INFO_1 record: a single pointer to the port name, with
        /// CharSet.Auto selecting the Unicode API on NT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct PortInfoNative
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Name;
        }
        [DllImport("winspool.drv", EntryPoint = "EnumPorts", CharSet = CharSet.Auto)]
        private static extern bool EnumPorts(string pName, int Level, IntPtr pPorts, int cbBuf, out int pcbNeeded, out int pcReturn);
        #endregion

        #region Public Methods

        /// <summary>
        /// Two-call pattern: the first EnumPorts, with no buffer, only reports the bytes needed,
        /// and its false result is expected. The second call fills the buffer with the PORT_INFO_1
        /// records followed by their strings. Records are read at a stride of the struct size, and
        /// PtrToStructure copies each name into a managed string before finally frees the buffer. A
        /// failing second call yields an empty list, and only PortName is filled.
        /// </summary>
        public static List<PrintPortInfo> GetPortList()
        {
            // the ports of the Windows print spooler (none where there is no spooler)
            List<PrintPortInfo> list = new List<PrintPortInfo>();
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return list;
            int needed, returned;
            EnumPorts(null, 1, IntPtr.Zero, 0, out needed, out returned);
            IntPtr buffer = Marshal.AllocHGlobal(needed);
            try
            {
                if (!EnumPorts(null, 1, buffer, needed, out needed, out returned)) return list;
                int size = Marshal.SizeOf(typeof(PortInfoNative));
                for (int i = 0; i < returned; i++)
                {
                    PortInfoNative port = (PortInfoNative)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(PortInfoNative));
                    list.Add(new PrintPortInfo(null, 0, port.Name, null));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return list;
        }

        #endregion
    }
}
namespace Telveria.Protocol.ComIF
{
    /// <summary>
    /// COM-visible wrapper that exposes one VBPCVBUSDSPStatusResponse through
    /// _VBPCVBUSDSPStatusResponse; with ClassInterfaceType.None, COM clients see only that
    /// interface. setup must be called first, since every other method reads the wrapped response
    /// and throws NullReferenceException without it.
    /// </summary>
    [ComVisible(true)]
    [Guid("6DB66AC7-9E98-46e7-BE46-DACD88A3FAA9")]
    [ProgId("PortableComms.VBPCVBUSDSPStatusResponseIF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VBPCVBUSDSPStatusResponseIF : _VBPCVBUSDSPStatusResponse
    {
        #region Data

        private Telveria.Protocol.VBPC.VBPCVBUSDSPStatusResponse response;

        #endregion

        #region _VBPCVBUSDSPStatusResponse Members

        /// <summary>
        /// Replaces any response wrapped before; later calls read the new one.
        /// </summary>
        public void setup(Telveria.Protocol.VBPC.VBPCVBUSDSPStatusResponse xdevice)
        {
            response = xdevice;
        }

        public bool DSPSettledReady()
        {
            return response.DSPSettledReady;
        }

        public bool DSPMeasurementReady()
        {
            return response.DSPMeasurementReady;
        }

        public bool DSPAverageReady()
        {
            return response.DSPAverageReady;
        }

        public Telveria.Protocol.VBPC.VBPCDSPStatus VBUSStatus()
        {
            return response.VBUSStatus;
        }

        #endregion
    }
}
