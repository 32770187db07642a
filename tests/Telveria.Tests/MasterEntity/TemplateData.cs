/*
 * Builds the fixture database that the template tests use. Create makes a fresh database and runs
 * the Rows script in it. HostConnection turns the path it returns into the connection string that
 * is passed to the MasterEntity API and the DAL. Scalar reads single values back on its own
 * connection, so tests can check what those classes wrote. Create must run first, because the
 * other two only take the path it returns.
 */
using System;
using FirebirdSql.Data.FirebirdClient;

namespace Telveria.Tests.MasterEntity
{
    /// <summary>
    /// An Ascent database for the template jobs: site 1 > folder "Hall" (1,100) > machines "Pump" (the template,
    /// 1,100,100) and "Fan" (a child, 1,100,101). Pump has a point with a bearing, a measurement location on
    /// channel 1 of the default vbOnline 20000, and a schedule entry with a parameter set, unit types, a
    /// collection schedule and criteria, onboard and WOHV criteria, a ModBus entry, a band and a level alarm.
    /// Rows put in here have keys of 100 up, so the ones the code makes (generators from 1) don't meet them.
    /// </summary>
    public static class TemplateData
    {
        /// <summary>
        /// One script of semicolon-ended INSERTs, ordered so that a row mostly follows the rows it
        /// names: SITE, VBPROFILE, MACHINE and POINT come first, then the bearing, axis type and
        /// vbOnline channel before MEAS_LOCATION. The spectrum entry (1,100,100) names CC_ID 100
        /// before any COLLECTION_CRITERIA row exists, because that criteria row itself points back
        /// at the speed entry (1,100,101). The alarm and band rows attach to the spectrum entry
        /// through SE_ORDERING_SEQ 100.
        /// </summary>
        public const string Rows =
            "INSERT INTO SITE (SITE_CODE, SITE_NAME) VALUES (1, 'Plant');" +
            "INSERT INTO VBPROFILE (VBPROFILE_SITE, VBPROFILE_ID, NAME, SEQ_NO, SITE_CODE) VALUES (1, 100, 'Hall', 0, 1);" +
            "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME, SEQ_NO, SPEED, SPEED_IS_LINEAR, ASK_SPEED) VALUES (1, 100, 100, 'Pump', 0, 1480, 'F', 'F');" +
            "INSERT INTO MACHINE (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, NAME, SEQ_NO) VALUES (1, 100, 101, 'Fan', 1);" +
            "INSERT INTO POINT (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, NAME, SEQ_NO, TACH_MULTIPLIER) VALUES (1, 100, 100, 100, 'DE', 0, 1);" +
            "INSERT INTO ROLLING_ELEMENT_BEARING (REB_MANUFACTURER, REB_MODEL) VALUES ('SKF', '6205');" +
            "INSERT INTO REB_ON_POINT (VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, REB_ID, DESCRIPTION, SHAFT_MULTIPLIER, REB_MANUFACTURER, REB_MODEL) VALUES (1, 100, 100, 100, 100, 'Drive end bearing', 1, 'SKF', '6205');" +
            "INSERT INTO TR_AXIS_DIR_TYPE (TA_DB_SITE, TA_DB_ID, TA_TYPE_CODE, NAME) VALUES (0, 0, 1, 'Horizontal');" +
            "INSERT INTO VB (VB_SERIAL_NUMBER, VB_TYPE, DESCRIPTION) VALUES (20000, 1, 'Default vbOnline');" +
            "INSERT INTO ONLINE_CHANNEL (ONLINE_CHANNEL_ID, CHANNEL_NUMBER, DESCRIPTION, VB_SERIAL_NUMBER) VALUES (100, 1, 'Ch 1', 20000);" +
            "INSERT INTO MEAS_LOCATION (MEAS_LOC_SITE, MEAS_LOC_ID, SEQ_NO, TRIAX_AXIS_ID, VBPROFILE_SITE, VBPROFILE_ID, MACHINE_NUMBER, POINT_NUMBER, TA_DB_SITE, TA_DB_ID, TA_TYPE_CODE, ONLINE_CHANNEL_ID, ONLINE_SERIAL_NUMBER) VALUES (1, 100, 0, 1, 1, 100, 100, 100, 0, 0, 1, 100, 20000);" +
            "INSERT INTO REF_UNIT_TYPE (RU_TYPE_CODE, NAME) VALUES (21, 'Acceleration');" +
            "INSERT INTO ENG_UNIT_TYPE (EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, MULT_FACT_TO_REF, REFER_OFF_TO_REF, NAME, ABBREV, RU_TYPE_CODE) VALUES (0, 0, 100, 1, 0, 'G', 'g', 21);" +
            "INSERT INTO PARAMSET (PS_DB_SITE, PS_DB_ID, PS_TYPE_CODE, DESCRIPTION, FREQ_OR_ORDER, MAX_IN_HZ_OR_ORD, NUMBER_OF_SAMPLES, DISPLAY_MODE, PARAM_TYPE, RU_TYPE_CODE) VALUES (1, 100, 100, 'Spectrum 1 kHz', 'F', 1000, 1024, 0, 0, 21);" +
            "INSERT INTO COLLECTION_SCHEDULE (CS_ID, DESCRIPTION) VALUES (100, 'Daily');" +
            "INSERT INTO COLLECTION_INTERVAL (CI_ID, CS_ID, CRON) VALUES (100, 100, '0 6 * * *');" +
            "INSERT INTO ONBOARD_COLLECTION_CRITERIA (ONBOARD_CC_ID, VBONLINE_SERIAL, DESCRIPTION, USE_RPM_CRITERION, RPM_MIN, RPM_MAX, USE_AVG_VALUE_CRITERION, SETTLING_TIME_IN_SECONDS, TIME_LIMIT_IN_SECONDS) VALUES (100, 20000, 'Running speed', 'T', 1400, 1500, 'F', 2, 60);" +
            "INSERT INTO WOHV_CRITERIA (WOHV_CRITERIA_ID, DESCRIPTION, TRIGGER_LEVEL) VALUES (100, 'Impact', 2.5);" +
            "INSERT INTO SENSOR (SENSOR_SITE, SENSOR_DB, SENSOR_ID, SENSOR_TYPE, NAME, SENSITIVITY, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE) VALUES (0, 100, 1, 3, 'Flow 4-20 mA', 1, 0, 0, 100);" +
            "INSERT INTO MODBUS_VB (MODBUS_VB_ID, DESCRIPTION, PROTOCOL, RTU_ADDRESS, DATA_ADDRESS, SENSOR_SITE, SENSOR_DB, SENSOR_ID) VALUES (100, 'Flow meter', 1, 5, 40001, 0, 100, 1);" +
            "INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, DESCRIPTION, SE_TYPE, SEQ_NO, DEFAULT_RPM, PS_DB_SITE, PS_DB_ID, PS_TYPE_CODE, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, BASELINE_RU_TYPE_CODE, CS_ID, CC_ID, ONBOARD_CC_ID, WOHV_CRITERIA_ID, MODBUS_VB_ID) VALUES (1, 100, 100, 'Spectrum', 0, 0, 1480, 1, 100, 100, 0, 0, 100, 21, 100, 100, 100, 100, 100);" +
            "INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, DESCRIPTION, SE_TYPE, SEQ_NO) VALUES (1, 100, 101, 'Speed', 1, 1);" +
            "INSERT INTO COLLECTION_CRITERIA (CC_ID, DESCRIPTION, RANGE_FROM, RANGE_TO, MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ) VALUES (100, 'Running', 1400, 1500, 1, 100, 101);" +
            "INSERT INTO ALARM_TYPE (AL_DB_SITE, AL_DB_ID, AL_TYPE_CODE, AL_SEVERITY_RANK, NAME) VALUES (0, 0, 100, 8, 'Danger');" +
            "INSERT INTO NUM_DATA_ALARM (NDA_ID, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE, UPPER_LIMIT, AL_DB_SITE, AL_DB_ID, AL_TYPE_CODE, MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ) VALUES (100, 0, 0, 100, 10, 0, 0, 100, 1, 100, 100);" +
            "INSERT INTO ALARM_BAND (AB_ID, MEAS_LOC_SITE, MEAS_LOC_ID, SE_ORDERING_SEQ, DESCRIPTION, BAND_START, BAND_STOP, EU_DB_SITE, EU_DB_ID, EU_TYPE_CODE) VALUES (100, 1, 100, 100, '1x band', 10, 100, 0, 0, 100);";

