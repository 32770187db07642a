/*
 * Models a tree of Firebird records as nodes that each carry an alarm severity rank: published
 * profiles, machines, points, measurement locations, schedule entries, and the newest event or
 * numeric reading per entry. Each class has a static SetCmd that puts a SELECT with typed but
 * unvalued parameters into a command. A constructor reads one result row by column position and
 * links the node to its parent through TreeParent, so SetStale on any node climbs to the root.
 * Update rewrites that same command's text and parameters to re-read the rank or, for numeric
 * data, the newest reading. Callers bind parameter values after SetCmd and before executing.
 * DBLog.write has an empty body, so its calls do nothing.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace Telveria.AscentOPC.DAL
{
    class DBLog
    {
        public static void write(string info)
        {
        }
    }

    /// <summary>
    /// Base for every node. The derived constructors that read a row set TreeParent, and folders
    /// set it to null, so following TreeParent always ends at a node whose parent is null.
    /// </summary>
    public abstract class FBObject
    {
        private DateTime _TimeStamp = DateTime.MinValue;
        private bool _Stale = false;
        private bool _Delete = false;
        /// <summary>
        /// AlarmRank stays 0 until a non-null AL_SEVERITY_RANK is read in a constructor or in
        /// Update. A LEFT JOIN that finds no checked row leaves it at 0.
        /// </summary>
        public int AlarmRank = 0;
        public FBObject TreeParent = null;
        public DateTime TimeStamp
        {
            // Until a timestamp is set, each read returns the current clock, so two reads a moment
            // apart differ. Only the setter or SetStale fixes the value.
            get
            {
                if (_TimeStamp == DateTime.MinValue)
                    return DateTime.Now;
                else
                    return _TimeStamp;
            }
            set
            {
                _TimeStamp = value;
            }
        }
        public bool Stale
        {
            get
            {
                return _Stale;
            }
            set
            {
                _Stale = value;
            }
        }
        public bool Delete
        {
            get
            {
                return _Delete;
            }
            set
            {
                _Delete = value;
            }
        }
        public abstract object Update(FbCommand cmd);
        public abstract bool RemoveRecord(FbCommand cmd);

        //----------------------------------------------------------------
        public void SetStale(bool stale, DateTime dt)
        {
            // Sets the flag and time here, then recurses into TreeParent. Marking a reading stale
            // at time T therefore marks its schedule, axis, point, machine and folder stale at T
            // too. The recursion stops at the first node whose TreeParent is null.
            Stale = stale;
            _TimeStamp = dt;
            if (TreeParent != null)
                TreeParent.SetStale(stale, dt);
        }
        /// <summary>
        /// Turns a stored event-time string into a DateTime. gmt must not be null, because its
        /// Length is read outside the try.
        /// </summary>
        public DateTime ConvertGMTFromString(string gmt)
        {
            // Keeps the first 19 characters, which is the exact length of the pattern yyyy-MM-dd
            // HH:mm:ss, so anything after that is cut before parsing.
            if (gmt.Length > 19)
            {
                gmt = gmt.Substring(0, 19);
            }
            // DateTime.Parse follows the current culture. A string it rejects yields the current
            // local time instead of an exception, and SetStale then uses that time as the node's
            // timestamp.
            try
            {
                return DateTime.Parse(gmt);
            }
            catch
            {
                return DateTime.Now;
            }
        }
    }
    /// <summary>
    /// Root node built from one row of the published-profile query. A folder never reads a rank, so
    /// its AlarmRank keeps its default of 0.
    /// </summary>
    class FBFolder : FBObject
    {
        public string Site;
        public string ID;
        public string Name;
        public FBFolder(FbDataReader r)
        {
            Site = r.GetString(0);
            ID = r.GetString(1);
            Name = r.GetString(2);
            TreeParent = null;
        }
        public override string ToString()
        {
            return "FBFolder: " + Name + " (" + AlarmRank + ")";
        }

        /// <summary>
        /// Takes no parameters and returns only profiles whose OPC_PUBLISHED is 'T'. Columns 0 to 2
        /// of the result feed the constructor.
        /// </summary>
        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT f.VBPROFILE_SITE, f.VBPROFILE_ID, f.NAME FROM VBPROFILE f WHERE OPC_PUBLISHED = 'T'";
            DBLog.write("FBDAL FBFolder SetCmd ");
        }

        /// <summary>
        /// Runs no query and returns the boxed int 0, leaving AlarmRank and the command untouched.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            return 0;
        }

        /// <summary>
        /// Reports success without using cmd, and every class in this file does the same.
        /// </summary>
        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
    /// <summary>
    /// One machine of a profile. Its Site, ID and MachineNumber key both its own rank lookup and
    /// the query for its points.
    /// </summary>
    class FBMachine : FBObject
    {
        public string Site;
        public string ID;
        public string MachineNumber;
        public string Name;

        public FBMachine(FbDataReader r, FBFolder parentFolder)
        {
            TreeParent = parentFolder;
            Site = r.GetString(0);
            ID = r.GetString(1);
            MachineNumber = r.GetString(2);
            Name = r.GetString(3);
            // Column 4 comes from the LEFT JOIN on MACHINE_CHECKED and is null when the machine
            // has no checked row. In that case AlarmRank stays 0.
            if (!r.IsDBNull(4))
                AlarmRank = r.GetInt32(4);
        }
        public override string ToString()
        {
            return "FBMachine: " + Name + " (" + AlarmRank + ")";
        }

        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT m.VBPROFILE_SITE, m.VBPROFILE_ID, m.MACHINE_NUMBER, m.NAME, mc.AL_SEVERITY_RANK FROM MACHINE m LEFT JOIN MACHINE_CHECKED mc ON m.VBPROFILE_SITE = mc.VBPROFILE_SITE AND m.VBPROFILE_ID = mc.VBPROFILE_ID AND m.MACHINE_NUMBER = mc.MACHINE_NUMBER WHERE m.VBPROFILE_SITE = @SITE AND m.VBPROFILE_ID = @ID";
            cmd.Parameters.Add("@SITE", FbDbType.Text);
            cmd.Parameters.Add("@ID", FbDbType.Text);
            DBLog.write("FBDAL FBMachine SetCmd ");
        }

        /// <summary>
        /// Replaces the command's text and clears its parameters, so a command set up by any SetCmd
        /// must be set up again before it builds nodes. Every matching row is read and the last
        /// non-null rank wins. With no rows, or only nulls, AlarmRank keeps its previous value. The
        /// rank is returned boxed as an int.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            cmd.CommandText = "SELECT AL_SEVERITY_RANK FROM MACHINE_CHECKED WHERE VBPROFILE_SITE = @SITE AND VBPROFILE_ID = @ID AND MACHINE_NUMBER = @MACHINEID";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@SITE", Site);
            cmd.Parameters.AddWithValue("@ID", ID);
            cmd.Parameters.AddWithValue("@MACHINEID", MachineNumber);
            FbDataReader r;
            r = cmd.ExecuteReader();
            if (r.HasRows)
            {
                while (r.Read())
                {
                    if (!r.IsDBNull(0))
                        AlarmRank = r.GetInt32(0);
                }
            }
            r.Close();
            DBLog.write("FBDAL FBMachine Update ");
            return AlarmRank;
        }
        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
    /// <summary>
    /// A measurement point under a machine. Its four key strings filter its axes and also key its
    /// own rank lookup.
    /// </summary>
    class FBPoint : FBObject
    {
        public string Site;
        public string ID;
        public string MachineNumber;
        public string PointNumber;
        public string Name;

        public FBPoint(FbDataReader r, FBMachine parentMachine)
        {
            TreeParent = parentMachine;
            Site = r.GetString(0);
            ID = r.GetString(1);
            MachineNumber = r.GetString(2);
            PointNumber = r.GetString(3);
            Name = r.GetString(4);
            // Column 5 is null when POINT_CHECKED has no matching row, and then the rank stays 0.
            if (!r.IsDBNull(5))
                AlarmRank = r.GetInt32(5);
        }
        public override string ToString()
        {
            return "FBPoint: " + Name + " (" + AlarmRank + ")";
        }

        /// <summary>
        /// The three parameters take the parent machine's Site, ID and MachineNumber.
        /// </summary>
        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT p.VBPROFILE_SITE, p.VBPROFILE_ID, p.MACHINE_NUMBER, P.POINT_NUMBER, p.NAME, pc.AL_SEVERITY_RANK FROM POINT p LEFT JOIN POINT_CHECKED pc ON p.VBPROFILE_SITE = pc.VBPROFILE_SITE AND p.VBPROFILE_ID = pc.VBPROFILE_ID AND p.MACHINE_NUMBER = pc.MACHINE_NUMBER AND p.POINT_NUMBER = pc.POINT_NUMBER WHERE p.VBPROFILE_SITE = @SITE AND p.VBPROFILE_ID = @ID AND p.MACHINE_NUMBER = @MACHINEID";
            cmd.Parameters.Add("@SITE", FbDbType.Text);
            cmd.Parameters.Add("@ID", FbDbType.Text);
            cmd.Parameters.Add("@MACHINEID", FbDbType.Text);
            DBLog.write("FBDAL FBPoint SetCmd ");
        }

        /// <summary>
        /// Follows the machine's Update pattern, with POINT_NUMBER added to the key.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            cmd.CommandText = "SELECT AL_SEVERITY_RANK FROM POINT_CHECKED WHERE VBPROFILE_SITE = @SITE AND VBPROFILE_ID = @ID AND MACHINE_NUMBER = @MACHINEID AND POINT_NUMBER = @POINTID";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@SITE", Site);
            cmd.Parameters.AddWithValue("@ID", ID);
            cmd.Parameters.AddWithValue("@MACHINEID", MachineNumber);
            cmd.Parameters.AddWithValue("@POINTID", PointNumber);
            FbDataReader r;
            r = cmd.ExecuteReader();
            if (r.HasRows)
            {
                while (r.Read())
                {
                    if (!r.IsDBNull(0))
                        AlarmRank = r.GetInt32(0);
                }
            }
            r.Close();
            DBLog.write("FBDAL FBPoint Update ");
            return AlarmRank;
        }
        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
    /// <summary>
    /// A measurement location. Unlike its ancestors, it is keyed by its own MEAS_LOC_SITE and
    /// MEAS_LOC_ID pair, which the schedule query then filters on.
    /// </summary>
    class FBAxis : FBObject
    {
        public string MSSite;
        public string MSID;
        public string Name;

        public FBAxis(FbDataReader r, FBPoint parentPoint)
        {
            TreeParent = parentPoint;
            MSSite = r.GetString(0);
            MSID = r.GetString(1);
            // Name comes from the axis-direction type table through a LEFT JOIN, not from the
            // location row itself.
            Name = r.GetString(2);
            if (!r.IsDBNull(3))
                AlarmRank = r.GetInt32(3);
        }

        public override string ToString()
        {
            return "FBAxis: " + Name + " (" + AlarmRank + ")";
        }

        /// <summary>
        /// Filters locations by the parent point's four key values, bound to the four parameters.
        /// </summary>
        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT ml.MEAS_LOC_SITE, ml.MEAS_LOC_ID, mlt.NAME, mlc.AL_SEVERITY_RANK FROM MEAS_LOCATION ml LEFT JOIN MEAS_LOCATION_CHECKED mlc ON ml.MEAS_LOC_SITE = mlc.MEAS_LOC_SITE AND ml.MEAS_LOC_ID = mlc.MEAS_LOC_ID  LEFT JOIN TR_AXIS_DIR_TYPE mlt ON ml.TA_DB_SITE = mlt.TA_DB_SITE AND ml.TA_DB_ID = mlt.TA_DB_ID AND ml.TA_TYPE_CODE = mlt.TA_TYPE_CODE WHERE ml.VBPROFILE_SITE = @SITE AND ml.VBPROFILE_ID = @ID AND ml.MACHINE_NUMBER = @MACHINEID AND ml.POINT_NUMBER = @POINTID";
            cmd.Parameters.Add("@SITE", FbDbType.Text);
            cmd.Parameters.Add("@ID", FbDbType.Text);
            cmd.Parameters.Add("@MACHINEID", FbDbType.Text);
            cmd.Parameters.Add("@POINTID", FbDbType.Text);
            DBLog.write("FBDAL FBAxis Setcmd ");
        }

        /// <summary>
        /// Only the two location keys select the checked row here; the point's keys play no part.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            cmd.CommandText = "SELECT AL_SEVERITY_RANK FROM MEAS_LOCATION_CHECKED WHERE MEAS_LOC_SITE = @MSSITE AND MEAS_LOC_ID = @MSID";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@MSSITE", MSSite);
            cmd.Parameters.AddWithValue("@MSID", MSID);
            FbDataReader r;
            r = cmd.ExecuteReader();
            if (r.HasRows)
            {
                while (r.Read())
                {
                    if (!r.IsDBNull(0))
                        AlarmRank = r.GetInt32(0);
                }
            }
            r.Close();
            DBLog.write("FBDAL FBAxis Update ");
            return AlarmRank;
        }
        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
    /// <summary>
    /// A schedule entry of a location, keyed by MSSite, MSID and OrdSeq. Name is computed on every
    /// read from ScheduleType and the fields it uses, so changing any of them changes the displayed
    /// name.
    /// </summary>
    class FBSchedule : FBObject
    {
        public string MSSite;          //"MEAS_LOC_SITE"
        public string MSID;              //"MEAS_LOC_ID"
        public int OrdSeq;              //"ORDERING_SEQ"
        public string Description;  //"DESCRIPTION"
        public int AverageValueDurationMS; //"AVEVALUE_DURATION_MS"
        public int EuDbSite; //   EU_DB_SITE
        public int EuDbId;// "EU_DB_ID"
        public int EuTypeCode;// "EU_TYPE_CODE"

        /// <summary>
        /// The sensor fields and OPCID keep these initial values when their row column is null.
        /// </summary>
        public int SensorSite = 0; // "SENSOR_SITE"
        public int SensorDB = 0;// "SENSOR_DB"
        public int SensorID = 0;// "SENSOR_ID"
        public string OPCID = null; //"OPC_ID"
        public QuickScanType QuickScanType = QuickScanType.Unknown;

        public string NumDataPrompt;
        public SEType ScheduleType = SEType.Unkown;
        /// <summary>
        /// Example: for KeyPad with NumDataPrompt "Temp" and Description "Bearing" the result is
        /// "Temp(Bearing)". For Mean with AverageValueDurationMS 500 it is "Average 500 ms
        /// Bearing", or "Single Bearing" when RangerTemperatureSE is true.
        /// </summary>
        public string Name
        {
            get
            {
                string NODataString = "";
                switch (ScheduleType)
                {
                    case SEType.Pset:
                        return Description;
                    case SEType.KeyPad:
                        return NumDataPrompt + "(" + Description + ")";
                    case SEType.Tach:
                        // TachDescription is not assigned anywhere in this class, so unless a
                        // caller sets it the result is "RPM []".
                        return "RPM [" + TachDescription + "]";
                    case SEType.LinearSpeed:
                        return "Linear Speed [" + TachDescription + "]";
                    case SEType.Mean:
                        if (RangerTemperatureSE == true)
                            return String.Format("Single {0}", Description);
                        else
                            return String.Format("Average {0} ms {1}", AverageValueDurationMS, Description);
                    case SEType.QuickScan:
                        // Any QuickScanType other than Overall, including Unknown, is shown as
                        // Average.
                        return String.Format("QuickScan {0}", QuickScanType == QuickScanType.Overall ? "Overall" : "Average");
                    case SEType.PulseCount:
                        return "Pulse Count [" + TachDescription + "]";
                    case SEType.OPC:

                        NODataString = Description;
                        // An OPC entry with no OPC_ID gets a marker appended; "Flow" becomes "Flow
                        // [Requires Configuration]".
                        if (OPCID == null)
                            NODataString = NODataString + " [Requires Configuration]";
                        return NODataString;
                    case SEType.SDI:
                        return Description;
                    case SEType.CumulativePulseCount:

                        NODataString = Description;
                        return NODataString;
                    case SEType.Inactive:
                        return Description;
                    case SEType.LongTime:
                        return "Long time waveforms";
                    case SEType.AlarmedFile:
                        return Description;
                    case SEType.Unkown:
                        return "Unknown";
                    // A number cast from SE_TYPE that matches no member also lands here, because
                    // casting an int to an enum does not check the value.
                    default:
                        return "Unknown";

                }
            }
        }
        public string TachDescription { get; set; }
        public string PreferredUnit { get; set; }
        public bool RangerTemperatureSE { get; set; }
        /// <summary>
        /// Joins the three key columns with colons: MSSite "1", MSID "42" and OrdSeq 3 give
        /// "1:42:3".
        /// </summary>
        public string KeyString
        {
            get
            {
                return MSSite + ":" + MSID + ":" + OrdSeq;
            }
        }

        /// <summary>
        /// 3,600,000 ms is one hour and 60,000 ms is one minute. So 90,000 gives "m", 59,999 gives
        /// "s", and 3,600,000 gives "h".
        /// </summary>
        private string FindRightUnitBasedOnMS(int ms)
        {
            if (ms >= 3600000) return "h";
            if (ms >= 60000) return "m";
            return "s";
        }
        /// <summary>
        /// Reads the 16 columns in the order of SetCmd's SELECT, so the two must change together.
        /// Columns 0 to 3 are read without null checks and must be present in every row. A null
        /// SE_TYPE falls back to Pset, not Unkown, and a null QS_REC_TYPE falls back to Unknown.
        /// </summary>
        public FBSchedule(FbDataReader r, FBAxis parentAxis)
        {
            TreeParent = parentAxis;
            MSSite = r.GetString(0);
            MSID = r.GetString(1);
            OrdSeq = r.GetInt32(2);
            Description = r.GetString(3);
            if (!r.IsDBNull(4))
                this.ScheduleType = (SEType)r.GetInt32(4);
            else
                this.ScheduleType = SEType.Pset;
            if (!r.IsDBNull(5))
                AlarmRank = r.GetInt32(5);
            if (!r.IsDBNull(6))
                NumDataPrompt = r.GetString(6);
            if (!r.IsDBNull(7))
                AverageValueDurationMS = r.GetInt32(7);
            if (!r.IsDBNull(8))
                EuDbSite = r.GetInt32(8);
            if (!r.IsDBNull(9))
                EuDbId = r.GetInt32(9);
            if (!r.IsDBNull(10))
                EuTypeCode = r.GetInt32(10);
            if (!r.IsDBNull(11))
                SensorSite = r.GetInt32(11);
            if (!r.IsDBNull(12))
                SensorDB = r.GetInt32(12);
            if (!r.IsDBNull(13))
                SensorID = r.GetInt32(13);
            if (!r.IsDBNull(14))
                this.QuickScanType = (QuickScanType)r.GetInt32(14);
            else
                this.QuickScanType = Telveria.AscentOPC.DAL.QuickScanType.Unknown;
            if (!r.IsDBNull(15))
                OPCID = r.GetString(15);
        }
        public override string ToString()
        {
            return "FBSchedule: " + Name + " (" + AlarmRank + ")";
        }
        /// <summary>
        /// Bound with the parent axis's MSSite and MSID, this returns every schedule entry of that
        /// location.
        /// </summary>
        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT s.MEAS_LOC_SITE, s.MEAS_LOC_ID, s.ORDERING_SEQ, s.DESCRIPTION, s.SE_TYPE, sc.AL_SEVERITY_RANK, s.NUMDATA_PROMPT, s.AVEVALUE_DURATION_MS, s.NUMDATA_EU_DB_SITE, s.NUMDATA_EU_DB_ID, s.NUMDATA_EU_TYPE_CODE, s.SENSOR_SITE, s.SENSOR_DB, s.SENSOR_ID, s.QS_REC_TYPE, s.OPC_ID FROM SCHEDULE_ENTRY s LEFT JOIN SCHEDULE_ENTRY_CHECKED sc ON s.MEAS_LOC_SITE = sc.MEAS_LOC_SITE AND s.MEAS_LOC_ID = sc.MEAS_LOC_ID AND s.ORDERING_SEQ = sc.ORDERING_SEQ WHERE s.MEAS_LOC_SITE = @MSSITE AND s.MEAS_LOC_ID = @MSID";
            cmd.Parameters.Add("@MSSITE", FbDbType.Text);
            cmd.Parameters.Add("@MSID", FbDbType.Text);
            DBLog.write("FBDAL FBSchedule SetCmd ");
        }

        /// <summary>
        /// Keys on the same three columns that KeyString joins.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            cmd.CommandText = "SELECT AL_SEVERITY_RANK FROM SCHEDULE_ENTRY_CHECKED WHERE MEAS_LOC_SITE = @MSSITE AND MEAS_LOC_ID = @MSID AND ORDERING_SEQ = @ORD";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@MSSITE", MSSite);
            cmd.Parameters.AddWithValue("@MSID", MSID);
            cmd.Parameters.AddWithValue("@ORD", OrdSeq);
            FbDataReader r;
            r = cmd.ExecuteReader();
            if (r.HasRows)
            {
                while (r.Read())
                {
                    if (!r.IsDBNull(0))
                        AlarmRank = r.GetInt32(0);
                }
            }
            r.Close();
            DBLog.write("FBDAL FBSchedule Update ");
            return AlarmRank;
        }

        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
    /// <summary>
    /// A measurement event of a schedule entry, identified by the entry's key plus GMT, the event
    /// time kept as the string the database returns.
    /// </summary>
    class FBMeasEvent : FBObject
    {
        public string MSSite;          //"MEAS_LOC_SITE, "
        public string MSID;              //"MEAS_LOC_ID, "
        public int OrdSeq;              //"SE_ORDERING_SEQ, "
        public string GMT;              //"GMT_EVENT"
        /// <summary>
        /// Builds an event from the entry's key only. GMT is null and TreeParent stays null, so
        /// SetStale on this node does not reach the schedule.
        /// </summary>
        public FBMeasEvent(FBSchedule schedule)
        {
            MSSite = schedule.MSSite;
            MSID = schedule.MSID;
            OrdSeq = schedule.OrdSeq;
            GMT = null;
        }
        public FBMeasEvent(FbDataReader r, FBSchedule parentSchedule)
        {
            TreeParent = parentSchedule;
            MSSite = r.GetString(0);
            MSID = r.GetString(1);
            OrdSeq = r.GetInt32(2);
            GMT = r.GetString(3);
            if (!r.IsDBNull(4))
                AlarmRank = r.GetInt32(4);
        }
        public override string ToString()
        {
            return "FBMeasEvent: " + GMT + " (" + AlarmRank + ")";
        }
        /// <summary>
        /// ORDER BY GMT_EVENT DESC with ROWS 1 to 1 returns at most the single newest event, so
        /// each entry gets zero or one event node.
        /// </summary>
        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT me.MEAS_LOC_SITE, me.MEAS_LOC_ID, me.SE_ORDERING_SEQ, me.GMT_EVENT, mec.AL_SEVERITY_RANK FROM MEAS_EVENT me LEFT JOIN MEAS_EVENT_CHECKED mec ON me.MEAS_LOC_SITE = mec.MEAS_LOC_SITE AND me.MEAS_LOC_ID = mec.MEAS_LOC_ID AND me.SE_ORDERING_SEQ = mec.SE_ORDERING_SEQ AND me.GMT_EVENT = mec.GMT_EVENT  WHERE me.MEAS_LOC_SITE = @MSSITE AND me.MEAS_LOC_ID = @MSID AND me.SE_ORDERING_SEQ = @ORD ORDER BY me.GMT_EVENT DESC\tROWS 1 to 1";
            cmd.Parameters.Add("@MSSITE", FbDbType.Text);
            cmd.Parameters.Add("@MSID", FbDbType.Text);
            cmd.Parameters.Add("@ORD", FbDbType.Text);
            DBLog.write("FBDAL FBMeasEvent SetCmd ");
        }
        /// <summary>
        /// GMT is part of the key, so this refreshes the rank of the event read when the node was
        /// built, not of any newer event.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            cmd.CommandText = "SELECT AL_SEVERITY_RANK FROM MEAS_EVENT_CHECKED WHERE MEAS_LOC_SITE = @MSSITE AND MEAS_LOC_ID = @MSID AND SE_ORDERING_SEQ = @ORD AND GMT_EVENT = @GMT";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@MSSITE", MSSite);
            cmd.Parameters.AddWithValue("@MSID", MSID);
            cmd.Parameters.AddWithValue("@ORD", OrdSeq);
            cmd.Parameters.AddWithValue("@GMT", GMT);
            FbDataReader r;
            r = cmd.ExecuteReader();
            if (r.HasRows)
            {
                while (r.Read())
                {
                    if (!r.IsDBNull(0))
                        AlarmRank = r.GetInt32(0);
                }
            }
            r.Close();
            DBLog.write("FBDAL FBMeasEvent Update ");
            return AlarmRank;
        }

        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
    /// <summary>
    /// The newest numeric reading of a schedule entry: amplitude, unit abbreviation, the associated
    /// RPM column and the event time. Unlike the other nodes, its Update refreshes the reading
    /// rather than the rank.
    /// </summary>
    class FBNumData : FBObject
    {
        public string MSSite;
        public string MSID;
        public int OrdSeq;
        public string GMT;
        public double Value;
        public string Unit;
        public double RPM;
        public SEType SEtype;
        /// <summary>
        /// Copies the entry's key and SE type, sets Value to 0 and leaves GMT, Unit and TreeParent
        /// null.
        /// </summary>
        public FBNumData(FBSchedule schedule)
        {
            MSSite = schedule.MSSite;
            MSID = schedule.MSID;
            OrdSeq = schedule.OrdSeq;
            GMT = null;
            Value = 0;
            Unit = null;
            SEtype = schedule.ScheduleType;
        }
        /// <summary>
        /// Column 6 is the unit abbreviation from the LEFT JOIN on ENG_UNIT_TYPE and is null when
        /// no unit row matches.
        /// </summary>
        public FBNumData(FbDataReader r, FBSchedule parentSchedule)
        {
            TreeParent = parentSchedule;
            MSSite = r.GetString(0);
            MSID = r.GetString(1);
            OrdSeq = r.GetInt32(2);
            GMT = r.GetString(3);
            if (!r.IsDBNull(4))
                AlarmRank = r.GetInt32(4);
            if (!r.IsDBNull(5))
                Value = r.GetDouble(5);
            if (!r.IsDBNull(6))
                Unit = r.GetString(6);
            if (!r.IsDBNull(7))
                RPM = r.GetDouble(7);
        }
        public override string ToString()
        {
            return "FBNumData: " + GMT + " (" + AlarmRank + ")";
        }
        /// <summary>
        /// Uses the same single-newest-row query as the event, with the checked rank and the unit
        /// joined in. Nothing is logged here.
        /// </summary>
        public static void SetCmd(FbCommand cmd)
        {
            cmd.CommandText = "SELECT nd.MEAS_LOC_SITE, nd.MEAS_LOC_ID, nd.SE_ORDERING_SEQ, nd.GMT_EVENT, ndc.AL_SEVERITY_RANK, nd.AMPLITUDE, eu.ABBREV, nd.ASSOC_RPM_IN_HZ  FROM NUM_DATA nd LEFT JOIN NUM_DATA_CHECKED ndc ON nd.MEAS_LOC_SITE = ndc.MEAS_LOC_SITE AND nd.MEAS_LOC_ID = ndc.MEAS_LOC_ID AND nd.SE_ORDERING_SEQ = ndc.SE_ORDERING_SEQ AND nd.GMT_EVENT = ndc.GMT_EVENT LEFT JOIN ENG_UNIT_TYPE eu ON eu.EU_DB_SITE = nd.EU_DB_SITE AND eu.EU_DB_ID = nd.EU_DB_ID AND eu.EU_TYPE_CODE = nd.EU_TYPE_CODE WHERE nd.MEAS_LOC_SITE = @MSSITE AND nd.MEAS_LOC_ID = @MSID AND nd.SE_ORDERING_SEQ = @ORD ORDER BY nd.GMT_EVENT DESC\tROWS 1 to 1";
            cmd.Parameters.Add("@MSSITE", FbDbType.Text);
            cmd.Parameters.Add("@MSID", FbDbType.Text);
            cmd.Parameters.Add("@ORD", FbDbType.Text);
        }
        /// <summary>
        /// Leaves out the checked-table join, so AlarmRank is not refreshed. If the newest row has
        /// a non-null time, that row's values replace GMT, Value and Unit, and RPM too when
        /// present. With no rows nothing changes, and the previous Value is returned boxed as a
        /// double.
        /// </summary>
        public override object Update(FbCommand cmd)
        {
            cmd.CommandText = "SELECT nd.GMT_EVENT, nd.AMPLITUDE, eu.ABBREV, nd.ASSOC_RPM_IN_HZ  FROM NUM_DATA nd LEFT JOIN ENG_UNIT_TYPE eu ON eu.EU_DB_SITE = nd.EU_DB_SITE AND eu.EU_DB_ID = nd.EU_DB_ID AND eu.EU_TYPE_CODE = nd.EU_TYPE_CODE WHERE nd.MEAS_LOC_SITE = @MSSITE AND nd.MEAS_LOC_ID = @MSID AND nd.SE_ORDERING_SEQ = @ORD ORDER BY nd.GMT_EVENT DESC\tROWS 1 to 1";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@MSSITE", MSSite);
            cmd.Parameters.AddWithValue("@MSID", MSID);
            cmd.Parameters.AddWithValue("@ORD", OrdSeq);
            FbDataReader r;

            r = cmd.ExecuteReader();
            if (r.HasRows)
            {
                while (r.Read())
                {
                    if (!r.IsDBNull(0))
                    {
                        GMT = r.GetString(0);
                        // Marks this node and every ancestor stale at the parsed event time on
                        // each call that finds a row, even when GMT has not changed.
                        SetStale(true, ConvertGMTFromString(GMT));
                        Value = r.GetDouble(1);
                        // A missing unit clears Unit to null, while a missing RPM keeps the old
                        // RPM.
                        Unit = r.IsDBNull(2) ? null : r.GetString(2);
                        if (!r.IsDBNull(3))
                            RPM = r.GetDouble(3);
                    }
                }
            }
            r.Close();
            return Value;
        }

        public override bool RemoveRecord(FbCommand cmd)
        {
            return true;
        }
    }
}
