/*
 * Builds readable labels for measurement-system database rows: alarms, bearings, measurement
 * locations, schedule entries and measurement events, plus a static mapping from a display-mode
 * code to a data-type name. Most instance methods first check whether an entity's navigation
 * reference is loaded and, if not, load it between LockGet and LockRelease from the base class, so
 * the label can read related rows. TitleFromScheduleEntry walks schedule entry, location, point,
 * machine and profile, then joins their names with NameFromMeasLocation and NameFromScheduleEntry.
 * NameFromMeasEvent queries the spectrum and time-data tables for one event, merges their
 * data-type flags and takes units, rate and RPM from the first matching record.
 */
using System;
using System.Data.Odbc;
using System.Linq;

namespace Telveria.Ascent.DAL
{
    /// <summary>
    /// Adds only naming logic on top of AscentDALSignal; each constructor passes its arguments
    /// unchanged to the matching base constructor.
    /// </summary>
    public class AscentDALNameHelper : AscentDALSignal
    {
        public AscentDALNameHelper(string connectionString, bool isConnectionString)
            : base(connectionString, isConnectionString) { }

        public AscentDALNameHelper(string dbFile)
            : base(dbFile) { }

        public AscentDALNameHelper(string dbFile, string username, string password)
            : base(dbFile, username, password) { }

        /// <summary>
        /// A null unit yields "unknown". Otherwise the unit's reference type is loaded first,
        /// because the switch reads its type code and the default branch reads its physics
        /// description.
        /// </summary>
        public string RefUnitNameFromEngUnit(ENG_UNIT_TYPE eType)
        {
            if (eType == null)
            {
                return "unknown";
            }
            if (!eType.REF_UNIT_TYPEReference.IsLoaded)
            {
                LockGet();
                eType.REF_UNIT_TYPEReference.Load();
                LockRelease();
            }

            switch (eType.REF_UNIT_TYPE.RU_TYPE_CODE)
            {
                case 16:    // velocity
                    return "Vel";
                case 10:   // displacement
                    return "Disp";
                case 21:   // acceleration
                    return "Acc";
                default:
                    return eType.REF_UNIT_TYPE.PHYSICS_DESCR;
            }
        }

        public string TitleFromScheduleEntry(SCHEDULE_ENTRY sch)
        {
            // The loads run in this order because each step navigates through the row loaded by
            // the step before it: location, then its axis type and point, then the point's
            // machine, then the machine's profile.
            if (!sch.MEAS_LOCATIONReference.IsLoaded)
            {
                LockGet();
                sch.MEAS_LOCATIONReference.Load();
                LockRelease();
            }
            if (!sch.MEAS_LOCATION.TR_AXIS_DIR_TYPEReference.IsLoaded)
            {
                LockGet();
                sch.MEAS_LOCATION.TR_AXIS_DIR_TYPEReference.Load();
                LockRelease();
            }
            if (!sch.MEAS_LOCATION.POINTReference.IsLoaded)
            {
                LockGet();
                sch.MEAS_LOCATION.POINTReference.Load();
                LockRelease();
            }
            if (!sch.MEAS_LOCATION.POINT.MACHINEReference.IsLoaded)
            {
                LockGet();
                sch.MEAS_LOCATION.POINT.MACHINEReference.Load();
                LockRelease();
            }
            if (!sch.MEAS_LOCATION.POINT.MACHINE.VBPROFILEReference.IsLoaded)
            {
                LockGet();
                sch.MEAS_LOCATION.POINT.MACHINE.VBPROFILEReference.Load();
                LockRelease();
            }
            // Example shape: "Profile - Machine - Point - Axis [X] - Keypad: ...". The last two
            // parts come from NameFromMeasLocation and NameFromScheduleEntry, which may load
            // further references themselves.
            return sch.MEAS_LOCATION.POINT.MACHINE.VBPROFILE.NAME
                 + " - " + sch.MEAS_LOCATION.POINT.MACHINE.NAME
                 + " - " + sch.MEAS_LOCATION.POINT.NAME
                 + " - " + NameFromMeasLocation(sch.MEAS_LOCATION)
                 + " - " + NameFromScheduleEntry(sch);
        }

