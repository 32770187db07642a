/*
 * Defines an abstract base for protocol messages that write themselves to an XML-like text stream
 * and rebuild themselves from one, plus a login message built on it. Static helpers find the
 * message classes by reflection over vbServerTypeAttribute, cache them in two parallel lists, and
 * use them to pick a class for a type ID and format and to look up license and permission flags.
 * Subclasses expose their data through getFields, getField and setField, and the first character
 * of each field name picks the wire form: '>' is a stream, '|' is a list of file paths, '#' is
 * nested child entities, and anything else is escaped text. BuildPacket walks those fields and
 * writes a <data> block. DecodePacket reads a socket into a temporary stream, parses it with
 * MyXML, and routes elements back through setField, recursing into child entities. preBuildPacket
 * can cache a built stream that the next BuildPacket hands over, and Dispose deletes files named
 * by '|' fields unless NoStreamClear is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Telveria.Common.XML;
using Telveria.Common.IO;
using Telveria.Common.Data;
using Telveria.Protocol.vbServer.IF;

namespace Telveria.Protocol.vbServer
{
// ############################################################################ 
// vbServerEntity 
// ############################################################################ 
    public abstract class vbServerEntity : IDisposable
    {

        /// <summary>
        /// Set by getEntity to the format the caller asked for, even when the chosen class was
        /// registered under a different format.
        /// </summary>
        public vbServerFormat CurrentFormat { get; set; }

        /// <summary>
        /// Subclasses pass fixed values here; for example vbServerLogin passes Login and false.
        /// </summary>
        protected vbServerEntity(vbServerType enty, bool largexml)
        {
            _ID = enty;
            _largexml = largexml;
        }

        /// <summary>
        /// Read back through ID; Test and getEntity compare it against the attribute that
        /// registered the class.
        /// </summary>
        protected vbServerType _ID;
        protected bool _largexml;
        private const bool encodedStream = false;

#region static
        /// <summary>
        /// Parallel caches filled together by LocateAttribute: tlist[i] is the class that carries
        /// attribute alist[i]. Both stay null until the first static helper or property below needs
        /// them, and every helper loads them the same way.
        /// </summary>
        private static List<Type> tlist = null;
        private static List<vbServerTypeAttribute> alist = null;

        /// <summary>
        /// Self-check over every registered class: it creates each one, then reports each ID that
        /// differs from its attribute, each type-and-format pair claimed twice, and each
        /// constructor exception. Each report line reads "0xNN Name - message" followed by CRLF; a
        /// type whose numeric value is 10 prints as "0x0A". An empty result means every class
        /// passed.
        /// </summary>
        public static string Test()
        {
            StringBuilder sb = new StringBuilder();
            // Keyed by the string "type-format". The first class to claim a pair is kept and later
            // claimants are reported.
            Hashtable hash = new Hashtable();
            if (tlist == null)
            {
                ReflectionHelper.LocateAttribute<vbServerTypeAttribute>(ref tlist, ref alist);
            }

            vbServerEntity entity = null;
            int i, ec = tlist.Count;

            for (i = 0; i < ec; i++)
            {
                try
                {
                    // Needs a public parameterless constructor; a class without one throws here
                    // and is reported by the catch below.
                    entity = (vbServerEntity)Activator.CreateInstance(tlist[i]);
                    if (entity.ID != alist[i].vbServerType)
                    {
                        sb.Append("0x" + ((int)alist[i].vbServerType).ToString("X2") + " ");
                        sb.Append(((vbServerType)alist[i].vbServerType) + " - ");
                        sb.Append("Unexpected ID - '" + entity.ID + "'");
                        sb.Append("\r\n");
                    }
                    string test = alist[i].vbServerType + "-" + alist[i].Format;
                    if( hash.ContainsKey( test ) )
                    {
                        sb.Append("0x" + ((int)alist[i].vbServerType).ToString("X2") + " ");
                        sb.Append(((vbServerType)alist[i].vbServerType) + " - ");
                        sb.Append("ID Already Exists??  (" + tlist[i].Name + ")");
                        sb.Append("\r\n");
                    }
                    else
                    {
                        hash.Add(test, tlist[i]);
                    }
                }
                catch (Exception e)
                {
                    sb.Append("0x" + ((int)alist[i].vbServerType).ToString("X2") + " ");
                    sb.Append(((vbServerType)alist[i].vbServerType) + " - ");
                    sb.Append("Expection:" + e.Message);
                    sb.Append("\r\n");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Scans all registrations. pos records the latest class whose type matches, and the loop
        /// stops early only on an exact format match. Example: class A registered for (T, X) and B
        /// for (T, Y), in that order; asking for (T, Z) selects B, the last match, while asking for
        /// (T, X) stops at A. With no match the entity stays null. A constructor exception returns
        /// null at once, before the bit test below.
        /// </summary>
        public static vbServerEntity getEntity(vbServerType val, vbServerFormat currentFormat )
        {
            if (tlist == null)
            {
                ReflectionHelper.LocateAttribute<vbServerTypeAttribute>(ref tlist, ref alist);
            }

            vbServerEntity entity = null;
            int i, ec = tlist.Count;
            int pos = -1;

            for (i = 0; i < ec; i++)
            {
                if (alist[i].vbServerType == val)
                {
                    pos = i;
                    // An exact format match wins. Without one, the last type match found is kept
                    // as the fallback.
                    if( alist[i].Format == currentFormat )
                        break;
                }
            }

            if (pos >= 0)
            {
                try
                {
                    entity = (vbServerEntity)Activator.CreateInstance(tlist[pos]);
                    entity.CurrentFormat = currentFormat;
                }
                catch
                {
                    return null;
                }
            }

            // When bit 0x80 is set in the value, the result is replaced by vbServerErrorResponse,
            // whether or not a registered class was found.
            if ((((short)val) & 0x80) == 0x80)
            {
                entity = new vbServerErrorResponse(val);
            }

            return entity;
        }

        /// <summary>
        /// Uses the first registration whose type equals the entity's ID and ignores format. Types
        /// with no registration default to true.
        /// </summary>
        public static bool ValidLicenseKeyRequired(vbServerEntity entity)
        {
            if (tlist == null)
            {
                ReflectionHelper.LocateAttribute<vbServerTypeAttribute>(ref tlist, ref alist);
            }
            vbServerType entyID = entity.ID;
            int i, ec = tlist.Count;
            for (i = 0; i < ec; i++)
            {
                if (alist[i].vbServerType == entyID)
                {
                    return alist[i].ValidLicenseKeyRequired;
                }
            }

            return true;
        }

        /// <summary>
        /// Like ValidLicenseKeyRequired, the first registration with a matching type decides.
        /// Unknown types return false, so permission is refused rather than granted.
        /// </summary>
        public static bool CheckPermission(vbServerType val, vbServerPermissions permission)
        {
            if (tlist == null)
            {
                ReflectionHelper.LocateAttribute<vbServerTypeAttribute>(ref tlist, ref alist);
            }

            // Clears bit 0x100 before the lookup, so a value with that bit shares the entry of the
            // value without it; for example 0x105 is checked as 0x005.
            val &= (vbServerType)(~0x100);

            int i, ec = tlist.Count;
            for (i = 0; i < ec; i++)
            {
                if (alist[i].vbServerType == val)
                {
                    return alist[i].CheckPermission(permission);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the cached list object itself, so any change a caller makes to it changes what
        /// the static helpers search.
        /// </summary>
        public static List< Type > EntryListType
        {
            get
            {
                if (tlist == null)
                {
                    // Called only for its side effect of loading the caches; the returned entity
                    // is discarded.
                    getEntity(vbServerType.NONE, vbServerFormat.None);
                }
                return tlist;
            }
        }

        /// <summary>
        /// Unlike EntryListType, this returns a new list, although the attribute objects inside it
        /// are the shared ones.
        /// </summary>
        public static List<vbServerTypeAttribute> EntryListTypeAttribute
        {
            get
            {
                if (alist == null)
                {
                    getEntity(vbServerType.NONE, vbServerFormat.None);
                }
                List<vbServerTypeAttribute> retList = new List<vbServerTypeAttribute>();
                retList.AddRange(alist);
                return retList;
            }
        }
#endregion

#region IDisposable Members

        /// <summary>
        /// Shared zero-length result for the base getFields, so an entity with no fields builds an
        /// empty &lt;data&gt; block.
        /// </summary>
        private static string[] EmptyFields = new string[0];
        /// <summary>
        /// Closes and drops any stream cached by preBuildPacket first. Then, unless NoStreamClear
        /// is set, it deletes every path returned by each '|' field. Failures to close or delete
        /// are swallowed, so Dispose does not throw for these steps.
        /// </summary>
        public virtual void Dispose()
        {
            if (preStream != null)
            {
                try { preStream.Close(); }
                catch { }
                preStream = null;
            }
            if (!_NoStreamClear)
            {
                string[] fields = getFields();
                string[] temp;
                int i, j;
                int len = fields.Length;
                for (i = 0; i < len; i++)
                {
                    // Reads the first character of each field name, so field names must not be
                    // empty.
                    if (fields[i][0] == '|')
                    {
                        temp = getField(fields[i].Substring(1));
                        if (temp != null)
                        {
                            for (j = 0; j < temp.Length; j++)
                            {
                                try { File.Delete(temp[j]); }
                                catch { }
                            }
                        }
                    }
                }
            }
        }

#endregion

        /// <summary>
        /// The ID of this entity.
        /// </summary>
        public vbServerType ID
        {
            // Fixed at construction and used by the static lookups to find this class's
            // attributes.
            get { return _ID; }
        }
        /// <summary>
        /// Set to true when data 
        /// is encoded in XML format.
        /// </summary>
        public bool LargeXML
        {
            get { return _largexml; }
        }

        /// <summary>
        /// Carried on the entity only; BuildPacket and DecodePacket neither write nor read it.
        /// </summary>
        private byte _TransID;
        /// <summary>
        /// TransID to identify the
        /// response.
        /// </summary>
        public byte TransID
        {
            get { return _TransID; }
            set { _TransID = value; }
        }

        /// <summary>
        /// Checked only by Dispose; when true, files named by '|' fields survive disposal.
        /// </summary>
        private bool _NoStreamClear;
        /// <summary>
        /// Set to true when you don't
        /// want this entity to clear
        /// temp files when it is destroyed.
        /// (used when you are popping off
        /// the messages to release them to the
        /// XML interpreter.)
        /// </summary>
        public bool NoStreamClear
        {
            get { return _NoStreamClear; }
            set { _NoStreamClear = value; }
        }

        /// <summary>
        /// Get list of fields that
        /// class has available.
        /// </summary>
        internal virtual string[] getFields()
        {
            return EmptyFields;
        }

        /// <summary>
        /// Returns one value per repetition of the field, and each value becomes its own element. A
        /// null array writes nothing.
        /// </summary>
        internal virtual string[] getField(string label)
        {
            return null;
        }

        /// <summary>
        /// Returns true when the label was accepted. The decoder uses a false result to fall back
        /// to the other overload when a binary part arrives.
        /// </summary>
        internal virtual bool setField(string label, string value)
        {
            return false;
        }

        /// <summary>
        /// Used for '&gt;' fields. BuildPacket seeks the returned stream to the start and closes it
        /// after writing, so each call must supply a stream the caller may close.
        /// </summary>
        internal virtual SlipStream getStreamField(string label)
        {
            return null;
        }

        /// <summary>
        /// Receives a binary part as a live stream. If this returns false, the decoder retries with
        /// the part's file name.
        /// </summary>
        internal virtual bool setField(string label, SlipStream value)
        {
            return false;
        }

        /// <summary>
        /// Called before each run of getFieldMulti calls for a '#' field, so a subclass can restart
        /// its enumeration of children.
        /// </summary>
        internal virtual void getFieldMultiStart()
        {
        }

        /// <summary>
        /// Returns the next child for the named '#' field on each call, and null when none are
        /// left. Callers in this file always pass null for pvalue.
        /// </summary>
        internal virtual vbServerEntity getFieldMulti(string parent, string pvalue)
        {
            return null;
        }

        /// <summary>
        /// Called while decoding, when a nested element opens under a container element. It must
        /// create and attach a child for that name; a null result makes the decoder throw.
        /// </summary>
        internal virtual vbServerEntity createFieldMulti(string parent)
        {
            return null;
        }

        /// <summary>
        /// Holds a finished packet from preBuildPacket until BuildPacket or Dispose takes it.
        /// </summary>
        private SlipStream preStream;
        /// <summary>
        /// Builds the packet early into its own SlipStream. On success the stream is kept for the
        /// next BuildPacket call; on failure it is closed and the build is redone later.
        /// </summary>
        public bool preBuildPacket(vbServerVBIF CallBack)
        {
            SlipStream outstream = new SlipStream("vbserver-xml-preBuildCmd");
            bool ret = BuildPacket( ref outstream, CallBack );
            if (!ret)
                outstream.Close();
            else
                preStream = outstream;
            return ret;
        }

        /// <summary>
        /// Builds this packet into an XML output stream.
        /// </summary>
        public bool BuildPacket(ref SlipStream stream, vbServerVBIF CallBack)
        {
            // Hands over the cached packet: the caller's empty stream is closed and replaced
            // through ref. preStream is cleared, so only the first call after preBuildPacket gets
            // the cached copy.
            if (preStream != null)
            {
                stream.Close();
                stream = preStream;
                preStream = null;
                return true;
            }
            string[] fields = getFields();
            byte[] data;
            string[] tmpstr;
            Stream binstr;
            string tempval;
            int i, len;
            int alen = fields.Length;

            // The progress total is fields.Length - 1. Updates report the index of each field, and
            // a final update reports alen.
            if( CallBack != null )
                CallBack.CallCmd("Building Packet: " + ID, fields.Length - 1);

            // Example output for a text field Username holding "a<b": a tab, then
            // <Username>a&lt;b</Username>, then CRLF, all inside <data> and </data>.
            stream.Write("<data>\r\n");
            for (i = 0; i < alen; i++)
            {
                if (CallBack != null)
                    CallBack.CallCmdUpdate(i);

                switch (fields[i][0])
                {
                    // Stream fields are written unescaped as a length-prefixed block between their
                    // tags. A null stream writes no element at all.
                    case '>':
                        tempval = fields[i].Substring(1);
                        binstr = getStreamField(tempval);
                        if (binstr != null)
                        {
                            binstr.Seek(0, SeekOrigin.Begin);

                            data = System.Text.Encoding.UTF8.GetBytes("\t<" + tempval + ">");
                            stream.Write(data, 0, data.Length);

                            xmlEncodeStreamNoXMLEncoding(stream, binstr, CallBack);
                            stream.Write("</" + tempval + ">\r\n");
                            binstr.Close();
                        }
                        // Restarts the command progress, because the block writer replaced it with
                        // its own "Building XML File" progress.
                        if (CallBack != null)
                            CallBack.CallCmd("Building Packet: " + ID, fields.Length - 1);

                        break;
                    // Each non-null path is opened and its bytes are written as a raw
                    // length-prefixed block. A file that cannot be opened is skipped with no
                    // element written.
                    case '|':
                        tempval = fields[i].Substring(1);
                        tmpstr = getField(tempval);
                        if (tmpstr != null)
                        {
                            for (len = 0; len < tmpstr.Length; len++)
                            {
                                if (tmpstr[len] != null)
                                {
                                    StreamReader sr;
                                    try
                                    {
                                        sr = new StreamReader(tmpstr[len]);
                                    }
                                    catch
                                    {
                                        sr = null;
                                    }
                                    if (sr != null)
                                    {
                                        data = System.Text.Encoding.UTF8.GetBytes("\t<" + tempval + ">");
                                        stream.Write(data, 0, data.Length);

                                        xmlEncodeStreamNoXMLEncoding(stream, sr.BaseStream, CallBack);
                                        stream.Write("</" + tempval + ">\r\n");
                                        try
                                        {
                                            sr.Close();
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        if (CallBack != null)
                            CallBack.CallCmd("Building Packet: " + ID, fields.Length - 1);

                        break;
                    // Writes each child returned by getFieldMulti through BuildPacketMulti until
                    // it returns null. getFieldMultiStart runs first so the children are walked
                    // from the beginning.
                    case '#':
                        tempval = fields[i].Substring(1);

                        getFieldMultiStart();
                        stream.Flush();
                        vbServerEntity entity = getFieldMulti(tempval, null);
                        while (entity != null)
                        {
                            // A failed child ends the whole build with false. The output written
                            // so far stays in the stream, and no closing </data> is written.
                            if (!BuildPacketMulti(entity, stream, "\t", CallBack))
                                return false;
                            entity = getFieldMulti(tempval, null);
                        }
                        break;
                    default:
                        // Text values are escaped by xmlEncodeStream, which writes directly to
                        // BaseStream. Flush comes first so data already written through SlipStream
                        // stays ahead of those bytes. A null entry in the array produces an empty
                        // element.
                        tmpstr = getField(fields[i]);
                        if (tmpstr != null)
                        {
                            int j;
                            for (j = 0; j < tmpstr.Length; j++)
                            {
                                data = System.Text.Encoding.UTF8.GetBytes("\t<" + fields[i] + ">");
                                stream.Flush();
                                stream.Write(data, 0, data.Length);
                                xmlEncodeStream(stream.BaseStream, tmpstr[j]);
                                stream.Write("</" + fields[i] + ">\r\n");
                            }
                        }
                        break;
                }

            }
            // Final progress update with i equal to alen, which marks every field as done.
            if (CallBack != null)
                CallBack.CallCmdUpdate(i);
            stream.Write("</data>\r\n");
            stream.Flush();
            return true;
        }
        /// <summary>
        /// Writes one child entity. Its first field names the element and its first value becomes
        /// the name attribute, without prefix handling. Example at depth one tab with fields
        /// {"Item","Size"}, Item="x" and Size="3": a tab then &lt;Item name="x"&gt;, two tabs then
        /// &lt;Size&gt;3&lt;/Size&gt;, and a tab then &lt;/Item&gt;, each line ending in CRLF.
        /// Returns false if the first field has no values.
        /// </summary>
        private bool BuildPacketMulti(vbServerEntity entity, SlipStream stream, string orgTags, vbServerVBIF CallBack)
        {
            string[] fields = entity.getFields();
            byte[] data;
            string newTab;
            string[] tmpstr;
            Stream binstr;
            string tempval;
            int i, len;
            int alen = fields.Length;
            vbServerEntity orEntity;

            // Text fields and grandchildren go one tab deeper. Stream and file blocks always use a
            // single tab.
            newTab = orgTags + "\t";

            tempval = fields[0];
            tmpstr = entity.getField(tempval);
            if (tmpstr == null)
                return false;
            data = System.Text.Encoding.UTF8.GetBytes(orgTags + "<" + tempval + " name=\"");
            stream.Write(data, 0, data.Length);
            xmlEncodeStream(stream.BaseStream, tmpstr[0]);
            stream.Write("\">\r\n");

            // Starts at 1 because field 0 was used as the element name and attribute.
            for (i = 1; i < alen; i++)
            {
                tempval = fields[i];
                switch (tempval[0])
                {
                    case '>':
                        binstr = entity.getStreamField(tempval.Substring(1));
                        if (binstr != null)
                        {
                            data = System.Text.Encoding.UTF8.GetBytes("\t<" + tempval.Substring(1) + ">");
                            stream.Flush();
                            stream.Write(data, 0, data.Length);

                            xmlEncodeStreamNoXMLEncoding(stream, binstr, CallBack);
                            stream.Write("\t</" + tempval.Substring(1) + ">\r\n");
                            try
                            {
                                binstr.Close();
                            }
                            catch { }
                        }
                        break;
                    case '|':
                        tmpstr = entity.getField(tempval.Substring(1));
                        if (tmpstr != null)
                        {
                            for (len = 0; len < tmpstr.Length; len++)
                            {
                                StreamReader sr;
                                try
                                {
                                    sr = new StreamReader(tmpstr[len]);
                                }
                                catch
                                {
                                    sr = null;
                                }
                                if (sr != null)
                                {
                                    data = System.Text.Encoding.UTF8.GetBytes("\t<" + tempval.Substring(1) + ">");
                                    stream.Flush();
                                    stream.Write(data, 0, data.Length);

                                    xmlEncodeStreamNoXMLEncoding(stream, sr.BaseStream, CallBack);
                                    stream.Write("\t</" + tempval.Substring(1) + ">\r\n");
                                    try
                                    {
                                        sr.Close();
                                    }
                                    catch { }
                                }
                            }
                        }
                        break;
                    case '#':
                        tempval = tempval.Substring(1);

                        entity.getFieldMultiStart();
                        stream.Flush();
                        orEntity = entity.getFieldMulti(tempval, null);
                        while (orEntity != null)
                        {

                            // Recurses with one more tab of indent, and a failure anywhere below
                            // aborts the parent too.
                            if (!BuildPacketMulti(orEntity, stream, newTab, CallBack))
                                return false;
                            orEntity = entity.getFieldMulti(tempval, null);
                        }
                        break;
                    default:
                        tmpstr = entity.getField(tempval);
                        if (tmpstr != null)
                        {
                            int j;
                            for (j = 0; j < tmpstr.Length; j++)
                            {
                                data = System.Text.Encoding.UTF8.GetBytes(newTab + "<" + tempval + ">");
                                stream.Flush();
                                stream.Write(data, 0, data.Length);
                                xmlEncodeStream(stream.BaseStream, tmpstr[j]);
                                stream.Write("</" + tempval + ">\r\n");
                            }
                        }
                        break;
                }
            }
            stream.Write(orgTags + "</" + fields[0] + ">\r\n");
            stream.Flush();

            return true;
        }

        /// <summary>
        /// Reports the read position of tempData as a fraction of its length. When tempData is null
        /// nothing is reported.
        /// </summary>
        private void PartCount()
        {
            if (tempData != null)
            {
                vbServerInterface.CallDownloading((double)tempData.Position / (double)tempData.Length);
            }
        }
        SlipStream tempData;

        /// <summary>
        /// Reads exactly Data.Length bytes in chunks of up to 2048 into a temporary SlipStream,
        /// reporting progress after each chunk. Any read failure, including a zero-byte read,
        /// removes the temporary file and skips decoding without raising to the caller. Otherwise
        /// it parses the stream, decodes only when the root element is "data" (case-insensitive),
        /// and removes the temporary file.
        /// </summary>
        public void DecodePacket(vbNetworkStream Data)
        {
            SlipStream Stream = new SlipStream("vbServer-Input");
            int len = (int)Data.Length;
            int cur, rpos = 0;
            int tlen = len;
            byte[] buf = new byte[2048];

            try
            {

            for (;len>0; )
            {
                if (len > buf.Length)
                    cur = buf.Length;
                else
                    cur = len;

                // Poll's timeout is in microseconds, so each wait is 0.1 s. The loop repeats,
                // yielding the thread, until data can be read.
                while (!Data.Poll(100000, System.Net.Sockets.SelectMode.SelectRead))
                    System.Threading.Thread.Sleep(0);

                // The read may return fewer bytes than asked, so len and rpos move by the count
                // actually read.
                cur = Data.Read(buf, 0, cur);

                if (cur != 0)
                {
                    Stream.Write(buf, 0, cur);
                    rpos += cur;
                    vbServerInterface.CallDownloading((double)rpos / (double)tlen);

                    len -= cur;
                }
                else
                    throw new IOException("Connection closed");
            }
            Stream.Seek(0, SeekOrigin.Begin);
            }
            catch
            {
                Stream.RemoveFile();
                Stream = null;
            }

            if (Stream != null)
            {

                MyXML xml = new MyXML(Stream);
                Label heading = xml.Next();

                xml.OnPartCount +=new MyXML.PartCountDelegate( PartCount );

                string[] fields = getFields();
                for (int i = 0; i < fields.Length; i++)
                {
                    // Registers the '|' and '>' field names with the parser before the body is
                    // read, so their contents are handled as binary parts and not as text.
                    if (fields[i][0] == '|' || fields[i][0] == '>')
                    {
                        xml.AddBinaryField(fields[i].Substring(1));
                    }
                }

                if (heading != null && heading.ElementType == XMLMode.START &&
                    String.Compare(heading.Title, "data", true) == 0)
                {
                    DecodePacket(xml, heading);
                }

                Stream.RemoveFile();
            }
        }
        /// <summary>
        /// Same as the socket overload, but reads from an already-open parser that the caller owns,
        /// so no temporary file is created or removed.
        /// </summary>
        public void DecodePacket(MyXML xml)
        {
            Label heading = xml.Next();
            xml.OnPartCount +=new MyXML.PartCountDelegate( PartCount );

            string[] fields = getFields();
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i][0] == '|' || fields[i][0] == '>')
                {
                    xml.AddBinaryField(fields[i].Substring(1));
                }
            }

            if (heading != null && heading.ElementType == XMLMode.START &&
                String.Compare(heading.Title, "data", true) == 0)
            {
                DecodePacket(xml, heading);
            }

        }

        /// <summary>
        /// State machine over parser events. prev holds the last START element whose content may
        /// follow. Attributes on ALONE or START elements become fields, with a "name" attribute
        /// stored under the element's title. A START arriving while prev is set makes prev a
        /// container: createFieldMulti builds the child and DecodePacketMultiple fills it. Stops at
        /// the END matching multiCurrent, which is &lt;/data&gt; here.
        /// </summary>
        private void DecodePacket(MyXML xml, Label multiCurrent)
        {
            Label current = xml.Next();
            Label prev = null;
            int i;

            bool done = false;
            string key;
            while (current != null)
            {
                PartCount();
                switch (current.ElementType)
                {
                    // Look for first part of multiple fields (not first element)
                    case XMLMode.ALONE:
                        // Example: an empty Item element whose name attribute is "x" becomes
                        // setField("Item", "x"). Any other attribute is stored under its own
                        // label.
                        if (current.NumElements > 0)
                        {
                            for (i = 0; i < current.NumElements; i++)
                            {
                                key = current.ElementLabel(i);
                                if (String.Compare(key, "name", true) == 0)
                                    key = current.Title;

                                setField(key, current.ElementValue(i));
                            }
                        }
                        prev = null;
                        break;
                    case XMLMode.START:
                        if (prev != null)
                        {
                            // A container START with no nested START before its END creates no
                            // child; only its name attribute reaches this entity.
                            vbServerEntity target = createFieldMulti(prev.Title);
                            if (target == null)
                                throw new Exception("Failed to create MultiField: " + prev.Title);

                            DecodePacketMultiple(xml, target, prev, current);

                            prev = null;
                        }
                        else
                        {
                            if (current.NumElements > 0)
                            {
                                for (i = 0; i < current.NumElements; i++)
                                {
                                    key = current.ElementLabel(i);
                                    if (String.Compare(key, "name", true) == 0)
                                        key = current.Title;

                                    setField(key, current.ElementValue(i));
                                }
                            }
                            prev = current;
                        }
                        break;
                    case XMLMode.END:
                        if (multiCurrent != null && String.Compare(current.Title, multiCurrent.Title, true) == 0)
                        {
                            done = true;
                        }
                        prev = null;

                        break;
                    // The value for prev: a binary part is offered first as a stream, then by file
                    // name (closing the stream and keeping the file), and its file is removed if
                    // both are refused. Plain text arrives in the label's Title.
                    case XMLMode.DECODED:
                    case XMLMode.BIN:
                        if (prev != null)
                        {

                            if (current.BinaryFile != null)
                            {
                                if (!setField(prev.Title, current.BinaryFile))
                                {
                                    if (!setField(prev.Title, current.BinaryFile.FileName))
                                    {
                                        current.BinaryFile.RemoveFile();
                                    }
                                    else
                                        current.BinaryFile.Close();
                                }
                            }
                            else
                            {
                                setField(prev.Title, current.Title);
                            }
                        }
                        break;
                }
                if (done)
                    return;
                current = xml.Next();
            }

        }

        /// <summary>
        /// Same state machine, but fields go to targetEntity, and decoding returns at the END whose
        /// title matches the container (case-insensitive). Nested containers recurse again, and
        /// each inner END is consumed by its own call first. Unlike the top level, a binary part is
        /// offered by file name before being offered as a stream.
        /// </summary>
        private void DecodePacketMultiple(MyXML xml, vbServerEntity targetEntity, Label multiCurrent, Label current)
        {
            Label prev = null;
            int i;
            bool done = false;

            string key;
            while (current != null)
            {
                PartCount();
                switch (current.ElementType)
                {
                    // Look for first part of multiple fields (not first element)
                    case XMLMode.ALONE:
                        if (current.NumElements > 0)
                        {
                            for (i = 0; i < current.NumElements; i++)
                            {
                                key = current.ElementLabel(i);
                                if (String.Compare(key, "name", true) == 0)
                                    key = current.Title;

                                targetEntity.setField(key, current.ElementValue(i));
                            }
                        }
                        prev = null;
                        break;
                    case XMLMode.START:
                        if (prev != null)
                        {
                            vbServerEntity target = targetEntity.createFieldMulti(prev.Title);
                            if (target == null)
                                throw new Exception("Failed to create MultiField: " + prev.Title);

                            DecodePacketMultiple(xml, target, prev, current);
                            prev = null;
                        }
                        else
                        {
                            if (current.NumElements > 0)
                            {
                                for (i = 0; i < current.NumElements; i++)
                                {
                                    key = current.ElementLabel(i);
                                    if (String.Compare(key, "name", true) == 0)
                                        key = current.Title;

                                    targetEntity.setField(key, current.ElementValue(i));
                                }
                            }
                            prev = current;
                        }
                        break;
                    case XMLMode.END:
                        if (String.Compare(current.Title, multiCurrent.Title, true) == 0)
                        {
                            done = true;
                        }
                        prev = null;
                        break;
                    case XMLMode.DECODED:
                    case XMLMode.BIN:
                        if (prev != null)
                        {

                            if (current.BinaryFile != null)
                            {
                                if (targetEntity.setField(prev.Title, current.BinaryFile.FileName))
                                {
                                    current.BinaryFile.Close();
                                }
                                else if (!targetEntity.setField(prev.Title, current.BinaryFile))
                                {
                                    current.BinaryFile.RemoveFile();
                                }
                            }
                            else
                            {
                                targetEntity.setField(prev.Title, current.Title);
                            }
                        }
                        break;
                }
                if (done)
                    return;
                current = xml.Next();
            }

        }

#region Xml Conversion
        /// <summary>
        /// Escapes text with SecurityElement.Escape, which replaces the five XML special characters
        /// with entities, and writes it as UTF-8. A null value writes nothing.
        /// </summary>
        public static void xmlEncodeStream(Stream stream, string dtype)
        {
            if (dtype != null)
            {
                string rs = System.Security.SecurityElement.Escape(dtype);
                byte[] bt = System.Text.Encoding.UTF8.GetBytes(rs);
                stream.Write(bt, 0, bt.Length);
                stream.Flush();
            }
        }

        /// <summary>
        /// Byte-level escaper. It scans runs of bytes other than '&lt;', '&gt;' and '&amp;' and
        /// writes each run in one call, then writes the entity for the byte that stopped the run.
        /// Example: the bytes a&lt;b are written as "a", "&amp;lt;", "b". Progress is reported each
        /// time another tenth of the total has been read.
        /// </summary>
        public static void xmlEncodeStream(SlipStream stream, Stream sr, vbServerVBIF CallBack)
        {
            byte[] buf = new byte[1024 * 16];
            int bufSize = buf.Length;
            
            byte[] data = null;
            int tot = (int)sr.Length;
            int cnt;
            int done;
            int i = 0;
            int bpos;

            // Example: a 1000-byte source gives updates at 100, 200 and so on. Below 10 bytes
            // PartSize is 0, so every chunk triggers an update.
            int PartSize = tot/10;
            int NextStep = PartSize;


            if (CallBack != null)
                CallBack.CallCmd("Building XML File", tot);

            done = 0;
            do
            {
                if (tot > bufSize)
                    cnt = bufSize;
                else
                    cnt = tot;
                cnt = sr.Read(buf, 0, cnt);
                if (cnt < 0)
                    break;
                for( i = 0; i < cnt; )
                {
                    System.Threading.Thread.Sleep(0);

                    bpos = i;
                    // Stops at the first special byte or at the end of what was read, so i - bpos
                    // is the length of the plain run.
                    while( i < cnt && 
                        (buf[i] != '<' && 
                        buf[i] != '>' && 
                        buf[i] != '&' ))
                    {
                        i++;
                    }
                    if (bpos == i)
                    {
                        switch (Convert.ToChar(buf[i]))
                        {
                            case '<':
                                data = lt;
                                stream.Write(data, 0, data.Length);
                                break;
                            case '>':
                                data = gt;
                                stream.Write(data, 0, data.Length);
                                break;
                            case '&':
                                data = amp;
                                stream.Write(data, 0, data.Length);
                                break;
                            case '\"':
                                data = quot;
                                stream.Write(data, 0, data.Length);
                                break;
                            case '\'':
                                data = apos;
                                stream.Write(data, 0, data.Length);
                                break;
                            case '=':
                                break;
                        }
                        i++;

                    }
                    else
                    {
                        stream.Write(buf, bpos, i - bpos);
                    }
                }

                done += cnt;
                if( done >= NextStep )
                {
                    NextStep += PartSize;
                    if (CallBack != null)
                        CallBack.CallCmdUpdate(done);

                }
                tot -= cnt;
            } while (tot > 0);

            if (CallBack != null)
                CallBack.CallCmdUpdate(done);
        }

        /// <summary>
        /// Writes a binary block: marker byte 187, then the source length encoded by
        /// StringFNs.EncodeData, then the raw bytes. The header carries sr.Length at call time, so
        /// the source must be able to supply all of its bytes from its current position. Reading
        /// stops early when Read returns 0 or less.
        /// </summary>
        public static void xmlEncodeStreamNoXMLEncoding(SlipStream stream, Stream sr, vbServerVBIF CallBack)
        {
            byte[] buf = new byte[1024 * 32];
            int bufSize = buf.Length;
            
            int tot = (int)sr.Length;
            int cnt;
            // Same progress step as the escaping writer: one update per tenth of the length.
            int PartSize = tot/10;
            int NextStep = PartSize;
            int bpos;


            if (CallBack != null)
                CallBack.CallCmd("Building XML File", tot);

            // Builds the header in the same buffer, with bpos as the write position for
            // EncodeData.
            buf[0] = 187;
            bpos = 1;
            StringFNs.EncodeData(tot, buf, ref bpos);
            stream.Write(buf, 0, bpos);

            // From here bpos counts payload bytes for progress; the header is not included.
            bpos = 0;
            do
            {
                if (tot > bufSize)
                    cnt = bufSize;
                else
                    cnt = tot;
                cnt = sr.Read(buf, 0, cnt);
                if (cnt <= 0)
                    break;
                stream.Write(buf, 0, cnt);

                bpos += cnt;
                if( bpos >= NextStep )
                {
                    NextStep += PartSize;

                    if (CallBack != null)
                        CallBack.CallCmdUpdate(bpos);
                }
                tot -= cnt;
            } while (tot > 0);

            if (CallBack != null)
                CallBack.CallCmdUpdate(bpos);
        }

        /// <summary>
        /// Characters below 32 or above 127 become &amp;#xHH; with two uppercase hex digits, for
        /// example tab becomes &amp;#x09; and 'é' becomes &amp;#xE9;. Convert.ToByte throws
        /// OverflowException for characters above 255. The five XML specials become named entities,
        /// and all other characters, including '=', are copied.
        /// </summary>
        public static string xmlEncodeString_old(string dtype)
        {
            StringBuilder Writing = new StringBuilder();

            int len = dtype.Length;
            for (int i = 0; i < len; i++)
            {
                if (dtype[i] < 32 || dtype[i] > 127)
                {
                    byte db = Convert.ToByte(dtype[i]);
                    Writing.Append("&#x");
                    Writing.Append(db.ToString("X2"));
                    Writing.Append(";");
                }
                else
                {
                    switch (dtype[i])
                    {
                        case '<':
                            Writing.Append("&lt;");
                            break;
                        case '>':
                            Writing.Append("&gt;");
                            break;
                        case '&':
                            Writing.Append("&amp;");
                            break;
                        case '\'':
                            Writing.Append("&apos;");
                            break;
                        case '\"':
                            Writing.Append("&quot;");
                            break;
                        case '=':
                            Writing.Append(dtype[i]);
                            break;
                        default :
                            Writing.Append(dtype[i]);
                            break;
                    }
                }
            }

            return Writing.ToString();
        }

        /// <summary>
        /// Reverses xmlEncodeString_old. For &amp;#xHH; the digits are read as 0-9 and uppercase
        /// A-F: "&amp;#x41;" gives 4&lt;&lt;4 plus 1, which is 65, or 'A'. Each branch advances i
        /// to the last character before ';', and the loop's i++ then skips the ';'. A sequence that
        /// runs past the end of the string throws IndexOutOfRange, and the catch copies the '&amp;'
        /// itself.
        /// </summary>
        public static string xmlDecodeString_old(string dtype)
        {
            StringBuilder Writing = new StringBuilder();

            int len = dtype.Length;
            for (int i = 0; i < len; i++)
            {
                if (dtype[i] == '&')
                {
                    try
                    {
                        if (dtype[i + 1] == '#' && dtype[i + 2] == 'x')
                        {
                            byte val;
                            if (dtype[i + 3] >= '0' && dtype[i + 3] <= '9')
                            {
                                val = (byte)((dtype[i + 3] - '0') << 4);
                            }
                            else
                            {
                                val = (byte)((10 + (dtype[i + 3] - 'A')) << 4);
                            }
                            if (dtype[i + 4] >= '0' && dtype[i + 4] <= '9')
                            {
                                val += (byte)(dtype[i + 4] - '0');
                            }
                            else
                            {
                                val += (byte)(10 + (dtype[i + 4] - 'A'));
                            }

                            Writing.Append(Convert.ToChar(val));
                            i += 5;
                        }
                        else if (dtype[i + 1] == 'l' && dtype[i + 2] == 't' && dtype[i + 3] == ';')
                        {
                            Writing.Append('<');
                            i += 3;
                        }
                        else if (dtype[i + 1] == 'g' && dtype[i + 2] == 't' && dtype[i + 3] == ';')
                        {
                            Writing.Append('>');
                            i += 3;
                        }
                        else if (dtype[i + 1] == 'a' && dtype[i + 2] == 'm' && dtype[i + 3] == 'p' && dtype[i + 4] == ';')
                        {
                            Writing.Append('&');
                            i += 4;
                        }
                        else if (dtype[i + 1] == 'a' && dtype[i + 2] == 'p' && dtype[i + 3] == 'o' && dtype[i + 4] == 's' && dtype[i + 5] == ';')
                        {
                            Writing.Append('\'');
                            i += 5;
                        }
                        else if (dtype[i + 1] == 'q' && dtype[i + 2] == 'u' && dtype[i + 3] == 'o' && dtype[i + 4] == 't' && dtype[i + 5] == ';')
                        {
                            Writing.Append('\"');
                            i += 5;
                        }
                    }
                    catch
                    {
                        Writing.Append(dtype[i]);
                    }
                }
                else
                {
                    Writing.Append(dtype[i]);
                }
            }

            return Writing.ToString();
        }

        /// <summary>
        /// Entity bytes written by the byte-level escaper in place of the matching special byte.
        /// </summary>
        private static byte[] gt = System.Text.Encoding.ASCII.GetBytes("&gt;");
        private static byte[] lt = System.Text.Encoding.ASCII.GetBytes("&lt;");
        private static byte[] amp = System.Text.Encoding.ASCII.GetBytes("&amp;");
        private static byte[] quot = System.Text.Encoding.ASCII.GetBytes("&quot;");
        private static byte[] apos = System.Text.Encoding.ASCII.GetBytes("&apos;");

#endregion
    }

// ############################################################################ 
// vbServerLogin 
// ############################################################################ 

    /// <summary>
    /// Sent first in the protocol as the user 
    /// logs into the system.
    /// </summary>
    [vbServerTypeAttribute(vbServerType.Login, false, vbServerPermissions.NONE)]
    public class vbServerLogin : vbServerEntity
    {
        /// <summary>
        /// Registered by its attribute for Login with NONE permissions.
        /// </summary>
        public vbServerLogin() : base( vbServerType.Login, false )
        {
        }

        /// <summary>
        /// Order sets the element order on the wire: Username, Password, ClientID.
        /// </summary>
        private static string[] AllowedFields = 
        new string[] { "Username", "Password", "ClientID" };

        /// <summary>
        /// The text never includes the password.
        /// </summary>
        public override string ToString()
        {
            if (_Username != null)
            {
                if (_ClientID != null)
                    return "vbServerLogin: " + _Username + " (" + _ClientID + ")";
                return "vbServerLogin: " + _Username;
            }
            return "vbServerLogin: <unknown>";
        }

        internal override string[] getFields()
        {
            return AllowedFields;
        }

        /// <summary>
        /// Each field yields one value, so each becomes exactly one element. Password returns the
        /// stored value without the "{SHA}" prefix that the property getter adds.
        /// </summary>
        internal override string[] getField(string label)
        {
            switch (label)
            {
                case "Username":
                    { string[] sr2 = { _Username }; return sr2; }
                case "Password":
                    { string[] sr2 = { _Password }; return sr2; }
                case "ClientID":
                    { string[] sr2 = { _ClientID }; return sr2; }
            }
            return null;
        }

        /// <summary>
        /// Stores the decoded text as received, bypassing the encoding done by the Password
        /// property setter.
        /// </summary>
        internal override bool setField(string label, string value)
        {
            switch (label)
            {
                case "Username":
                    _Username = value;
                    return true;
                case "Password":
                    _Password = value;
                    return true;
                case "ClientID":
                    _ClientID = value;
                    return true;
            }
            return false;
        }

        #region Fields
        private string _Username;
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }

        private string _Password;
        public string Password
        {
            // Prepends the five characters "{SHA}" to the stored value, even when the stored value
            // is null.
            get { return "{SHA}" + _Password; }
            // Stores encodePass's result without its first five characters; a null or empty result
            // is stored as is. For a result that starts with "{SHA}", the getter returns the same
            // string as encodePass did.
            set
            {
                _Password = vbServerInterface.encodePass(value);
                if (_Password != null && _Password.Length > 0)
                    _Password = _Password.Substring(5);
            }
        }

        private string _ClientID;
        public string ClientID
        {
            get { return _ClientID; }
            set { _ClientID = value; }
        }
        #endregion
    }
}
