/*
 * Loads alarm bands and pending change entries from a Firebird database and turns each result row
 * into an object. Each class's static SetCmd writes the query into a command, and the constructor
 * reads one row by column position, so the two must agree on column order. For alarm bands, SetCmd
 * also saves the schema version in a static field that the constructor reads later, so SetCmd must
 * run before any rows are built. After a band is built, Update fills it with its latest checked
 * event, while an update entry's RemoveRecord deletes its own row from the change table.
 */
using System;
using System.Data.Common;
using System.Text;

namespace Telveria.AscentOPC.DAL
{
    #region FBAlarmBand Class

    /// <summary>
    /// Alarm band data access layer object
    /// </summary>
    class FBAlarmBand : FBObject
    {
        /// <summary>
        /// Schema version saved by the last SetCmd call and shared by every band built afterwards;
        /// above 208 the row has two more flag columns, shifting the band start and stop columns
        /// from 11–12 to 13–14.
        /// </summary>
        private static Int32 DBversion;

        /// <summary>
        /// Measurement location key columns 0–2, which identify the location the band was selected
        /// for.
        /// </summary>
        public String MSSite;
        public String MSID;
        public Int32 SeqOrd;

        /// <summary>
        /// Band key (column 3); Update uses it to find the band's checked events.
        /// </summary>
        public String ABID;
        public String Description;
        public Double Value;
        public String Unit;
        /// <summary>
        /// Raw timestamp text of the latest checked event, set only by Update.
        /// </summary>
        public String GMT;

        public Boolean IsPower;
        public Boolean IsTruePkPk;
        public Boolean IsCrestFactor;
        public Boolean BandStartOrders;
        public Boolean BandStopOrders;
        public Double BandStart;
        public Double BandStop;

        public FBAlarmBand(FirebirdSql.Data.FirebirdClient.FbDataReader r, FBObject parent)
            : base()
        {
            // Stores the given parent in the inherited TreeParent property.
            TreeParent = parent;

            MSSite = r.GetString(0);
            MSID = r.GetString(1);
            SeqOrd = r.GetInt32(2);

            ABID = r.GetString(3);
            Description = r.GetString(4);
            // Columns 5 and 6 are the literal 0 in both SetCmd queries, so AlarmRank and Value
            // start at 0 until Update runs.
            if (!r.IsDBNull(5))
            {
                AlarmRank = r.GetInt32(5);
            }

            if (!r.IsDBNull(6))
            {
                Value = r.GetDouble(6);
            }

            if (!r.IsDBNull(7))
            {
                Unit = r.GetString(7);
            }

            if (!r.IsDBNull(8))
            {
                // Flags are stored as text, and only an exact "T" counts as true; null, "F" or a
                // lower-case "t" all leave the flag false.
                IsPower = r.GetString(8).Equals("T");
            }

            if (DBversion > 208)
            {
                if (!r.IsDBNull(9))
                {
                    IsTruePkPk = r.GetString(9).Equals("T");
                }

                if (!r.IsDBNull(10))
                {
                    IsCrestFactor = r.GetString(10).Equals("T");
                }

                if (!r.IsDBNull(11))
                {
                    BandStartOrders = r.GetString(11).Equals("T");
                }

                if (!r.IsDBNull(12))
                {
                    BandStopOrders = r.GetString(12).Equals("T");
                }

                // Band start and stop are read with no null check, unlike the columns above.
                BandStart = r.GetDouble(13);
                BandStop = r.GetDouble(14);
            }
            else
            {
                if (!r.IsDBNull(9))
                {
                    BandStartOrders = r.GetString(9).Equals("T");
                }

                if (!r.IsDBNull(10))
                {
                    BandStopOrders = r.GetString(10).Equals("T");
                }

                BandStart = r.GetDouble(11);
                BandStop = r.GetDouble(12);
            }
        }

        /// <summary>
        /// Print the details of the object
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return "FBAlarmBand: " + Name + " (" + AlarmRank + ")";
        }