        /// <summary>
        /// Only an exact match with one of the six listed data types gets a name; any other value
        /// returned by GetDataType, including a combination of flags, falls through to "Unknown".
        /// The dispMatch output of GetDataType is not used.
        /// </summary>
        public static string NameFromDatatype(int displayMode)
        {
            int dispMatch = 0;
            DataTypes dataType = AscentDALHelper.GetDataType(displayMode, ref dispMatch);
            switch (dataType)
            {
                case DataTypes.Spectrum:
                    return "Spectrum";
                case DataTypes.Time:
                    return "Waveform";
                case DataTypes.DSpectrum:
                    return "Demod Spectrum";
                case DataTypes.DTime:
                    return "Demod Waveform";
                case DataTypes.HighSpectrum:
                    return "High Freq Spectrum";
                case DataTypes.HighTime:
                    return "High Freq Waveform";
            }
            return "Unknown";
        }

        /// <summary>
        /// The alarm type is loaded because every return path reads its NAME; the unit abbreviation
        /// stays empty when GetEngUnit finds no unit.
        /// </summary>
        public string NameFrom(NUM_DATA_ALARM alarm)
        {
            if (!alarm.ALARM_TYPEReference.IsLoaded)
            {
                LockGet();
                alarm.ALARM_TYPEReference.Load();
                LockRelease();
            }

            String sUnit = "";
            ENG_UNIT_TYPE eType = GetEngUnit(alarm.EU_DB_SITE, alarm.EU_DB_ID, alarm.EU_TYPE_CODE);
            if (eType != null)
                sUnit = eType.ABBREV;

            Double? dLower = alarm.LOWER_LIMIT;
            Double? dUpper = alarm.UPPER_LIMIT;

            // The values -1e+307 and 1e+307 are treated here as an unset lower or upper limit, so
            // they are turned into null before the format is chosen.
            if (dLower == -1e+307)
                dLower = null;
            if (dUpper == 1e+307)
                dUpper = null;

            // Traced: lower 2, upper 5, unit "mm/s" gives "<type> 2-5 mm/s"; lower 2 with upper
            // 1e+307 gives "<type> <2 mm/s"; both unset gives "<type> [missing information]".
            if ((dLower != null) && (dUpper != null))
                return alarm.ALARM_TYPE.NAME + " " + dLower + "-" + dUpper + " " + sUnit;
            else
                if (dLower != null)
                return alarm.ALARM_TYPE.NAME + " <" + dLower + " " + sUnit;
            else
                    if (dUpper != null)
                return alarm.ALARM_TYPE.NAME + " >" + dUpper + " " + sUnit;
            else
                return alarm.ALARM_TYPE.NAME + " [missing information]";
        }

