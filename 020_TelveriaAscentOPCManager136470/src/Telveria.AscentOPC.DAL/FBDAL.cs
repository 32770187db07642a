/*
 * Wraps one unpooled Firebird connection and turns nested database records into lists of folder,
 * machine, point, axis, schedule, numeric data, measurement event and alarm band objects. Each
 * query method takes a fresh command from NewCommand and lets the entity class set up that command
 * through its static SetCmd. It then binds key values taken from the parent object, builds one
 * entity per row, and disposes the command in a finally block while logging the method name.
 * Callers walk the hierarchy top-down, passing each result into the next call, so the key grows
 * from Site and ID to machine and then point numbers. Setup switches four database triggers on and
 * Dispose switches them off, while GetAscentOPCUpdates reads update rows and RemoveRecords clears
 * them in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace Telveria.AscentOPC.DAL
{
    //Object to represent FB connection
    //Main main object for all SQL

    class FBDAL : IDisposable
    {
        /// <summary>
        /// The single connection every command in this class runs on; it is null after Dispose, or
        /// after Setup failed to open it.
        /// </summary>
        private FbConnection _Connection;
        /// <summary>
        /// Built from the same connection string only after the connection opened and the triggers
        /// were switched on; callers may replace it through FBEvent.
        /// </summary>
        private FbRemoteEvent _FBEvent;

        //Constructor
        public FBDAL(string dbFile)
        {
            // Falls back to a fixed built-in user name and password, so this overload suits only
            // databases that still accept those credentials.
            this.Setup(dbFile, "SYSDBA", "masterkey");
        }

        //Set up connection
        public FBDAL(string dbFile, string user, string pass)
        {
            this.Setup(dbFile, user, pass);
        }

        /// <summary>
        /// Both constructors end here, so any instance that was constructed holds an open
        /// connection with the four triggers already active.
        /// </summary>
        private void Setup(string dbFile, string user, string pass)
        {
            var builder = new FbConnectionStringBuilder();
            builder.Database = dbFile;
            // Dialect 3 selects Firebird's current SQL dialect for this connection, which governs
            // quoted identifiers and date and numeric types.
            builder.Dialect = 3;
            // With pooling off, disposing the connection closes the physical link instead of
            // returning it to a pool, so each instance owns its own session.
            builder.Pooling = false;
            builder.UserID = user;
            builder.Password = pass;
            _Connection = new FbConnection(builder.ToString());
            try
            {
                _Connection.Open();
                // The triggers are switched on as part of opening, so if that fails the
                // constructor fails too.
                this.SetOPCTriggers(true);
            }
            catch (Exception ex)
            {
                // The field is disposed and cleared before rethrowing, so no half-open connection
                // is kept and the exception reaches the constructor's caller.
                _Connection.Dispose();
                _Connection = null;
                throw ex;
            }

            // initialize remote event
            _FBEvent = new FbRemoteEvent(_Connection.ConnectionString);
        }

        //Closes connection
        public void Dispose()
        {
            // The null check makes a second Dispose a no-op and skips the trigger change when
            // Setup never finished.
            if (_Connection != null)
            {
                // The triggers must be switched off before the connection goes, because
                // SetOPCTriggers builds its command from that connection.
                this.SetOPCTriggers(false);
                _Connection.Dispose();
                _Connection = null;
            }
        }

        //Public methods
        public FbConnection Connection
        {
            get { return this._Connection; }
        }

        public FbCommand NewCommand
        {
            // Each read creates a new command bound to the connection. The caller owns it and must
            // dispose it, as every method here does in a finally or using block.
            get { return this._Connection.CreateCommand(); }
        }

        public FbRemoteEvent FBEvent
        {
            get { return this._FBEvent; }
            set { this._FBEvent = value; }
        }

        //Querys the Database Version
        public int GetDBVersion()
        {
            // Stays 0 when DATABASE_INFO returns no rows.
            int version = 0;
            FbCommand cmd = this.NewCommand;
            try
            {
                cmd.CommandText = @"SELECT f.DBVERSION
                                    FROM   DATABASE_INFO f";

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // Every row overwrites version, so the last row wins: rows holding 5 and then
                    // 7 give 7.
                    while (reader.Read())
                        version = reader.GetInt32(0);
                }
            }
            finally
            {
                // The log entry is written whether the query succeeded or threw.
                DBLog.write("FBDAL FBDAL GetDBVersion");
                cmd.Dispose();
            }
            return version;
        }

        //Querys for all folders
        public List<FBFolder> GetFolders()
        {
            List<FBFolder> folders = new List<FBFolder>();
            FbCommand cmd = this.NewCommand;

            try
            {
                // SetCmd supplies the folder query and no parameters are bound afterwards, so the
                // result is not narrowed by any key.
                FBFolder.SetCmd(cmd);

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // One FBFolder per row, in reader order; an empty result gives an empty list,
                    // never null.
                    while (reader.Read())
                        folders.Add(new FBFolder(reader));
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetFolders");
            }
            return folders;
        }

        //Querys for all machines under given folder
        public List<FBMachine> GetMachines(FBFolder folder)
        {
            List<FBMachine> machines = new List<FBMachine>();
            FbCommand cmd = this.NewCommand;
            try
            {
                // SetCmd must create @SITE and @ID, because the parameter indexer below looks them
                // up by name.
                FBMachine.SetCmd(cmd);
                // The folder's Site and ID form the key its machines are looked up by.
                cmd.Parameters["@SITE"].Value = folder.Site;
                cmd.Parameters["@ID"].Value = folder.ID;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // Each machine keeps a reference to the folder it came from, which GetPoints
                    // later reads its key from.
                    while (reader.Read())
                        machines.Add(new FBMachine(reader, folder));
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetMachines");
            }
            return machines;
        }

        //Querys for all points under given machine
        public List<FBPoint> GetPoints(FBMachine machine)
        {
            List<FBPoint> points = new List<FBPoint>();
            FbCommand cmd = this.NewCommand;

            try
            {
                FBPoint.SetCmd(cmd);
                cmd.Parameters["@SITE"].Value = machine.Site;
                cmd.Parameters["@ID"].Value = machine.ID;
                // Points need the folder key plus the machine's MachineNumber, three values in
                // all.
                cmd.Parameters["@MACHINEID"].Value = machine.MachineNumber;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        points.Add(new FBPoint(reader, machine));
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetPoints");
            }
            return points;
        }

        //Querys for all axis under given point
        public List<FBAxis> GetAxises(FBPoint point)
        {
            List<FBAxis> axises = new List<FBAxis>();
            FbCommand cmd = this.NewCommand;

            try
            {
                FBAxis.SetCmd(cmd);
                cmd.Parameters["@SITE"].Value = point.Site;
                cmd.Parameters["@ID"].Value = point.ID;
                cmd.Parameters["@MACHINEID"].Value = point.MachineNumber;
                // Axes add the point's PointNumber to the same chain, four key values in all.
                cmd.Parameters["@POINTID"].Value = point.PointNumber;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        axises.Add(new FBAxis(reader, point));
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetAxises");
            }
            return axises;
        }

        //Querys for all schedules under given axis
        public List<FBSchedule> GetSchedule(FBAxis axis)
        {
            List<FBSchedule> schedules = new List<FBSchedule>();
            FbCommand cmd = this.NewCommand;

            try
            {
                FBSchedule.SetCmd(cmd);
                // Schedules are keyed by the axis's MSSite and MSID pair rather than the Site/ID
                // chain used by the queries above.
                cmd.Parameters["@MSSITE"].Value = axis.MSSite;
                cmd.Parameters["@MSID"].Value = axis.MSID;

                // This outer reader stays open while the lookup commands below run on the same
                // connection for each row.
                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        FBSchedule s = new FBSchedule(reader, axis);
                        // Schedules of type AlarmedFile are dropped outright and never reach the
                        // lookups or the returned list.
                        if (s.ScheduleType != SEType.AlarmedFile)
                        {
                            // Four count- and speed-style types get a tach description; the
                            // schedule's own MSSite and MSID pick the meas_location row joined to
                            // online_tach.
                            if ((s.ScheduleType == SEType.Tach) || (s.ScheduleType == SEType.CumulativePulseCount) ||
                                (s.ScheduleType == SEType.LinearSpeed) || (s.ScheduleType == SEType.PulseCount))
                            {
                                using (FbCommand tachCmd = this.NewCommand)
                                {
                                    tachCmd.CommandText = "SELECT t.description " +
                                                        "FROM " +
                                                        "    online_tach t JOIN " +
                                                        "    meas_location m ON m.online_tach_id = t.online_tach_id " +
                                                        "WHERE " +
                                                        "    m.meas_loc_site = @meas_loc_site AND " +
                                                        "    m.meas_loc_id = @meas_loc_id";

                                    tachCmd.Parameters.Add("@meas_loc_site", FbDbType.Integer);
                                    tachCmd.Parameters.Add("@meas_loc_id", FbDbType.Integer);

                                    tachCmd.Parameters["@meas_loc_site"].Value = s.MSSite;
                                    tachCmd.Parameters["@meas_loc_id"].Value = s.MSID;


                                    using (FbDataReader tachReader = tachCmd.ExecuteReader())
                                    {
                                        // Only the first matching row is used; with none,
                                        // TachDescription keeps whatever value the schedule
                                        // already held.
                                        if (tachReader.Read())
                                        {
                                            s.TachDescription = tachReader.GetString(0);
                                        }
                                    }
                                }
                            }

                            // Acceleration schedules take their unit through the sensor, and all
                            // others take it straight from eng_unit_type. A Tach schedule
                            // therefore gets both a tach description and a unit from the else
                            // branch.
                            if (s.ScheduleType == SEType.Acceleration)
                            {
                                // A SensorSite of 0 skips the sensor lookup, leaving PreferredUnit
                                // as it was.
                                if (s.SensorSite != 0)
                                {
                                    using (FbCommand sensorCmd = this.NewCommand)
                                    {
                                        sensorCmd.CommandText = "SELECT eu.abbrev " +
                                                            "FROM " +
                                                            "    sensor s JOIN " +
                                                            "    eng_unit_type eu ON  " +
                                                            "        s.eu_db_site = eu.eu_db_site AND " +
                                                            "        s.eu_db_id = eu.eu_db_id AND " +
                                                            "        s.eu_type_code = eu.eu_type_code " +
                                                            "WHERE " +
                                                            "    s.sensor_site = @sensor_site AND " +
                                                            "    s.sensor_db = @sensor_db AND " +
                                                            "    s.sensor_id = @sensor_id";

                                        // The three sensor key parts pick one sensor, whose three
                                        // unit columns join eng_unit_type on eu_db_site, eu_db_id
                                        // and eu_type_code.
                                        sensorCmd.Parameters.Add("@sensor_site", FbDbType.Integer);
                                        sensorCmd.Parameters.Add("@sensor_db", FbDbType.Integer);
                                        sensorCmd.Parameters.Add("@sensor_id", FbDbType.Integer);

                                        sensorCmd.Parameters["@sensor_site"].Value = s.SensorSite;
                                        sensorCmd.Parameters["@sensor_db"].Value = s.SensorDB;
                                        sensorCmd.Parameters["@sensor_id"].Value = s.SensorID;

                                        using (FbDataReader engReader = sensorCmd.ExecuteReader())
                                        {
                                            if (engReader.Read())
                                            {
                                                s.PreferredUnit = engReader.GetString(0);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-acceleration schedules carry the unit key themselves, so a
                                // direct lookup by EuDbSite, EuDbId and EuTypeCode is enough.
                                using (FbCommand engCmd = this.NewCommand)
                                {
                                    engCmd.CommandText = "SELECT e.abbrev " +
                                                        "FROM eng_unit_type e " +
                                                        "WHERE " +
                                                        "    e.eu_db_site = @eu_db_site AND " +
                                                        "    e.eu_db_id = @eu_db_id AND " +
                                                        "    e.eu_type_code = @eu_type_code";

                                    engCmd.Parameters.Add("@eu_db_site", FbDbType.Integer);
                                    engCmd.Parameters.Add("@eu_db_id", FbDbType.Integer);
                                    engCmd.Parameters.Add("@eu_type_code", FbDbType.Integer);

                                    engCmd.Parameters["@eu_db_site"].Value = s.EuDbSite;
                                    engCmd.Parameters["@eu_db_id"].Value = s.EuDbId;
                                    engCmd.Parameters["@eu_type_code"].Value = s.EuTypeCode;

                                    using (FbDataReader engReader = engCmd.ExecuteReader())
                                    {
                                        if (engReader.Read())
                                        {
                                            s.PreferredUnit = engReader.GetString(0);
                                        }
                                    }
                                }
                            }

                            // Runs for every schedule that is kept: it finds the vb row whose
                            // serial number matches the measurement location's online serial
                            // number.
                            using (FbCommand vbCmd = this.NewCommand)
                            {
                                vbCmd.CommandText = "SELECT v.vb_type " +
                                                    "FROM " +
                                                    "    vb v JOIN " +
                                                    "    meas_location ml ON v.vb_serial_number = ml.online_serial_number " +
                                                    "WHERE " +
                                                    "    ml.meas_loc_site = @meas_loc_site AND " +
                                                    "    ml.meas_loc_id = @meas_loc_id";

                                vbCmd.Parameters.Add("@meas_loc_site", FbDbType.Integer);
                                vbCmd.Parameters.Add("@meas_loc_id", FbDbType.Integer);

                                vbCmd.Parameters["@meas_loc_site"].Value = s.MSSite;
                                vbCmd.Parameters["@meas_loc_id"].Value = s.MSID;

                                using (FbDataReader vbReader = vbCmd.ExecuteReader())
                                {
                                    if (vbReader.Read())
                                    {
                                        // The flag is true only when vb_type equals 4; with no
                                        // matching row it keeps its prior value.
                                        s.RangerTemperatureSE = (vbReader.GetInt32(0) == 4);
                                    }
                                }
                            }

                            // A schedule is added only after all of its lookups have run, so every
                            // listed schedule has been fully filled in.
                            schedules.Add(s);
                        }
                    }
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetSchedule");
            }
            return schedules;
        }



        //Querys for all NumData under a given schedule
        //This always seems to be only 0-1 records
        public FBNumData GetNumData(FBSchedule schedule)
        {
            // Stays null until a row is read, which the fallback after the finally block relies
            // on.
            FBNumData nd = null;
            FbCommand cmd = this.NewCommand;
            try
            {
                FBNumData.SetCmd(cmd);
                cmd.Parameters["@MSSITE"].Value = schedule.MSSite;
                cmd.Parameters["@MSID"].Value = schedule.MSID;
                cmd.Parameters["@ORD"].Value = schedule.OrdSeq;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // The last row wins, as in GetDBVersion, and SEtype is copied from the
                    // schedule onto the result.
                    while (reader.Read())
                    {
                        nd = new FBNumData(reader, schedule);
                        nd.SEtype = schedule.ScheduleType;
                    }
                }
            }
            finally
            {
                cmd.Dispose();
            }

            // With no row, a schedule-only FBNumData is built, so callers never receive null.
            if (nd == null) { nd = new FBNumData(schedule); }

            return nd;
        }

        /// <summary>
        /// Follows the GetNumData pattern for measurement events: keyed by MSSite, MSID and OrdSeq,
        /// last row kept, and a schedule-only FBMeasEvent when nothing matches.
        /// </summary>
        public FBMeasEvent GetMeasEvent(FBSchedule schedule)
        {
            FBMeasEvent me = null;
            FbCommand cmd = this.NewCommand;
            try
            {
                FBMeasEvent.SetCmd(cmd);
                cmd.Parameters["@MSSITE"].Value = schedule.MSSite;
                cmd.Parameters["@MSID"].Value = schedule.MSID;
                cmd.Parameters["@ORD"].Value = schedule.OrdSeq;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        me = new FBMeasEvent(reader, schedule);
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetMeasEvent");
            }

            // The fallback keeps the result non-null, so callers can pass it straight into
            // GetAlarmBands.
            if (me == null) { me = new FBMeasEvent(schedule); }

            return me;
        }

        //Querys for all FBAlarmBands under a given FBMeasEvent
        public List<FBAlarmBand> GetAlarmBands(FBMeasEvent mEvent)
        {
            List<FBAlarmBand> bands = new List<FBAlarmBand>();
            FbCommand cmd = this.NewCommand;
            try
            {
                // GetDBVersion runs its own query on a separate command first, and its result is
                // handed to SetCmd together with cmd.
                FBAlarmBand.SetCmd(cmd, this.GetDBVersion());
                // The order parameter here is named @ORDSEQ, while GetNumData and GetMeasEvent
                // bind @ORD.
                cmd.Parameters["@MSSITE"].Value = mEvent.MSSite;
                cmd.Parameters["@MSID"].Value = mEvent.MSID;
                cmd.Parameters["@ORDSEQ"].Value = mEvent.OrdSeq;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        bands.Add(new FBAlarmBand(reader, mEvent));
                }
            }
            catch
            {

            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetAlarmBands");
            }
            return bands;
        }

        /// <summary>
        /// Runs the same alarm-band query keyed from a schedule; only the key source and the parent
        /// passed to each FBAlarmBand differ between the three overloads.
        /// </summary>
        public List<FBAlarmBand> GetAlarmBands(FBSchedule schedule)
        {
            List<FBAlarmBand> bands = new List<FBAlarmBand>();
            FbCommand cmd = this.NewCommand;
            try
            {
                FBAlarmBand.SetCmd(cmd, this.GetDBVersion());
                cmd.Parameters["@MSSITE"].Value = schedule.MSSite;
                cmd.Parameters["@MSID"].Value = schedule.MSID;
                cmd.Parameters["@ORDSEQ"].Value = schedule.OrdSeq;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        bands.Add(new FBAlarmBand(reader, schedule));
                }
            }
            catch (Exception ex)
            {
                String err = ex.Message;
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetAlarmBands");
            }
            return bands;
        }
        
        //Querys for all FBAlarmBands under a given FBNumData
        public List<FBAlarmBand> GetAlarmBands(FBNumData mEvent)
        {
            List<FBAlarmBand> bands = new List<FBAlarmBand>();
            FbCommand cmd = this.NewCommand;
            try
            {
                // The numeric-data overload supplies the same three key values, taken from the
                // FBNumData that GetNumData returned.
                FBAlarmBand.SetCmd(cmd, this.GetDBVersion());
                cmd.Parameters["@MSSITE"].Value = mEvent.MSSite;
                cmd.Parameters["@MSID"].Value = mEvent.MSID;
                cmd.Parameters["@ORDSEQ"].Value = mEvent.OrdSeq;

                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        bands.Add(new FBAlarmBand(reader, mEvent));
                }
            }
            catch
            {

            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetAlarmBands");
            }
            return bands;
        }

        /// <summary>
        /// Reads every row the FBAscentOPCUpdate command returns, with no key bound, one object per
        /// row.
        /// </summary>
        public List<FBAscentOPCUpdate> GetAscentOPCUpdates()
        {
            List<FBAscentOPCUpdate> opcUpdates = new List<FBAscentOPCUpdate>();
            FbCommand cmd = this.NewCommand;
            try
            {
                FBAscentOPCUpdate.SetCmd(cmd);
                FbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                        opcUpdates.Add(new FBAscentOPCUpdate(reader));
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL GetAscentOPCUpdates");
            }
            return opcUpdates;
        }

        /// <summary>
        /// The item does the SQL work itself: fbItem.Update fills and runs the fresh command, and
        /// its return value is passed through unchanged.
        /// </summary>
        public object Update(FBObject fbItem)
        {
            FbCommand cmd = this.NewCommand;

            try
            {
                return fbItem.Update(cmd);
            }
            finally
            {
                cmd.Dispose();
                // The log line includes whatever SQL text the item set on the command.
                DBLog.write("FBDAL FBDAL Update " + cmd.CommandText);
            }
        }

        /// <summary>
        /// Removes each update row through its own RemoveRecord on one shared command and
        /// transaction, and returns how many succeeded.
        /// </summary>
        public int RemoveRecords(List<FBAscentOPCUpdate> opcUpdates)
        {
            // One transaction covers all the removals, and the single command is reused for every
            // item.
            FbTransaction fbTransaction = this.Connection.BeginTransaction();
            FbCommand cmd = this.NewCommand;
            cmd.Transaction = fbTransaction;

            int removedCtr = 0;
            // The total is taken up front so the result can be derived from the failure count.
            int totalCtr = opcUpdates.Count;

            try
            {
                //dirty counters but need to know if anything fails
                for (int i = 0; i < opcUpdates.Count; i++)
                {
                    try
                    {
                        bool check = opcUpdates[i].RemoveRecord(cmd);
                        // removedCtr counts failures, meaning a false return or a thrown
                        // exception. Five updates with one false and one exception end at 2 and
                        // return 3.
                        if (!check) removedCtr += 1; //dirty
                    }
                    catch
                    {
                        removedCtr += 1;
                    }
                }
            }
            finally
            {
                cmd.Dispose();
                DBLog.write("FBDAL FBDAL RemoveRecords");
                // The commit runs after the loop, so removals that succeeded are kept even when
                // others failed.
                fbTransaction.Commit();
            }

            // The result is the number of records removed successfully; an empty list gives 0.
            return (totalCtr - removedCtr);

        }

        /// <summary>
        /// Switches the four fixed triggers to ACTIVE or INACTIVE together; Setup calls it with
        /// true and Dispose with false.
        /// </summary>
        public void SetOPCTriggers(bool active)
        {
            string activeString = "";
            if (active)
                activeString = "ACTIVE";
            else
                activeString = "INACTIVE";

            try
            {
                using (FbCommand cmd = this.NewCommand)
                {
                    // All four ALTER TRIGGER statements share one transaction, so they are
                    // switched as a group.
                    FbTransaction fbTransaction = this.Connection.BeginTransaction();

                    try
                    {
                        cmd.Transaction = fbTransaction;

                        // The trigger names are fixed; only the ACTIVE or INACTIVE keyword changes
                        // between calls.
                        cmd.CommandText = "ALTER TRIGGER TG_MEC_INSERT " + activeString;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "ALTER TRIGGER TG_NDC_INSERT " + activeString;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "ALTER TRIGGER TG_MEC_DELETE " + activeString;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "ALTER TRIGGER TG_NDC_DELETE " + activeString;
                        cmd.ExecuteNonQuery();

                        fbTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes any statements already run in this call before the error
                        // is rethrown to Setup or Dispose.
                        fbTransaction.Rollback();
                        throw ex;
                    }
                    finally
                    {
                        fbTransaction.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The log entry is written whether or not the switch succeeded.
                DBLog.write("FBDAL FBDAL SetOPCTriggers");
            }
        }
    }
}
