/*
 * Defines VBPC protocol message classes, each tagged with a VBPCType attribute except the
 * daylight-saving helper, which read their fields from a SlipStream in decode and write them back
 * in encode. Most decode overrides call base.decode first and then pull fields in a fixed order,
 * and encode pushes the same fields in the same order, so the two methods of a class must change
 * together. Many classes only override ToString and inherit all wire handling. The set-time
 * message carries a current time, a zone and a list of daylight-saving periods, and the login and
 * initialize messages expose a check against SlipStream.vbpc_password.
 */
using System;
using System.Collections.Generic;
using Telveria.Common;
using Telveria.Common.Defines;
using Telveria.Common.IO;
using Telveria.Common.LumberLog;
using System.Text.RegularExpressions;

namespace Telveria.Protocol.VBPC {

    /// <summary>
    /// One daylight-saving period: a zone, a non-positive shift in seconds, and start and finish
    /// moments. Its own decode and encode read and write nothing and report success;
    /// VBPCSetTimeData fills and writes these fields directly.
    /// </summary>
    public class VBPCDaylightSaving : VBPCSub {
        private VBPCTimeZoneID _time_zone = VBPCTimeZoneID.EST;
        /// <summary>
        /// Held as a signed short but sent as an unsigned short, so -3600 goes out as 61936 and
        /// comes back as -3600 when decode casts it to short again.
        /// </summary>
        private short _delta_seconds = 0;
        private VBPCDateTime _start_datetime = new VBPCDateTime();
        private VBPCDateTime _finish_datetime = new VBPCDateTime();

        public VBPCDaylightSaving() {
        }

        public override string ToString() {
            return string.Format("Timezone = {0}, DeltaSeconds = {1}, StartDaylightSavings = {2}, FinishDaylightSavings = {3}",
                this.TimeZone, this.DeltaSeconds, this.StartDaylightSavings, this.FinishDaylightSavings);
        }

        /// <summary>
        /// Returns true without touching the stream, so decoding this object alone leaves every
        /// field at its default.
        /// </summary>
        public override bool decode(SlipStream data, ushort ProtocolID) {
            return true;
        }

        public override bool encode(ref SlipStream data, ushort ProtocolID) {
            return true;
        }

        public VBPCTimeZoneID TimeZone {
            get { return _time_zone; }
            set {
                if (!(value is VBPCTimeZoneID))
                    throw new Exception("Property \"TimeZone\" only accepts VBPCTimeZoneID");

                _time_zone = value;
            }
        }

        public short DeltaSeconds {
            get { return _delta_seconds; }
            set {
                // Zero is accepted and any positive value throws. VBPCSetTimeData.decode assigns
                // through this setter, so a received value of 1 to 32767 makes that decode throw.
                if (value > 0)
                    throw new Exception("Property \"DeltaSeconds\" only accepts 0 or negative number");
                else
                    _delta_seconds = value;
            }
        }

        public VBPCDateTime StartDaylightSavings {
            get { return _start_datetime; }
            set { _start_datetime = value; }
        }

        public VBPCDateTime FinishDaylightSavings {
            get { return _finish_datetime; }
            set { _finish_datetime = value; }
        }

        /// <summary>
        /// The setter assigns a System.DateTime to a VBPCDateTime field, which relies on a
        /// conversion defined by VBPCDateTime, and it replaces the stored object instead of
        /// changing it.
        /// </summary>
        public System.DateTime StartTime {
            get { return _start_datetime.ToDateTime(); }
            set { _start_datetime = value; }
        }

        public System.DateTime FinishTime {
            get { return _finish_datetime.ToDateTime(); }
            set { _finish_datetime = value; }
        }

        /// <summary>
        /// Parses the text with VBPCDateTime.FromStandardString and stores it through StartTime;
        /// the getter reads the text back from StartDaylightSavings.
        /// </summary>
        public string StartTimeStandard {
            get { return StartDaylightSavings.StandardDateString; }
            set { StartTime = VBPCDateTime.FromStandardString(value); }
        }