        /// <summary>A new database holding the rows above; returns its path on the server.</summary>
        public static string Create(string name)
        {
            // The database must exist before the script runs, and its path goes back to the caller
            // for HostConnection and Scalar.
            string path = TestDatabase.Create(name);
            // All rows go in through one Execute call with the whole Rows string.
            TestDatabase.Execute(path, Rows);
            return path;
        }

        /// <summary>The connection string the Ascent host hands the MasterEntity classes.</summary>
        public static string HostConnection(string path)
        {
            // Plain key=value pairs joined by semicolons, built from the host and credentials that
            // TestDatabase holds, with the path from Create as the database.
            return "DataSource=" + TestDatabase.Host + ";Database=" + path + ";User=" + TestDatabase.User + ";Password=" + TestDatabase.Password;
        }

        /// <summary>
        /// Runs a query and returns the first column of its first row. It returns null both when
        /// that value is SQL NULL and when the query yields no row, so tests can use Assert.Null
        /// for either case.
        /// </summary>
        public static object Scalar(string path, string sql)
        {
            // Opens a new connection on each call and closes it at the end of the using block, so
            // each read starts afresh and leaves no connection open behind it.
            using (FbConnection connection = new FbConnection(TestDatabase.ConnectionString(path)))
            {
                connection.Open();
                // ExecuteScalar leaves any later rows and columns unread, so Count and the select
                // helpers rely on queries that yield a single value.
                object value = new FbCommand(sql, connection).ExecuteScalar();
                // DBNull is mapped to null, so an unset DIAMETER_METRES, for example, comes back
                // as null rather than DBNull.Value.
                return value == DBNull.Value ? null : value;
            }
        }
    }
}