        public string NameFrom(MLOC_ALARM_ENV alarm)
        {
            // Both references are loaded inside one LockGet/LockRelease window, and each is
            // checked again inside it, so only the one still unloaded is fetched.
            if (!alarm.ALARM_TYPEReference.IsLoaded || !alarm.REF_UNIT_TYPEReference.IsLoaded)
            {
                LockGet();
                if (!alarm.ALARM_TYPEReference.IsLoaded)
                    alarm.ALARM_TYPEReference.Load();

                if (!alarm.REF_UNIT_TYPEReference.IsLoaded)
                    alarm.REF_UNIT_TYPEReference.Load();

                LockRelease();
            }

            // Each part ends with ", ", so when the frequency range is missing the label keeps a
            // trailing comma, e.g. "Alarm Envelope, <type>, Spectrum, <unit>, ".
            String name = "";

            name += "Alarm Envelope, ";
            if (alarm.ALARM_TYPE != null)
                name += alarm.ALARM_TYPE.NAME + ", ";
            else
                name += "unknownAlarmType, ";

            if (alarm.DATATYPE != null)
                name += NameFromDatatype((int)alarm.DATATYPE) + ", ";
            else
                name += "unknownDataType, ";

            if (alarm.REF_UNIT_TYPE != null)
                name += alarm.REF_UNIT_TYPE.NAME + ", ";
            else
                name += "unknownRefUnitType, ";

            // The range is added only when both bounds exist; each is rounded to three places,
            // e.g. 10.12345 and 200 give "10.123 - 200 Hz", or "Orders" when CheckOrders accepts
            // FREQ_OR_ORDER.
            if ((alarm.MIN_IN_HZ_OR_ORD != null) && (alarm.MAX_IN_HZ_OR_ORD != null))
            {
                if (AscentDALLocateHelper.CheckOrders(alarm.FREQ_OR_ORDER))
                {
                    name += (Math.Round(alarm.MIN_IN_HZ_OR_ORD.Value, 3) + " - " + Math.Round(alarm.MAX_IN_HZ_OR_ORD.Value, 3) + " Orders");
                }
                else
                {
                    name += (Math.Round(alarm.MIN_IN_HZ_OR_ORD.Value, 3) + " - " + Math.Round(alarm.MAX_IN_HZ_OR_ORD.Value, 3) + " Hz");
                }
            }
            return name;
        }

        /// <summary>
        /// A non-empty DESCRIPTION wins outright; no reference is loaded here because the generated
        /// label reads only this row's own fields.
        /// </summary>
        public string NameFrom(ALARM_BAND alarm)
        {
            if (!string.IsNullOrEmpty(alarm.DESCRIPTION))
                return alarm.DESCRIPTION;

            string name = "";

            if (AscentDALLocateHelper.CheckBool(alarm.ISPOWER))
                name += "Power ";
            else
                name += "Peak ";

            // Start and stop each carry their own unit flag and are rounded to whole numbers, e.g.
            // Peak, start 10.4 Hz, stop 2.6 orders gives "Peak 10 Hz - 3 Orders". Math.Round uses
            // midpoint-to-even here, so 2.5 becomes 2.
            if (AscentDALLocateHelper.CheckBool(alarm.BAND_START_ORDERS))
                name += Math.Round(alarm.BAND_START, 0) + " Orders";
            else
                name += Math.Round(alarm.BAND_START, 0) + " Hz";

            name += " - ";

            if (AscentDALLocateHelper.CheckBool(alarm.BAND_STOP_ORDERS))
                name += Math.Round(alarm.BAND_STOP, 0) + " Orders";
            else
                name += Math.Round(alarm.BAND_STOP, 0) + " Hz";

            return name;
        }

        public string NameFrom(MLOC_SPA_ALRM_RG alarm)
        {
            // The check is repeated inside LockGet/LockRelease, the same pattern as the envelope
            // alarm, so the reference is not loaded twice.
            if (!alarm.ALARM_TYPEReference.IsLoaded)
            {
                LockGet();
                if (!alarm.ALARM_TYPEReference.IsLoaded)
                    alarm.ALARM_TYPEReference.Load();
                LockRelease();
            }

            String name = "";
            name += "Alarm Band: ";
            if (alarm.ALARM_TYPE != null)
                name += alarm.ALARM_TYPE.NAME + ",";
            else
                name += "unknownAlarmType,";

            // A bound is left out when it is null or equals the value used here as an unset limit
            // (-1e+307 for min, 1e+307 for max); e.g. min 0.5, max 2.12549 gives "Alarm Band:
            // <type>, Min=0.5 Max=2.125".
            if (alarm.MIN_AMPLITUDE != null)
            {
                if (alarm.MIN_AMPLITUDE != -1e+307)
                    name += " Min=" + Math.Round((double)alarm.MIN_AMPLITUDE, 3);
            }

            if (alarm.MAX_AMPLITUDE != null)
            {
                if (alarm.MAX_AMPLITUDE != 1e+307)
                    name += " Max=" + Math.Round((double)alarm.MAX_AMPLITUDE, 3);
            }
            return name;
        }