        public string FinishTimeStandard {
            get { return FinishDaylightSavings.StandardDateString; }
            set { FinishTime = VBPCDateTime.FromStandardString(value); }
        }

        /// <summary>
        /// Both bounds are exclusive: a time exactly equal to the start or the finish gives false.
        /// Without ignoreYear the full dates, years included, are compared as they are.
        /// </summary>
        public bool IsDaylightSavingTime(System.DateTime currentTime, bool ignoreYear) {
            if (ignoreYear) {
                // Modify the year to be 2000.
                _start_datetime.Year = 2000;
                _finish_datetime.Year = 2000;

                // Rebuilds the current time in year 2000 with the same Kind. Because 2000 is a
                // leap year, an input of 29 February still builds without an exception.
                currentTime = new System.DateTime(2000, currentTime.Month, currentTime.Day, currentTime.Hour, currentTime.Minute, currentTime.Second, currentTime.Millisecond, currentTime.Kind);

                // Day Light Saving Time is ongoing.
                if (_start_datetime.ToDateTime() < currentTime && currentTime < _finish_datetime.ToDateTime())
                    return true;
                else
                    return false;
            } else {
                // Day Light Saving Time is ongoing.
                if (_start_datetime.ToDateTime() < currentTime && currentTime < _finish_datetime.ToDateTime())
                    return true;
                else
                    return false;
            }
        }
    }

    /// <summary>
    /// Set-time message: a 6-byte element with the current time and zone, followed by zero or more
    /// daylight-saving records.
    /// </summary>
    [VBPCType(VBPCType.SetTimeData)]
    public class VBPCSetTimeData : VBPCEntity {
        private VBPCDateTime _current_time = new VBPCDateTime(); // 5bytes
        private VBPCTimeZoneID _time_zone = VBPCTimeZoneID.EST; // 1byte

        // Daylight Saving Time Mode
        private List<VBPCDaylightSaving> _dst = null;

        /// <summary>
        /// Lists the daylight-saving entries one per line. DaylightSavingTimes is null until decode
        /// runs or a list is assigned, and foreach over null throws NullReferenceException.
        /// </summary>
        public override string ToString() {
            System.IO.StringWriter sw = new System.IO.StringWriter();

            sw.WriteLine("VBPCSetTimeData");

            foreach (VBPCDaylightSaving item in this.DaylightSavingTimes)
                sw.WriteLine(string.Format("\t{0}", item.ToString()));

            return sw.ToString();
        }

        /// <summary>
        /// A new list is created on each call, so any list that was assigned earlier is dropped
        /// even when no records follow.
        /// </summary>
        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);

            this._dst = new List<VBPCDaylightSaving>();

            // Takes the first byte array returned by PopBinary. It holds the time in its first
            // VBPCDateTime.LENGTH bytes and the zone in the byte after them.
            byte[] buffer = data.PopBinary()[0];
            _current_time.SkipDecode(buffer);
            // encode writes the zone at index 5, so the two sides agree only while
            // VBPCDateTime.LENGTH is 5.
            _time_zone = (VBPCTimeZoneID)buffer[VBPCDateTime.LENGTH];

            // Check whether DST applies.
            if (buffer.Length > VBPCDateTime.LENGTH + 3 && buffer[VBPCDateTime.LENGTH + 1] == 0 && buffer[VBPCDateTime.LENGTH + 2] == 0 && buffer[VBPCDateTime.LENGTH + 3] == 0) {
                // This device does not apply DST.
                // Do not update this._dst.
            } else {
                // Records are read unless the first element is at least 9 bytes long and its bytes
                // 6, 7 and 8 are all zero. The 6-byte element that encode writes fails the length
                // test, so the loop is entered and stops only when IsEOSP reports the end of the
                // subpacket.
                while (data.IsEOSP == false) {
                    // Each record starts with a binary element holding start and finish back to
                    // back, followed by a zone byte and an unsigned short for the shift.
                    buffer = data.PopBinary()[0];

                    VBPCDaylightSaving dst = new VBPCDaylightSaving();
                    dst.TimeZone = (VBPCTimeZoneID)data.PullUnsignedByte();
                    // The ushort is cast to short before the setter sees it, so 61936 becomes
                    // -3600.
                    dst.DeltaSeconds = (short)data.PullUnsignedShort();
                    // Start is decoded from offset 0 and finish from offset VBPCDateTime.LENGTH of
                    // the same 10-byte element.
                    dst.StartDaylightSavings.decode(buffer, 0); // 5bytes
                    dst.FinishDaylightSavings.decode(buffer, VBPCDateTime.LENGTH); // 5bytes

                    _dst.Add(dst);
                }
            }

