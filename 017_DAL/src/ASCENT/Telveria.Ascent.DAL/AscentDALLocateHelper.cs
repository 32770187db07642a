namespace Telveria.Ascent.DAL
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Objects;
    using FirebirdSql.Data.FirebirdClient;
    using System.Xml.Schema;

    public class AscentDALLocateHelper : AscentDALHelper
    {
        /// <summary>
        /// Creates a new instance of AScentDALHelper that is connected to 
        /// the specified database.
        /// </summary>
        /// <param name="connectionString">the string that is used to connect to the Ascent Database</param>
        /// <param name="isConnectionString">if true the connectionString parameter has complete connection string.</param>
        public AscentDALLocateHelper(string connectionString, bool isConnectionString)
            : base(connectionString, isConnectionString)
        { }

        /// <summary>
        /// Creates a new instance of AScentDALHelper that is connected to 
        /// the specified database.
        /// </summary>
        /// <param name="dbFile">the path to the Ascent Database;
        /// username/password were not specified.
        /// timeout and isPooled used default values.</param>
        public AscentDALLocateHelper(string dbFile)
            : base(dbFile)
        { }

        /// <summary>
        /// Creates a new instance of AScentDALHelper that is connected to 
        /// the specified database.
        /// </summary>
        /// <param name="dbFile">the path to the Ascent Database</param>
        /// <param name="username">the username to use when attempting to connect to the database</param>
        /// <param name="password">the password to use when attempting to connect to the database</param>
        public AscentDALLocateHelper(string dbFile, string username, string password)
            : base(dbFile, username, password)
        { }

        /// <summary>
        /// Retrieves an REF_UNIT_TYPE object using the specified REF_UNIT_TYPE code.
        /// 
        /// Notes:
        /// REF_UNIT_TYPE references are stored
        /// on database level points and on parameter like
        /// freqency and time.
        /// </summary>
        /// <param name="ruTypeCode">the unit code.</param>
        /// <returns>an REF_UNIT_TYPE that represents the specified code.</returns>
        public REF_UNIT_TYPE GetRefUnit(int ruTypeCode)
        {
            LockGet();
            REF_UNIT_TYPE ret = (from x in _DAL.REF_UNIT_TYPE where x.RU_TYPE_CODE == ruTypeCode select x).FirstOrDefault();
            LockRelease();
            return ret;
        }

        /// <summary>
        /// Gets the ENG_UNIT_TYPE representing the base ENG_UNIT_TYPE from the DB.
        /// If this cannot be found then the engtype passed to function is returned.
        /// If null is passed then the return value will be null.
        /// </summary>
        /// <param name="engtype">the type to find the base. This should not be
        /// null, but can be.</param>
        /// <returns>an ENG_UNIT_TYPE for base or the engtype passed if base is not available or null if engtype
        /// passed was null.</returns>
        public ENG_UNIT_TYPE GetEngUnitBase(ENG_UNIT_TYPE engtype)
        {
            if (engtype == null)
            {
                return null;
            }

            if (!engtype.REF_UNIT_TYPEReference.IsLoaded)
            {
                LockGet();
                engtype.REF_UNIT_TYPEReference.Load();
                LockRelease();
            }
            ENG_UNIT_TYPE tmp = GetEngUnitBase(engtype.REF_UNIT_TYPE.RU_TYPE_CODE);
            if (tmp != null)
            {
                return tmp;
            }
            else
            {
                return engtype;
            }
        }

        /// <summary>
        /// Gets the ENG_UNIT_TYPE representing the base ENG_UNIT_TYPE from the DB.
        /// If this cannot be found then null is returned.
        /// </summary>
        /// <param name="reftype">the reference type to convert to unit type</param>
        /// <returns>the base ENG_UNIT_TYPE or null</returns>
        public ENG_UNIT_TYPE GetEngUnitBase(REF_UNIT_TYPE reftype)
        {
            return GetEngUnitBase(reftype.RU_TYPE_CODE);
        }
        
        /// <summary>
        /// Gets the ENG_UNIT_TYPE representing the base ENG_UNIT_TYPE from the DB.
        /// If this cannot be found then null is returned is the return value will be null.
        /// </summary>
        /// <param name="ruTypeCode">the code for the reftype</param>
        /// <returns>an ENG_UNIT_TYPE for base or null</returns>
        public ENG_UNIT_TYPE GetEngUnitBase(int ruTypeCode)
        {
            int unitTypeCode = ruTypeCode;
			double factorToRef = 1d;
			double referOffToRef = 0;
            LockGet();
			ENG_UNIT_TYPE euBase = (ENG_UNIT_TYPE)
							(from x in _DAL.ENG_UNIT_TYPE
 								  where x.MULT_FACT_TO_REF == factorToRef
								  && x.REFER_OFF_TO_REF == referOffToRef
								  && x.REF_UNIT_TYPE.RU_TYPE_CODE == unitTypeCode
								  select x).FirstOrDefault();
			if (euBase == null)
			{
				euBase = (ENG_UNIT_TYPE)
							(from x in _DAL.ENG_UNIT_TYPE
									where x.REF_UNIT_TYPE.RU_TYPE_CODE == unitTypeCode
									select x).FirstOrDefault();
				 
			}
            LockRelease();
			if (euBase != null)
				return euBase;
			else
				return null;
        }

        /// <summary>
        /// Retrieves an ENG_UNIT_TYPE object using the specified entity key.
        /// 
        /// Notes:
        /// ENG_UNIT_TYPE references are stored
        /// on database level points and on parameter like
        /// freqency and time.
        /// </summary>
        /// <param name="site">the EU_DB_SITE</param>
        /// <param name="id">the EU_DB_ID</param>
        /// <param name="code">the EU_TYPE_CODE</param>
        public ENG_UNIT_TYPE GetEngUnit(int? site, int? id, int? code)
        {
            if (site.HasValue)
            {
                int site2 = site.Value;
                int id2 = id.Value;
                int code2 = code.Value;
                LockGet();
                ENG_UNIT_TYPE euType = (ENG_UNIT_TYPE)
                            (from x in DAL.ENG_UNIT_TYPE
                                  where x.EU_DB_SITE == site2
                                      && x.EU_DB_ID == id2
                                      && x.EU_TYPE_CODE == code2
                                  select x).FirstOrDefault();
                LockRelease();
                return euType;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves the ENG_UNIT_TYPE object for the specifed SCHEDULE_ENTRY.  If the 
        /// SCHEDULE_ENTRY does not have one then null is returned.
        /// </summary>
        /// <param name="sch">the schedule to get the object from</param>
        /// <returns>the ENG_UNIT_TYPE object or null.</returns>
        public ENG_UNIT_TYPE GetEngUnit(SCHEDULE_ENTRY sch)
        {
            if (sch.NUMDATA_EU_DB_SITE != null)
            {
                int site = sch.NUMDATA_EU_DB_SITE.Value;
                int id = sch.NUMDATA_EU_DB_ID.Value;
                int code = sch.NUMDATA_EU_TYPE_CODE.Value;
                LockGet();
                ENG_UNIT_TYPE euType = (ENG_UNIT_TYPE)
                            (from x in _DAL.ENG_UNIT_TYPE
                                  where x.EU_DB_SITE == site
                                      && x.EU_DB_ID == id
                                      && x.EU_TYPE_CODE == code
                                  select x).FirstOrDefault();
                LockRelease();
                return euType;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the ENG_UNIT_TYPE for the SENSOR.  A specific unit is searched for
        /// depending on the sensor type; if this cannot be found then the unit type
        /// of the SENSOR is returned.
        /// </summary>
        /// <param name="sensor">the sensor to get the unit for.</param>
        /// <returns>an ENG_UNIT_TYPE for the sensor type or the SENSOR's own unit type
        /// (which may be null).</returns>
        public ENG_UNIT_TYPE GetEngUnit(SENSOR sensor)
        {
            ENG_UNIT_TYPE ret = null;

            switch (sensor.SENSOR_TYPE)
            {
                case (int)SensorType.Speed:
                    {
                        LockGet();
                        ret = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "g" && x.REF_UNIT_TYPE.RU_TYPE_CODE == 21 select x).FirstOrDefault();
                        LockRelease();
                        if (ret != null)
                            return ret;
                    }
                    break;

                case (int)SensorType.BearingHFRMS:
                    {
                        LockGet();
                        ret = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "mm/s" select x).FirstOrDefault();
                        LockRelease();
                        if (ret != null)
                            return ret;
                    }
                    break;

                case (int)SensorType.Velocity:
                    {
                        LockGet();
                        ret = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "in/s" select x).FirstOrDefault();
                        LockRelease();
                        if (ret != null)
                            return ret;
                    }
                    break;

                case (int)SensorType.Displacement:
                    {
                        LockGet();
                        ret = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "um" select x).FirstOrDefault();
                        LockRelease();
                        if (ret != null)
                            return ret;
                    }
                    break;

                case (int)SensorType.DisplaceMilP_P:
                    {
                        LockGet();
                        ret = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "mils" select x).FirstOrDefault();
                        LockRelease();
                        if (ret != null)
                            return ret;
                    }
                    break;

                case (int)SensorType.DC:
                    {
                        LockGet();
                        ret = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "A" select x).FirstOrDefault();
                        LockRelease();
                        if (ret != null)
                            return ret;
                    }
                    break;
            }

            if (!sensor.ENG_UNIT_TYPEReference.IsLoaded)
            {
                LockGet();
                sensor.ENG_UNIT_TYPEReference.Load();
                LockRelease();
            }

            if (sensor.ENG_UNIT_TYPE != null)
            {
                ret = sensor.ENG_UNIT_TYPE;
            }
            return ret;
        }

        /// <summary>
        /// Gets the ENG_UNIT_TYPE for the SENSOR and, if integrations are requested,
        /// the unit of the integrated reference type.
        /// </summary>
        /// <param name="sensor">the sensor to get the unit for.</param>
        /// <param name="intergations">the number of integration that need to be applied</param>
        /// <returns>an ENG_UNIT_TYPE for the sensor, the unit of the integrated type, or null.</returns>
        public ENG_UNIT_TYPE GetEngUnit(SENSOR sensor, int intergations)
        {
            ENG_UNIT_TYPE ret = null;

            ret = GetEngUnit(sensor);
            if (ret != null && intergations != 0)
            {
                if (!ret.REF_UNIT_TYPEReference.IsLoaded)
                {
                    LockGet();
                    ret.REF_UNIT_TYPEReference.Load();
                    LockRelease();
                }

                SensorRefType srt = GetRefType(ret.REF_UNIT_TYPE.RU_TYPE_CODE);

                return GetEngUnitIntergration(srt + intergations);
            }
            else
            {
                return ret;
            }
        }

        public ENG_UNIT_TYPE GetEngUnit(EngineeringUnits units)
        {
            EngineeringUnit eu = _EngineeringUnitsMap[units];
            return GetEngUnit(eu.DB_SITE, eu.DB_ID, eu.TYPE_CODE);
        }

        /// <summary>
        /// Gets the ENG_UNIT_TYPE representing engineering unit for the specified reference type
        /// from the DB.
        /// If this cannot be found then null is passed to caller.
        /// If refType  is SensorRefType.Acceleration or Velocity or Displacement
        /// a specific unit will be searched for. m/s/s, m/s, m.
        /// No Integration will be performed.
        /// </summary>
        /// <param name="refType">the type to find the unit for.</param>
        /// <returns>an ENG_UNIT_TYPE for refType or Null</returns>
        private ENG_UNIT_TYPE GetEngUnitIntergration(SensorRefType refType)
        {
            ENG_UNIT_TYPE ret = null;
            switch (refType)
            {
                case SensorRefType.Acceleration:
                    {
                        LockGet();
                        ENG_UNIT_TYPE euBase = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "m/s/s" select x).FirstOrDefault();
                        LockRelease();
                        return euBase;
                    }

                case SensorRefType.Velocity:
                    {
                        LockGet();
                        ENG_UNIT_TYPE euBase = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "m/s" select x).FirstOrDefault();
                        LockRelease();
                        return euBase;
                    }

                case SensorRefType.Displacement:
                    {
                        LockGet();
                        ENG_UNIT_TYPE euBase = (from x in _DAL.ENG_UNIT_TYPE where x.ABBREV == "m" select x).FirstOrDefault();
                        LockRelease();
                        return euBase;
                    }
            }

            return ret;
        }

        /// <summary>
        /// Retrieves the POST_SCALING_TYPE object for the specifed SCHEDULE_ENTRY.  If the 
        /// SCHEDULE_ENTRY does not have one then null is returned.
        /// </summary>
        /// <param name="sch">the schedule to get the object from</param>
        /// <returns>the POST_SCALING_TYPE object or null.</returns>
        public POST_SCALING_TYPE GetPostScaling(SCHEDULE_ENTRY sch)
        {
            if (sch.NUMDATA_PST_SC_DB_SITE != null)
            {
                int site = sch.NUMDATA_PST_SC_DB_SITE.Value;
                int id = sch.NUMDATA_PST_SC_DB_ID.Value;
                int code = sch.NUMDATA_PST_SC_TYPE_CODE.Value;
                LockGet();
                POST_SCALING_TYPE postScaling = (POST_SCALING_TYPE)
                            (from x in _DAL.POST_SCALING_TYPE
                                  where x.PST_SC_DB_SITE == site
                                      && x.PST_SC_DB_ID == id
                                      && x.PST_SC_TYPE_CODE == code
                                  select x).FirstOrDefault();
                LockRelease();
                return postScaling;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves a WINDOW_TYPE object using the specified entity key.
        ///
        /// Notes:
        /// WINDOW_TYPE references are stored on database level points and on parameter like
        /// freqency and time.
        /// </summary>
        /// <param name="site">the WIN_DB_SITE</param>
        /// <param name="id">the WIN_DB_ID</param>
        /// <param name="code">the WIN_TYPE_CODE</param>
        public WINDOW_TYPE GetWindowType(int? site, int? id, int? code)
        {
            if (site.HasValue)
            {
                int site2 = site.Value;
                int id2 = id.Value;
                int code2 = code.Value;
                LockGet();
                WINDOW_TYPE euType = (WINDOW_TYPE)
                            (from x in DAL.WINDOW_TYPE
                             where x.WIN_DB_SITE == site2
                                 && x.WIN_DB_ID == id2
                                 && x.WIN_TYPE_CODE == code2
                             select x).FirstOrDefault();
                LockRelease();
                return euType;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a collection criteria
        ///
        /// Notes:
        /// It is not clear what this criteria is for.
        /// </summary>
        /// <param name="ccid">the id.</param>
        public COLLECTION_CRITERIA GetCollectionCriteria(int? ccid)
        {
            if (ccid.HasValue)
            {
                int id = ccid.Value;
                LockGet();
                COLLECTION_CRITERIA cc = (COLLECTION_CRITERIA)
                            (from x in DAL.COLLECTION_CRITERIA
                             where x.CC_ID == id
                             select x).FirstOrDefault();
                LockRelease();
                return cc;
            }
            return null;
        }

        /// <summary>
        /// Gets the alarm band for the parameter specified.
        /// </summary>
        /// <param name="schedule">the parameter</param>
        /// <returns>the band</returns>
        public List<ALARM_BAND> GetAlarmBand(SCHEDULE_ENTRY schedule)
        {
            int site = schedule.MEAS_LOC_SITE;
            int id = schedule.MEAS_LOC_ID;
            int orderingSeq = schedule.ORDERING_SEQ;
            LockGet();
            List<ALARM_BAND> lst = (List<ALARM_BAND>)
                (from x in _DAL.ALARM_BAND
                      where x.MEAS_LOC_SITE == site
                       && x.MEAS_LOC_ID == id
                       && x.SE_ORDERING_SEQ == orderingSeq
                      select x).ToList<ALARM_BAND>();
            LockRelease();
            return lst;
        }

        public List<MLOC_ALARM_ENV> GetAlarmEnvelope(SCHEDULE_ENTRY schedule)
        {
            int site = schedule.MEAS_LOC_SITE;
            int id = schedule.MEAS_LOC_ID;
            int orderingSeq = schedule.ORDERING_SEQ;
            LockGet();
            List<MLOC_ALARM_ENV> lst = (List<MLOC_ALARM_ENV>)
                (from x in _DAL.MLOC_ALARM_ENV
                      where x.MEAS_LOC_SITE == site
                       && x.MEAS_LOC_ID == id
                       && x.SE_ORDERING_SEQ == orderingSeq
                      select x).ToList<MLOC_ALARM_ENV>();
            LockRelease();
            return lst;
        }

        public List<MLOC_SPA_ALRM_RG> GetAlarmTypes(ALARM_BAND alarmBand)
        {
            int key = alarmBand.AB_ID;
            LockGet();
            List<MLOC_SPA_ALRM_RG> lst =
                (List<MLOC_SPA_ALRM_RG>)
                (from x in _DAL.MLOC_SPA_ALRM_RG
                      where x.ALARM_BAND.AB_ID == key
                     select x).ToList<MLOC_SPA_ALRM_RG>();
            LockRelease();
            return lst;
        }

        public List<MLOC_ALARM_ENV_CHECKED> GetAlarmEnvCheck(MLOC_ALARM_ENV parent)
        {
            if (parent == null)
            {
                return null;
            }

            int key1 = parent.MEAS_LOC_SITE;
            int key2 = parent.MEAS_LOC_ID;
            int key3 = parent.ORDERING_SEQ;
            LockGet();
            List<MLOC_ALARM_ENV_CHECKED> lst =
            (List<MLOC_ALARM_ENV_CHECKED>)
            (from x in _DAL.MLOC_ALARM_ENV_CHECKED
                 where x.MEAS_LOC_SITE == key1
                  && x.MEAS_LOC_ID == key2
                  && x.ORDERING_SEQ == key3
                 select x).ToList<MLOC_ALARM_ENV_CHECKED>();
            LockRelease();
            return lst;
        }

        public NUM_DATA_CHECKED UpdateAlarm(NUM_DATA parent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }

            if (!parent.NUM_DATA_CHECKEDReference.IsLoaded)
            {
                LockGet();
                parent.NUM_DATA_CHECKEDReference.Load();
                LockRelease();
            }
            NUM_DATA_CHECKED check;

            if (parent.NUM_DATA_CHECKED != null)
            {
                check = parent.NUM_DATA_CHECKED;
            }
            else
            {
                check = new NUM_DATA_CHECKED();
                check.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                check.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                check.SE_ORDERING_SEQ = parent.SE_ORDERING_SEQ;
                check.GMT_EVENT = parent.GMT_EVENT;
                check.NUM_DATA = parent;
            }

            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                if (!parent.SCHEDULE_ENTRYReference.IsLoaded)
                {
                    LockGet();
                    parent.SCHEDULE_ENTRYReference.Load();
                    LockRelease();
                }
                UpdateAlarm(parent.SCHEDULE_ENTRY, alarmLevel);
            }

            return check;
        }

        public ALARM_BAND_CHECKED UpdateAlarm(ALARM_BAND parent, string gmtEvent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }

            int key1 = parent.MEAS_LOC_SITE;
            int key2 = parent.MEAS_LOC_ID;
            int key3 = parent.AB_ID;
            LockGet();
            ALARM_BAND_CHECKED check =
                (ALARM_BAND_CHECKED)
                (from x in _DAL.ALARM_BAND_CHECKED
                     where x.MEAS_LOC_SITE == key1
                      && x.MEAS_LOC_ID == key2
                      && x.AB_ID == key3
                      && x.GMT_EVENT == gmtEvent
                     select x).FirstOrDefault();
            LockRelease();
            if (check == null)
            {
                // Create a new one
                check = new ALARM_BAND_CHECKED();
                check.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                check.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                check.AB_ID = parent.AB_ID;
                check.GMT_EVENT = gmtEvent;
                check.ALARM_BAND = parent;
            }
            // Determine if the level is high enough
            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                LockGet();
                MEAS_EVENT evt =
                    (MEAS_EVENT)
                    (from x in _DAL.MEAS_EVENT
                         where x.MEAS_LOC_SITE == key1
                          && x.MEAS_LOC_ID == key2
                          && x.GMT_EVENT == gmtEvent
                         select x).FirstOrDefault();
                LockRelease();
                if (evt != null)
                {
                    UpdateAlarm(evt, alarmLevel);
                }
            }

            return check;
        }

        public MLOC_ALARM_ENV_CHECKED UpdateAlarm(MLOC_ALARM_ENV parent, string gmtEvent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }

            int key1 = parent.MEAS_LOC_SITE;
            int key2 = parent.MEAS_LOC_ID;
            int key3 = parent.ORDERING_SEQ;
            LockGet();
            MLOC_ALARM_ENV_CHECKED check = (MLOC_ALARM_ENV_CHECKED)(
                from x in _DAL.MLOC_ALARM_ENV_CHECKED
                where x.MEAS_LOC_SITE == key1
                && x.MEAS_LOC_ID == key2
                && x.ORDERING_SEQ == key3
                && x.GMT_EVENT == gmtEvent
                select x).FirstOrDefault();

            LockRelease();
            if (check == null)
            {
                // Create a new one
                check = new MLOC_ALARM_ENV_CHECKED();
                check.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                check.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                check.ORDERING_SEQ = parent.ORDERING_SEQ;
                check.GMT_EVENT = gmtEvent;
            }

            // Determine if the level is high enough
            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                LockGet();
                MEAS_EVENT evt = (MEAS_EVENT)(
                    from x in _DAL.MEAS_EVENT
                    where x.MEAS_LOC_SITE == key1
                    && x.MEAS_LOC_ID == key2
                    && x.GMT_EVENT == gmtEvent
                    select x).FirstOrDefault();
                LockRelease();
                if (evt != null)
                {
                    UpdateAlarm(evt, alarmLevel);
                }
            }

            return check;
        }

        public MEAS_EVENT_CHECKED UpdateAlarm(MEAS_EVENT parent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }

            if (!parent.MEAS_EVENT_CHECKEDReference.IsLoaded)
            {
                LockGet();
                parent.MEAS_EVENT_CHECKEDReference.Load();
                LockRelease();
            }
            MEAS_EVENT_CHECKED check;

            if (parent.MEAS_EVENT_CHECKED != null)
            {
                check = parent.MEAS_EVENT_CHECKED;
            }
            else
            {
                check = new MEAS_EVENT_CHECKED();
                check.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                check.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                check.SE_ORDERING_SEQ = parent.SE_ORDERING_SEQ.Value;
                check.GMT_EVENT = parent.GMT_EVENT;
                check.MEAS_EVENT = parent;
            }

            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                int key1 = parent.MEAS_LOC_SITE;
                int key2 = parent.MEAS_LOC_ID;
                int key3 = parent.SE_ORDERING_SEQ.Value;
                SCHEDULE_ENTRY se = (SCHEDULE_ENTRY)(
                    from x in _DAL.SCHEDULE_ENTRY
                    where x.MEAS_LOC_SITE == key1
                    && x.MEAS_LOC_ID == key2
                    && x.ORDERING_SEQ == key3
                    select x).FirstOrDefault();
                UpdateAlarm(se, alarmLevel);
            }

            return check;
        }

        public SCHEDULE_ENTRY_CHECKED UpdateAlarm(SCHEDULE_ENTRY parent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }

            if (!parent.SCHEDULE_ENTRY_CHECKEDReference.IsLoaded)
            {
                LockGet();
                parent.SCHEDULE_ENTRY_CHECKEDReference.Load();
                LockRelease();
            }
            SCHEDULE_ENTRY_CHECKED check;
            if (parent.SCHEDULE_ENTRY_CHECKED != null)
            {
                check = parent.SCHEDULE_ENTRY_CHECKED;
            }
            else
            {
                check = new SCHEDULE_ENTRY_CHECKED();
                check.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                check.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                check.ORDERING_SEQ = parent.ORDERING_SEQ;
                check.SCHEDULE_ENTRY = parent;
            }

            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                if (!parent.MEAS_LOCATIONReference.IsLoaded)
                {
                    LockGet();
                    parent.MEAS_LOCATIONReference.Load();
                    LockRelease();
                }
                UpdateAlarm(parent.MEAS_LOCATION, alarmLevel);
            }

            return check;
        }

        public MEAS_LOCATION_CHECKED UpdateAlarm(MEAS_LOCATION parent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }
            if (!parent.MEAS_LOCATION_CHECKEDReference.IsLoaded)
            {
                LockGet();
                parent.MEAS_LOCATION_CHECKEDReference.Load();
                LockRelease();
            }
            MEAS_LOCATION_CHECKED check;

            if (parent.MEAS_LOCATION_CHECKED != null)
            {
                check = parent.MEAS_LOCATION_CHECKED;
            }
            else
            {
                check = new MEAS_LOCATION_CHECKED();
                check.MEAS_LOC_SITE = parent.MEAS_LOC_SITE;
                check.MEAS_LOC_ID = parent.MEAS_LOC_ID;
                check.MEAS_LOCATION = parent;
            }

            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                if (!parent.POINTReference.IsLoaded)
                {
                    LockGet();
                    parent.POINTReference.Load();
                    LockRelease();
                }
                UpdateAlarm(parent.POINT, alarmLevel);
            }

            return check;
        }

        public POINT_CHECKED UpdateAlarm(POINT parent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }
            if (!parent.POINT_CHECKEDReference.IsLoaded)
            {
                LockGet();
                parent.POINT_CHECKEDReference.Load();
                LockRelease();
            }
            POINT_CHECKED check;
            if (parent.POINT_CHECKED != null)
            {
                check = parent.POINT_CHECKED;
            }
            else
            {
                check = new POINT_CHECKED();
                check.VBPROFILE_SITE = parent.VBPROFILE_SITE;
                check.VBPROFILE_ID = parent.VBPROFILE_ID;
                check.MACHINE_NUMBER = parent.MACHINE_NUMBER;
                check.POINT_NUMBER = parent.POINT_NUMBER;
                check.POINT = parent;
            }

            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
                if (!parent.MACHINEReference.IsLoaded)
                {
                    LockGet();
                    parent.MACHINEReference.Load();
                    LockRelease();
                }
                UpdateAlarm(parent.MACHINE, alarmLevel);
            }

            return check;
        }

        public MACHINE_CHECKED UpdateAlarm(MACHINE parent, AlarmType alarmLevel)
        {
            if (parent == null)
            {
                return null;
            }
            if (!parent.MACHINE_CHECKEDReference.IsLoaded)
            {
                LockGet();
                parent.MACHINE_CHECKEDReference.Load();
                LockRelease();
            }
            MACHINE_CHECKED check;
            if (parent.MACHINE_CHECKED != null)
            {
                check = parent.MACHINE_CHECKED;
            }
            else
            {
                check = new MACHINE_CHECKED();
                check.VBPROFILE_SITE = parent.VBPROFILE_SITE;
                check.VBPROFILE_ID = parent.VBPROFILE_ID;
                check.MACHINE_NUMBER = parent.MACHINE_NUMBER;
                check.MACHINE = parent;
            }

            if (check.AL_SEVERITY_RANK == null || check.AL_SEVERITY_RANK < (int)alarmLevel)
            {
                check.AL_SEVERITY_RANK = (int)alarmLevel;
                this.Add(check);
            }

            return check;
        }

        /// <summary>
        /// determines i a string contains y or t (ignores case)
        /// </summary>
        /// <param name="str">the string value to check</param>
        /// <returns>true if 'y' or 't' else false.</returns>
        public static bool CheckBool(string str)
        {
            if (str != null && str.Length > 0)
            {
                if (str[0] == 't' || str[0] == 'T' || str[0] == 'Y' || str[0] == 'y')
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// determines i a string contains r or o (ignores case)
        /// </summary>
        /// <param name="str">the string value to check</param>
        /// <returns>true if 'r' or 'o' else false.</returns>
        public static bool CheckOrders(string str)
        {
            if (str != null && str.Length > 0)
            {
                if (str[0] == 'O' || str[0] == 'o')
                {
                    return true;
                }
                else if (str[0] == 'R' || str[0] == 'r')
                {
                    return true;
                }
            }
            return false;
        }

        #region SUBCLASSES

        internal struct EngineeringUnit
        {
            public int? DB_SITE;
            public int? DB_ID;
            public int? TYPE_CODE;
        }

        internal static Dictionary<EngineeringUnits, EngineeringUnit> _EngineeringUnitsMap =
            new Dictionary<EngineeringUnits, EngineeringUnit>() 
            { 
                {EngineeringUnits.Meters, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=68}},
                {EngineeringUnits.Hertz, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=69}},
                {EngineeringUnits.Seconds, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=70}},
                {EngineeringUnits.In_Second, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=8}},
                {EngineeringUnits.Volts, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=78}},
                {EngineeringUnits.Millivolts, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=79}},
                {EngineeringUnits.Unitless, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=83}},
                {EngineeringUnits.Libras_Force, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=7}},
                {EngineeringUnits.Newtons, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=24}},
                {EngineeringUnits.Degrees_Radians, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=53}},
                {EngineeringUnits.Degrees_Per_Sec, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=54}},
                {EngineeringUnits.Degrees_Per_Sec2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=55}},
                {EngineeringUnits.In_Second_2, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=5}},
                {EngineeringUnits.CMPS, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=6}},
                {EngineeringUnits.Radians_Per_Sec, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=56}},
                {EngineeringUnits.Radians_Per_Second_2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=57}},
                {EngineeringUnits.Degrees_C, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=62}},
                {EngineeringUnits.Degrees_F, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=58}},
                {EngineeringUnits.Feet_Per_Min, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=66}},
                {EngineeringUnits.Feet_Per_Min2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=176}},
                {EngineeringUnits.G, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=8}},
                {EngineeringUnits.In_Per_Sec, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=10}},
                {EngineeringUnits.In_Per_Sec2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=14}},
                {EngineeringUnits.KIP, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=17}},
                {EngineeringUnits.Kips, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=16}},
                {EngineeringUnits.Kips2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=19}},
                {EngineeringUnits.KIP_2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=21}},
                {EngineeringUnits.Kilo_Newtons, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=24}},
                {EngineeringUnits.MA, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=28}},
                {EngineeringUnits.MA_DC, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=259}},
                {EngineeringUnits.Micrometers, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=258}},
                {EngineeringUnits.MicroPSI, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=46}},
                {EngineeringUnits.MicroPSI2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=45}},
                {EngineeringUnits.Microns_PkPk_2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=1}},
                {EngineeringUnits.MM_Per_Second, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=9}},
                {EngineeringUnits.MM_Per_Sec2, new EngineeringUnit(){DB_SITE=159863562, DB_ID=1, TYPE_CODE=2}},
                {EngineeringUnits.MV, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=30}},
                {EngineeringUnits.MV_DC, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=272}},
                {EngineeringUnits.NCM, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=273}},
                {EngineeringUnits.Ohms, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=241}},
                {EngineeringUnits.PSf, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=3}},
                {EngineeringUnits.PSi, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=2}},
                {EngineeringUnits.PSI_2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=1}},
                {EngineeringUnits.PSI_I_DC, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=245}},
                {EngineeringUnits.Radians, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=247}},
                {EngineeringUnits.Radians_Per_Sec_2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=243}},
                {EngineeringUnits.Radians_Per_Sec_2_dup2, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=244}},
                {EngineeringUnits.Varies, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=266}},
                {EngineeringUnits.pct, new EngineeringUnit(){DB_SITE=0, DB_ID=0, TYPE_CODE=84}}
            };

        #endregion
    }
}