        /// <summary>
        /// Yields "&lt;manufacturer&gt; &lt;model&gt; &lt;description&gt;" through the bearing
        /// overload below, or "Unknown " plus the description when no bearing row is linked; with
        /// no description a trailing space remains.
        /// </summary>
        public string NameFrom(REB_ON_POINT bearing)
        {
            if (!bearing.ROLLING_ELEMENT_BEARINGReference.IsLoaded)
            {
                LockGet();
                bearing.ROLLING_ELEMENT_BEARINGReference.Load();
                LockRelease();
            }

            string s = "";
            if (bearing.ROLLING_ELEMENT_BEARING != null)
                s = NameFrom(bearing.ROLLING_ELEMENT_BEARING) + " ";
            else
                s = "Unknown ";

            if ((bearing.DESCRIPTION != null) && (bearing.DESCRIPTION.Length > 0))
                s += bearing.DESCRIPTION;

            return s;
        }

        /// <summary>
        /// Reads only this row's fields and loads nothing; a missing manufacturer or model just
        /// leaves that part empty around the space.
        /// </summary>
        public string NameFrom(ROLLING_ELEMENT_BEARING bearing)
        {
            string s = bearing.REB_MANUFACTURER + " " + bearing.REB_MODEL;
            return s;
        }

        /// <summary>
        /// Starts from the axis direction name, adds an axis suffix only for TRIAX_AXIS_ID 1, 2 or
        /// 3 (other values add nothing), and adds " [TACH]" when GetTachNumber returns a positive
        /// number for the location's tach ID.
        /// </summary>
        public string NameFromMeasLocation(MEAS_LOCATION ml)
        {
            String name = null;

            if (!ml.TR_AXIS_DIR_TYPEReference.IsLoaded)
            {
                LockGet();
                ml.TR_AXIS_DIR_TYPEReference.Load();
                LockRelease();
            }

            if (ml.TR_AXIS_DIR_TYPE != null)
                name = ml.TR_AXIS_DIR_TYPE.NAME;
            else
                name = "missing axis type";

            if (ml.TRIAX_AXIS_ID != null)
            {
                switch ((int)ml.TRIAX_AXIS_ID)
                {
                    case 1:
                        name += " [X]";
                        break;
                    case 2:
                        name += " [Y]";
                        break;
                    case 3:
                        name += " [Z]";
                        break;
                }
            }

            if (GetTachNumber(ml.ONLINE_TACH_ID) > 0)
                name += " [TACH]";

            return name;
        }