            return true;
        }

        /// <summary>
        /// When the list is null only the 6-byte time and zone element is written. No 9-byte marker
        /// with zero bytes is ever produced here.
        /// </summary>
        public override bool encode(ref SlipStream data, ushort protocolID) {
            byte[] buffer = new byte[6];

            _current_time.encode(buffer, 0);
            // Index 5 is the byte right after the 5-byte time written at offset 0.
            buffer[5] = (byte)_time_zone;
            data.PushBinary(buffer);

            if (_dst != null) {
                foreach (VBPCDaylightSaving item in _dst) {
                    // Ten bytes hold two 5-byte times, start at offset 0 and finish at offset
                    // VBPCDateTime.LENGTH.
                    buffer = new byte[10];

                    item.StartDaylightSavings.encode(buffer, 0);
                    item.FinishDaylightSavings.encode(buffer, VBPCDateTime.LENGTH);
                    // Push order is dates, zone, shift and then an end marker for each record,
                    // matching the order decode pulls them in.
                    data.PushSupported(buffer);
                    data.PushUnsignedByte((byte)item.TimeZone);
                    // Casting to ushort keeps the bits, for example -3600 is pushed as 61936.
                    data.PushUnsignedShort((ushort)item.DeltaSeconds);
                    data.PushEOSP();
                }
            }

            return true;
        }

        public VBPCDateTime CurrentTime {
            get { return _current_time; }
        }

        public VBPCTimeZoneID TimeZone {
            get { return _time_zone; }
            set {
                if (!(value is VBPCTimeZoneID))
                    throw new Exception("Property \"TimeZone\" only accepts VBPCTimeZoneID");

                _time_zone = value;
            }
        }

        /// <summary>
        /// Null until decode runs or a list is assigned. decode replaces this list instead of
        /// adding to it.
        /// </summary>
        public List<VBPCDaylightSaving> DaylightSavingTimes {
            get { return _dst; }
            set { _dst = value; }
        }

        /// <summary>
        /// Builds the current time text, then appends a UTC offset and, when daylight saving
        /// applies, the extra text "1:00". The offset is written as hours and two-digit minutes
        /// with no plus sign, so a zone at UTC+9 gives "9:00" and one at UTC-5 gives "-5:00".
        /// </summary>
        public string TimeLayout {
            get {
                string temp_string = _current_time.ToTimeString();
                // Whether daylight saving applies is decided by VBPCDateTime from the decoded
                // list, which may be null.
                bool IsDST = _current_time.IsDaylightSavingTime(_dst);

                // In Korea, timezone GMT will display +09:00 instead of +00:00.
                if (this.TimeZone == VBPCTimeZoneID.GMT && System.TimeZoneInfo.Local.BaseUtcOffset == TimeSpan.FromHours(9.0))
                    temp_string += "+09:00";
                else if (this.TimeZone.GetVBPCTimeZone() == System.TimeZoneInfo.Local)
                    temp_string += string.Format("{0}:{1:00}", System.TimeZoneInfo.Local.BaseUtcOffset.Hours, System.TimeZoneInfo.Local.BaseUtcOffset.Minutes);
                else
                    temp_string += string.Format("{0}:{1:00}", this.TimeZone.GetVBPCTimeZone().BaseUtcOffset.Hours, this.TimeZone.GetVBPCTimeZone().BaseUtcOffset.Minutes);

                // Daylight Saving Time is applied, add 1 hour to accommodate GPS time, which is 1 hour delayed.
                if (IsDST)
                    temp_string += string.Format("{0}:{1:00}", TimeSpan.FromHours(1).Hours, TimeSpan.FromHours(1).Minutes);

                return temp_string;
            }
        }

        /// <summary>
        /// Inserts a space after the first 11 characters that follow "date=", as long as none of
        /// them is a semicolon. "date=ABCDEFGHIJKL;" becomes "date=ABCDEFGHIJK L;", and text with
        /// fewer than 11 characters before the semicolon is left unchanged.
        /// </summary>
        public string DateTimeStandard {
            get {
                string temp_string = this.TimeLayout;
                temp_string = Regex.Replace(temp_string, "date=([^;]{11})", "date=$1 ");

                return temp_string;
            }
        }
    }

    [VBPCType(VBPCType.CurrentScreen)]
    public partial class VBPCCurrentScreen : VBPCEntity {
        /// <summary>
        /// Maps three entity codes to fixed names and falls back to the enum's own ToString for
        /// every other code.
        /// </summary>
        public override string ToString() {
            string entity_str;

            switch (this.EntityCode) {
                case EntityCode.DMI99:
                    entity_str = "DMI99";
                    break;
                case EntityCode.DMI401:
                    entity_str = "DMI401";
                    break;
                case EntityCode.DMI402:
                    entity_str = "DMI402";
                    break;
                default:
                    entity_str = this.EntityCode.ToString();
                    break;
            }

            return string.Format("EntityCode:{0}, EntityID:{1}", entity_str, this.EntityID);
        }
    }

    [VBPCType(VBPCType.BroadCastInfo)]
    public partial class VBPCBroadCastInfo : VBPCEntity {
        public override string ToString() {
            string entity_str;

            switch (this.EntityCode) {
                case EntityCode.DMI99:
                    entity_str = "DMI99";
                    break;
                case EntityCode.DMI401:
                    entity_str = "DMI401";
                    break;
                case EntityCode.DMI402:
                    entity_str = "DMI402";
                    break;
                default:
                    entity_str = this.EntityCode.ToString();
                    break;
            }

            return string.Format("EntityCode:{0}, EntityID:{1}", entity_str, this.EntityID);
        }
    }

    [VBPCType(VBPCType.CurrentScreenInfo)]
    public partial class VBPCCurrentScreenInfo : VBPCEntity {
        /// <summary>
        /// Only DMI99 gets a fixed name here. Every other code uses the enum's ToString.
        /// </summary>
        public override string ToString() {
            string entity_str;

            switch (this.EntityCode) {
                case EntityCode.DMI99:
                    entity_str = "DMI99";
                    break;
                default:
                    entity_str = this.EntityCode.ToString();
                    break;
            }

            return string.Format("EntityCode:{0}, EntityID:{1}", entity_str, this.EntityID);
        }
    }

    /// <summary>
    /// Overrides only ToString, so reading and writing the payload is left to VBPCBinary.
    /// </summary>
    [VBPCType(VBPCType.SwapEncryptionKeys)]
    public class VBPCSwapEncryptKey : VBPCBinary {
        public override string ToString() {
            return "VBPCSwapEncryptKey";
        }
    }

    /// <summary>
    /// Login message: a placeholder element, then user name and password strings, then an optional
    /// connection type.
    /// </summary>
    [VBPCType(VBPCType.Login)]
    public class VBPCLogin : VBPCEntity {
        private string _Username = string.Empty;
        private string _Password = string.Empty;

        /// <summary>
        /// decode and encode here do not read this attribute. They decide whether the field is
        /// present from the stream position and from the Unknown value.
        /// </summary>
        [VBPCVersion(11)]
        private VBPCConnectionType _ConnectionType = VBPCConnectionType.Unknown;

        public override string ToString() {
            return "Login";
        }

        /// <summary>
        /// The first element is popped and discarded. If the subpacket ends after the password,
        /// ConnectionType keeps its current value, which is Unknown on a new object.
        /// </summary>
        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);

            // BooleanData Optional
            data.PopBinary();

            this.Username = data.PullString();
            this.Password = data.PullString();

            if (data.IsEOSP == false)
                ConnectionType = (VBPCConnectionType)data.PullUnsignedShort();

            return true;
        }

        /// <summary>
        /// PushNull fills the slot that decode discards. An Unknown connection type is not written
        /// at all, and decode then leaves the field at Unknown, so both sides agree.
        /// </summary>
        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushNull();
            data.PushString(this.Username);
            data.PushString(this.Password);

            if (ConnectionType != VBPCConnectionType.Unknown) {
                data.PushUnsignedShort((ushort)ConnectionType);
            }

            return true;
        }

        public string Username {
            get { return _Username; }
            set {
                _Username = value;
            }
        }

        public string Password {
            get { return _Password; }
            set {
                _Password = value;
            }
        }

        public VBPCConnectionType ConnectionType {
            get { return _ConnectionType; }
            set { _ConnectionType = value; }
        }

        /// <summary>
        /// False only when at least one field is non-empty and neither field equals
        /// SlipStream.vbpc_password. For example, user "a" with password "b" gives false, both
        /// empty gives true, and either field equal to vbpc_password gives true.
        /// </summary>
        public bool check_pass {
            get {
                if ((this._Username != "" || this._Password != "") &&
                    this._Username != SlipStream.vbpc_password && this._Password != SlipStream.vbpc_password)
                    return false;
                else
                    return true;
            }
        }
    }

    [VBPCType(VBPCType.Logout)]
    public class VBPCLogout : VBPCEntity {
        public override string ToString() {
            return "Logout";
        }
    }

    /// <summary>
    /// Device name and IP address list. decode discards a leading Boolean element, and encode
    /// writes a null in that slot.
    /// </summary>
    [VBPCType(VBPCType.SetProperties)]
    public class VBPCSetProperties : VBPCEntity {
        private string _vbName = string.Empty;
        private List<VBPCIpAddress> _IPAddress = new List<VBPCIpAddress>();

        public override string ToString() {
            System.IO.StringWriter temp_stream = new System.IO.StringWriter();
            temp_stream.WriteLine("vbName={0};", this.vbName);

            foreach (VBPCIpAddress item in IPAddr)
                temp_stream.WriteLine(string.Format("IP={0}", item.ToString()));

            return temp_stream.ToString();
        }

        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);
            
            // BooleanData Optional
            data.PopBoolean();

            this.vbName = data.PullString();
            // Replaces the list with the one PullIpAddresses returns instead of adding to the old
            // one.
            this._IPAddress = data.PullIpAddresses();

            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushNull();
            data.PushString(this.vbName);
            data.PushIpAddress(this.IPAddr);

            return true;
        }

        public string vbName {
            get { return _vbName; }
            set { _vbName = value; }
        }

        /// <summary>
        /// The getter returns a new array, so editing it does not change the message. The setter
        /// clears the list and then refills it, and a null array makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        public VBPCIpAddress[] IPAddr {
            get { return _IPAddress.ToArray(); }
            set { _IPAddress.Clear(); _IPAddress.AddRange(value); }
        }
    }

    /// <summary>
    /// string.Format with no arguments returns the format text unchanged.
    /// </summary>
    [VBPCType(VBPCType.DropDatabase)]
    public class VBPCDropDatabase : VBPCEntity {
        public override string ToString() {
            return string.Format("VBPC Droped Database");
        }
    }

    [VBPCType(VBPCType.BackupDatabase)]
    public class VBPCBackupDatabase : VBPCEntity {
        public override string ToString() {
            return "VBPCBackupDatabase";
        }
    }

    [VBPCType(VBPCType.RestoreDatabase)]
    public class VBPCRestoreDatabase : VBPCBinary {
        public override string ToString() {
            return "VBPCRestoreDatabase";
        }
    }

    /// <summary>
    /// decode does not call base.decode. It pulls the entity code and then the id, while encode
    /// writes the id with PushUnsignedInt.
    /// </summary>
    [VBPCType(VBPCType.ClearEntity)]
    public class VBPCClearEntity : VBPCEntity {
        private EntityCode _entity = EntityCode.Unit;
        private uint _entity_id = 0;
        public override string ToString() {
            return string.Format("VBPCClearEntity EntityCode:{0}, EntityID:{1}", this.EntityCode, this.EntityID);
        }

        public override bool decode(SlipStream data, ushort protocolID) {
            _entity = (EntityCode)data.PullInt();
            _entity_id = (uint)data.PullInt();
            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushInt((int)_entity);
            data.PushUnsignedInt(_entity_id);
            return true;
        }

        public EntityCode EntityCode {
            get { return _entity; }
            set { _entity = value; }
        }

        public uint EntityID {
            get { return _entity_id; }
            set { _entity_id = value; }
        }
    }

    /// <summary>
    /// Request for one entity by code and id, optionally followed by child entity codes stored as
    /// ints.
    /// </summary>
    [VBPCType(VBPCType.GetEntity)]
    public class VBPCGetEntity : VBPCEntity {
        private EntityCode _entity_code = EntityCode.Unit;
        private uint _entity_id = 0;
        private List<int> _child_entity = new List<int>();

        public override string ToString() {
            string entity_str;

            switch (this.EntityCode) {
                case EntityCode.DMI99:
                    entity_str = "DMI99";
                    break;
                case EntityCode.DMI401:
                    entity_str = "DMI401";
                    break;
                case EntityCode.DMI402:
                    entity_str = "DMI402";
                    break;
                default:
                    entity_str = this.EntityCode.ToString();
                    break;
            }

            return string.Format("EntityCode:{0}, EntityID:{1}", entity_str, this.EntityID);
        }

        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);
            
            // Ids are read with PullInt and cast to uint, and encode casts them back to int. For
            // example, 3000000000 is pushed as -1294967296 and read back as 3000000000.
            this._entity_code = (EntityCode)data.PullInt();
            this._entity_id = (uint)data.PullInt();

            // Children are appended to the existing list without clearing it, so decoding into the
            // same object twice accumulates entries.
            while (data.IsEOSP == false) {
                this._child_entity.Add(data.PullInt());
            }

            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushInt((int)this._entity_code);
            data.PushInt((int)this._entity_id);

            foreach (int item in _child_entity) {
                data.PushInt(item);
            }

            return true;
        }

        public EntityCode EntityCode {
            get { return _entity_code; }
            set { _entity_code = value; }
        }

        public uint EntityID {
            get { return _entity_id; }
            set { _entity_id = value; }
        }

        public List<int> ChildEntity {
            get { return _child_entity; }
            set { _child_entity = value; }
        }

        /// <summary>
        /// Stores the numeric value of each code, so ChildEntity holds codes as ints.
        /// </summary>
        public void AddChildEntity(EntityCode[] children) {
            foreach (EntityCode item in children)
                this._child_entity.Add((int)item);
        }
    }

    [VBPCType(VBPCType.SendXML)]
    public class VBPCSendXML : VBPCBinary {
        public override string ToString() {
            return "VBPCSendXML";
        }
    }

    [VBPCType(VBPCType.ProFlash)]
    public class VBPCProflash : VBPCBinary {
        public override string ToString() {
            return "VBPCProflash";
        }
    }

    /// <summary>
    /// Group request: a group code followed by a list of entity ids until the end of the subpacket.
    /// </summary>
    [VBPCType(VBPCType.GetGroup)]
    public class VBPCGetGroup : VBPCEntity {
        private GroupCode _group = GroupCode.Unit;
        private List<uint> _entity_list = new List<uint>();

        public override string ToString() {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            string group_str, entity_str;

            switch (this.GroupCode) {
                case GroupCode.DMI99:
                    group_str = "DMI99";
                    break;
                case GroupCode.DMI401:
                    group_str = "DMI401";
                    break;
                case GroupCode.DMI402:
                    group_str = "DMI402";
                    break;
                default:
                    group_str = this.GroupCode.ToString();
                    break;
            }

            sw.Write(string.Format("GroupCode:{0}, EntityList:[", group_str));

            foreach (int item in EntityList) {
                switch (this.GroupCode) {
                    case GroupCode.DMI99:
                        entity_str = "DMI99";
                        break;
                    case GroupCode.DMI401:
                        entity_str = "DMI401";
                        break;
                    case GroupCode.DMI402:
                        entity_str = "DMI402";
                        break;
                    default:
                        entity_str = item.ToString();
                        break;
                }

                // Every id is followed by a comma, so ids 1 and 2 print as "[1,2,]".
                sw.Write(string.Format("{0},", item));
            }

            sw.Write("]");

            return sw.ToString();
        }

        /// <summary>
        /// Appends to the existing list, so repeated decodes into one object add up.
        /// </summary>
        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);
            
            this._group = (GroupCode)data.PullInt();

            while (data.IsEOSP == false) {
                this._entity_list.Add((uint)data.PullInt());
            }

            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushInt((int)this._group);

            // Each uint is converted to int on the way out, and decode casts it back to uint.
            foreach (int item in this._entity_list)
                data.PushInt(item);

            return true;
        }

        public GroupCode GroupCode {
            get { return _group; }
            set { _group = value; }
        }

        public List<uint> EntityList {
            get { return _entity_list; }
            set { _entity_list = value; }
        }

        /// <summary>
        /// Negative ints wrap when cast, so -1 is stored as 4294967295.
        /// </summary>
        public void AddEntityID(int[] ids) {
            foreach (int id in ids)
                this._entity_list.Add((uint)id);
        }
    }

    [VBPCType(VBPCType.GetStreamData)]
    public partial class VBPCGetStreamData : VBPCEntity {
        private string fldname = "";
        private string guid = "";
        private string filename = "";

        public override string ToString() {
            string entity_str;

            switch (this.EntityCode) {
                case EntityCode.DMI99:
                    entity_str = "DMI99";
                    break;
                case EntityCode.DMI401:
                    entity_str = "DMI401";
                    break;
                case EntityCode.DMI402:
                    entity_str = "DMI402";
                    break;
                default:
                    entity_str = this.EntityCode.ToString();
                    break;
            }

            return string.Format("EntityCode:{0}, EntityID:{1}, Fieldname:{2}, GUID:{3},Filename:{4}", entity_str, EntityID, Fldname, UniqueGuid, Filename);
        }

        /// <summary>
        /// Pulls field name, GUID and file name in that order after the base fields. encode pushes
        /// the same three strings in the same order but does not call base.encode.
        /// </summary>
        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);

            fldname = data.PullString();
            guid = data.PullString();
            filename = data.PullString();

            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushString(fldname);
            data.PushString(guid);
            data.PushString(filename);

            return true;
        }

        public string Fldname {
            get { return fldname; }
            set { fldname = value; }
        }

        public string UniqueGuid {
            get { return guid; }
            set { guid = value; }
        }

        public string Filename {
            get { return filename; }
            set { filename = value; }
        }
    }

    [VBPCType(VBPCType.GetStatData)]
    public class VBPCGetStatData : VBPCEntity {
        /// <summary>
        /// Returns an empty string, so logs show nothing for this message.
        /// </summary>
        public override string ToString() {
            return "";
        }
    }

    [VBPCType(VBPCType.ProFlash2)]
    public class VBPCProflash2 : VBPCBinary {
        private byte _version = 0;
        private string _vbx_version = "";

        /// <summary>
        /// The file stream is disposed in Dispose, including any stream that was assigned through
        /// ProflashFile.
        /// </summary>
        private SlipStream _proflash_file = new SlipStream();
        private SlipStream _reserved = new SlipStream();

        public override string ToString() {
            return "VBPCProflash2";
        }
        public override void Dispose() {
            _proflash_file.Dispose();
            base.Dispose();
        }

        public byte version {
            get { return _version; }
            set { _version = value; }
        }

        public string vbxVersion {
            get { return _vbx_version; }
            set { _vbx_version = value; }
        }

        /// <summary>
        /// Assigning a new stream does not dispose the previous one. Dispose later releases only
        /// the stream held at that time.
        /// </summary>
        public SlipStream ProflashFile {
            get { return _proflash_file; }
            set { _proflash_file = value; }
        }

		/// <summary>
		/// The header element is popped and discarded before base.decode runs, so version and
		/// vbxVersion are not filled from the stream.
		/// </summary>
		public override bool decode(SlipStream data, ushort protocolID) {
            data.PopBinary();
			base.decode(data, protocolID);
			return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            // header element: format version and the vbX version the file carries, then the file
            byte[] text = System.Text.Encoding.UTF8.GetBytes(_vbx_version ?? "");
            // Layout is byte 0 for the version, then the UTF-8 text with no length prefix or
            // terminator, so the text length is the element length minus one. Version 2 with "abc"
            // gives the 4 bytes 2, 0x61, 0x62, 0x63, and a null string gives a 1-byte header.
            byte[] header = new byte[1 + text.Length];
            header[0] = _version;
            text.CopyTo(header, 1);
            data.PushBinary(header);
            // Writes the file stream's content right after the header element instead of calling
            // base.encode.
            data.Write(_proflash_file);
            return true;
        }
    }

    /// <summary>
    /// Same wire layout as the login message but without the optional connection type.
    /// </summary>
    [VBPCType(VBPCType.Initialize)]
    public class VBPCInitialize : VBPCEntity {
        private string _Username = string.Empty;
        private string _Password = string.Empty;

        public override string ToString() {
            return "Initialize";
        }

        public override bool decode(SlipStream data, ushort protocolID) {
            base.decode(data, protocolID);

            // BooleanData Optional
            data.PopBinary();

            this.Username = data.PullString();
            this.Password = data.PullString();

            return true;
        }

        public override bool encode(ref SlipStream data, ushort protocolID) {
            data.PushNull();
            data.PushString(this.Username);
            data.PushString(this.Password);
            return true;
        }

        public string Username {
            get { return _Username; }
            set {
                _Username = value;
            }
        }

        public string Password {
            get { return _Password; }
            set {
                _Password = value;
            }
        }

        /// <summary>
        /// Same rule as the login check: false only when some field is non-empty and neither field
        /// equals SlipStream.vbpc_password.
        /// </summary>
        public bool check_pass {
            get {
                if ((this._Username != "" || this._Password != "") &&
                    this._Username != SlipStream.vbpc_password && this._Password != SlipStream.vbpc_password)
                    return false;
                else
                    return true;
            }
        }
    }

    [VBPCType(VBPCType.VBUSWrapper)]
    public class VBPCVBUSWrapper : VBPCBinary {
        public override string ToString() {
            return "VBPCVBUSWrapper";
        }
    }

    /// <summary>
    /// Carries no fields of its own. Reading and writing are inherited from VBPCEntity, and
    /// ToString returns the class name.
    /// </summary>
    [VBPCType(VBPCType.VBUSGetPacket)]
    public class VBPCVBUSGetPacket : VBPCEntity {
        public override string ToString() {
            return "VBPCVBUSGetPacket";
        }
    }

    [VBPCType(VBPCType.VBUSDSPStatus)]
    public class VBPCVBUSDSPStatus : VBPCEntity {
        public override string ToString() {
            return "VBPCVBUSDSPStatus";
        }
    }

    [VBPCType(VBPCType.USBMode)]
    public class VBPCUSBMode : VBPCEntity {
        public override string ToString() {
            return "VBPCUSBMode";
        }
    }

    /// <summary>
    /// Like the other ToString-only messages here, this class inherits all its wire handling from
    /// VBPCEntity.
    /// </summary>
    [VBPCType(VBPCType.GetvbServer)]
    public class VBPCGetvbServer : VBPCEntity {
        public override string ToString() {
            return "VBPCGetvbServer";
        }
    }
}