        /// <summary>
        /// Set up the FbCommand to retrieve all Alarm bands for the given Measurement
        /// location.
        /// </summary>
        /// <param name="cmd">SQL command</param>
        public static void SetCmd(FirebirdSql.Data.FirebirdClient.FbCommand cmd, Int32 dbversion)
        {
            // The version must be stored here because the constructor has no version argument and
            // picks its column layout from this field.
            DBversion = dbversion;
            if (dbversion > 208)
            {
                cmd.CommandText = @"SELECT ab.MEAS_LOC_SITE, ab.MEAS_LOC_ID, ab.SE_ORDERING_SEQ, ab.AB_ID , ab.DESCRIPTION, 0, 0 , eu.ABBREV, ab.ISPOWER, ab.ISTRUEPKPK, ab.ISCRESTFACTOR, BAND_START_ORDERS, BAND_STOP_ORDERS, BAND_START, BAND_STOP " +
                       "FROM ALARM_BAND ab LEFT JOIN ENG_UNIT_TYPE eu ON eu.EU_DB_SITE = ab.EU_DB_SITE AND eu.EU_DB_ID = ab.EU_DB_ID AND eu.EU_TYPE_CODE = ab.EU_TYPE_CODE " +
                       "WHERE ab.MEAS_LOC_SITE = @MSSITE AND ab.MEAS_LOC_ID = @MSID AND ab.SE_ORDERING_SEQ = @ORDSEQ";

                // Three integer parameters are added and no values are set, so the caller must set
                // them before executing; the parameters are added without clearing first.
                cmd.Parameters.Add("@MSSITE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
                cmd.Parameters.Add("@MSID", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
                cmd.Parameters.Add("@ORDSEQ", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
                DBLog.write("FBDAL FBAlarmBand SetCmd");
            }
            else
            {
                cmd.CommandText = @"SELECT ab.MEAS_LOC_SITE, ab.MEAS_LOC_ID, ab.SE_ORDERING_SEQ, ab.AB_ID , ab.DESCRIPTION, 0, 0 , eu.ABBREV, ab.ISPOWER, BAND_START_ORDERS, BAND_STOP_ORDERS, BAND_START, BAND_STOP " +
                "FROM ALARM_BAND ab LEFT JOIN ENG_UNIT_TYPE eu ON eu.EU_DB_SITE = ab.EU_DB_SITE AND eu.EU_DB_ID = ab.EU_DB_ID AND eu.EU_TYPE_CODE = ab.EU_TYPE_CODE " +
                "WHERE ab.MEAS_LOC_SITE = @MSSITE AND ab.MEAS_LOC_ID = @MSID AND ab.SE_ORDERING_SEQ = @ORDSEQ";

                cmd.Parameters.Add("@MSSITE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
                cmd.Parameters.Add("@MSID", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
                cmd.Parameters.Add("@ORDSEQ", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
                DBLog.write("FBDAL FBAlarmBand SetCmd");
            }
        }

        /// <summary>
        /// Update Method
        /// </summary>
        /// <param name="cmd"></param>
        public override Object Update(FirebirdSql.Data.FirebirdClient.FbCommand cmd)
        {
            // Joins the band's checked events with its unit and post-scaling names; ORDER BY
            // GMT_EVENT DESC with ROWS 1 to 1 keeps only the most recent event, so the loop below
            // runs at most once.
            cmd.CommandText = @"SELECT abc.GMT_EVENT, abc.AL_SEVERITY_RANK, abc.ACTUAL_AMPLITUDE, eu.ABBREV, ps.NAME " +
            "FROM ALARM_BAND_CHECKED abc LEFT JOIN ALARM_BAND ab ON ab.AB_ID = abc.AB_ID  " +
        	"LEFT JOIN ENG_UNIT_TYPE eu ON eu.EU_DB_SITE = ab.EU_DB_SITE AND eu.EU_DB_ID = ab.EU_DB_ID AND eu.EU_TYPE_CODE = ab.EU_TYPE_CODE " +
            "LEFT JOIN POST_SCALING_TYPE ps ON ps.PST_SC_DB_SITE = ab.PST_SC_DB_SITE AND ps.PST_SC_DB_ID = ab.PST_SC_DB_ID AND ps.PST_SC_TYPE_CODE = ab.PST_SC_TYPE_CODE " +
            "WHERE ab.AB_ID = @ABID" +
        	" ORDER BY abc.GMT_EVENT DESC	ROWS 1 to 1";
            // Clearing drops the location parameters that SetCmd added, since this query uses only
            // @ABID.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@ABID", ABID);

            using (FirebirdSql.Data.FirebirdClient.FbDataReader r = cmd.ExecuteReader())
            if (r.HasRows)
            {
                while (r.Read())
                {
                    // Nothing is updated unless the event has a timestamp; with no rows or a null
                    // time, rank, value and unit keep their old values.
                    if (!r.IsDBNull(0))
                    {
                        GMT = r.GetString(0);
                        // SetStale receives the parsed event time.
                        SetStale(true, ConvertGMTFromString(GMT));
                        if (!r.IsDBNull(1))
                        {
                            AlarmRank = r.GetInt32(1);
                        }

                        if (!r.IsDBNull(2))
                        {
                            Value = r.GetDouble(2);
                        }

                        if (!r.IsDBNull(3))
                        {
                            Unit = r.GetString(3);
                            // A post-scaling name is appended only when a unit exists, and "peak"
                            // is shown as "0-pk"; for example, unit "mm/s" with scaling " Peak "
                            // becomes "mm/s 0-pk".
                            if (!r.IsDBNull(4))
                            {
                                String pst = r.GetString(4);
                                if (pst.Trim().ToLower().Equals("peak")) // show peak as 0-pk
                                {
                                    pst = "0-pk";
                                }
                                Unit = Unit + " " + pst;
                            }
                        }
                    }
                }
            }

            DBLog.write("FBDAL FBAlarmBand Update");
            // Returns the rank boxed as an Int32; this is the constructor's 0 if no event has ever
            // set it.
            return AlarmRank;
        }

        /// <summary>
        /// Remove method
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public override bool RemoveRecord(FirebirdSql.Data.FirebirdClient.FbCommand cmd)
        {
            // Alarm bands are never deleted here; the call reports success without touching the
            // database.
            return true;
        }

        /// <summary>
        /// Display label: a non-empty Description is used as it stands, and otherwise a label is
        /// built from the band flags and limits.
        /// </summary>
        public String Name
        {
            get
            {
                if (Description != null && Description.Length > 0)
                {
                    return Description;
                }

                StringBuilder n = new StringBuilder();
                // Only one prefix is used, with Power first, then crest factor, then true
                // peak-to-peak, then Peak as the default.
                if (IsPower)
                {
                    n.Append("Power ");
                }
                else if (IsCrestFactor)
                {
                    n.Append("Cf ");
                }
                else if (IsTruePkPk)
                {
                    n.Append("Tpp ");
                }
                else
                {
                    n.Append("Peak ");

                }

                if (BandStartOrders)
                {
                    // F0 rounds to a whole number, so a crest-factor band from 10 orders to 120.4
                    // Hz is shown as "Cf 10 orders - 120 Hz".
                    n.Append(BandStart.ToString("F0"));
                    n.Append(" orders");
                }
                else
                {
                    n.Append(BandStart.ToString("F0"));
                    n.Append(" Hz");
                }

                n.Append(" - ");

                if (BandStopOrders)
                {
                    n.Append(BandStop.ToString("F0"));
                    n.Append(" orders");
                }
                else
                {
                    n.Append(BandStop.ToString("F0"));
                    n.Append(" Hz");
                }

                return n.ToString();
            }
        }

    }
    #endregion


    #region FBAscentOPCUpdate Class

    /// <summary>
    /// AscentOPC update data access layer object
    /// </summary>
    class FBAscentOPCUpdate : FBObject
    {
        /// <summary>
        /// Primary key of the entry (column 0); RemoveRecord uses it to delete the row.
        /// </summary>
        public Int32 ID;
        public Int32 MecMeasLocSite;
        public Int32 MecMeasLocId;
        public Int32 MecSeOrderingSeq;
        public Int32 NdMeasLocSite;
        public Int32 NdMeasLocId;
        public Int32 NdSeOrderingSeq;
        public DateTime GmtEvent;
        public OPCTableEventType EventType;
        /// <summary>
        /// True when the row has no Mec location site (column 1), meaning the Nd location columns
        /// 4–6 were read instead.
        /// </summary>
        public Boolean IsNumData;

        /// <summary>
        /// Object constructor
        /// </summary>
        /// <param name="r"></param>
        public FBAscentOPCUpdate(FirebirdSql.Data.FirebirdClient.FbDataReader r)
            : base()
        {
            // SELECT * in SetCmd makes these positions depend on the table's column order: 0 key,
            // 1–3 Mec location, 4–6 Nd location, 7 event time, 8 event type.
            ID = r.GetInt32(0);
            if (!r.IsDBNull(1))
            {
                IsNumData = false;
                MecMeasLocSite = r.GetInt32(1);
                // Within the chosen group, a null column leaves that field at 0.
                if (!r.IsDBNull(2))
                {
                    MecMeasLocId = r.GetInt32(2);
                }
                if (!r.IsDBNull(3))
                {
                    MecSeOrderingSeq = r.GetInt32(3);
                }
            }
            else
            {
                IsNumData = true;
                if (!r.IsDBNull(4))
                {
                    NdMeasLocSite = r.GetInt32(4);
                }
                if (!r.IsDBNull(5))
                {
                    NdMeasLocId = r.GetInt32(5);
                }
                if (!r.IsDBNull(6))
                {
                    NdSeOrderingSeq = r.GetInt32(6);
                }
            }
            if (!r.IsDBNull(7))
            {
                GmtEvent = ConvertGMTFromString(r.GetString(7));
            }
            if (!r.IsDBNull(8))
            {
                // If the event type cannot be read as an integer, the error is swallowed and
                // EventType keeps its default value.
                try
                {
                    EventType = (OPCTableEventType)r.GetInt32(8);
                }
                catch
                {
                    // ignore
                }
            }
        }

        public override string ToString()
        {
            // Any event type other than Insert is printed as "Delete".
            return String.Format("FBAscentOPCUpdate: {0} {1}", ID, EventType == OPCTableEventType.Insert ? "Insert" : "Delete");

        }

        /// <summary>
        /// Set up the FbCommand to retrieve the entry from AscentOPC_Update table
        /// </summary>
        /// <param name="cmd">SQL Command</param>
        public static void SetCmd(FirebirdSql.Data.FirebirdClient.FbCommand cmd)
        {
            // Oldest events come first, so callers get entries in the order they happened; there
            // is no filter, so every pending entry is returned.
            cmd.CommandText = "SELECT * FROM ASCENTOPC_UPDATE aopc ORDER BY aopc.GMT_EVENT ASC";
            DBLog.write("FBDAL FBAscentOPCUpdate SetCmd");
        }

        /// <summary>
        /// Not exist method
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public override object Update(FirebirdSql.Data.FirebirdClient.FbCommand cmd)
        {
            // Entries have no live state to refresh, so this always returns null.
            return null;
        }

        /// <summary>
        /// Remove method
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public override bool RemoveRecord(FirebirdSql.Data.FirebirdClient.FbCommand cmd)
        {
            try
            {
                // ID is an Int32, so the concatenated text can contain only digits and an optional
                // minus sign.
                cmd.CommandText = "DELETE FROM ASCENTOPC_UPDATE aopc WHERE aopc.PK_ASCENTOPC_UPDATE = " + ID;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                // Any failure of the delete is reported as false rather than thrown, and the log
                // line below is written either way.
                return false;
            }
            finally
            {
                DBLog.write("FBDAL FBAscentOPCUpdate Update");
            }
        }

    }

    #endregion

}