        /// <summary>
        /// A null SE_TYPE is treated as NONE, which reaches the default branch and returns
        /// DESCRIPTION; types NONE, INACTIVE and OPC never touch the measurement location.
        /// </summary>
        public string NameFromScheduleEntry(SCHEDULE_ENTRY se)
        {
            String name = null;
            SEType seType = SEType.NONE;

            if (se.SE_TYPE != null)
            {
                seType = (SEType)se.SE_TYPE;
            }

            string sChan = "No Channel Assigned";
            ENG_UNIT_TYPE eType;
            SENSOR sensor;

            // The location is loaded for every other type, including TACH, LINEAR_SPEED and
            // PULSE_COUNT, whose branches below read se.MEAS_LOCATION; the channel and its sensor
            // are resolved only for QUICK_SCAN and MEAN, the only branches that print sChan.
            if ((seType != SEType.NONE)
                && (seType != SEType.INACTIVE)
                && (seType != SEType.OPC))
            {
                if (se.MEAS_LOCATIONReference.IsLoaded == false)
                {
                    LockGet();
                    se.MEAS_LOCATIONReference.Load();
                    LockRelease();
                }

                if ((seType == SEType.QUICK_SCAN) || (seType == SEType.MEAN))
                {
                    if (se.MEAS_LOCATION.ONLINE_CHANNELReference.IsLoaded == false)
                    {
                        LockGet();
                        try
                        {
                            // A failing load is swallowed so LockRelease is still reached; the
                            // channel then counts as absent and sChan keeps "No Channel Assigned".
                            se.MEAS_LOCATION.ONLINE_CHANNELReference.Load();
                        }
                        catch
                        {
                        }
                        LockRelease();
                    }
                    if ((se.MEAS_LOCATION.ONLINE_CHANNEL != null) && (se.MEAS_LOCATION.ONLINE_CHANNEL.SENSORReference.IsLoaded == false))
                    {
                        LockGet();
                        try
                        {
                            se.MEAS_LOCATION.ONLINE_CHANNEL.SENSORReference.Load();
                        }
                        catch
                        {
                        }
                        LockRelease();
                    }

                    if (se.MEAS_LOCATION.ONLINE_CHANNEL != null)
                    {
                        sensor = se.MEAS_LOCATION.ONLINE_CHANNEL.SENSOR;
                        // The sensor's unit is passed through GetEngUnitBase; only a non-null
                        // result replaces the default channel text with its abbreviation.
                        eType = GetEngUnitBase(GetEngUnit(sensor));
                        if (eType != null)
                            sChan = eType.ABBREV;
                    }
                }
            }

            int tachDispNum;

            switch (seType)
            {
                case SEType.PSET:
                    name = se.DESCRIPTION;
                    break;
                case SEType.INACTIVE:
                    name = se.DESCRIPTION;
                    break;
                case SEType.KEYPAD:
                    name = "Keypad: " + se.NUMDATA_PROMPT + " (" + se.DESCRIPTION + ")";
                    break;
                case SEType.TACH:
                    // GetTachNumber returns the tach's display number; zero or below is shown as
                    // no tach assigned.
                    tachDispNum = GetTachNumber(se.MEAS_LOCATION.ONLINE_TACH_ID);
                    if (tachDispNum > 0)
                        name = "RPM [Tachometer " + tachDispNum + "]";
                    else
                        name = "RPM [No Tach Assigned]";
                    break;

                case SEType.LINEAR_SPEED:
                    tachDispNum = GetTachNumber(se.MEAS_LOCATION.ONLINE_TACH_ID);
                    if (tachDispNum > 0)
                        name = "Linear Speed [Tachometer " + tachDispNum + "]";
                    else
                        name = "Linear Speed [No Tach Assigned]";
                    break;
                case SEType.MEAN:
                    name = "Average " + se.AVEVALUE_DURATION_MS + " ms " + se.DESCRIPTION + " (" + sChan + ")";
                    break;
                case SEType.QUICK_SCAN:
                    // QS_REC_TYPE is read with .Value, so this branch expects it to be set; 0
                    // means overall RMS, and 1 or any other value means average.
                    switch (se.QS_REC_TYPE.Value)
                    {
                        case 0:
                            name = "QuickScan Overall (" + sChan + " RMS)";
                            break;
                        case 1:
                        default:
                            name = "QuickScan Average (" + sChan + ")";
                            break;

                    }
                    break;
                case SEType.LONGTIME:
                    name = "Long Time Waveform";
                    break;
                case SEType.PULSE_COUNT:
                    // The duration is shown in the largest unit that stays below 60: 45000 ms
                    // gives "45s", 120000 ms gives "2m", 7200000 ms gives "2h". The test uses the
                    // unrounded value while "F0" rounds, so 59.6 s prints as "60s".
                    double timeVal = ((double)se.AVEVALUE_DURATION_MS) / 1000.0;
                    string timeString;
                    if (timeVal < 60)
                        timeString = timeVal.ToString("F0") + "s";
                    else
                    {
                        timeVal /= 60;
                        if (timeVal < 60)
                            timeString = timeVal.ToString("F0") + "m";
                        else
                        {
                            timeVal /= 60;
                            timeString = timeVal.ToString("F0") + "h";
                        }
                    }
                    tachDispNum = GetTachNumber(se.MEAS_LOCATION.ONLINE_TACH_ID);
                    if (tachDispNum > 0)
                        name = "Pulse Count [Tachometer " + tachDispNum + ", " + timeString + ",(HZ)]";
                    else
                        name = "Pulse Count [No Tach Assigned, " + timeString + ",(HZ)]";
                    break;
                case SEType.ALARMED_FILE:
                    name = "Alarmed File";
                    break;
                case SEType.OPC:
                    name = se.DESCRIPTION;
                    break;
                case SEType.SDI:
                    name = "ModeBus: " + se.DESCRIPTION;
                    break;
                default:
                    name = se.DESCRIPTION;
                    break;

            }
            return name;
        }

        /// <summary>
        /// TACH and LINEAR_SPEED get fixed labels with no tach lookup and no entity loads; every
        /// other type is named exactly as NameFromScheduleEntry would name it.
        /// </summary>
        public string NameFromScheduleEntryIgnoreTach(SCHEDULE_ENTRY se)
        {
            SEType seType = SEType.NONE;

            if (se.SE_TYPE != null)
                seType = (SEType)se.SE_TYPE;

            if ((seType == SEType.LINEAR_SPEED) || (seType == SEType.TACH))
            {
                string name = null;
                switch (seType)
                {
                    case SEType.TACH:
                        name = "RPM [Tach]";
                        break;
                    case SEType.LINEAR_SPEED:
                        name = "Linear Speed [Tach]";
                        break;
                }
                return name;
            }
            else
                return NameFromScheduleEntry(se);
        }

        public string NameFromMeasEvent(MEAS_EVENT me, out int recCount, out double rpmValue)
        {
            DataTypes dataType = DataTypes.NONE;
            Int32 all=0;

            var key1 = me.MEAS_LOC_SITE;
            var key2 = me.MEAS_LOC_ID;
            var key4 = me.GMT_EVENT;

            // Both queries run inside one LockGet/LockRelease window and are materialised with
            // ToList before release, so later reads use in-memory lists.
            LockGet();
            var fftqry = from SP_FFT_DATA fft in _DAL.SP_FFT_DATA
                         where ((fft.MEAS_LOC_SITE == key1)
                         && (fft.MEAS_LOC_ID == key2)
                         && (fft.GMT_EVENT == key4))
                         select fft;
            var l_fft = fftqry.ToList<SP_FFT_DATA>();

            var timeqry = from SP_TIME_DATA tim in _DAL.SP_TIME_DATA
                          where ((tim.MEAS_LOC_SITE == key1)
                          && (tim.MEAS_LOC_ID == key2)
                          && (tim.GMT_EVENT == key4))
                          select tim;

            var l_time = timeqry.ToList<SP_TIME_DATA>();
            LockRelease();

            int count = l_fft.Count;

            // Each record's data type is OR-ed into one flag set, so a spectrum plus a waveform
            // for the same event becomes Time | Spectrum, which the switch below handles as
            // "Spec/Wfm". The shared all variable is not read afterwards.
            for (int i = 0; i < count; i++)
            {
                dataType |= AscentDALHelper.GetDataType(l_fft[i].DATATYPE.Value, ref all);
            }

            count = l_time.Count;

            for (int i = 0; i < count; i++)
            {
                dataType |= AscentDALHelper.GetDataType(l_time[i].DATATYPE.Value, ref all);
            }

            // recCount counts spectrum and time records together; when it is above 1 the label
            // ends with the count, e.g. " [2]".
            recCount = l_fft.Count() + l_time.Count();
            rpmValue = 0.0;

            // determine how to do name
            String typeName = "";
            String unitName = "";
            String rateName = "";

            // Each case reads element 0 of the list that its flag set implies is non-empty, so
            // units, rate and RPM always come from the first record of that kind. RPM is the
            // stored Hz value times 60, e.g. 25 Hz gives 1500.
            switch (dataType)
            {
                case DataTypes.Spectrum:
                    ENG_UNIT_TYPE et = GetEngUnit(l_fft[0].EU_DB_SITE, l_fft[0].EU_DB_ID, l_fft[0].EU_TYPE_CODE);
                    unitName = RefUnitNameFromEngUnit(et);
                    typeName = "Spec";
                    if (AscentDALLocateHelper.CheckOrders(l_fft[0].FREQ_OR_ORDER))
                        rateName = l_fft[0].MAX_IN_HZ_OR_ORD + " Orders";
                    else
                        rateName = l_fft[0].MAX_IN_HZ_OR_ORD + " Hz";
                    if (l_fft[0].ASSOC_RPM_IN_HZ != null)
                    {
                        rpmValue = (double)(l_fft[0].ASSOC_RPM_IN_HZ * 60.0);
                    }
                    break;
                case DataTypes.Time:
                    et = GetEngUnit(l_time[0].EU_DB_SITE, l_time[0].EU_DB_ID, l_time[0].EU_TYPE_CODE);
                    unitName = RefUnitNameFromEngUnit(et);
                    typeName = "Wfm";
                    // Waveform length is shown in revolutions when CheckOrders accepts
                    // SECS_OR_REVS, otherwise seconds times 1000 as milliseconds, e.g. 0.4 gives
                    // "400 ms".
                    if (AscentDALLocateHelper.CheckOrders(l_time[0].SECS_OR_REVS))
                        rateName = (double)(l_time[0].MAX_SECS_OR_REVS) + " revs";
                    else
                        rateName = (double)(l_time[0].MAX_SECS_OR_REVS * 1000.0) + " ms";
                    if (l_time[0].ASSOC_RPM_IN_HZ != null)
                    {
                        rpmValue = (double)(l_time[0].ASSOC_RPM_IN_HZ * 60.0);
                    }
                    break;
                // For the mixed spectrum and waveform case, units, rate and RPM all come from the
                // first spectrum record.
                case DataTypes.Time | DataTypes.Spectrum:
                    et = GetEngUnit(l_fft[0].EU_DB_SITE, l_fft[0].EU_DB_ID, l_fft[0].EU_TYPE_CODE);
                    unitName = RefUnitNameFromEngUnit(et);
                    typeName = "Spec/Wfm";
                    if (AscentDALLocateHelper.CheckOrders(l_fft[0].FREQ_OR_ORDER))
                        rateName = l_fft[0].MAX_IN_HZ_OR_ORD + " Orders";
                    else
                        rateName = l_fft[0].MAX_IN_HZ_OR_ORD + " Hz";
                    if (l_fft[0].ASSOC_RPM_IN_HZ != null)
                    {
                        rpmValue = (double)(l_fft[0].ASSOC_RPM_IN_HZ * 60.0);
                    }
                    break;

                case DataTypes.HighTime:
                case DataTypes.HighSpectrum:
                case DataTypes.HighTime | DataTypes.HighSpectrum:
                // Everything not matched elsewhere lands here, including the high-frequency types
                // and NONE; spectrum data is read only if present, so an event with no records
                // returns " 6Pack " and recCount 0.
                default:
                    typeName = "6Pack";
                    if (l_fft.Count > 0)
                    {
                        et = GetEngUnit(l_fft[0].EU_DB_SITE, l_fft[0].EU_DB_ID, l_fft[0].EU_TYPE_CODE);
                        unitName = RefUnitNameFromEngUnit(et);
                        if (AscentDALLocateHelper.CheckOrders(l_fft[0].FREQ_OR_ORDER))
                            rateName = l_fft[0].MAX_IN_HZ_OR_ORD + " Orders";
                        else
                            rateName = l_fft[0].MAX_IN_HZ_OR_ORD + " Hz";
                        if (l_fft[0].ASSOC_RPM_IN_HZ != null)
                        {
                            rpmValue = (double)l_fft[0].ASSOC_RPM_IN_HZ * 60.0;
                        }
                    }
                    break;

                case DataTypes.DTime:
                    unitName = "Demod";
                    typeName = "Wfm";
                    // Demodulation limits are divided by 1000 to show them in kHz before the
                    // waveform length is appended.
                    rateName = "(" + (l_time[0].DMIN_HZ / 1000) + "-" + (l_time[0].DMAX_HZ / 1000) + "kHz) ";
                    if (AscentDALLocateHelper.CheckOrders(l_time[0].SECS_OR_REVS))
                        rateName += (double)(l_time[0].MAX_SECS_OR_REVS) + " Revs";
                    else
                        rateName += (double)(l_time[0].MAX_SECS_OR_REVS * 1000.0) + " ms";
                    if (l_time[0].ASSOC_RPM_IN_HZ != null)
                    {
                        rpmValue = (double)(l_time[0].ASSOC_RPM_IN_HZ * 60.0);
                    }
                    break;

                case DataTypes.DSpectrum:
                    unitName = "Demod";
                    typeName = "Spec";
                    rateName = "(" + (l_fft[0].DMIN_HZ / 1000) + "-" + (l_fft[0].DMAX_HZ / 1000) + "kHz) ";
                    if (AscentDALLocateHelper.CheckOrders(l_fft[0].FREQ_OR_ORDER))
                        rateName += l_fft[0].MAX_IN_HZ_OR_ORD + " Orders";
                    else
                        rateName += l_fft[0].MAX_IN_HZ_OR_ORD + " Hz";
                    if (l_fft[0].ASSOC_RPM_IN_HZ != null)
                    {
                        rpmValue = (double)(l_fft[0].ASSOC_RPM_IN_HZ * 60.0);
                    }
                    break;

                // Like the mixed plain case, the demodulation range and rate for a combined demod
                // spectrum and waveform come from the first spectrum record.
                case DataTypes.DTime | DataTypes.DSpectrum:
                    unitName = "Demod";
                    typeName = "Spec/Wfm";
                    rateName = "(" + (l_fft[0].DMIN_HZ / 1000) + "-" + (l_fft[0].DMAX_HZ / 1000) + "kHz) ";
                    if (AscentDALLocateHelper.CheckOrders(l_fft[0].FREQ_OR_ORDER))
                        rateName += l_fft[0].MAX_IN_HZ_OR_ORD + " Orders";
                    else
                        rateName += l_fft[0].MAX_IN_HZ_OR_ORD + " Hz";
                    if (l_fft[0].ASSOC_RPM_IN_HZ != null)
                    {
                        rpmValue = (double)(l_fft[0].ASSOC_RPM_IN_HZ * 60.0);
                    }
                    break;
            }

            if (recCount > 1)
                return unitName + " " + typeName + " " + rateName + " [" + recCount + "]";
            else
                return unitName + " " + typeName + " " + rateName;
        }

        /// <summary>
        /// Truncates rather than rounds to three decimals, e.g. 3.14159 gives "3.141"; a string
        /// with no '.' or with three or fewer digits after it is returned unchanged.
        /// </summary>
        private string GetDoubleStringWithThreeDecimalPlaces(double d)
        {
            string s = d.ToString();
            if ((s.IndexOf('.') > 0) && (s.Length - s.IndexOf('.') > 4))
            {
                s = s.Substring(0, s.IndexOf('.') + 4);
            }
            return s;
        }
    }
}
