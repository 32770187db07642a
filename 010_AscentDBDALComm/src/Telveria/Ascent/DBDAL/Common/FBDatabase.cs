/*
 * Wraps one open Firebird connection and turns the rows of a measurement database into model
 * objects: sites, folders, machines, points, measurement locations, schedule entries, alarm
 * definitions, and recorded numeric, spectrum and waveform readings. All reads go through
 * QueryData, which returns a DataTable or null after logging, and all writes go through
 * ExecuteCommand, which logs and rethrows. Lookup tables and most top-level lists are loaded on
 * first use into private list fields and reused afterwards, and the delete methods set the
 * affected fields back to null so the next read reloads them. Many queries and column reads branch
 * on DBVersion, which re-reads DATABASE_INFO on every access. Recording retrieval starts from a
 * schedule entry, whose type and parameter-set display-mode flags decide which data tables are
 * read and how an overall RMS value is obtained.
 */
namespace Telveria.Ascent.DBDAL.Common
{
    using Telveria.Ascent.DBDAL.Common.Model;
    using FirebirdSql.Data.FirebirdClient;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// One instance owns one connection, opened in the constructor and shared by every query and
    /// command until Dispose. The list fields below act as per-instance caches: a null field means
    /// not loaded yet, and a loaded list is returned as-is on later calls, so rows changed by other
    /// code are not seen until a delete method resets the field.
    /// </summary>
    public class FBDatabase : IDisposable
    {
        /// <summary>
        /// Opened once by the four-argument constructor and closed only by Dispose; QueryData,
        /// ExecuteCommand and every loader run on it.
        /// </summary>
        private FbConnection conn;
        
        /// <summary>
        /// Cache for GetAllPoints. DeleteMachine and DeletePoint set it back to null so the next
        /// call re-queries the point table.
        /// </summary>
        private List<MeasPoint> _allPoints;
        /// <summary>
        /// Machine rows joined to their site name, folder name and checked severity. Left joins
        /// keep a machine in the result even when no site, folder or machine_checked row matches,
        /// in which case those columns come back empty and GetMachines leaves the related
        /// properties blank or unset.
        /// </summary>
        private const string _SQLQUERYMACHINE = @"select s.site_name , f.name as FolderName , m.*,mc.al_severity_rank
                from Machine m
                left join  SITE  s on m.vbprofile_site = s.site_code
                left join vbprofile f on m.vbprofile_site = f.vbprofile_site and m.vbprofile_id = f.vbprofile_id
                left join machine_checked mc on mc.vbprofile_site = m.vbprofile_site and m.vbprofile_id= mc.vbprofile_id and m.machine_number = mc.machine_number ";
        /// <summary>
        /// Cache for GetAllMeasLocations; getMeasLocation searches it, so every lookup by
        /// meas-location site and id depends on it. DeleteMeasLocation resets it to null.
        /// </summary>
        private List<MeasLocation> _allMeasLocation;
        /// <summary>
        /// Cache for GetAllScheduleEntries; GetScheduleEntry and recording retrieval search it.
        /// DeleteMeasLocation and DeleteScheduleEntry reset it to null.
        /// </summary>
        private List<ScheduleEntry> _allScheduleEntries;
        /// <summary>
        /// Cache for GetAllAlarmBands; holds only bands whose measurement location was found.
        /// DeleteMeasLocation and DeleteAlarmBand reset it.
        /// </summary>
        private List<AlarmBand> _allAlarmBands;
        /// <summary>
        /// Cache for GetAllAlarmEnvelop; DeleteMeasLocation and DeleteAlarmEnvelop reset it.
        /// </summary>
        private List<AlarmEnvelop> _allAlarmEnvelops;
        /// <summary>
        /// Lookup cache filled by GetAllEngUnit and searched by GetEngUnit on (site, id, type
        /// code). No method shown here resets it, so it lives as long as the instance.
        /// </summary>
        private List<EngUnitType> _allEngUnits;
        /// <summary>
        /// Lookup cache filled by GetAllRefUnit and searched by GetRefUnit on type code alone.
        /// </summary>
        private List<RefUnitType> _allRefUnits;
        /// <summary>
        /// Lookup cache filled on the first GetWindowType call; window multipliers from it feed the
        /// spectrum RMS calculation.
        /// </summary>
        private List<WindowType> _allWindowType;
        private List<AVEWeightType> _allAVEWeightType;
        private List<PostScalingType> _allPostScalingType;
        /// <summary>
        /// Lookup cache filled on the first GetParamSet call; each schedule entry of type Normal
        /// takes its display-mode flags from one of these.
        /// </summary>
        private List<ParamSet> _allParamSet;
        private List<SensorType> _allSensor;
        /// <summary>
        /// Lookup cache filled on the first GetVBOnline call, which happens while channels or tachs
        /// are being loaded.
        /// </summary>
        private List<VBOnline> _allVBOnline;
        private List<VBOnlineChannel> _allVBOnlineChannel;
        private List<TRAxisType> _allTRAxisType;
        private List<VBOnlineTach> _allVBOnlineTach;
        /// <summary>
        /// Filled together with _allCollectionInterval on the first GetCollectionSchedule call;
        /// each schedule carries the intervals that share its CS_ID.
        /// </summary>
        private List<CollectionSchedule> _allCollectionSchedule;
        private List<CollectionInterval> _allCollectionInterval;
        /// <summary>
        /// Lookup cache for GetAlarmType, used when envelope and numeric alarms resolve their
        /// alarm-type keys.
        /// </summary>
        private List<AlarmType> _allAlarmType;
        /// <summary>
        /// One NLog logger shared by all instances; query failures, XML parse failures and
        /// recording failures are reported here instead of being thrown.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Point rows with their site, folder and machine names. GetAllPoints reads the first nine
        /// columns by position, so the select order is a contract: 0 site, 1 site name, 2 folder
        /// id, 3 folder name, 4 machine number, 5 machine name, 6 point number, 7 point name, 8
        /// severity rank. Adding or reordering columns before al_severity_rank shifts every value
        /// read after it.
        /// </summary>
        private const string _SQLQUERYPOINT = @"select p.vbprofile_site, s.site_name as SiteName
                    ,p.vbprofile_id, f.name as FolderName
                    ,p.machine_number, m.name as MachineName 
                    ,p.point_number,p.name,pc.al_severity_rank
                    ,p.master_slave_type,p.master_id
                from point p
                left join Site s
                    on p.vbprofile_site = s.site_code
                left join vbprofile f
                    on p.vbprofile_site = f.vbprofile_site
                    and p.vbprofile_id = f.vbprofile_id
                left join Machine m
                    on p.vbprofile_site=m.vbprofile_site
                    and p.vbprofile_id = m.vbprofile_id
                    and p.machine_number = m.machine_number
                left join point_checked pc
                    on p.vbprofile_site=pc.vbprofile_site
                    and p.vbprofile_id = pc.vbprofile_id
                    and p.machine_number = pc.machine_number
                    and p.point_number = pc.point_number ";
        /// <summary>
        /// Spectrum-event template for string.Format: {0} takes extra select columns appended after
        /// COMPLEX_YN and {1} takes text placed after the joins, such as a where or order by
        /// clause. The inner join keeps only events that have spectrum data rows.
        /// </summary>
        private const string _SQLQUERYSPFFTDATA = @"
                select me.*,mec.al_severity_rank
                    ,data.ORDERING_SEQ
                    ,data.ASSOC_RPM_IN_HZ
                    ,data.BIAS_VOLTAGE
                    ,data.BV_ALARM_TRIGGERED  
                    ,ml.machine_number as MachineID
                    ,ml.point_number as PointID
                    ,data.EU_DB_SITE
                    ,data.EU_DB_ID
                    ,data.EU_TYPE_CODE
                    ,data.SPECTRUM_DATA
                    ,data.WIN_DB_SITE
                    ,data.WIN_DB_ID
                    ,data.WIN_TYPE_CODE
                    ,data.COMPLEX_YN
                    {0}
                from Meas_event me
                left join meas_event_checked mec
                    on me.meas_loc_site = mec.meas_loc_site
                        and me.meas_loc_id = mec.meas_loc_id
                        and me.gmt_event = mec.gmt_event
                inner join SP_FFT_Data data
                    on me.meas_loc_site = data.meas_loc_site
                        and me.MEAS_LOC_ID = data.meas_loc_id
                        and me.GMT_EVENT= data.GMT_EVENT 
                left join meas_location ml
                    on me.meas_loc_site = ml.meas_loc_site
                        and me.meas_loc_id = ml.meas_loc_id 
                {1}";

        /// <summary>
        /// Waveform counterpart of the spectrum template, joined to SP_Time_Data and returning
        /// WAVEFORM_DATA; {0} and {1} have the same roles.
        /// </summary>
        private const string _SQLQUERYSPTIMEDATA = @"
                select me.*
                    ,mec.al_severity_rank
                    ,data.ORDERING_SEQ
                    ,data.ASSOC_RPM_IN_HZ
                    ,data.BIAS_VOLTAGE
                    ,data.BV_ALARM_TRIGGERED
                    ,ml.machine_number as MachineID
                    ,ml.point_number as PointID
                    ,data.EU_DB_SITE
                    ,data.EU_DB_ID
                    ,data.EU_TYPE_CODE 
                    ,data.WAVEFORM_DATA
                    ,data.WIN_DB_SITE
                    ,data.WIN_DB_ID
                    ,data.WIN_TYPE_CODE
                    ,data.COMPLEX_YN
                    {0}
                from Meas_event me
                left join meas_event_checked mec
                    on me.meas_loc_site = mec.meas_loc_site
                        and me.meas_loc_id = mec.meas_loc_id
                        and me.gmt_event = mec.gmt_event
                inner join SP_Time_Data data
                    on me.meas_loc_site = data.meas_loc_site
                        and me.MEAS_LOC_ID = data.meas_loc_id
                        and me.GMT_EVENT= data.GMT_EVENT 
                left join meas_location ml
                    on me.meas_loc_site = ml.meas_loc_site
                        and me.meas_loc_id = ml.meas_loc_id 
                {1}";

        /// <summary>
        /// Numeric readings joined to their checked rows; unlike the event templates the checked
        /// join also matches se_ordering_seq, because numeric rows are keyed per schedule entry as
        /// well as per time.
        /// </summary>
        private const string _SQLQueryNumbericData = @"
select me.*
    ,numc.al_severity_rank
    ,ml.machine_number as MachineID
    ,ml.point_number as PointID
    ,me.EU_DB_SITE
    ,me.EU_DB_ID
    ,me.EU_TYPE_CODE
from NUM_DATA me
left join NUM_DATA_CHECKED  numc
    on me.meas_loc_site = numc.meas_loc_site
        and me.meas_loc_id = numc.meas_loc_id
        and me.se_ordering_seq = numc.se_ordering_seq
        and me.gmt_event = numc.gmt_event
left join meas_location ml
    on me.meas_loc_site = ml.meas_loc_site
        and me.meas_loc_id = ml.meas_loc_id";

        private const string _SQLSELASTRECORDINGTIMEINMEASEVENTTABLE= @"select first(1) GMT_EVENT 
                from MEAS_EVENT 
                Where MEAS_LOC_SITE=@siteID and MEAS_LOC_ID=@mlID and SE_ORDERING_SEQ=@seid 
                order by GMT_EVENT DESC";

        /// <summary>
        /// Same newest-time lookup against NUM_DATA, with the same three parameters.
        /// </summary>
        private const string _SQLSELASTRECORDINGTIMEINNUMDATATABLE = @"select first(1) GMT_EVENT 
                from NUM_DATA 
                Where MEAS_LOC_SITE=@siteID and MEAS_LOC_ID=@mlID and SE_ORDERING_SEQ=@seid 
                order by GMT_EVENT DESC";

        /// <summary>
        /// Newest checked result of one alarm band. GetAlarmBandLatestData reads the six columns by
        /// position, so the select order must stay GMT_EVENT, amplitude, broken flag, percentage,
        /// severity, applicable.
        /// </summary>
        private const string _SQLQueryAlarmBandLatestRecording = @"select FIRST(1) 
                    GMT_EVENT,
                    ACTUAL_AMPLITUDE,
                    BROKEN,
                    PERCENTAGE_OF_THRESHOLD,
                    AL_SEVERITY_RANK,
                    APPLICABLE 
                from ALARM_BAND_CHECKED 
                where MEAS_LOC_SITE=@mlsite 
                    and MEAS_LOC_ID=@mlid 
                    and AB_ID=@abid 
                order by GMT_EVENT DESC";


        #region Public Method

        /// <summary>
        /// Opens a database file on localhost with fixed default credentials by chaining through
        /// the three-argument and then the four-argument constructor.
        /// </summary>
        public FBDatabase(String fileName):this(fileName,"SYSDBA","masterkey")
        {
        }
        /// <summary>
        /// Opens a database file on localhost with the given credentials.
        /// </summary>
        public FBDatabase(String fileName,String dbUserName,String dbPwd):this("localhost",fileName,dbUserName,dbPwd)
        {
        }
        /// <summary>
        /// Opens a database file on the given host with the same fixed default credentials as the
        /// single-argument overload.
        /// </summary>
        public FBDatabase(String hostIP,String fileName):this(hostIP,fileName,"SYSDBA","masterkey")
        {
        }
        /// <summary>
        /// init 
        /// </summary>
        /// <param name="hostIP">firebird  hostIP</param>
        /// <param name="fileName">database file name</param>
        /// <param name="dbUserName">database user name</param>
        /// <param name="dbPwd">database user password</param>
        public FBDatabase(String hostIP, String fileName, String dbUserName, String dbPwd)
        {
            // All connection work happens here, so a constructed instance is already connected and
            // every later call can use conn directly.
            try
            {

                // The builder assembles a valid connection string from the separate host, file and
                // credential values, handling quoting of each part.
                FbConnectionStringBuilder cb = new FbConnectionStringBuilder();
                cb.DataSource = hostIP;
                cb.Database = fileName;
                cb.UserID = dbUserName;
                cb.Password = dbPwd;
                this.conn = new FbConnection(cb.ToString());
                // Opening in the constructor makes connection problems surface at construction
                // time rather than on the first query.
                this.conn.Open();
            }
            catch (Exception ex)
            {
                // Releases the half-built connection before reporting; the caller never gets an
                // instance, so Dispose would not otherwise be called on it.
                this.conn.Dispose();
                // Only the message text of the original error is carried into the new exception,
                // together with the file name.
                throw new Exception("Can't Open Firebird Database file : " + fileName + "\r\n Error:" + ex.Message);

            }
        }
        /// <summary>
        /// 获取FB数据库版本号
        /// </summary>
        public int DBVersion
        {
            // Not cached: each read runs a query, and methods such as GetAllMeasLocations and
            // GetAllScheduleEntries read it once per row inside their loops. A DATABASE_INFO table
            // with no row, a failed query or a non-integer value makes this getter throw.
            get
            {
                DataTable dbinfo = this.QueryData("select DBVERSION from DATABASE_INFO");
                int dbversion = int.Parse(dbinfo.Rows[0][0].ToString());
                dbinfo.Dispose();
                return dbversion;
            }
        }
        /// <summary>
        /// get the last backup time
        /// </summary>
        public DateTime? LastBackupTime
        {
            get
            {
                // A failed query or an empty table yields null rather than an exception.
                DataTable dbinfo = this.QueryData("select Last_Backup from DATABASE_INFO");
                if (dbinfo== null || dbinfo.Rows.Count<1)
                {
                    return null;
                }
                //2014-03-07 08:16:00.0000
                if (String.IsNullOrEmpty(dbinfo.Rows[0][0].ToString()))
                {
                    return null;
                }
                DateTime startFlag;
                DateTime? r = null;
                // The first 19 characters keep the date and time to the second and drop any
                // fractional part, for example "2014-03-07 08:16:00.0000" becomes "2014-03-07
                // 08:16:00". A value shorter than 19 characters makes Substring throw instead of
                // returning null.
                if (DateTime.TryParse(dbinfo.Rows[0][0].ToString().Substring(0,19 ),out startFlag))
                {
                    r = startFlag;
                }
                else
                {
                    r = null;
                }
                    // The table is disposed only on this path; the two early returns above leave
                    // it to the garbage collector.
                    dbinfo.Dispose();
                return r;
            }
        }
        /// <summary>
        /// get all the sites of the file system
        /// </summary>
        /// <returns></returns>
        public List<Site> GetAllSites()
        {
            // Returns an empty list, not null, when the query fails or the table is empty. Rows
            // arrive ordered by SITE_CODE, and a non-integer SITE_CODE makes int.Parse throw out
            // of this method.
            List<Site> sites = new List<Site>();
            System.Data.DataTable result = this.QueryData("select * from SITE order by SITE_CODE");
            if (result!=null && result.Rows.Count>0)
            {
                Site site;
                foreach(DataRow reader in result.Rows)
                {
                    site = new Site();
                    site.ID = int.Parse(reader["SITE_CODE"].ToString());
                    site.Name = reader["SITE_NAME"].ToString();   
                    sites.Add(site);
                }
            }
            return sites;

        }
        /// <summary>
        /// get Folders from the file system
        /// </summary>
        /// <returns></returns>
        public List<Folder> GetFolders()
        {
            List<Folder> folders = new List<Folder>();
            // Reads every folder each time; nothing is cached. Rows are ordered by site and then
            // folder id.
            System.Data.DataTable result = this.QueryData("select * from VBPROFILE order by VBPROFILE_SITE,VBPROFILE_ID");
            if (result!=null && result.Rows.Count>0)
            {
                Folder folder;
                XElement xml,node;
                foreach(DataRow reader in result.Rows)
                {
                    folder = new Folder();
                    folder.SiteID = int.Parse(reader["VBPROFILE_SITE"].ToString());
                    folder.ID = int.Parse(reader["VBPROFILE_ID"].ToString());

                    // Master/slave details are filled only when MASTER_ID has a value; otherwise
                    // the type is set to None and the other master fields keep their defaults.
                    // MASTER_SLAVE_TYPE must then hold an integer or int.Parse throws out of the
                    // method.
                    if (!String.IsNullOrEmpty(reader["MASTER_ID"].ToString()))
                    {
                        folder.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                        folder.MASTER_ID = reader["MASTER_ID"].ToString();
                        folder.MASTER_NAME = reader["MASTER_NAME"].ToString();
                        folder.MASTER_GUID = reader["MASTER_GUID"].ToString();
                    }
                    else
                    {
                        folder.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                    }
                    

                    folder.Name = reader["NAME"].ToString();
                    // A missing value counts as not published; any stored value other than "T"
                    // also gives false.
                    if (String.IsNullOrEmpty(reader["OPC_PUBLISHED"].ToString()))
                    {
                        folder.OPCPublished = false;
                    }
                    else
                    {
                        folder.OPCPublished = reader["OPC_PUBLISHED"].ToString() == "T";
                    }
                    



                    // Position fields are reset before parsing so a folder whose XML lacks an
                    // element ends with null for it.
                    folder.Longitude = null;
                    folder.Longitude = null;
                    folder.PicX = null;
                    folder.PicY = null;

                    xml = null;
                    // Parsing errors in the XML column are caught per folder, so one bad document
                    // does not stop the list from being built.
                    try
                    {
                        // A database NULL turns into an empty string here, which skips parsing for
                        // folders that never stored position data.
                        if (!String.IsNullOrEmpty(reader["XMLFIELD"].ToString()))
                        {
                            // The blob is decoded as UTF-8 and must have an Xml root element. A
                            // different root makes Element return null, and the resulting
                            // exception on HasElements is caught below like any parse error.
                            xml = XDocument.Parse(Encoding.UTF8.GetString((byte[])reader["XMLFIELD"])).Element("Xml");
                            if (xml.HasElements)
                            {
                                node = null;

                                node = xml.Element("Lat");
                                if (node != null)
                                {
                                    // NullableConverter turns an empty element text into null and
                                    // otherwise parses it as a double, for example "31.5" becomes
                                    // 31.5. Text that isn't a number throws, which is caught below
                                    // and leaves any later elements unread.
                                    folder.Latitude = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }

                                node = xml.Element("Long");
                                if (node != null)
                                {
                                    folder.Longitude = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }

                                node = xml.Element("PicX");
                                if (node != null)
                                {
                                    folder.PicX = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }

                                node = xml.Element("PicY");
                                if (node != null)
                                {
                                    folder.PicY = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }
                                // Short Name
                                node = xml.Element("Short");
                                if (node != null)
                                {
                                    // Short holds the folder's short display name; it is taken as
                                    // raw element text with no parsing.
                                    folder.ShortName = node.Value;
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is logged; the folder is still added below with
                        // whatever position fields were read before the failure.
                        _logger.Error("Parse Folder's Position failed.Error:" + ex.Message);
                    }
                    folders.Add(folder);
                }
            }
            return folders;

        }

        /// <summary>
        /// get Folder  by siteID.  if have data it will return the folder list,NULL return
        /// </summary>
        /// <param name="siteID"></param>
        /// <returns></returns>
        public List<Folder> GetFolders(int siteID)
        {
            // Builds the full folder list through GetFolders, which re-queries the database, then
            // filters it in memory by site.
            var q = from v in GetFolders()
                    where v.SiteID == siteID
                    select v;
            // Returns null, not an empty list, when no folder belongs to the site, so callers must
            // check for null before iterating.
            if (q == null || q.Count() == 0)
            {
                return null;
            }
            return q.ToList();
        }

        /// <summary>
        /// get all the machines from the file system
        /// </summary>
        /// <returns></returns>
        public List<Machine> GetMachines()
        {
            // Reads every machine each time through _SQLQUERYMACHINE; there is no cache, and an
            // empty list is returned when the query fails or finds nothing.
            List<Machine> machines = new List<Machine>();
            System.Data.DataTable result = this.QueryData(_SQLQUERYMACHINE);
            if (result != null && result.Rows.Count > 0)
            {
                Machine machine;
                XElement xml, node;
                // Reused as the out target of each TryParse below; its value matters only right
                // after a successful parse.
                int iData=0;
                foreach (DataRow reader in result.Rows)
                {
                    machine = new Machine();
                    machine.SiteID = int.Parse(reader["vbprofile_site"].ToString());
                    machine.SiteName = reader["SITE_NAME"].ToString();
                    machine.FolderID = int.Parse(reader["vbprofile_id"].ToString());
                    // FOLDERNAME is the alias given to the folder name in _SQLQUERYMACHINE;
                    // without a matching folder row it is an empty string.
                    machine.FolderName =reader["FOLDERNAME"].ToString();

                    machine.MachineID = int.Parse(reader["Machine_Number"].ToString());
                    // Same master/slave rule as for folders: details are read only when MASTER_ID
                    // is non-empty, otherwise the type is None.
                    if (!String.IsNullOrEmpty(reader["MASTER_ID"].ToString()))
                    {
                        machine.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                        machine.MASTER_ID = reader["MASTER_ID"].ToString();
                        machine.MASTER_NAME = reader["MASTER_NAME"].ToString();
                        machine.MASTER_GUID = reader["MASTER_GUID"].ToString();
                    }
                    else
                    {
                        machine.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                    }
                    machine.MachineName =reader["NAME"].ToString();
                    machine.SEQ_NO = null;
                    // An empty or non-numeric SEQ_NO leaves the sequence number null.
                    if (int.TryParse(reader["SEQ_NO"].ToString(), out iData))
                    {
                        machine.SEQ_NO = iData;
                    }
                    // al_severity_rank comes from the left-joined machine_checked row; when there
                    // is none the severity keeps its default rather than being set explicitly.
                    if (int.TryParse(reader["al_severity_rank"].ToString(), out iData))
                    {
                        machine.AlarmSeverity = iData;
                    }
                    

                    machine.Longitude = null;
                    machine.Latitude = null;
                    machine.PicX = null;
                    machine.PicY = null;

                    xml = null;
                    try
                    {
                        // DBNull.ToString gives an empty string, so this test skips machines
                        // without stored XML, just as the folder loader does.
                        if (reader["XMLFIELD"].ToString() != "")
                        {

                            // The machine's XML column uses the same Xml root and the same Lat,
                            // Long, PicX, PicY and Short children that SetMachinePosition writes.
                            xml = XDocument.Parse(Encoding.UTF8.GetString((byte[])reader["XMLFIELD"])).Element("Xml");
                            if (xml.HasElements)
                            {
                                node = null;
                                node = xml.Element("Lat");
                                if (node != null)
                                {
                                    machine.Latitude = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }

                                node = xml.Element("Long");
                                if (node != null)
                                {
                                    machine.Longitude = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }

                                node = xml.Element("PicX");
                                if (node != null)
                                {
                                    machine.PicX = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }

                                node = xml.Element("PicY");
                                if (node != null)
                                {
                                    machine.PicY = (double?)new NullableConverter(typeof(double?)).ConvertFrom(node.Value);
                                }
                                // Short Name
                                node = xml.Element("Short");
                                if (node != null)
                                {
                                    machine.ShortName = node.Value;
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the machine is still added with the position
                        // values parsed before the failure.
                        _logger.Error("Parse machine's Position data failed.Error:" + ex.Message);
                    }

                    machines.Add(machine);
                }
            }
            return machines;

        }

        /// <summary>
        /// get machine  related with siteID and folderID. if have data it will return the machine list,NULL return
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="folderID"></param>
        /// <returns></returns>
        public List<Machine> GetMachines(int siteID, int folderID)
        {
            // Re-queries all machines through GetMachines and filters them in memory by site and
            // folder.
            var q = from v in GetMachines()
                    where v.SiteID == siteID && v.FolderID == folderID
                    select v;
            // Returns null, not an empty list, when nothing matches.
            if (q == null || q.Count() == 0)
            {
                return null;
            }
            return q.ToList();
        }
        /// <summary>
        /// set the machine's position
        /// </summary>
        /// <param name="machine"></param>
        /// <returns></returns>
        public bool SetMachinePosition(Machine machine)
        {
            // Serialises the machine's position into the same Xml layout that GetMachines parses
            // and stores it in MACHINE.XMLFIELD, replacing whatever was stored before. Any
            // failure, including the exception ExecuteCommand rethrows, is logged and reported as
            // false.
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<Xml>");
                // Each coordinate is written only when it has a value, so a null field is absent
                // from the stored XML and reads back as null.
                if (machine.Longitude != null)
                {
                    sb.Append("<Long>");
                    // The double is appended with the current culture's number formatting, and the
                    // reader converts it back through NullableConverter.
                    sb.Append(machine.Longitude.Value);
                    sb.Append("</Long>");
                }
                if (machine.Latitude != null)
                {
                    sb.Append("<Lat>");
                    sb.Append(machine.Latitude.Value);
                    sb.Append("</Lat>");
                }
                if (machine.PicX != null)
                {
                    sb.Append("<PicX>");
                    sb.Append(machine.PicX.Value);
                    sb.Append("</PicX>");
                }
                if (machine.PicY != null)
                {
                    sb.Append("<PicY>");
                    sb.Append(machine.PicY.Value);
                    sb.Append("</PicY>");
                }
                if (!String.IsNullOrEmpty(machine.ShortName))
                {
                    // XElement escapes characters such as < and & in the short name, which the
                    // hand-built coordinate elements above do not need because they hold numbers
                    // only.
                    sb.Append(new XElement("Short", machine.ShortName).ToString());
                }
                sb.Append("</Xml>");
                // The machine is identified by its site, folder and machine number; if no row
                // matches, the update changes nothing and the method still returns true.
                string sqlstr = "update machine set XMLFIELD=@data where VBPROFILE_SITE=@siteID and VBPROFILE_ID=@fid and MACHINE_NUMBER=@mid";
                // Parameter names are given without the @ prefix; the provider matches them to
                // @siteID, @fid, @mid and @data in the statement.
                this.ExecuteCommand(sqlstr, new FbParameter[] { new FbParameter("siteID", machine.SiteID), new FbParameter("fid", machine.FolderID), new FbParameter("mid", machine.MachineID), new FbParameter("data", Encoding.Default.GetBytes(sb.ToString())) });
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Set Machine's position failed.Error:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// get all the measpoints from the filesystem. if have data it will return the measpoints list, or null return
        /// </summary>
        /// <returns></returns>
        public List<MeasPoint> GetAllPoints()
        {
            // Loads all points once and caches them. The list is created even when the query
            // fails, so a failed first load leaves an empty list cached and later calls return it
            // without retrying until DeleteMachine or DeletePoint clears the field.
            if (this._allPoints==null)
            {
                System.Data.DataTable result = this.QueryData(_SQLQUERYPOINT);
                this._allPoints = new List<MeasPoint>();
                if (result != null && result.Rows.Count >= 0)
                {
                    int iData=0;
                    MeasPoint s;
                    foreach (DataRow reader in result.Rows)
                    {
                        s = new MeasPoint();
                        // Values are read by position according to the select order of
                        // _SQLQUERYPOINT; a non-integer id in any of the numeric positions makes
                        // int.Parse throw out of the method.
                        s.SiteID = int.Parse(reader[0].ToString());
                        s.SiteName =reader[1].ToString();
                        s.FolderID = int.Parse(reader[2].ToString());
                        s.FolderName = reader[3].ToString();
                        s.MachineID = int.Parse(reader[4].ToString());
                        s.MachineName = reader[5].ToString();
                        s.PointID = int.Parse(reader[6].ToString());
                        // An empty MASTER_SLAVE_TYPE means the point has no master link and is
                        // marked None; MASTER_ID is copied either way and is an empty string when
                        // unset.
                        if (String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                        {
                            s.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                        }
                        else
                        {
                            s.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                        }
                        s.MASTER_ID = reader["MASTER_ID"].ToString();

                        s.PointName = reader[7].ToString();

                        s.AlarmSeverity = null;
                        // Position 8 is pc.al_severity_rank from the left-joined point_checked
                        // table; without a checked row the severity stays null.
                        if (int.TryParse(reader[8].ToString(), out iData))
                        {
                            s.AlarmSeverity = iData;
                        }

                        this._allPoints.Add(s);
                    }
                }
            }
            return this._allPoints;
        }
        /// <summary>
        /// get MeasPoints by siteID and folderID
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="folderID"></param>
        /// <returns></returns>
        public List<MeasPoint> GetPoints(int siteID, int folderID)
        {
            // Filters the cached point list by site and folder; an unmatched pair gives an empty
            // list, unlike GetFolders(siteID) and GetMachines(siteID, folderID), which return
            // null.
            List<MeasPoint> points = this.GetAllPoints();
            if (points == null)
            {
                return points;
            }
            var q = from mp in points
                    where mp.SiteID == siteID && mp.FolderID == folderID
                        select mp;
            if (q!=null)
            {
                return q.ToList();
            }
            return null;

        }

        /// <summary> 
        /// get all MeasLocation from the file system 
        /// </summary>
        /// <returns></returns>
        public List<MeasLocation> GetAllMeasLocations()
        {
            // Loads all measurement locations once, resolving each one's axis, online channel and
            // tach, and caches the list. The result is ordered by site, folder, machine, point and
            // meas-location key, and a failed query leaves an empty list cached.
            if (this._allMeasLocation == null)
            {
                // The query text is chosen by DBVersion, so the INOPERATIVE column is present only
                // for the newer schema.
                System.Data.DataTable result = this.QueryData(_SQLQUERYMEASLOCATION);
                this._allMeasLocation = new List<MeasLocation>();
                if (result != null && result.Rows.Count >= 0)
                {
                    int iData = 0;
                    MeasLocation m;
                    foreach (DataRow reader in result.Rows)
                    {
                        m = new MeasLocation();

                        // Positions 0 to 7 follow the explicitly named columns at the start of the
                        // select, before ml.*.
                        m.SiteID = int.Parse(reader[0].ToString());
                        m.SiteName = reader[1].ToString();
                        m.FolderID = int.Parse(reader[2].ToString());
                        m.FolderName = reader[3].ToString();
                        m.MachineID = int.Parse(reader[4].ToString());
                        
                        m.MachineName = reader[5].ToString();
                        m.PointID = int.Parse(reader[6].ToString());
                        if (String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                        {
                            m.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                        }
                        else
                        {
                            m.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                        }
                        m.MASTER_ID = reader["MASTER_ID"].ToString();
                       
                        m.PointName = reader[7].ToString();
                        // Positions 8 and 9 are the first two columns that ml.* expands to; they
                        // are read as the location's own site and id, so changing the column order
                        // of the meas_location table changes what they pick up.
                        m.MeasLocSite = int.Parse(reader[8].ToString());
                        m.MeasLocID = int.Parse(reader[9].ToString());
                        // All three axis keys must be present and numeric, and GetTRAxisType must
                        // find a match, otherwise an exception leaves this method.
                        m.Axis = this.GetTRAxisType(int.Parse(reader["TA_DB_SITE"].ToString()), int.Parse(reader["TA_DB_ID"].ToString()), int.Parse(reader["TA_TYPE_CODE"].ToString()));
                        // Channel and tach are optional: an empty ONLINE_CHANNEL_ID or
                        // ONLINE_Tach_ID leaves the property unset. A non-empty id with no
                        // matching row makes the lookup throw.
                        if (int.TryParse(reader["ONLINE_CHANNEL_ID"].ToString(), out iData))
                        {
                            m.OnlineChannel = this.GetVBOnlineChannel(iData);
                        }
                        if (int.TryParse(reader["ONLINE_Tach_ID"].ToString(), out iData))
                        {
                            m.Tach = this.GetVBOnlineTach(iData);
                        }

                        m.AlarmSeverity = null;
                        if (int.TryParse(reader["al_severity_rank"].ToString(), out iData))
                        {
                            m.AlarmSeverity = iData;
                        }

                        // From schema version 238 the inoperative state is its own column. Older
                        // schemas have no such column, so it is inferred from the severity rank
                        // equalling the Inoperative value of AscAlarmSeverity; a null severity
                        // counts as operative.
                        if (this.DBVersion >= 238)
                        {
                            m.IsInOperative = reader["INOPERATIVE"].ToString().Equals("T");
                        }
                        else
                        {
                            m.IsInOperative = m.AlarmSeverity.HasValue && m.AlarmSeverity.Value == (int)AscAlarmSeverity.Inoperative;
                        }
                        this._allMeasLocation.Add(m);
                    }
                }
            }
            return this._allMeasLocation;
        }
        /// <summary>
        /// get all measlocations by siteID  and folderID. if have data it will return the measlocations list or null return
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="folderID"></param>
        /// <returns></returns>
        public List<MeasLocation> GetMeasLocations(int siteID, int folderID)
        {
             // Filters the cached location list by site and folder; no match gives an empty list
             // rather than null.
             List<MeasLocation >mls = this.GetAllMeasLocations();
             if (mls == null)
             {
                 return mls;
             }
             var q = from mp in mls
                     where mp.SiteID == siteID && mp.FolderID == folderID
                         select mp;
            if (q!=null)
            {
                return q.ToList();
            }
            return null;

        }

        /// <summary>
        /// 获取所有的SE，如果已缓存则返回缓存值。
        /// </summary>
        /// <returns></returns>
        public List<ScheduleEntry> GetAllScheduleEntries()
        {
            // Loads every schedule entry once, resolving its measurement location, parameter set
            // or numeric unit, and collection schedule, and builds a display name that depends on
            // the entry type. The cache is assigned only after the loop, and a failed or empty
            // query leaves an empty list cached.
            if (this._allScheduleEntries == null)
            {
                // The query text depends on DBVersion, so INOPERATIVE is selected only on newer
                // schemas; rows come ordered by location and Ordering_SEQ.
                DataTable result = this.QueryData(_SQLQUERYSCHEDULEENTRY);

                List<ScheduleEntry> r = new List<ScheduleEntry>();
                if (result != null && result.Rows.Count > 0)
                {
                    int iData=0;
                    // Placeholder text used in the AverageValue and QuickScan names, which this
                    // loader does not resolve to a real channel.
                    string strChannelUnKnow = "No Channel Assigned";
                    ScheduleEntry entry;
                    
                    int tachNumber;
                    string strPCTime;
                    double pc_totalSeconds;
                    int alarmseverity,cs_id;
                    foreach (DataRow reader in result.Rows)
                    {
                        entry = new ScheduleEntry();
                        // Uses the meas-location cache, which is loaded here if needed; an unknown
                        // location gives a null MeasLocation, and GetScheduleEntry and
                        // GetScheduleEntries then fail on that entry.
                        entry.MeasLocation = this.getMeasLocation(int.Parse(reader["Meas_Loc_Site"].ToString()), int.Parse(reader["Meas_Loc_ID"].ToString()));
                        entry.Id = int.Parse(reader["Ordering_SEQ"].ToString());
                        entry.Name = reader["Description"].ToString();
                        //SE 类型和问题
                        if (int.TryParse(reader["SE_TYPE"].ToString(), out iData))
                        {
                            entry.Type = (ScheduleEntryType)iData;
                        }
                        else
                        {
                            entry.Type = ScheduleEntryType.Normal;
                        }
                        // Only the exact value "T" turns on the RPM prompt.
                        entry.AskForRPM = reader["ASK_FOR_RPM"].ToString().Equals("T");
                        // An empty or non-numeric default RPM is stored as null.
                        if (!int.TryParse(reader["Default_RPM"].ToString(), out iData))
                        {
                            entry.DefaulRPM = null;
                        }
                        else
                        {
                            entry.DefaulRPM = iData;
                        }
                        

                        // First switch decides which configuration object to load. Normal entries
                        // need a parameter set; InActive and LongTimeWaveform load nothing; every
                        // other type, such as Keypad, Tach, PulseCount or OPC, needs a numeric
                        // engineering unit from the NUMDATA_EU columns.
                        switch (entry.Type)
                        {
                            // All three PS keys must be numeric and GetParamSet must find a match,
                            // otherwise the exception leaves this method and the cache stays
                            // unset.
                            case ScheduleEntryType.Normal:
                                //获取ParamSet
                                entry.ParamSet = this.GetParamSet(
                                    int.Parse(reader["PS_DB_SITE"].ToString()),
                                    int.Parse(reader["PS_DB_ID"].ToString()),
                                    int.Parse(reader["PS_TYPE_CODE"].ToString()));
                                break;
                            case ScheduleEntryType.InActive:
                                break;
                            
                            case ScheduleEntryType.LongTimeWaveform:
                                
                                break;
                            default:
                                //keypad 类型  , 还有Numeric Total
                                entry.NumDataENGUnit = this.GetEngUnit(
                                    int.Parse(reader["NUMDATA_EU_DB_SITE"].ToString()),
                                    int.Parse(reader["NUMDATA_EU_DB_ID"].ToString()),
                                    int.Parse(reader["NUMDATA_EU_TYPE_CODE"].ToString()));
                                break;

                        }
                        // Second switch rewrites the display name by type; types not listed keep
                        // the DESCRIPTION text.
                        switch (entry.Type)
                        {
                            case ScheduleEntryType.Keypad:
                                //"Keypad:(A1)"
                                if (reader["NUMDATA_PROMPT"].ToString().Equals(""))
                                {
                                    entry.Name = "Keypad:(" + entry.Name + ")";
                                }
                                else
                                {
                                    entry.Name = reader["NUMDATA_PROMPT"].ToString() + " (" + entry.Name + ")";
                                }
                                break;
                            case ScheduleEntryType.Tach:
                                // GetTachNumber runs a separate query per entry; tach number 2
                                // gives "RPM [Tachometer 2]", and 0 or no tach gives the
                                // unassigned text.
                                tachNumber = GetTachNumber(int.Parse(reader["MEAS_LOC_SITE"].ToString()), int.Parse(reader["MEAS_LOC_ID"].ToString()));
                                if (tachNumber > 0)
                                {
                                    entry.Name = "RPM [Tachometer " + tachNumber + "]";
                                }
                                else
                                {
                                    entry.Name = "RPM [No Tach Assigned]";
                                }
                                break;
                            case ScheduleEntryType.LinearSpeed:
                                tachNumber = GetTachNumber(int.Parse(reader["MEAS_LOC_SITE"].ToString()), int.Parse(reader["MEAS_LOC_ID"].ToString()));
                                if (tachNumber > 0)
                                {
                                    entry.Name = "Linear Speed [Tachometer " + tachNumber + "]";
                                }
                                else
                                {
                                    entry.Name = "Linear Speed [No Tach Assigned]";
                                }
                                break;
                            case ScheduleEntryType.AverageValue:
                                // For a 500 ms duration and description "X" the name becomes
                                // "Average 500 ms X (No Channel Assigned)".
                                entry.Name = "Average "+reader["AVEVALUE_DURATION_MS"].ToString()+" ms "+entry.Name+" ("+strChannelUnKnow+")";
                                break;
                            case ScheduleEntryType.QuickScan:
                                // QS_REC_TYPE 0 names an overall reading; 1 and every other value
                                // name an average, and an empty value makes int.Parse throw.
                                switch (int.Parse(reader["QS_REC_TYPE"].ToString()))
                                {
                                    case 0:
                                        entry.Name ="QuickScan Overall (" + strChannelUnKnow + " RMS)";
                                        break;
                                    case 1:
                                    default:
                                        entry.Name = "QuickScan Average (" + strChannelUnKnow + ")";
                                        break;
                                }
                                break;
                            case ScheduleEntryType.LongTimeWaveform:
                                entry.Name = "Long Time Waveform";
                                break;
                            case ScheduleEntryType.PulseCount:
                                // The millisecond duration is shown in the largest unit that keeps
                                // it under 60 and rounded to whole numbers: 30000 ms gives "30s",
                                // 120000 ms gives 120 s and then "2m", and 7200000 ms gives 120
                                // minutes and then "2h".
                                pc_totalSeconds = double.Parse(reader["AVEVALUE_DURATION_MS"].ToString()) / (1000);
                                if (pc_totalSeconds < 60)
                                {
                                    strPCTime = pc_totalSeconds.ToString("F0") + "s";
                                }
                                else
                                {
                                    pc_totalSeconds = pc_totalSeconds / 60;
                                    if (pc_totalSeconds < 60)
                                    {
                                        strPCTime = pc_totalSeconds.ToString("F0") + "m";
                                    }
                                    else
                                    {
                                        pc_totalSeconds = pc_totalSeconds / 60;
                                        strPCTime = pc_totalSeconds.ToString("F0") + "h";
                                    }
                                }

                                tachNumber = GetTachNumber(int.Parse(reader["MEAS_LOC_SITE"].ToString()), int.Parse(reader["MEAS_LOC_ID"].ToString()));
                                if (tachNumber > 0)
                                {
                                    entry.Name = "Pulse Count" + " [Tachometer " + tachNumber + ", " + strPCTime + ",(HZ)]";
                                }
                                else
                                {
                                    entry.Name = "Pulse Count" + " [No Tach Assigned, " + strPCTime + ",(HZ)]";
                                }
                                break;
                            case ScheduleEntryType.AlarmedFile:
                                entry.Name = "Alarmed File";
                                break;
                            case ScheduleEntryType.SDI:
                                entry.Name = "ModeBus:"+entry.Name;
                                break;
                            case ScheduleEntryType.OPC:
                                // Relies on the first switch, whose default branch loaded
                                // NumDataENGUnit for OPC entries. The abbreviation is preferred
                                // and the unit name is used when it is empty, for example
                                // "Flow(m3/h)" if the abbreviation is "m3/h".
                                if (entry.NumDataENGUnit.ABBRev != null && entry.NumDataENGUnit.ABBRev.Length > 0)
                                {
                                    entry.Name = entry.Name + "(" + entry.NumDataENGUnit.ABBRev + ")";
                                }
                                else
                                {
                                    entry.Name = entry.Name + "(" + entry.NumDataENGUnit.Name + ")";
                                }
                                break;
                            default:
                                break;
                        }

                        #region collection sch
                        //Collection Schedule
                        cs_id = 0;
                        // An empty CS_ID leaves the entry without a schedule; a non-empty id with
                        // no matching COLLECTION_SCHEDULE row makes GetCollectionSchedule throw.
                        if (int.TryParse(reader["CS_ID"].ToString(), out cs_id))
                        {
                            entry.CollectionSchedule = this.GetCollectionSchedule(cs_id);
                        }
                        #endregion
                        entry.AlarmSeverity = null;
                        if (int.TryParse(reader["al_severity_rank"].ToString(), out iData))
                        {
                            entry.AlarmSeverity = iData;
                        }

                        // Reads INOPERATIVE, which only the newer schedule-entry query selects, so
                        // this threshold must stay in step with the one used by
                        // _SQLQUERYSCHEDULEENTRY; below it the state is inferred from the severity
                        // rank.
                        if (this.DBVersion >= 238)
                        {
                            entry.IsInOperative = reader["INOPERATIVE"].ToString().Equals("T");
                        }
                        else
                        {
                            entry.IsInOperative = entry.AlarmSeverity.HasValue && entry.AlarmSeverity.Value == (int)AscAlarmSeverity.Inoperative;
                        }

                        // Same master/slave rule as for points: empty means None, and MASTER_ID is
                        // copied regardless.
                        if (String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                        {
                            entry.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                        }
                        else
                        {
                            entry.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                        }
                        entry.MASTER_ID = reader["MASTER_ID"].ToString();
                        entry.Name = entry.Name;

                        r.Add(entry);
                    }

                }
                // Assigned only after every row has been converted, so an exception in the loop
                // leaves the cache null and the next call tries again.
                _allScheduleEntries = r;
            }
            return _allScheduleEntries;

        }

        /// <summary>
        /// get the scheduleentries by siteID and folderID. if have data ,it return the list or null return.
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="folderID"></param>
        /// <returns></returns>
        public List<ScheduleEntry> GetScheduleEntries(int siteID, int folderID)
        {
            // Filters the cached entries by the site and folder of each entry's measurement
            // location; no match gives an empty list.
            List<ScheduleEntry> schs  = this.GetAllScheduleEntries();
            if (schs == null)
            {
                return schs;
            }
            var q = from mp in schs
                    where mp.MeasLocation.SiteID == siteID && mp.MeasLocation.FolderID == folderID
                        select mp;
            
            if (q!=null)
            {
                return q.ToList();
            }
            return null;


        }

        /// <summary>
        /// get the scheduleentry by measLocationSite.measLocationID and SEID. if found ,it return the scheduleentry . if not ,null return
        /// </summary>
        /// <param name="measLocationSite"></param>
        /// <param name="measLocationID"></param>
        /// <param name="seID"></param>
        /// <returns></returns>
        public ScheduleEntry GetScheduleEntry(int measLocationSite, int measLocationID, int seID)
        {
            // Searches the cached entries by meas-location key and ordering sequence and returns
            // the first match or null. The first call loads the whole schedule-entry cache.
            var q = this.GetAllScheduleEntries().Where(v => v.MeasLocation.MeasLocSite == measLocationSite && v.MeasLocation.MeasLocID == measLocationID && v.Id == seID).ToArray();
            if (q!=null )
            {
                if (q.Length > 0)
                {
                    return q[0];
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// get all the alarmbands from the file system. if have data ,it return the list or null return
        /// </summary>
        /// <returns></returns>
        public List<AlarmBand> GetAllAlarmBands()
        {
            // Loads all alarm bands once, ordered by AB_ID, resolving units and post-scaling and
            // building a default name when DESCRIPTION is empty. A failed query leaves an empty
            // list cached.
            if (this._allAlarmBands==null)
            {
                DataTable result = this.QueryData("Select * from Alarm_Band order by AB_ID");
                this._allAlarmBands = new List<AlarmBand>();
                if (result != null && result.Rows.Count >= 0)
                {
                    int iData=0;
                    AlarmBand ab;
                    DisplayMode dataType;
                        
                    foreach (DataRow reader in result.Rows)
                    {
                        ab = new AlarmBand();
                        ab.ID = int.Parse(reader["AB_ID"].ToString());
                        ab.MeasLocSite = int.Parse(reader["MEAS_LOC_SITE"].ToString());
                        ab.MeasLocID = int.Parse(reader["MEAS_LOC_ID"].ToString());
                        ab.ScheduleEntryID = int.Parse(reader["SE_ORDERING_SEQ"].ToString());
                        // A band whose measurement location isn't in the cache is skipped
                        // entirely, so GetAlarmBand cannot find it and DeleteAlarmBand returns
                        // false for it.
                        ab.MeasLocation = this.getMeasLocation(int.Parse(reader["MEAS_LOC_SITE"].ToString()), int.Parse(reader["MEAS_LOC_ID"].ToString()));
                        if (ab.MeasLocation != null)
                        {
                            ab.Name = reader["DESCRIPTION"].ToString();
                            // All three EU keys must be numeric and known, otherwise GetEngUnit
                            // throws out of this method.
                            ab.EngUnit = this.GetEngUnit(int.Parse(reader["EU_DB_SITE"].ToString()), int.Parse(reader["EU_DB_ID"].ToString()), int.Parse(reader["EU_TYPE_CODE"].ToString()));
                            // The three TryParse calls only check that all post-scaling keys are
                            // numeric; the values are parsed again for the lookup, and a band with
                            // any key missing keeps a null PostScaling.
                            if (int.TryParse(reader["PST_SC_DB_SITE"].ToString(), out iData) &&
                                int.TryParse(reader["PST_SC_DB_ID"].ToString(), out iData) &&
                                int.TryParse(reader["PST_SC_TYPE_CODE"].ToString(), out iData))
                            {
                                ab.PostScaling = this.GetPostScalingType(
                                    int.Parse(reader["PST_SC_DB_SITE"].ToString()),
                                    int.Parse(reader["PST_SC_DB_ID"].ToString()),
                                    int.Parse(reader["PST_SC_TYPE_CODE"].ToString()));
                            }
                           
                            ab.IsPower = reader["ISPower"].ToString() == "T";
                            ab.AlarmSeverity = null;
                            // Severity comes from LAST_AL_severity_rank on the band row itself and
                            // stays null when empty.
                            if (int.TryParse(reader["LAST_AL_severity_rank"].ToString(), out iData))
                            {
                                ab.AlarmSeverity = iData;
                            }
                            // On schema version 208 the peak-to-peak and crest-factor columns are
                            // not read and both flags are false; every other version reads them.
                            int dbver = this.DBVersion;
                            if (dbver == 208)
                            {
                                ab.IsPKPK = false;
                                ab.IsCrestFactor = false;
                            }
                            else
                            {
                                ab.IsPKPK = reader["ISTRUEPKPK"].ToString() == "T";
                                ab.IsCrestFactor = reader["ISCRESTFACTOR"].ToString() == "T";
                            }
                            // The generated name combines data type, power flag and band edges.
                            // For a Spectrum power band from 10 Hz to 3 orders: "Spec" becomes
                            // "Spec Power ", then trimmed and extended to "Spec Power 600 CPM - ",
                            // then "Spec Power 600 CPM - 3 orders". A data type outside the listed
                            // cases keeps the prefix "Alarm Band".
                            if (String.IsNullOrEmpty(ab.Name))
                            {
                                ab.Name = "Alarm Band";
                                dataType = (DisplayMode)int.Parse(reader["DataType"].ToString());
                                switch (dataType)
                                {
                                    case DisplayMode.Spectrum:
                                        ab.Name = "Spec";
                                        break;
                                    case DisplayMode.Waveform:
                                        ab.Name = "Wfm";
                                        break;
                                    case DisplayMode.HighFreqSpectrum:
                                    case DisplayMode.HighFreqWaveform:
                                        ab.Name = "6Pack";
                                        break;
                                    case DisplayMode.DemodSpectrum:
                                        ab.Name = "Demod/Spec";
                                        break;
                                    case DisplayMode.DemodWaveform:
                                        ab.Name = "Demod/Wfm";
                                        break;

                                }
                                if (ab.IsPower)
                                {
                                    ab.Name = ab.Name + " Power ";
                                }
                                if (reader["Band_START_ORDERS"].ToString() == "T")
                                {
                                    // Edges stored in orders are shown as whole orders; other
                                    // edges are treated as Hz and multiplied by 60 to show cycles
                                    // per minute, so 12.5 gives "750 CPM".
                                    ab.Name = ab.Name.TrimEnd() + " " + float.Parse(reader["BAND_START"].ToString()).ToString("0 orders") + " - ";
                                }
                                else
                                {
                                    ab.Name = ab.Name.TrimEnd() + " " + (float.Parse(reader["BAND_START"].ToString()) * 60).ToString("0 CPM") + " - ";
                                }
                                if (reader["Band_STOP_ORDERS"].ToString() == "T")
                                {
                                    ab.Name = ab.Name + float.Parse(reader["BAND_STOP"].ToString()).ToString("0 orders");
                                }
                                else
                                {
                                    ab.Name = ab.Name + (float.Parse(reader["BAND_STOP"].ToString()) * 60).ToString("0 CPM");
                                }
                            }
                            if (String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                            {
                                ab.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                            }
                            else
                            {
                                ab.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                            }
                            ab.MASTER_ID = reader["MASTER_ID"].ToString();

                            this._allAlarmBands.Add(ab);
                        }
                    }

                }
               
            }
            return this._allAlarmBands;
        }
        /// <summary>
        /// get the alarmband by ab id,if found return the ab, or null return
        /// </summary>
        /// <param name="abID"></param>
        /// <returns></returns>
        public AlarmBand GetAlarmBand(int abID)
        {
            // Searches the cached bands and returns the first with the given id or null; the first
            // call loads the cache.
            var q = from ab in this.GetAllAlarmBands()
                        where ab.ID == abID
                        select ab;
            if (q !=null )
            {
                if (q.ToArray().Length > 0)
                {
                    return q.ToArray()[0];
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// get all the alarmenvelops from the file system. if have data ,it return the list or null return
        /// </summary>
        /// <returns></returns>
        public List<AlarmEnvelop> GetAllAlarmEnvelop()
        {
            // Loads all alarm envelopes once and builds a descriptive name from alarm type, data
            // type, reference unit and frequency range. A failed query leaves an empty list
            // cached.
            if (this._allAlarmEnvelops==null)
            {
                DataTable result = this.QueryData("Select * from MLOC_ALARM_ENV");
                this._allAlarmEnvelops = new List<AlarmEnvelop>();
                if (result != null && result.Rows.Count >= 0)
                {
                    int iData=0,iData2 =0,iData3=0;
                    double dData = 0;
                    AlarmEnvelop ab;
                    AlarmType at;
                    RefUnitType ru;
                    DisplayMode dataType;
                    
                    foreach (DataRow reader in result.Rows)
                    {
                        ab = new AlarmEnvelop();
                        ab.ID = int.Parse(reader["Ordering_SEQ"].ToString());
                        ab.ScheduleEntryID = int.Parse(reader["SE_Ordering_SEQ"].ToString());

                        // Unlike alarm bands, an envelope whose measurement location is unknown is
                        // still added with a null MeasLocation, and GetAlarmEnvelop then fails
                        // when it reaches that envelope.
                        ab.MeasLocation = this.getMeasLocation(int.Parse(reader["MEAS_LOC_SITE"].ToString()), int.Parse(reader["MEAS_LOC_ID"].ToString()));
                      
                        // The alarm-type fields are filled only when all three AL keys are
                        // numeric; a numeric key with no matching ALARM_TYPE row makes
                        // GetAlarmType throw.
                        if (int.TryParse(reader["AL_DB_Site"].ToString(), out iData) &&
                            int.TryParse(reader["AL_DB_ID"].ToString(), out iData2) &&
                            int.TryParse(reader["AL_Type_Code"].ToString(), out iData3))
                        {
                            at = this.GetAlarmType(iData, iData2, iData3);
                            ab.AL_DB_Site = at.DBSite;
                            ab.AL_DB_ID = at.DBID;
                            ab.AL_Type_Code = at.TypeCode;
                            ab.AL_Severity_Rank = at.SeverityRank;
                            ab.AL_Type_Name = at.Name;
                        }
                        // A numeric reference unit code with no matching row makes GetRefUnit
                        // throw; an empty code leaves the RU fields unset, which later keeps the
                        // physics description out of the name.
                        if (int.TryParse(reader["Ru_Type_Code"].ToString(), out iData3))
                        {
                            ru = this.GetRefUnit(iData3);
                            ab.Ru_Type_Code = ru.TypeCode;
                            ab.Ru_Type_Name = ru.Name;
                            ab.RU_Physics_Descr = ru.PhysicsDescription;
                        }

                        
                        ab.Demod = reader["Demod"].ToString().Equals("T");
                        // "F" means the range is in Hz; any other value means orders.
                        ab.Freq_Or_Order = reader["Freq_Or_Order"].ToString().Equals("F");
                        if (double.TryParse(reader["Min_In_Hz_Or_Ord"].ToString(), out dData))
                        {
                            ab.Min_In_Hz_Or_Ord = dData;
                        }
                        if (double.TryParse(reader["Max_In_Hz_Or_Ord"].ToString(), out dData))
                        {
                            ab.Max_In_Hz_Or_Ord = dData;
                        }
                        ab.Check_Time_Data = reader["Check_Time_Data"].ToString().Equals("T");
                        ab.Conv_Freq_Data = reader["Conv_Freq_Data"].ToString().Equals("T");
                        if (int.TryParse(reader["DATATYPE"].ToString(), out iData3))
                        {
                            ab.DataType = iData3;
                        }

                        // Example name: alarm type "Alert", data type Spectrum, physics
                        // description "Velocity", Hz range 10 to 1000 gives "Alarm
                        // Envelop,Alert,Spec,Velocity,10.00-1000.00 Hz". An order range of 0.5 to
                        // 10 would end ",0.500-10.000 orders".
                        ab.Name = "Alarm Envelop";
                        if (ab.AL_Type_Name != null)
                        {
                            ab.Name = ab.Name + "," + ab.AL_Type_Name;
                        }
                        if (ab.DataType.HasValue)
                        {
                            dataType = (DisplayMode)ab.DataType.Value;
                                
                            switch (dataType)
                            {
                                case DisplayMode.Spectrum:
                                    ab.Name = ab.Name + ",Spec";
                                    break;
                                case DisplayMode.Waveform:
                                    ab.Name = ab.Name + ",Wfm";
                                    break;
                                case DisplayMode.HighFreqSpectrum:
                                case DisplayMode.HighFreqWaveform:
                                    ab.Name = ab.Name + ",6Pack";
                                    break;
                                case DisplayMode.DemodSpectrum:
                                    ab.Name = ab.Name + ",Demod/Spec";
                                    break;
                                case DisplayMode.DemodWaveform:
                                    ab.Name = ab.Name + ",Demod/Wfm";
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (ab.Ru_Type_Code.HasValue)
                        {
                            ab.Name = ab.Name + "," + ab.RU_Physics_Descr;
                        }
                        // The range is added only when both limits parsed; one missing limit
                        // leaves the range out of the name.
                        if (ab.Min_In_Hz_Or_Ord.HasValue && ab.Max_In_Hz_Or_Ord.HasValue )
                        {
                            if (ab.Freq_Or_Order.Value)
                            {
                                ab.Name = ab.Name + "," + ab.Min_In_Hz_Or_Ord.Value.ToString("0.00") + "-" + ab.Max_In_Hz_Or_Ord.Value.ToString("0.00") + " Hz";
                            }
                            else
                            {
                                ab.Name = ab.Name + "," + ab.Min_In_Hz_Or_Ord.Value.ToString("0.000") + "-" + ab.Max_In_Hz_Or_Ord.Value.ToString("0.000") + " orders";
                            }
                        }

                        if (String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                        {
                            ab.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                        }
                        else
                        {
                            ab.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                        }
                        ab.MASTER_ID = reader["MASTER_ID"].ToString();

                        this._allAlarmEnvelops.Add(ab);
                    }
                    
                }

            }
            return this._allAlarmEnvelops;
        }

        /// <summary>
        /// get the alarm envelop by measlocsite. measlocID and aeID. If found return it . if not null return
        /// </summary>
        /// <param name="measLocSite"></param>
        /// <param name="measLocID"></param>
        /// <param name="aeID"></param>
        /// <returns></returns>
        public AlarmEnvelop GetAlarmEnvelop(int measLocSite, int measLocID, int aeID)
        {
            // Searches the cached envelopes by location key and id and returns the first match or
            // null.
            var q = from v in this.GetAllAlarmEnvelop()
                    where v.MeasLocation.MeasLocSite == measLocSite &&
                          v.MeasLocation.MeasLocID == measLocID &&
                          v.ID == aeID
                    select v;
            if (q != null)
            {
                if (q.ToArray().Length > 0)
                {
                    return q.ToArray()[0];
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// get all the AlarmNumeric from the file system. if have data ,it return the list or null return.
        /// </summary>
        /// <returns></returns>
        public List<AlarmNumeric> GetAllAlarmNumeric()
        {
            // Not cached: every call queries NUM_DATA_ALARM again, so DeleteAlarmNumeric needs no
            // cache reset. A failed query gives an empty list.
            DataTable result = this.QueryData("Select * from NUM_DATA_ALARM");
            List<AlarmNumeric> r = new List<AlarmNumeric>();
            if (result != null && result.Rows.Count >= 0)
            {
                int iData = 0, iData2 = 0, iData3 = 0;
                double dData = 0;
                AlarmNumeric ab;
                AlarmType at;
                foreach (DataRow reader in result.Rows)
                {
                    ab = new AlarmNumeric();
                    ab.MeasLocation = this.getMeasLocation(int.Parse(reader["MEAS_LOC_SITE"].ToString()), int.Parse(reader["MEAS_LOC_ID"].ToString()));
                    ab.ScheduleEntryID = int.Parse(reader["SE_Ordering_SEQ"].ToString());
                    ab.ID = int.Parse(reader["NDA_ID"].ToString());

                    // All three EU keys must resolve, otherwise GetEngUnit throws out of the
                    // method.
                    ab.EngUnit = this.GetEngUnit(int.Parse(reader["EU_DB_SITE"].ToString()), int.Parse(reader["EU_DB_ID"].ToString()), int.Parse(reader["EU_TYPE_CODE"].ToString()));

                    if (double.TryParse(reader["Upper_Limit"].ToString(), out dData))
                    {
                        ab.Upper_Limit=dData;
                    }
                    if (double.TryParse(reader["Lower_Limit"].ToString(), out dData))
                    {
                        ab.Lower_Limit=dData;
                    }

                    ab.Name = "Numeric Data Alarm";
                    // Alarm-type details and the type name in the label appear only when all three
                    // AL keys are numeric.
                    if (int.TryParse(reader["AL_DB_Site"].ToString(),out iData) && 
                        int.TryParse(reader["AL_DB_ID"].ToString(),out iData2) &&
                        int.TryParse(reader["AL_Type_Code"].ToString(),out iData3))
                    {
                        at = this.GetAlarmType(iData, iData2, iData3);
                        ab.AL_DB_Site = at.DBSite;

                        ab.AL_DB_ID = at.DBID;
                        ab.AL_Type_Code = at.TypeCode;
                        ab.AL_Severity_Rank = at.SeverityRank;
                        ab.AL_Type_Name =at.Name;

                        ab.Name = ab.Name + "," + ab.AL_Type_Name;
                    }
                    // Only limits strictly between 1e-11 and 1e10 are added to the name, so a
                    // limit of 0 or a very large sentinel stays out. With type "Alert", lower 2.5,
                    // upper 7 and unit "mm/s" the name becomes "Numeric Data Alarm,Alert,<2.5
                    // mm/s,>7.0 mm/s".
                    if (ab.Lower_Limit.HasValue && ab.Lower_Limit.Value > 0.00000000001 && ab.Lower_Limit.Value < 10000000000)
                    {
                        ab.Name = ab.Name + ",<" + ab.Lower_Limit.Value.ToString("0.0");
                        ab.Name = ab.Name + " " + ab.EngUnit.Name;
                    }
                    if (ab.Upper_Limit.HasValue && ab.Upper_Limit.Value > 0.00000000001 && ab.Upper_Limit.Value < 10000000000)
                    {
                        ab.Name = ab.Name + ",>" + ab.Upper_Limit.Value.ToString("0.0");
                        ab.Name = ab.Name + " " + ab.EngUnit.Name;
                    }
                    if (String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                    {
                        ab.MASTER_SLAVE_TYPE = AscMasterSlaveType.None;
                    }
                    else
                    {
                        ab.MASTER_SLAVE_TYPE = (AscMasterSlaveType)int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                    }
                    ab.MASTER_ID = reader["MASTER_ID"].ToString();
                    r.Add(ab);
                }

            }
            return r;
        }
        /// <summary>
        /// dispose the object
        /// </summary>
        public void Dispose()
        {
            // Closes the connection if it is open and then disposes it; cached lists are left as
            // they are.
            if (this.conn!=null)
            {
                if (this.conn.State!= ConnectionState.Closed)
                {
                    this.conn.Close();
                }
                this.conn.Dispose();
            }
        }
        /// <summary>
        /// Query data
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable QueryData(string sql)
        {
            // The typed null cast selects the parameter-array overload.
            return this.QueryData(sql,(FbParameter[])null);
        }
        /// <summary>
        /// Query data by conditions
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParams"></param>
        /// <returns></returns>
        public DataTable QueryData(string sql,FbParameter[] sqlParams)
        {
            // Runs a select and returns its rows in a new DataTable. An error is logged with its
            // message and reported as null rather than thrown, so every caller has to handle both
            // null and an empty table.
            DataTable result = new DataTable();
            FbDataAdapter q = new FbDataAdapter(sql,this.conn);
            try
            {                              
                if (sqlParams != null && sqlParams.Length > 0)
                {
                    // Parameters are attached to the adapter's select command before Fill, so
                    // named placeholders in the statement are bound to them.
                    q.SelectCommand.Parameters.AddRange(sqlParams);
                }
                // Fill opens no connection of its own here; it uses conn, which the constructor
                // already opened.
                q.Fill(result);
            }
            catch(Exception ex)
            {
                result = null;
                _logger.Error(ex.Message);
            }
            finally
            {
                if (q!=null)
                {
                    q.Dispose();
                }
            }
            return result;
        }
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteCommand(string sql)
        {
            return this.ExecuteCommand(sql,(FbParameter[])null);
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParams">sql参数</param>
        /// <returns></returns>
        public int ExecuteCommand(string sql, FbParameter[] sqlParams)
        {
            FbCommand cmdd = null;
            try
            {
                // Runs a non-query statement and returns the provider's count of affected rows.
                // Unlike QueryData it rethrows after logging, so callers decide whether a failure
                // is fatal; the delete methods turn it into a false result.
                cmdd = new FbCommand(sql, this.conn);                
                if (sqlParams != null && sqlParams.Length > 0)
                {
                    cmdd.Parameters.AddRange(sqlParams);
                }
               
                return cmdd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                _logger.Error(ex.Message);
                throw;
            }
            finally
            {
                if (cmdd!=null)
                {
                    cmdd.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取ScheduleEntry 上次记录的数据
        /// </summary>
        /// <param name="measLocSite"></param>
        /// <param name="measLocId"></param>
        /// <param name="scheduleEntryID"></param>
        /// <returns></returns>
        public Recording GetScheduleEntryLastRecording(int measLocSite,int measLocId,int scheduleEntryID)
        {
            List<Recording> r = null;
            try
            {
                // Asks for the newest row only and without curve data. Any exception, including a
                // failed lookup of the entry, is logged and gives null.
                r = this._getRecordingsForScheduleEntry(measLocSite, measLocId, scheduleEntryID, null, null,null,false, true);
            }
            catch (Exception ex)
            {
                r = null;
                _logger.Error("Coun't found ScheduleEntry.ScheduleEntry's ID=" + scheduleEntryID + "  ErrorMessage:" + ex.Message);
            }
            if (r == null || r.Count <1)
            {
                return null;
            }
            // The list is numeric rows first, then spectra, then waveforms, so for a Normal entry
            // with both spectrum and waveform flags the spectrum row is the one returned.
            return r[0];
        }
       /// <summary>
       /// 获取ScheduleEntry 的所有记录数据
       /// </summary>
       /// <param name="scheduleEntryID"></param>
       /// <returns></returns>
        public List<Recording> GetRecordings(int measLocSite, int measLocId, int scheduleEntryID)
        {

            // No time limits, no curve data, all rows of the entry, newest first within each data
            // kind.
            return this._getRecordingsForScheduleEntry(measLocSite, measLocId, scheduleEntryID, null, null,null, false, false);
        }

        /// <summary>
        /// 指定时间段内的ScheduleEntry数据
        /// </summary>
        /// <param name="scheduleEntryID"></param>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <returns></returns>
        public List<Recording> GetRecordings(int measLocSite, int measLocId, int scheduleEntryID, DateTime startTime, DateTime stopTime)
        {
            // Inclusive time window on GMT_EVENT; curve data is not loaded.
            return this._getRecordingsForScheduleEntry(measLocSite,measLocId,scheduleEntryID,startTime,stopTime,null,false,false);
        }
        /// <summary>
        /// 根据GMTEvent（Firebird中时间格式）获取数据
        /// </summary>
        /// <param name="scheduleEntryID"></param>
        /// <param name="fbGMTEvent">格式:1990-12-12 12:21:13</param>
        /// <returns></returns>
        public List<Recording> GetRecordings(int measLocSite, int measLocId, int scheduleEntryID, string fbGMTEvent)
        {
            // Exact event match; this is the only public overload that loads curve data for
            // spectrum and waveform records. The string is compared to GMT_EVENT through a
            // parameter, for example "1990-12-12 12:21:13".
            return this._getRecordingsForScheduleEntry(measLocSite, measLocId, scheduleEntryID, null, null, fbGMTEvent,true, false);
        }

        /// <summary>
        /// 获取指定时间段内的数据
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <returns></returns>
        public List<Recording> GetRecordings(DateTime startTime, DateTime stopTime)
        {
            // Collects recordings in the window for every cached schedule entry, running one or
            // more queries per entry, and concatenates them entry by entry; there is no overall
            // time ordering across entries.
            List<Recording> result = new List<Recording>();
            //获取所有的schedulentry
            List<ScheduleEntry> ss = this.GetAllScheduleEntries();
            List<Recording> ls;
            foreach (ScheduleEntry s in ss)
            {
                ls = this._getRecordingsForScheduleEntry(s.MeasLocation.MeasLocSite, s.MeasLocation.MeasLocID, s.Id, startTime, stopTime,null, false, false);
                if (ls != null && ls.Count > 0)
                {
                    result.AddRange(ls);
                }
            }
            return result;
        }

        /// <summary>
        /// get the last alarmband recordings . if not found or found failed,it will return null 
        /// </summary>
        /// <param name="measLocSite"></param>
        /// <param name="measLocID"></param>
        /// <param name="abID"></param>
        /// <returns></returns>
        public AlarmBandData GetAlarmBandLatestData(int measLocSite, int measLocID, int abID)
        {
            try
            {
                // Reads the newest checked result for one band through the parameterised query.
                DataTable result = this.QueryData(_SQLQueryAlarmBandLatestRecording, new FbParameter[] { new FbParameter("mlsite", measLocSite), new FbParameter("mlid", measLocID), new FbParameter("abid", abID), });
                if (result == null || result.Rows.Count == 0)
                {
                    return null;
                }
                else
                {
                    // Columns are read by position. A NULL amplitude, percentage or severity makes
                    // Parse throw, which the catch turns into null; the timestamp keeps only its
                    // first 19 characters, dropping fractions of a second.
                    return new AlarmBandData()
                    {
                        Timestamp = DateTime.Parse(result.Rows[0][0].ToString().Substring(0,19)),
                        ActualAmplitude = double.Parse(result.Rows[0][1].ToString()),
                        Broken = result.Rows[0][2].ToString() == "T",
                        PercentageOfThreshold = double.Parse(result.Rows[0][3].ToString()),
                        AlarmSeverity = int.Parse(result.Rows[0][4].ToString()),
                        Applicable = result.Rows[0][5].ToString() == "T",
                    };
                }
            }catch(Exception ex)
            {
                _logger.Error("Query alarm band's latest recording failed.Error:"+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// get alarmband's history data . is not found return null
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public List<AlarmBandData> GetAlarmBandRecordings(DateTime startTime, DateTime endTime, int? maxCount)
        {
            List<AlarmBandData> r = null;
            string strTop = "";
            string strExtewherein = "";
            try
            {
                
                // The bounds are written into the SQL as text in yyyy-MM-dd HH:mm:ss form and are
                // inclusive at both ends.
                strExtewherein += string.Format(" where abc.GMT_EVENT >='{0}' ", startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                strExtewherein += string.Format(" and abc.GMT_EVENT <='{0}' ", endTime.ToString("yyyy-MM-dd HH:mm:ss"));

                // With maxCount 50 the statement starts "Select First 50", returning the 50 newest
                // checked results; without maxCount every row in the window is returned, newest
                // first.
                strTop =string.Format( @" Select {0} 
  abc.MEAS_LOC_SITE,abc.MEAS_LOC_ID,ab.se_ordering_seq,abc.AB_ID
 ,abc.gmt_event,abc.al_severity_rank,abc.applicable, abc.actual_amplitude, abc.percentage_of_threshold
 from Alarm_Band_Checked abc
 inner join Alarm_Band ab
 on abc.meas_loc_site = ab.meas_loc_site
    and abc.meas_loc_id = ab.meas_loc_id
    and abc.ab_id = ab.ab_id
{1}
 order by abc.gmt_event desc",maxCount.HasValue?"First "+maxCount:"",strExtewherein);
                DataTable result = this.QueryData(strTop);
                // No matching rows gives null rather than an empty list, the same as a failure.
                if (result != null && result.Rows.Count > 0)
                {
                    double dData = 0;
                    r = new List<AlarmBandData>();
                    AlarmBandData outData;
                    foreach (DataRow reader in result.Rows)
                    {
                        outData = new AlarmBandData();
                        // Positions 0 to 2 give the schedule-entry key, which comes from the
                        // joined Alarm_Band row; the lookup loads the schedule-entry cache on
                        // first use and yields null for an unknown entry.
                        outData.ScheduleEntry = this.GetScheduleEntry(int.Parse(reader[0].ToString()), int.Parse(reader[1].ToString()),int.Parse(reader[2].ToString()));
                        outData.AlarmBandID = int.Parse(reader[3].ToString());
                        outData.Timestamp = DateTime.Parse(reader[4].ToString().Substring(0,19));
                        outData.GMTEventInFB = reader[4].ToString();
                        outData.AlarmSeverity = int.Parse(reader[5].ToString());
                        outData.Applicable = reader[6].ToString()=="T";
                        if (double.TryParse(reader[7].ToString(), out dData))
                        {
                            outData.ActualAmplitude = dData;
                        }
                        if (double.TryParse(reader[8].ToString(), out dData))
                        {
                            outData.PercentageOfThreshold = dData;
                        }

                        r.Add(outData);
                    }
                }
            }
            catch (Exception ex)
            {
                r = null;
                _logger.Error("Get Band alarm Recordings failed. Error:" + ex.Message);
            }
            return r;

        }

        /// <summary>
        /// get alarmenvelop's history data . is not found return null
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public List<AlarmEnvelopData> GetAlarmEnvelopRecordings(DateTime startTime, DateTime endTime, int? maxCount)
        {
            List<AlarmEnvelopData> r = null;
            string strTop = "";
            string strExtewherein = "";
            try
            {
                
                // Same window and limit handling as GetAlarmBandRecordings, applied to checked
                // envelope results joined to their envelope definitions.
                strExtewherein += string.Format(" where abc.GMT_EVENT >='{0}' ", startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                strExtewherein += string.Format(" and abc.GMT_EVENT <='{0}' ", endTime.ToString("yyyy-MM-dd HH:mm:ss"));

                strTop = string.Format(@" Select {0} 
  abc.MEAS_LOC_SITE,abc.MEAS_LOC_ID,ab.se_ordering_seq,abc.ORDERING_SEQ
 ,abc.gmt_event,abc.al_severity_rank,abc.applicable, abc.worst_broken_freq, abc.percentage_of_threshold
 from MLOC_ALARM_ENV_CHECKED abc
 inner join MLOC_ALARM_ENV ab
 on abc.meas_loc_site = ab.meas_loc_site
    and abc.meas_loc_id = ab.meas_loc_id
    and abc.ordering_seq = ab.ordering_seq
{1}
 order by abc.gmt_event desc", maxCount.HasValue ? "First " + maxCount : "", strExtewherein);
                DataTable result = this.QueryData(strTop);
                if (result != null && result.Rows.Count > 0)
                {
                    double dData = 0;
                    r = new List<AlarmEnvelopData>();
                    AlarmEnvelopData outData;
                    foreach (DataRow reader in result.Rows)
                    {
                        outData = new AlarmEnvelopData();
                        // The schedule-entry key comes from the envelope row, and position 3 is
                        // the envelope's ORDERING_SEQ, which GetAlarmEnvelop uses as its id.
                        outData.ScheduleEntry = this.GetScheduleEntry(int.Parse(reader[0].ToString()), int.Parse(reader[1].ToString()), int.Parse(reader[2].ToString()));
                        outData.AlarmEnvelopID = int.Parse(reader[3].ToString());
                        outData.Timestamp = DateTime.Parse(reader[4].ToString().Substring(0, 19));
                        outData.GMTEventInFB = reader[4].ToString();
                        outData.AlarmSeverity = int.Parse(reader[5].ToString());
                        outData.Applicable = reader[6].ToString() == "T";
                        
                        // worst_broken_freq and the percentage may be NULL; they are stored only
                        // when they parse.
                        if (double.TryParse(reader[7].ToString(), out dData))
                        {
                            outData.WorstBrokenFreq = dData;
                        }
                        if (double.TryParse(reader[8].ToString(), out dData))
                        {
                            outData.PercentageOfThreshold = dData;
                        }

                        r.Add(outData);
                    }
                }
            }
            catch (Exception ex)
            {
                r = null;
                _logger.Error("Get Envelop alarm Recordings failed. Error:" + ex.Message);
            }
            return r;

        }
        /// <summary>
        /// Loads all reference unit types once, ordered by code. A failed query gives a null table,
        /// and reading its rows then throws out of this method.
        /// </summary>
        public List<RefUnitType> GetAllRefUnit()
        {
            if (this._allRefUnits==null)
            {
                this._allRefUnits = new List<RefUnitType>();
                DataTable result = this.QueryData("select RU_TYPE_CODE,NAME,PHYSICS_DESCR from REF_UNIT_TYPE order by RU_TYPE_CODE asc");
                RefUnitType u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new RefUnitType();
                    u.TypeCode =int.Parse( reader[0].ToString());
                    u.Name = reader[1].ToString();
                    u.PhysicsDescription = reader[2].ToString();
                    this._allRefUnits.Add(u);
                }
            }
            return this._allRefUnits;
        }

        /// <summary>
        /// Loads all engineering unit types once, ordered by their three-part key.
        /// </summary>
        public List<EngUnitType> GetAllEngUnit()
        {
            if (this._allEngUnits == null)
            {
                this._allEngUnits = new List<EngUnitType>();
                DataTable result = this.QueryData("select EU_DB_SITE,EU_DB_ID,EU_TYPE_CODE,RU_TYPE_CODE,MULT_FACT_TO_REF,REFER_OFF_TO_REF,NAME,ABBREV,FORMAT_STR from ENG_UNIT_TYPE order by EU_DB_SITE,EU_DB_ID,EU_TYPE_CODE asc");
                int index = 0;
                double dData = 0;
                EngUnitType u;
                foreach (DataRow reader in result.Rows)
                {
                    index = 0;
                    u = new EngUnitType();
                    // The running index reads the nine columns in select order; reordering the
                    // select requires no change here only if the assignments below are reordered
                    // with it.
                    u.DBSite = int.Parse(reader[index++].ToString());
                    u.DBID = int.Parse(reader[index++].ToString());
                    u.TypeCode = int.Parse(reader[index++].ToString());
                    u.RefUnitCode =  int.Parse(reader[index++].ToString());
                    dData = 1;
                    double.TryParse(reader[index++].ToString(), out dData);
                    u.MultFactorToRef = dData;
                    dData = 0;
                    double.TryParse(reader[index++].ToString(), out dData);
                    u.ReferOffToRef = dData;
                    u.Name = reader[index++].ToString();
                    u.ABBRev = reader[index++].ToString();
                    u.FormatString = reader[index++].ToString();
                    this._allEngUnits.Add(u);
                }
            }
            return this._allEngUnits;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 根据相应段时间内，获取ScheduleEntry的记录数据
        /// </summary>
        /// <param name="scheduleEntryID"></param>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <param name="loadCurveData"></param>
        /// <param name="onlyLastRecording"></param>
        /// <returns></returns>
        private List<Recording> _getRecordingsForScheduleEntry(int measLocSite, 
            int measLocId, int scheduleEntryID, DateTime? startTime, DateTime? stopTime,string fbGMTEvent, bool loadCurveData,bool onlyLastRecording)
        {
            // Collects the recordings of one schedule entry: numeric rows for non-Normal entries,
            // then spectrum and waveform rows when the entry's display-mode flags ask for them. An
            // unknown entry gives an empty list, and a sub-query that fails returns null, which is
            // skipped so the other kinds are still returned.
            List<Recording> result = new List<Recording>();
            //首先获取ScheduleEntry
            ScheduleEntryType type = ScheduleEntryType.None;
            int displayModel = 0;
            ScheduleEntry entry = this.GetScheduleEntry(measLocSite, measLocId, scheduleEntryID);
            if (entry == null)
            {
                return result;
            }
            type = entry.Type;
            // Only Normal entries have a parameter set; for all other types displayModel stays 0,
            // so neither the spectrum nor the waveform branch runs.
            if (type == ScheduleEntryType.Normal)
            {
                displayModel = entry.ParamSet.DisplayMode;
            }

            if (type != ScheduleEntryType.Normal)
            {
                //Numberic data
                List<NumbericRecording> or = this._getNumericRecordingsForScheduleEntry(measLocSite, measLocId, scheduleEntryID, startTime, stopTime, onlyLastRecording);
                if (or != null && or.Count > 0)
                {
                    foreach (NumbericRecording nr in or)
                    {
                        result.Add(nr);
                    }
                }

            }



            //spec data
            if (_DisplayModeHasSpec(displayModel))
            {
                // Maps stored positions to spectrum kinds; the spectrum reader receives it as
                // well, although each spectrum row takes its display mode from its own DataType
                // column.
                Dictionary<int, DisplayMode> specPositions = this._splitRecoringPositionsDisplayModeForSpec(displayModel);

                List<FFTRecording> fs = this._getSpecRecordingForScheduleEntry(measLocSite, measLocId, scheduleEntryID, startTime, stopTime,fbGMTEvent, loadCurveData, onlyLastRecording, specPositions);
                if (fs != null && fs.Count > 0)
                {
                    foreach (FFTRecording fftr in fs)
                    {
                        result.Add(fftr);
                    }
                }
            }
            if (_DisplayModeHasWave(displayModel))
            {
                // Positions 0, 1 and 2 are assigned in the fixed order high-frequency,
                // demodulated, plain, and the waveform reader uses them to label each row by its
                // ORDERING_SEQ.
                Dictionary<int, DisplayMode> wavePositions = this._splitRecoringPositionsDisplayModeForWave(displayModel);
                List<WaveRecording> wrs = this._getWaveRecordingForScheduleEntry(measLocSite, measLocId, scheduleEntryID, startTime, stopTime,fbGMTEvent, loadCurveData, onlyLastRecording, wavePositions);
                if (wrs != null && wrs.Count > 0)
                {
                    foreach (WaveRecording wr in wrs)
                    {
                        result.Add(wr);
                    }
                }
            }
          

            return result;
        }




        /// <summary>
        /// 获取Numberic Data
        /// </summary>
        /// <param name="scheduleEntryID"></param>
        /// <param name="startTime"></param>
        /// <param name="stopTime"></param>
        /// <returns></returns>
        private List<NumbericRecording> _getNumericRecordingsForScheduleEntry(int measLocSite, int measLocId, int scheduleEntryID, DateTime? startTime, DateTime? stopTime,bool onlyLastRecording)
        {

            string strExterWhere = "";
            string strSql;
            // The newest-only query ignores the time window; at most one row comes back.
            if (onlyLastRecording)
            {
                strSql = string.Format(@"Select First(1) data.* ,datac.AL_SEVERITY_RANK
                                                    from NUM_DATA data
                                                    left join num_data_checked  datac
                                                        on data.meas_loc_site = datac.meas_loc_site
                                                            and data.meas_loc_id = datac.meas_loc_id
                                                            and data.gmt_event = datac.gmt_event
                                                            and data.se_ordering_seq = datac.se_ordering_seq 
                                                    where data.Meas_Loc_Site={0} and data.Meas_Loc_ID={1} and data.SE_ORDERING_SEQ={2} 
                                                    order by data.GMT_EVENT desc", measLocSite, measLocId, scheduleEntryID);
            }
            else
            {
                strExterWhere = "";

                // Each bound is added only when supplied, so a null start or stop leaves that side
                // open.
                if (startTime != null)
                {
                    strExterWhere += string.Format(" and data.GMT_EVENT >='{0}' ", startTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (stopTime != null)
                {
                    strExterWhere += string.Format(" and data.GMT_EVENT <='{0}' ", stopTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                strSql = string.Format(@"Select data.*  ,datac.AL_SEVERITY_RANK
                                                    from NUM_DATA data
                                                    left join num_data_checked  datac
                                                        on data.meas_loc_site = datac.meas_loc_site
                                                            and data.meas_loc_id = datac.meas_loc_id
                                                            and data.gmt_event = datac.gmt_event
                                                            and data.se_ordering_seq = datac.se_ordering_seq 
                                                    where data.Meas_Loc_Site={0} and data.Meas_Loc_ID={1} and data.SE_ORDERING_SEQ={2} {3}
                                                    order by data.GMT_EVENT desc", measLocSite, measLocId, scheduleEntryID, strExterWhere);
            }

            List<NumbericRecording> r = new List<NumbericRecording>();
            try
            {
                // A null location here makes the property reads below throw, and the catch then
                // returns null for the whole call.
                MeasLocation measLoc = this.getMeasLocation(measLocSite, measLocId);
                DataTable result = this.QueryData(strSql);
                if (result != null && result.Rows.Count > 0)
                {
                    double dData = 0;
                    int iData = 0;
                    r = new List<NumbericRecording>();
                    NumbericRecording outData;
                    foreach (DataRow reader in result.Rows)
                    {
                        outData = new NumbericRecording();
                        // Every numeric row is labelled Numeric, and its ORDERING_SEQ mirrors the
                        // schedule-entry id because numeric rows have no separate data sequence.
                        outData.DisplayMode = DisplayMode.Numeric;
                        outData.MachineID = measLoc.MachineID;
                        outData.PointID = measLoc.PointID;
                        outData.MeasLocSite = measLocSite;
                        outData.MeasLocID = measLocId;
                        outData.ScheduleEntryID = scheduleEntryID;
                        outData.ORDERING_SEQ = outData.ScheduleEntryID;
                        // The first 19 characters of GMT_EVENT are parsed for the DateTime, while
                        // the full text is kept in GMTEventInFB so that an exact event can be
                        // requested again.
                        outData.GMTEvent = DateTime.Parse(reader["GMT_EVENT"].ToString().Substring(0,19));
                        outData.GMTEventInFB = reader["GMT_EVENT"].ToString();
                        
                        outData.RPMAssociated = null;
                        // The stored speed is in Hz and is converted to RPM, so 25 Hz becomes
                        // 1500.
                        if (double.TryParse(reader["ASSOC_RPM_IN_HZ"].ToString(), out dData))
                        {
                            outData.RPMAssociated = dData * 60;
                        }
                        outData.BiasVoltage = null;
                        if (double.TryParse(reader["BIAS_VOLTAGE"].ToString(), out dData))
                        {
                            outData.BiasVoltage = dData;
                        }
                        outData.IsBiasVoltageAlarmed = reader["BV_ALARM_TRIGGERED"].ToString().Equals("T");

                        outData.AlarmSeverity = null;
                        if (int.TryParse(reader["al_severity_rank"].ToString(), out iData))
                        {
                            outData.AlarmSeverity = iData;
                        }
                        outData.RMS = null;
                        // The AMPLITUDE column of the numeric row is used as its RMS value.
                        if (double.TryParse(reader["AMPLITUDE"].ToString(), out dData))
                        {
                            outData.RMS = dData;
                        }

                        outData.EngUnit = this.GetEngUnit(int.Parse(reader["EU_DB_SITE"].ToString()), int.Parse(reader["EU_DB_ID"].ToString()), int.Parse(reader["EU_TYPE_CODE"].ToString()));
                        if (int.TryParse(reader["PST_SC_DB_SITE"].ToString(), out iData) &&
                            int.TryParse(reader["PST_SC_DB_ID"].ToString(), out iData) &&
                            int.TryParse(reader["PST_SC_TYPE_CODE"].ToString(), out iData))
                        {
                            outData.PostScaling = this.GetPostScalingType(
                                int.Parse(reader["PST_SC_DB_SITE"].ToString()),
                                int.Parse(reader["PST_SC_DB_ID"].ToString()),
                                int.Parse(reader["PST_SC_TYPE_CODE"].ToString()));
                        }
                        
                        r.Add(outData);
                    }
                }
            }
            catch (Exception ex)
            {
                r = null;
                _logger.Error("Get Numberic Recordings failed. Error:" + ex.Message);
            }
            return r;

        }

        //根据GMTEvent查询预取数据。  
        private List<FFTRecording> _getSpecRecordingForScheduleEntry(int measLocSite, int measLocId, int scheduleEntryID, DateTime? startTime, DateTime? stopTime,string fbGMTEvent, bool loadCurveData,bool onlyLastRecording,Dictionary<int,DisplayMode> position)
        {
            string strSql = " ";
            
            List<FFTRecording> result = new List<FFTRecording>();

            string strTop = "";
            string strExtewherein = "";
            FbParameter[] sqlParams = null;

            // With first 1 and the ordering below, only the first data row of the newest event
            // comes back, that is the lowest ORDERING_SEQ, not one row per spectrum kind.
            if (onlyLastRecording)
            {
                //first 1 
                strTop = " first 1 ";
            }

            // An exact event string takes precedence over the time window; when it is given,
            // startTime and stopTime are ignored.
            if (String.IsNullOrEmpty(fbGMTEvent))
            {
                if (startTime != null)
                {
                    strExtewherein += string.Format(" and me.GMT_EVENT >='{0}'", startTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (stopTime != null)
                {
                    strExtewherein += string.Format(" and me.GMT_EVENT <='{0}'", stopTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            else
            {
                // The event string is bound as a parameter, so it must match the stored GMT_EVENT
                // exactly.
                strExtewherein += " and  me.GMT_EVENT = @gmtEvent ";
                sqlParams = new FbParameter[] { new FbParameter("gmtEvent", fbGMTEvent) };
            }

            // Rows are ordered newest event first and, within one event, by data sequence, so the
            // spectra of one event stay together.
            strSql = string.Format(@"
Select {0} me.*,data.* ,mec.al_severity_rank
from meas_event me
    inner join sp_fft_data data
        on me.meas_loc_site = data.meas_loc_site
            and me.meas_loc_id= data.meas_loc_id
            and me.gmt_event = data.gmt_event
    left join meas_event_checked mec
        on me.meas_loc_site = mec.meas_loc_site
            and me.meas_loc_id = mec.meas_loc_id
            and me.gmt_event = mec.gmt_event
            and me.se_ordering_seq = mec.se_ordering_seq 
where me.meas_loc_site={1} and me.meas_loc_id={2} and me.SE_Ordering_SEQ={3} {4} 
order by me.GMT_EVENT desc ,data.Ordering_SEQ asc ",strTop, measLocSite, measLocId, scheduleEntryID, strExtewherein);

            try
            {
                MeasLocation measLoc = this.getMeasLocation(measLocSite, measLocId);
                DataTable result1 = this.QueryData(strSql, sqlParams);
                if (result1 != null && result1.Rows.Count > 0)
                {
                    double dData = 0;
                    int iData = 0;
                    foreach (DataRow reader in result1.Rows)
                    {
                        FFTRecording outData;
                        outData = new FFTRecording();
                        // The display mode comes from the row's DataType column; an empty value
                        // makes int.Parse throw and the whole call returns null.
                        outData.DisplayMode = (DisplayMode)int.Parse(reader["DataType"].ToString());
                        outData.MachineID = measLoc.MachineID;
                        outData.PointID = measLoc.PointID;
                        outData.MeasLocSite = measLocSite;
                        outData.MeasLocID = measLocId;
                        outData.ScheduleEntryID = scheduleEntryID;
                        outData.ORDERING_SEQ = int.Parse(reader["ORDERING_SEQ"].ToString());
                        outData.GMTEvent = DateTime.Parse(reader["GMT_EVENT"].ToString().Substring(0,19));
                        outData.GMTEventInFB = reader["GMT_EVENT"].ToString();

                        outData.RPMAssociated = null;
                        if (double.TryParse(reader["ASSOC_RPM_IN_HZ"].ToString(), out dData))
                        {
                            outData.RPMAssociated = dData * 60;
                        }
                        outData.BiasVoltage = null;
                        if (double.TryParse(reader["BIAS_VOLTAGE"].ToString(), out dData))
                        {
                            outData.BiasVoltage = dData;
                        }
                        outData.IsBiasVoltageAlarmed = reader["BV_ALARM_TRIGGERED"].ToString().Equals("T");

                        outData.AlarmSeverity = null;
                        if (int.TryParse(reader["al_severity_rank"].ToString(), out iData))
                        {
                            outData.AlarmSeverity = iData;
                        }

                        outData.EngUnit = this.GetEngUnit(int.Parse(reader["EU_DB_SITE"].ToString()), int.Parse(reader["EU_DB_ID"].ToString()), int.Parse(reader["EU_TYPE_CODE"].ToString()));
                        if (int.TryParse(reader["PST_SC_DB_SITE"].ToString(), out iData) &&
                            int.TryParse(reader["PST_SC_DB_ID"].ToString(), out iData) &&
                            int.TryParse(reader["PST_SC_TYPE_CODE"].ToString(), out iData))
                        {
                            outData.PostScaling = this.GetPostScalingType(
                                int.Parse(reader["PST_SC_DB_SITE"].ToString()),
                                int.Parse(reader["PST_SC_DB_ID"].ToString()),
                                int.Parse(reader["PST_SC_TYPE_CODE"].ToString()));
                        }

                        // "F" marks a frequency range in Hz; any other value means orders.
                        outData.IsFrequence = reader["FREQ_OR_ORDER"].ToString().Equals("F");
                        if (double.TryParse(reader["MIN_IN_HZ_OR_ORD"].ToString(), out dData))
                        {
                            outData.MinInHzOrOrder = dData;
                        }
                        if (double.TryParse(reader["MAX_IN_HZ_OR_ORD"].ToString(), out dData))
                        {
                            outData.MaxInHzOrOrder = dData;
                        }
                        if (int.TryParse(reader["RESOLUTION_LINES"].ToString(), out iData))
                        {
                            outData.ResolutionLines = (int)iData;
                        }
                        // Only "Y" marks complex data; the same test tells CaculateRMPOverall
                        // whether the blob holds real and imaginary halves.
                        outData.IsComplex = reader["COMPLEX_YN"].ToString().Equals("Y");
                        
                        outData.IsDemod = reader["DEMOD"].ToString().Equals("T");
                        outData.DMin_Hz = null;
                        if (int.TryParse(reader["DMIN_HZ"].ToString(), out iData))
                        {
                            outData.DMin_Hz = iData;
                        }
                        outData.DMax_Hz = null;
                        if (int.TryParse(reader["DMAX_HZ"].ToString(), out iData))
                        {
                            outData.DMax_Hz = iData;
                        }

                        double[] dout;
                        // How the overall RMS is obtained depends on the schema version. Versions
                        // 208 and 212 always compute it from the spectrum blob. Versions 223, 224,
                        // 234, 241 and 248 use the stored RMS_OVERALL when present and compute it
                        // otherwise. Every other version reports 0.
                        switch (this.DBVersion)
                        {
                            case 208:
                            case 212:
                                outData.RMS = this.CaculateRMPOverall(
                                    (byte[])reader["SPECTRUM_DATA"],
                                    this.GetWindowType(int.Parse(reader["WIN_DB_SITE"].ToString()),
                                    int.Parse(reader["WIN_DB_ID"].ToString()),
                                    int.Parse(reader["WIN_TYPE_CODE"].ToString())),
                                    reader["COMPLEX_YN"].ToString().Equals("Y"),
                                    false, out dout);

                                if (loadCurveData)
                                {
                                    outData.CurveData = dout;
                                }

                                break;
                            case 223:
                            case 224:
                            case 234:
                            case 241:
                            case 248:
                                // A stored value is used as-is unless curve data is wanted; then
                                // the blob is decoded anyway and the computed RMS replaces the
                                // stored one.
                                if (double.TryParse(reader["RMS_OVERALL"].ToString(), out dData))
                                {
                                    outData.RMS = dData;
                                    if (loadCurveData)
                                    {
                                        outData.RMS = this.CaculateRMPOverall((byte[])reader["SPECTRUM_DATA"],
                                        this.GetWindowType(int.Parse(reader["WIN_DB_SITE"].ToString()), int.Parse(reader["WIN_DB_ID"].ToString()), int.Parse(reader["WIN_TYPE_CODE"].ToString())),
                                        reader["COMPLEX_YN"].ToString().Equals("Y"), false, out dout);
                                        outData.CurveData = dout;
                                    }
                                }
                                else
                                {
                                    // A missing stored value is computed from the blob and the
                                    // window type of the row; the window keys must resolve or
                                    // GetWindowType throws.
                                    outData.RMS = this.CaculateRMPOverall((byte[])reader["SPECTRUM_DATA"],
                                       this.GetWindowType(int.Parse(reader["WIN_DB_SITE"].ToString()), int.Parse(reader["WIN_DB_ID"].ToString()), int.Parse(reader["WIN_TYPE_CODE"].ToString())),
                                       reader["COMPLEX_YN"].ToString().Equals("Y"), false, out dout);

                                    // Writes the computed RMS back to the data row, keyed by
                                    // location, event time and sequence, so later reads can take
                                    // the stored-value path. A failing update is ignored and the
                                    // computed value is still returned.
                                    strSql = @"update SP_FFT_DATA set RMS_OVERALL =@rms
                                                     where MEAS_LOC_SITE=@mlsite and MEAS_LOC_ID=@mlid and GMT_EVENT=@gmt and ORDERING_SEQ=@seq";
                                    try
                                    {
                                        this.ExecuteCommand(strSql, new FbParameter[] {
                                            new FbParameter("rms", outData.RMS),
                                            new FbParameter("mlsite", measLocSite),
                                            new FbParameter("mlid", measLocId),
                                            new FbParameter("gmt", reader["GMT_EVENT"]),
                                            new FbParameter("seq", reader["ORDERING_SEQ"]) });
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    
                                }
                                break;
                            default:
                                // Unlisted schema versions get 0 without reading the blob.
                                outData.RMS = 0;

                                break;
                        }

                        result.Add(outData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a single bad row, discards all rows read so
                // far and returns null.
                result = null;
                _logger.Error("Get FFT Recordings failed. Error:" + ex.Message);
            }
            return result;

        }

        //查询时域数据
        private List<WaveRecording> _getWaveRecordingForScheduleEntry(int measLocSite, int measLocId, int scheduleEntryID, DateTime? startTime, DateTime? stopTime,string fbGMTEvent, bool loadCurveData, bool onlyLastRecording, Dictionary<int, DisplayMode> position)
        {
            string strSql = " ";
            
            List<WaveRecording> result = new List<WaveRecording>();

            string strTop = "";
            string strExtewherein = "";
            FbParameter[] sqlParams = null;

            // Same newest-only, exact-event and time-window rules as the spectrum reader, applied
            // to SP_TIME_DATA.
            if (onlyLastRecording)
            {
                //first 1 
                strTop = " first 1 ";
            }

            if (String.IsNullOrEmpty(fbGMTEvent))
            {
                if (startTime != null)
                {
                    strExtewherein += string.Format(" and me.GMT_EVENT >='{0}'", startTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (stopTime != null)
                {
                    strExtewherein += string.Format(" and me.GMT_EVENT <='{0}'", stopTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            else
            {
                strExtewherein += " and  me.GMT_EVENT = @gmtEvent ";
                sqlParams = new FbParameter[] { new FbParameter("gmtEvent", fbGMTEvent) };
            }

            strSql = string.Format(@"
Select {0} me.*,data.* ,mec.al_severity_rank
from meas_event me
    inner join sp_time_data data
        on me.meas_loc_site = data.meas_loc_site
            and me.meas_loc_id= data.meas_loc_id
            and me.gmt_event = data.gmt_event
    left join meas_event_checked mec
        on me.meas_loc_site = mec.meas_loc_site
            and me.meas_loc_id = mec.meas_loc_id
            and me.gmt_event = mec.gmt_event
            and me.se_ordering_seq = mec.se_ordering_seq 
where me.meas_loc_site={1} and me.meas_loc_id={2} and me.SE_Ordering_SEQ={3} {4} 
order by me.GMT_EVENT desc ,data.Ordering_SEQ asc ", strTop, measLocSite, measLocId, scheduleEntryID, strExtewherein);

            try
            {
                MeasLocation measLoc = this.getMeasLocation(measLocSite, measLocId);
                DataTable result1 = this.QueryData(strSql, sqlParams);
                if (result1 != null && result1.Rows.Count > 0)
                {
                    double dData = 0;
                    int iData = 0;
                    foreach (DataRow reader in result1.Rows)
                    {
                        WaveRecording outData;
                        outData = new WaveRecording();
                        // The display mode is looked up by the row's ORDERING_SEQ in the position
                        // map; a sequence with no entry throws KeyNotFoundException, and the outer
                        // catch then returns null for the whole call.
                        outData.DisplayMode = position[int.Parse(reader["Ordering_SEQ"].ToString())];
                        outData.MachineID = measLoc.MachineID;
                        outData.PointID = measLoc.PointID;
                        outData.MeasLocSite = measLocSite;
                        outData.MeasLocID = measLocId;
                        outData.ScheduleEntryID = scheduleEntryID;
                        outData.ORDERING_SEQ = int.Parse(reader["ORDERING_SEQ"].ToString());
                        outData.GMTEvent = DateTime.Parse(reader["GMT_EVENT"].ToString().Substring(0,19));
                        outData.GMTEventInFB =  reader["GMT_EVENT"].ToString();

                        outData.RPMAssociated = null;
                        if (double.TryParse(reader["ASSOC_RPM_IN_HZ"].ToString(), out dData))
                        {
                            outData.RPMAssociated = dData * 60;
                        }
                        outData.BiasVoltage = null;
                        if (double.TryParse(reader["BIAS_VOLTAGE"].ToString(), out dData))
                        {
                            outData.BiasVoltage = dData;
                        }
                        outData.IsBiasVoltageAlarmed = reader["BV_ALARM_TRIGGERED"].ToString().Equals("T");


                        outData.TruePkPk = null;
                        // Peak-to-peak and crest factor are optional columns and stay null when
                        // empty.
                        if (double.TryParse(reader["TRUE_PKPK"].ToString(), out dData))
                        {
                            outData.TruePkPk = dData;
                        }

                        outData.CrestFactor = null;
                        if (double.TryParse(reader["CREST_FACTOR"].ToString(), out dData))
                        {
                            outData.CrestFactor = dData;
                        }

                        outData.AlarmSeverity = null;
                        if (int.TryParse(reader["al_severity_rank"].ToString(), out iData))
                        {
                            outData.AlarmSeverity = iData;
                        }

                        outData.EngUnit = this.GetEngUnit(int.Parse(reader["EU_DB_SITE"].ToString()), int.Parse(reader["EU_DB_ID"].ToString()), int.Parse(reader["EU_TYPE_CODE"].ToString()));
                        // "S" means the offset and length are in seconds; any other value means
                        // revolutions.
                        outData.IsSecondOrRevs = reader["SECS_OR_REVS"].ToString().Equals("S");

                        if (double.TryParse(reader["OFF_SECS_OR_REVS"].ToString(), out dData))
                        {
                            outData.OffSecondsOrRevs = dData;
                        }
                        if (double.TryParse(reader["MAX_SECS_OR_REVS"].ToString(), out dData))
                        {
                            outData.MaxSecondsOrRevs = dData;
                        }
                        if (int.TryParse(reader["NUMBER_OF_SAMPLES"].ToString(), out iData))
                        {
                            outData.NumberOfSamples = (int)iData;
                        }
                        outData.IsComplex = reader["COMPLEX_YN"].ToString().Equals("Y");

                        outData.IsDemod = reader["DEMOD"].ToString().Equals("T");
                        outData.DMin_Hz = null;
                        if (int.TryParse(reader["DMIN_HZ"].ToString(), out iData))
                        {
                            outData.DMin_Hz = (int)iData;
                        }
                        outData.DMax_Hz = null;
                        if (int.TryParse(reader["DMAX_HZ"].ToString(), out iData))
                        {
                            outData.DMax_Hz = (int)iData;
                        }

                        double[] dout;
                        // Same version rules as for spectra, except that the RMS is computed as a
                        // waveform: the mean is removed and no window multiplier is applied.
                        switch (this.DBVersion)
                        {
                            case 208:
                            case 212:
                                outData.RMS = this.CaculateRMPOverall((byte[])reader["WAVEFORM_DATA"], 
                                    this.GetWindowType(int.Parse(reader["WIN_DB_SITE"].ToString()), 
                                    int.Parse(reader["WIN_DB_ID"].ToString()), int.Parse(reader["WIN_TYPE_CODE"].ToString())), 
                                    reader["COMPLEX_YN"].ToString().Equals("Y"), true, out dout);
                                if (loadCurveData)
                                {
                                    outData.CurveData = dout;
                                }

                                break;
                            case 223:
                            case 224:
                            case 234:
                            case 241:
                            case 248:
                                if (double.TryParse(reader["RMS_OVERALL"].ToString(), out dData))
                                {
                                    outData.RMS = dData;
                                    if (loadCurveData)
                                    {
                                        outData.RMS = this.CaculateRMPOverall((byte[])reader["WAVEFORM_DATA"],
                                        this.GetWindowType(int.Parse(reader["WIN_DB_SITE"].ToString()), int.Parse(reader["WIN_DB_ID"].ToString()), int.Parse(reader["WIN_TYPE_CODE"].ToString())),
                                        reader["COMPLEX_YN"].ToString().Equals("Y"), true,out dout);
                                        outData.CurveData = dout;
                                    }
                                }
                                else
                                {
                                    // A missing stored value is computed, the curve is kept when
                                    // requested, and the value is written back to SP_TIME_DATA
                                    // with any update failure ignored.
                                    outData.RMS = this.CaculateRMPOverall((byte[])reader["WAVEFORM_DATA"],
                                       this.GetWindowType(int.Parse(reader["WIN_DB_SITE"].ToString()), int.Parse(reader["WIN_DB_ID"].ToString()), int.Parse(reader["WIN_TYPE_CODE"].ToString())),
                                       reader["COMPLEX_YN"].ToString().Equals("Y"), true,out dout);
                                    if (loadCurveData)
                                    {
                                        outData.CurveData = dout;
                                    }
                                    try
                                    {
                                        strSql = @"update SP_TIME_DATA set RMS_OVERALL =@rms
                                                    where MEAS_LOC_SITE=@mlsite and MEAS_LOC_ID=@mlid and GMT_EVENT=@gmt and ORDERING_SEQ=@seq";
                                        this.ExecuteCommand(strSql, new FbParameter[] {
                                            new FbParameter("rms", outData.RMS),
                                            new FbParameter("mlsite", measLocSite),
                                            new FbParameter("mlid", measLocId),
                                            new FbParameter("gmt", reader["GMT_EVENT"]),
                                            new FbParameter("seq", reader["ORDERING_SEQ"]) });
                                    }catch(Exception ex)
                                    {
                                    }

                                }
                                break;
                            default:
                                outData.RMS = 0;

                                break;
                        }

                        result.Add(outData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception discards the rows read so far and returns null.
                result = null;
                _logger.Error("Get Wave Recordings failed. Error:" + ex.Message);
            }
            return result;

        }
        #endregion

        /// <summary>
        /// Removes a machine and everything under it: first each measurement location through
        /// DeleteMeasLocation, then the machine's rows in the point-level and machine-level tables,
        /// with MACHINE itself last. No transaction is opened here, so when a statement throws, the
        /// deletes that ran before it are not undone by this method.
        /// </summary>
        public bool DeleteMachine(int siteId, int folderId, int machineId)
        {
            try
            {
                //delete measlocation and child record
                System.Data.DataTable measlocs = this.QueryData(String.Format("select Meas_loc_site,Meas_loc_id from Meas_Location where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                if (measlocs != null && measlocs.Rows.Count > 0)
                {
                    foreach (DataRow measloc in measlocs.Rows)
                    {
                        // Going through DeleteMeasLocation removes recordings, alarms and schedule
                        // entries and resets their caches; its boolean result is not checked here.
                        this.DeleteMeasLocation(int.Parse(measloc[0].ToString()), int.Parse(measloc[1].ToString()));
                    }
                }
                // Child tables are cleared before POINT and MACHINE so that rows referring to them
                // are gone when the parents are deleted.
                this.ExecuteCommand(String.Format("delete from BALANCE where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from FAULT_FREQ where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from GEAR_ON_POINT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from POINT_REM where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from DIAG_DEFECT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from DIAG_RECOMMENDATION where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from DIAG where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from DIAG_UNIT_CHECKED where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from DIAG_UNIT_SCHEDULE_ENTRY where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from DIAG_UNIT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from REB_ON_POINT_REM where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from REB_ON_POINT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from Point_Checked where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from Point where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from MACHINE_CHECKED where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from MACHINE_IN_FAMILY where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from MACHINE_REM where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                this.ExecuteCommand(String.Format("delete from MACHINE where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2}", siteId, folderId, machineId));
                // Only the point cache is reset here; machines are not cached, and the
                // location-related caches were already reset by DeleteMeasLocation.
                this._allPoints = null;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes one point: its measurement locations through DeleteMeasLocation, then its rows
        /// in the point-level tables, with POINT last. Unlike DeleteMachine it leaves BALANCE and
        /// the machine tables alone.
        /// </summary>
        public bool DeletePoint(int siteId, int folderId, int machineId, int pointId)
        {
            try
            {
                //删除本点的MeasLacation,下面的数据自动删除
                System.Data.DataTable measlocs = this.QueryData(String.Format("select Meas_loc_site,Meas_loc_id from Meas_Location where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                if (measlocs != null && measlocs.Rows.Count > 0)
                {
                    foreach (DataRow measloc in measlocs.Rows)
                    {
                        this.DeleteMeasLocation(int.Parse(measloc[0].ToString()), int.Parse(measloc[1].ToString()));
                    }
                }

                this.ExecuteCommand(String.Format("delete from FAULT_FREQ where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from GEAR_ON_POINT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from POINT_REM where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from DIAG_DEFECT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from DIAG_RECOMMENDATION where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from DIAG where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from DIAG_UNIT_CHECKED where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from DIAG_UNIT_SCHEDULE_ENTRY where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from DIAG_UNIT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from REB_ON_POINT_REM where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from REB_ON_POINT where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                this.ExecuteCommand(String.Format("delete from Point_Checked where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                // The point row goes last, after every table keyed on the same site, folder,
                // machine and point number.
                this.ExecuteCommand(String.Format("delete from Point where VBProfile_Site={0} and VBProfile_ID={1} and Machine_Number={2} and Point_Number={3}", siteId, folderId, machineId, pointId));
                
                this._allPoints = null;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// delete a measlocation base on theh supplied siteID and folder.
        /// Very important  do not delete the meas location anywhere except this function
        /// </summary>
        /// <param name="measLocationSite"></param>
        /// <param name="measLocationId"></param>
        /// <returns></returns>
        public bool DeleteMeasLocation(int measLocationSite, int measLocationId)
        {
            // Removes one measurement location with all its alarms, recordings, schedule entries
            // and related rows, children before parents, and resets the affected caches. Any
            // failing statement ends the method with false; rows deleted before it stay deleted.
            try
            {
                //if it has alarmbands and alarmenv or alarm numeric 
                this.ExecuteCommand(String.Format("delete from ALARM_BAND_OUTLIER where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from mloc_spa_alrm_rg where AB_ID in (select AB_ID from alarm_band where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1})", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from ALARM_BAND_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from ALARM_BAND where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                // Cleared as soon as the bands are gone so a later read reloads them.
                this._allAlarmBands = null;

                this.ExecuteCommand(String.Format("delete from MLOC_ALARM_ENV_OUTLIER where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from MLOC_ALARM_ENV_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from MLOC_ALARM_ENV where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this._allAlarmEnvelops = null;

                this.ExecuteCommand(String.Format("delete from NUM_DATA_ALARM where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this._allAlarmEnvelops = null;


                //rems
                this.ExecuteCommand(String.Format("delete from MEAS_LOCATION_REM where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                //checked
                this.ExecuteCommand(String.Format("delete from MEAS_LOCATION_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                //balance
                this.ExecuteCommand(String.Format("delete from BALANCE_PHASE_READING where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                //recordings 
                this.ExecuteCommand(String.Format("delete from MEAS_EVENT_REM where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                // Event detail tables are emptied before MEAS_EVENT, the row they all share the
                // event key with.
                this.ExecuteCommand(String.Format("delete from MEAS_EVENT_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from SP_FFT_DATA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from SP_TIME_DATA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from SP_NOTE where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from MEAS_EVENT where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));

                this.ExecuteCommand(String.Format("delete from COLLECTION_CRITERIA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));

                this.ExecuteCommand(String.Format("delete from DIAG_UNIT_SCHEDULE_ENTRY where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                //schedule entries

                this.ExecuteCommand(String.Format("delete from NUM_DATA_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from NUM_DATA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from NUM_DATA_ALARM where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));

                // The s1_variable tables are cleared only for schema versions other than 208, 223,
                // 224 and 234, and both subqueries go through SCHEDULE_ENTRY, so they must run
                // before the schedule entries are deleted.
                switch (this.DBVersion )
                {
                    case 208:
                    case 223:
                    case 224:
                    case 234:
                        break;
                    default:
                       this.ExecuteCommand(String.Format("delete from s1_variable_data where SID in ( select SID from s1_variable where SE_SID in (select SID from schedule_entry where meas_loc_site={0} and meas_loc_Id={1}) )", measLocationSite, measLocationId));
                       this.ExecuteCommand(String.Format("delete from s1_variable where SE_SID in (select SID from schedule_entry where meas_loc_site={0} and meas_loc_Id={1})", measLocationSite, measLocationId));
                       break;
                }
                // Schedule entries are removed near the end because the s1_variable subqueries
                // above look them up.
                this.ExecuteCommand(String.Format("delete from SCHEDULE_ENTRY_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                this.ExecuteCommand(String.Format("delete from SCHEDULE_ENTRY where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));
                //meas loc
                this.ExecuteCommand(String.Format("delete from MEAS_LOCATION where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1}", measLocationSite, measLocationId));



                // Both caches are reset so that deleted entries and the deleted location no longer
                // appear in lookups.
                this._allScheduleEntries = null;
                this._allMeasLocation = null;
                return true;

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes one schedule entry: first its alarm bands, envelopes and numeric alarms one at a
        /// time through their own delete methods, then its numeric data, recorded events,
        /// variables, collection criteria and the entry rows. Returns false on the first alarm
        /// deletion that fails or on any later exception.
        /// </summary>
        public bool DeleteScheduleEntry(int measLocationSite, int measLocationId, int scheduleEntryId)
        {
            //if it has alarmbands and alarmenv or alarm numeric 

            List < AlarmBand > alarmBands = this.GetAllAlarmBands();
            if (alarmBands != null && alarmBands.Count > 0)
            {
                // The loop runs backwards over the list fetched before it started; DeleteAlarmBand
                // resets the cache field, but this local reference keeps the old list, so the
                // indices stay valid.
                for (int i = alarmBands.Count - 1; i >= 0; i--)
                {
                    if (alarmBands[i].ScheduleEntryID == scheduleEntryId &&
                        alarmBands[i].MeasLocID == measLocationId &&
                        alarmBands[i].MeasLocSite == measLocationSite)
                    {
                        // DeleteAlarmBand looks the band up again in a freshly reloaded cache, so
                        // a band removed earlier in this loop does not affect the next one.
                        if (!this.DeleteAlarmBand(alarmBands[i].ID))
                        {
                            //如果删除失败
                            return false;
                        }
                    }
                }
            }

            List<AlarmEnvelop> alarmEnvelops = this.GetAllAlarmEnvelop();
            if (alarmEnvelops!=null && alarmEnvelops.Count >0)
            {
                for (int i = alarmEnvelops.Count - 1; i >= 0; i--)
                {
                    if (alarmEnvelops[i].ScheduleEntryID == scheduleEntryId &&
                        alarmEnvelops[i].MeasLocation.MeasLocID == measLocationId &&
                        alarmEnvelops[i].MeasLocation.MeasLocSite == measLocationSite)
                    {
                        if (!this.DeleteAlarmEnvelop(alarmEnvelops[i].MeasLocation.MeasLocSite,alarmEnvelops[i].MeasLocation.MeasLocID, alarmEnvelops[i].ID))
                        {
                            //如果删除失败
                            return false;
                        }
                    }
                }
            }
            // Numeric alarms are not cached, so this list is a fresh query and GetAllAlarmNumeric
            // needs no reset afterwards.
            List<AlarmNumeric> alarmNumerics = this.GetAllAlarmNumeric();
            if (alarmNumerics!=null && alarmNumerics.Count >0)
            {
                for (int i = alarmNumerics.Count - 1; i >= 0; i--)
                {
                    if (alarmNumerics[i].ScheduleEntryID == scheduleEntryId &&
                        alarmNumerics[i].MeasLocation.MeasLocID== measLocationId &&
                        alarmNumerics[i].MeasLocation.MeasLocSite == measLocationSite)
                    {
                        if (!this.DeleteAlarmNumeric( alarmNumerics[i].ID))
                        {
                            //如果删除失败
                            return false;
                        }
                    }
                }
            }
            try
            {
            this.ExecuteCommand(String.Format("delete from NUM_DATA_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and SE_ORDERING_SEQ={2}", measLocationSite, measLocationId,scheduleEntryId));
            this.ExecuteCommand(String.Format("delete from NUM_DATA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and SE_ORDERING_SEQ={2}", measLocationSite, measLocationId, scheduleEntryId));

                //delete data
                DataTable gmtEvents = this.QueryData(String.Format("select  GMT_EVENT from Meas_Event where Meas_Loc_Site={0} and Meas_Loc_Id={1} and SE_Ordering_SEQ={2}", measLocationSite,measLocationId,scheduleEntryId));
                if (gmtEvents!=null && gmtEvents.Rows.Count >0)
                {
                    foreach (DataRow reader in gmtEvents.Rows)
                    {
                        // Each event's GMT_EVENT is passed back as a parameter taken from the
                        // query row, so the match is exact; the detail tables are deleted before
                        // MEAS_EVENT.
                        this.ExecuteCommand(String.Format("delete from MEAS_EVENT_REM where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and GMT_EVENT=@gmt", measLocationSite, measLocationId), new FbParameter[] { new FbParameter("gmt", reader[0]) });
                        this.ExecuteCommand(String.Format("delete from SP_FFT_DATA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and GMT_EVENT=@gmt", measLocationSite, measLocationId), new FbParameter[] { new FbParameter("gmt", reader[0]) });
                        this.ExecuteCommand(String.Format("delete from SP_TIME_DATA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and GMT_EVENT=@gmt", measLocationSite, measLocationId), new FbParameter[] { new FbParameter("gmt", reader[0]) });
                        this.ExecuteCommand(String.Format("delete from SP_NOTE where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and GMT_EVENT=@gmt", measLocationSite, measLocationId), new FbParameter[] { new FbParameter("gmt", reader[0]) });
                        this.ExecuteCommand(String.Format("delete from MEAS_EVENT_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and GMT_EVENT=@gmt", measLocationSite, measLocationId), new FbParameter[] { new FbParameter("gmt", reader[0]) });
                        this.ExecuteCommand(String.Format("delete from MEAS_EVENT where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and GMT_EVENT=@gmt", measLocationSite, measLocationId), new FbParameter[] { new FbParameter("gmt", reader[0]) });
                    }
                }
                // Same version rule as in DeleteMeasLocation, narrowed to this entry by its
                // Ordering_SEQ; it must run before SCHEDULE_ENTRY is deleted because the
                // subqueries look the entry up.
                switch (this.DBVersion)
                {
                    case 208:
                    case 223:
                    case 224:
                    case 234:
                        break;
                    default:
                        this.ExecuteCommand(String.Format("delete from s1_variable_data where SID in ( select SID from s1_variable where SE_SID in (select SID from schedule_entry where meas_loc_site={0} and meas_loc_Id={1} and Ordering_SEQ={2}) )", measLocationSite, measLocationId, scheduleEntryId));
                        this.ExecuteCommand(String.Format("delete from s1_variable where SE_SID in (select SID from schedule_entry where meas_loc_site={0} and meas_loc_Id={1} and Ordering_SEQ={2})", measLocationSite, measLocationId, scheduleEntryId));
                        break;
                }


                //collection
                this.ExecuteCommand(String.Format("delete from COLLECTION_CRITERIA where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and  ORDERING_SEQ={2}", measLocationSite, measLocationId, scheduleEntryId));

                this.ExecuteCommand(String.Format("delete from DIAG_UNIT_SCHEDULE_ENTRY where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and ORDERING_SEQ={2}", measLocationSite, measLocationId, scheduleEntryId));
                //schedule entries
                this.ExecuteCommand(String.Format("delete from SCHEDULE_ENTRY_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and ORDERING_SEQ={2}", measLocationSite, measLocationId, scheduleEntryId));
                // The entry row itself is deleted last.
                this.ExecuteCommand(String.Format("delete from SCHEDULE_ENTRY where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and ORDERING_SEQ={2}", measLocationSite, measLocationId, scheduleEntryId));

                this._allScheduleEntries = null;
                return true;

            }
            catch (Exception X)
            {
                // NLog fills {0} with the message text.
                _logger.Error("DEL SE failed={0}",X.Message);
                return false;
            }
        }

        public bool DeleteAlarmBand(int bandAlarmId)
        {
            // The band must be in the cache, which holds only bands with a known measurement
            // location; otherwise the method returns false without deleting anything.
            AlarmBand ab = this.GetAlarmBand(bandAlarmId);
            if (ab == null)
            {
                return false;
            }
            try
            {
                // Checked results are matched on the band's own location and id, and the outlier
                // and range rows on AB_ID alone, all before the ALARM_BAND row.
                this.ExecuteCommand(String.Format("delete from ALARM_BAND_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and AB_ID={2}", ab.MeasLocSite, ab.MeasLocID,bandAlarmId));
                this.ExecuteCommand(String.Format("delete from ALARM_BAND_OUTLIER where AB_ID={0}", bandAlarmId));
                this.ExecuteCommand(String.Format("delete from MLOC_SPA_ALRM_RG where AB_ID={0}", bandAlarmId));
                this.ExecuteCommand(String.Format("delete from ALARM_BAND where AB_ID={0}", bandAlarmId));
                // Reset so that the next GetAllAlarmBands call reloads without the deleted band.
                this._allAlarmBands = null;
                return true;
            }catch(Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes one envelope by location key and ordering sequence, its checked and outlier rows
        /// first; no lookup is done, so deleting an unknown envelope still returns true.
        /// </summary>
        public bool DeleteAlarmEnvelop(int measLocationSite, int measLocationId, int envelopAlarmId)
        {
            try
            {
                this.ExecuteCommand(String.Format("delete from MLOC_ALARM_ENV_CHECKED where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and ORDERING_SEQ={2}", measLocationSite, measLocationId,envelopAlarmId));
                this.ExecuteCommand(String.Format("delete from MLOC_ALARM_ENV_OUTLIER where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and ORDERING_SEQ={2}", measLocationSite, measLocationId,envelopAlarmId));
                this.ExecuteCommand(String.Format("delete from MLOC_ALARM_ENV where MEAS_LOC_SITE={0} and MEAS_LOC_ID={1} and ORDERING_SEQ={2}", measLocationSite, measLocationId,envelopAlarmId));
                this._allAlarmEnvelops = null;
                return true;
            }catch(Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes one numeric alarm by NDA_ID; there is no cache to reset because
        /// GetAllAlarmNumeric always re-queries.
        /// </summary>
        public bool DeleteAlarmNumeric(int numericAlarmId)
        {
            try
            {
                this.ExecuteCommand(String.Format("delete from NUM_DATA_ALARM where NDA_ID={0}",numericAlarmId));
                return true;
            }catch(Exception ex)
            {
                return false;
            }
        }

        #region Constants


        /// <summary>
        /// Recomputed on every read and calls DBVersion, so each use costs a query. From Version238
        /// on, it also selects INOPERATIVE, which GetAllMeasLocations reads under its own version
        /// test.
        /// </summary>
        private string _SQLQUERYMEASLOCATION
        {
            get
            {
                if (this.DBVersion >= (int)AscDatabaseVersion.Version238)
                {
                    // Positions 0 to 7 are the explicit name and key columns, and ml.* follows
                    // from position 8; GetAllMeasLocations depends on this layout.
                    return @"select ml.vbprofile_site, s.site_name as SiteName
                    ,ml.vbprofile_id, f.name as FolderName
                    ,ml.machine_number, m.name as MachineName
                    ,ml.point_number, p.name as PointName
                    ,ml.*,mlc.al_severity_rank,mlc.INOPERATIVE
                from meas_location ml
                left join Site s
                    on ml.vbprofile_site = s.site_code
                left join vbprofile f
                    on ml.vbprofile_site = f.vbprofile_site
                    and ml.vbprofile_id = f.vbprofile_id
                left join Machine m
                    on ml.vbprofile_site=m.vbprofile_site
                    and ml.vbprofile_id = m.vbprofile_id
                    and ml.machine_number = m.machine_number
                left join Point p
                    on ml.vbprofile_site=p.vbprofile_site
                    and ml.vbprofile_id = p.vbprofile_id
                    and ml.machine_number = p.machine_number
                    and ml.point_number = p.point_number
                left join meas_location_checked mlc
                    on ml.meas_loc_site = mlc.meas_loc_site
                    and ml.meas_loc_id = mlc.meas_loc_id
                order by ml.vbprofile_site,ml.vbprofile_id,ml.machine_number,ml.point_number,ml.meas_loc_site,ml.meas_loc_id ";
                }
                else
                {
                    return @"select ml.vbprofile_site, s.site_name as SiteName
                    ,ml.vbprofile_id, f.name as FolderName
                    ,ml.machine_number, m.name as MachineName
                    ,ml.point_number, p.name as PointName
                    ,ml.*,mlc.al_severity_rank
                from meas_location ml
                left join Site s
                    on ml.vbprofile_site = s.site_code
                left join vbprofile f
                    on ml.vbprofile_site = f.vbprofile_site
                    and ml.vbprofile_id = f.vbprofile_id
                left join Machine m
                    on ml.vbprofile_site=m.vbprofile_site
                    and ml.vbprofile_id = m.vbprofile_id
                    and ml.machine_number = m.machine_number
                left join Point p
                    on ml.vbprofile_site=p.vbprofile_site
                    and ml.vbprofile_id = p.vbprofile_id
                    and ml.machine_number = p.machine_number
                    and ml.point_number = p.point_number
                left join meas_location_checked mlc
                    on ml.meas_loc_site = mlc.meas_loc_site
                    and ml.meas_loc_id = mlc.meas_loc_id
                order by ml.vbprofile_site,ml.vbprofile_id,ml.machine_number,ml.point_number,ml.meas_loc_site,ml.meas_loc_id ";
                }
            }
        }

        /// <summary>
        /// Recomputed on every read like _SQLQUERYMEASLOCATION; the newer text adds INOPERATIVE
        /// from the checked table.
        /// </summary>
        private string _SQLQUERYSCHEDULEENTRY
        {
            get
            {
                if (this.DBVersion >= (int)AscDatabaseVersion.Version238)
                {
                    return @"
                select se.*,sec.al_severity_rank,sec.INOPERATIVE
                from Schedule_Entry se
                left join schedule_entry_checked sec
                    on se.meas_loc_site = sec.meas_loc_site
                    and se.meas_loc_id = sec.meas_loc_id
                    and se.ordering_seq = sec.ordering_seq
                order by Meas_Loc_Site, Meas_Loc_ID, Ordering_SEQ ";
                }
                else
                {
                    return @"
                select se.*,sec.al_severity_rank 
                from Schedule_Entry se
                left join schedule_entry_checked sec
                    on se.meas_loc_site = sec.meas_loc_site
                    and se.meas_loc_id = sec.meas_loc_id
                    and se.ordering_seq = sec.ordering_seq
                order by Meas_Loc_Site, Meas_Loc_ID, Ordering_SEQ ";
                }
            }
        }

        #endregion

        #region  Private Methods
        /// <summary>
        /// get a meas location by siteID  and measID.if found, it return the measLocatoin or null return
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private MeasLocation getMeasLocation(int siteID, int id)
        {
            // Searches the meas-location cache, loading it on first use, and returns the first
            // match or null.
            return this.GetAllMeasLocations().Where(v =>v.MeasLocSite == siteID && v.MeasLocID == id).ToArray().FirstOrDefault();           
        }

        /// <summary>
        /// 根据url中的DBSITE ID TYPECODE 获取EngUnit实例
        /// </summary>
        /// <param name="site"></param>
        /// <param name="id"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private EngUnitType GetEngUnit(int site, int id, int code)
        {
            // Fills the unit cache if needed and returns the first match; a key with no match
            // makes indexing the empty array throw IndexOutOfRangeException, which callers rely on
            // their own catch to handle.
            this.GetAllEngUnit();
            return _allEngUnits.Where(v => v.DBSite == site && v.DBID == id && v.TypeCode == code).ToArray()[0];
        }

        private RefUnitType GetRefUnit(int code)
        {
            this.GetAllRefUnit();
            // Matches on type code only; an unknown code throws IndexOutOfRangeException.
            return this._allRefUnits.Where(v => v.TypeCode == code).ToArray()[0];
        }

        private WindowType GetWindowType(int dBSite,int dBID, int typeCode)
        {
            // Loads all window types once; a failed query leaves a null table, and reading its
            // rows then throws.
            if (this._allWindowType == null)
            {
                this._allWindowType = new List<WindowType>();
                DataTable result = this.QueryData("select WIN_DB_SITE,WIN_DB_ID,WIN_TYPE_CODE,NAME,PF_MULTIPLIER from WINDOW_TYPE order by WIN_TYPE_CODE asc");
                WindowType u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new WindowType();
                    u.DBSite = int.Parse(reader[0].ToString());
                    u.DBID = int.Parse(reader[1].ToString());
                    u.TypeCode = int.Parse(reader[2].ToString());
                    u.Name = reader[3].ToString();                    
                    // An empty multiplier is stored as 1; any other text must be a number or
                    // double.Parse throws.
                    u.PFMultiplier = reader[4].ToString().Equals("")?1:double.Parse(reader[4].ToString());
                    this._allWindowType.Add(u);
                }
            }
            // Returns the first window type with the given three-part key; no match throws
            // IndexOutOfRangeException.
            return this._allWindowType.Where(v => v.DBSite == dBSite && v.DBID == dBID && v.TypeCode == typeCode).ToArray()[0];
        }

        private AVEWeightType GetAVEWeightType(int dBSite,int dBID, int typeCode)
        {
            // Loads averaging weight types once and then looks them up by three-part key in the
            // same way.
            if (this._allAVEWeightType == null)
            {
                this._allAVEWeightType = new List<AVEWeightType>();
                DataTable result = this.QueryData("select AVE_WT_DB_SITE,AVE_WT_DB_ID,AVE_WT_TYPE_CODE,NAME from AVE_WEIGHT_TYPE order by AVE_WT_TYPE_CODE asc");
                AVEWeightType u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new AVEWeightType();
                    u.DBSite = int.Parse(reader[0].ToString());
                    u.DBID = int.Parse(reader[1].ToString());
                    u.TypeCode = int.Parse(reader[2].ToString());
                    u.Name = reader[3].ToString();
                    this._allAVEWeightType.Add(u);
                }
            }
            return this._allAVEWeightType.Where(v => v.DBSite == dBSite && v.DBID == dBID && v.TypeCode == typeCode).ToArray()[0];
        }

        private PostScalingType GetPostScalingType(int dBSite,int dBID, int typeCode)
        {
            // Loads post-scaling types once; callers check that all three keys are numeric before
            // calling, and an unknown key still throws.
            if (this._allPostScalingType == null)
            {
                this._allPostScalingType = new List<PostScalingType>();
                DataTable result = this.QueryData("select PST_SC_DB_SITE,PST_SC_DB_ID,PST_SC_TYPE_CODE,NAME from POST_SCALING_TYPE order by PST_SC_TYPE_CODE asc");
                PostScalingType u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new PostScalingType();
                    u.DBSite = int.Parse(reader[0].ToString());
                    u.DBID = int.Parse(reader[1].ToString());
                    u.TypeCode = int.Parse(reader[2].ToString());
                    u.Name = reader[3].ToString();
                    this._allPostScalingType.Add(u);
                }
            }
            return this._allPostScalingType.Where(v => v.DBSite == dBSite && v.DBID == dBID && v.TypeCode == typeCode).ToArray()[0];
        }

        private ParamSet GetParamSet(int dBSite, int dBID, int typeCode)
        {
            // Loads every parameter set once; while doing so it may load the window,
            // averaging-weight and reference-unit caches for the sets that refer to them.
            if (this._allParamSet == null)
            {
                DataTable result = this.QueryData("select * from PARAMSET order by PS_DB_SITE,PS_DB_ID,PS_TYPE_CODE asc");
                
                int iData=0;
                int iwindowDBsite = 0;
                int iwindowDBID = 0;
                int iwindowTypeCode = 0;
                this._allParamSet = new List<ParamSet>();
                ParamSet u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new ParamSet();
                    u.PSDBSite = int.Parse(reader["PS_DB_SITE"].ToString());
                    u.PSDBID = int.Parse(reader["PS_DB_ID"].ToString());
                    u.PSTypeCode = int.Parse(reader["PS_TYPE_CODE"].ToString());

                    if (int.TryParse(reader["PARAM_TYPE"].ToString(), out iData))
                    {
                        u.PARAM_TYPE = (PSParamType)iData;
                    }
                    else
                    {
                        u.PARAM_TYPE = PSParamType.None;
                    }
                    // DisplayMode holds the bit flags that decide which spectrum and waveform
                    // kinds are read for a Normal entry; an empty value becomes 0, meaning none.
                    if (int.TryParse(reader["DISPLAY_MODE"].ToString(), out iData))
                    {
                        u.DisplayMode = iData;
                    }
                    else
                    {
                        u.DisplayMode = 0;
                    }

                    // The window type is resolved only when all three window keys are numeric; the
                    // same three int variables are reused for the averaging keys below.
                    if (int.TryParse(reader["WIN_DB_SITE"].ToString(), out iwindowDBsite) && 
                        int.TryParse(reader["WIN_DB_ID"].ToString(), out iwindowDBID) && 
                        int.TryParse(reader["WIN_TYPE_CODE"].ToString(),out iwindowTypeCode))
                    {
                        u.WindowType = this.GetWindowType(iwindowDBsite, iwindowDBID, iwindowTypeCode);
                    }
                    // Empty numeric columns become 0; non-empty text must parse or the whole load
                    // throws.
                    u.AVE_OVERLAP_PCT = reader["AVE_OVERLAP_PCT"].ToString().Equals("")?0:double.Parse(reader["AVE_OVERLAP_PCT"].ToString());
                    if (int.TryParse(reader["AVE_WT_DB_SITE"].ToString(), out iwindowDBsite) && int.TryParse(reader["AVE_WT_DB_ID"].ToString(), out iwindowDBID) && int.TryParse(reader["AVE_WT_TYPE_CODE"].ToString(),out iwindowTypeCode))
                    {
                        u.AVEWeightType = this.GetAVEWeightType(iwindowDBsite, iwindowDBID, iwindowTypeCode);
                    }
                    // FREQ_OR_ORDER is true unless the value is exactly "O", so an empty value
                    // counts as frequency.
                    u.FREQ_OR_ORDER = reader["FREQ_OR_ORDER"].ToString().Equals("O") ? false : true;
                    u.MIN_IN_HZ_OR_ORD =   reader["MIN_IN_HZ_OR_ORD"].ToString().Equals("") ?0: double.Parse(reader["MIN_IN_HZ_OR_ORD"].ToString());
                    u.MAX_IN_HZ_OR_ORD =   reader["MAX_IN_HZ_OR_ORD"].ToString().Equals("") ? 0 : double.Parse(reader["MAX_IN_HZ_OR_ORD"].ToString());
                    u.DURATION_MS = reader["DURATION_MS"].ToString().Equals("") ? 0 : double.Parse(reader["DURATION_MS"].ToString());
                    if (int.TryParse(reader["RU_TYPE_CODE"].ToString(), out iData))
                    {
                        u.RU_TYPE_CODE = this.GetRefUnit(iData);
                    }
                    u.FFT_SIZE = reader["FFT_SIZE"].ToString().Equals("") ? 0 : int.Parse(reader["FFT_SIZE"].ToString());
                    u.NUMBER_OF_SAMPLES =  reader["NUMBER_OF_SAMPLES"].ToString().Equals("")?0: int.Parse(reader["NUMBER_OF_SAMPLES"].ToString());
                    u.STORED_DOMAIN = reader["STORED_DOMAIN"].ToString().Equals("T")?true:false;
                    u.VIEWED_DOMAIN = reader["VIEWED_DOMAIN"].ToString().Equals("T") ? true : false;
                    // COMPLEX is true unless the value is exactly "N", so an empty value counts as
                    // complex, while the "T" and "Y" flags on the lines around it are false when
                    // empty.
                    u.COMPLEX = reader["COMPLEX"].ToString().Equals("N") ? false : true;
                    u.NUM_OF_AVERAGES = reader["NUM_OF_AVERAGES"].ToString().Equals("") ? 0 : int.Parse(reader["NUM_OF_AVERAGES"].ToString());
                    u.Name = reader["DESCRIPTION"].ToString();
                    u.DEMOD = reader["DEMOD"].ToString().Equals("T") ? true : false;
                    u.DMIN_HZ = reader["DMIN_HZ"].ToString().Equals("") ? 0 : int.Parse(reader["DMIN_HZ"].ToString());
                    u.DMAX_HZ = reader["DMAX_HZ"].ToString().Equals("") ? 0 : int.Parse(reader["DMAX_HZ"].ToString());
                    u.RECORD_PHASE_DATA = reader["RECORD_PHASE_DATA"].ToString().Equals("Y") ? true : false;
                    u.NUMBER_OF_ORDERS = reader["NUMBER_OF_ORDERS"].ToString().Equals("") ? 0 : double.Parse(reader["NUMBER_OF_ORDERS"].ToString());
                    u.ORDER_TRACKED = reader["ORDER_TRACKED"].ToString().Equals("T") ? true : false;

                    // An empty master/slave type becomes 0; the later check assigns the same
                    // parsed value again when one is present.
                    u.MASTER_SLAVE_TYPE = reader["MASTER_SLAVE_TYPE"].ToString().Equals("")? 0 : int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                    u.MASTER_ID = reader["MASTER_ID"].ToString();
                    u.DATA_TYPE = reader["DATA_TYPE"].ToString().Equals("") ? 0 : int.Parse(reader["DATA_TYPE"].ToString());
                    if (!String.IsNullOrEmpty(reader["MASTER_SLAVE_TYPE"].ToString()))
                    {
                        u.MASTER_SLAVE_TYPE = int.Parse(reader["MASTER_SLAVE_TYPE"].ToString());
                    }
                    
                    // A parameter set without a description is named "UNKnow".
                    if (u.Name == null || u.Name.Length <= 0)
                    {
                        u.Name = "UNKnow";
                    }
                    this._allParamSet.Add(u);
                }

               
            }
            // Returns the first parameter set with the given three-part key; an unknown key throws
            // IndexOutOfRangeException, which fails the schedule-entry load.
            return this._allParamSet.Where(v => v.PSDBSite == dBSite && v.PSDBID == dBID && v.PSTypeCode == typeCode).ToArray()[0];
        }
        private SensorType GetSensor(int dBSite, int dBID, int typeCode)
        {
            // Loads sensors once; lookups match site, database id and sensor id, and no match
            // throws.
            if (this._allSensor == null)
            {
                this._allSensor = new List<SensorType>();
                DataTable result = this.QueryData("select Sensor_Site,Sensor_DB,Sensor_ID,Name from SENSOR order by Sensor_Site,Sensor_DB,Sensor_ID asc");
                SensorType u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new SensorType();
                    u.SiteID = int.Parse(reader[0].ToString());
                    u.DBID = int.Parse(reader[1].ToString());
                    u.ID = int.Parse(reader[2].ToString());
                    u.Name = reader[3].ToString();
                    this._allSensor.Add(u);
                }
            }
            return this._allSensor.Where(v => v.SiteID == dBSite && v.DBID == dBID && v.ID == typeCode).ToArray()[0];
        }

        private VBOnline GetVBOnline(string SerialNumber)
        {
            // Loads all online units once, ordered by serial number; channels and tachs resolve
            // their unit through this cache.
            if (this._allVBOnline == null)
            {
                this._allVBOnline = new List<VBOnline>();
                DataTable result = this.QueryData("select VB_Serial_Number,VB_Type,Address,Proflash_Version,Description from VB order by VB_Serial_Number asc");
                VBOnline u;
                string[] addrInfo;
                foreach (DataRow reader in result.Rows)
                {
                    u = new VBOnline();
                    u.SerialNumber =reader[0].ToString();
                    // An empty type column gives Unknow; any other value is cast to VBOnlineType
                    // as a number.
                    if (string.IsNullOrEmpty(reader[1].ToString()))
                    {
                        u.Type = VBOnlineType.Unknow;
                    }
                    else
                    {
                        u.Type = (VBOnlineType)int.Parse(reader[1].ToString());
                    }
                    u.Address =reader[2].ToString();
                    switch(u.Type)
                    {
                        case VBOnlineType.VBOnline:
                            //":3751" 以此为结尾
                            if (u.Address != null)
                            {
                                // For the VBOnline type, only the text before the first colon is
                                // kept, so an address of the form name:port becomes name; other
                                // types keep the full address.
                                addrInfo = u.Address.Split(':');
                                if (addrInfo != null && addrInfo.Length > 0)
                                {
                                    u.Address = addrInfo[0];
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    u.ProflashVersion =reader[3].ToString();
                    u.Name = reader[4].ToString();
                    
                    this._allVBOnline.Add(u);
                }
            }
            // Returns the first unit with exactly this serial number; no match throws
            // IndexOutOfRangeException.
            return this._allVBOnline.Where(v => v.SerialNumber == SerialNumber).ToArray()[0];
        }
        private VBOnlineChannel GetVBOnlineChannel(int SerialNumber)
        {
            // Loads all online channels once, resolving each one's unit and, when present, its
            // sensor.
            if (this._allVBOnlineChannel == null)
            {
                this._allVBOnlineChannel = new List<VBOnlineChannel>();
                DataTable result = this.QueryData("select Online_Channel_ID,VB_Serial_Number,Channel_Number,Sensor_Site,Sensor_DB,Sensor_ID from ONLINE_CHANNEL order by Online_Channel_ID asc");
                VBOnlineChannel u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new VBOnlineChannel();
                    u.Id = int.Parse(reader[0].ToString());
                    u.VBOnline = this.GetVBOnline(reader[1].ToString());
                    u.ChannelNumber = int.Parse(reader[2].ToString());
                    // A sensor is looked up only when all three sensor columns are non-empty;
                    // otherwise SensorType stays unset.
                    if (reader[3].ToString()!="" && reader[4].ToString() != "" && reader[5].ToString() != "")
                    {
                        u.SensorType = this.GetSensor(int.Parse(reader[3].ToString()), int.Parse(reader[4].ToString()), int.Parse(reader[5].ToString()));
                    }
                    this._allVBOnlineChannel.Add(u);
                }
            }
            // Matches the argument against the channel's Id.
            return this._allVBOnlineChannel.Where(v => v.Id == SerialNumber).ToArray()[0];
        }

        private TRAxisType GetTRAxisType(int dBSite, int dBID, int typeCode)
        {
            // Loads axis direction types once; GetAllMeasLocations needs one for every location,
            // and an unknown key throws.
            if (this._allTRAxisType == null)
            {
                this._allTRAxisType = new List<TRAxisType>();
                DataTable result = this.QueryData("select TA_DB_SITE,TA_DB_ID,TA_TYPE_CODE,NAME from TR_AXIS_DIR_TYPE order by TA_DB_SITE,TA_DB_ID,TA_TYPE_CODE asc");
                TRAxisType u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new TRAxisType();
                    u.DBSite = int.Parse(reader[0].ToString());
                    u.DBID = int.Parse(reader[1].ToString());
                    u.TypeCode = int.Parse(reader[2].ToString());
                    u.Name = reader[3].ToString();
                    this._allTRAxisType.Add(u);
                }
            }
            return this._allTRAxisType.Where(v => v.DBSite == dBSite && v.DBID == dBID && v.TypeCode == typeCode).ToArray()[0];
        }
        private VBOnlineTach GetVBOnlineTach(int SerialNumber)
        {
            // Loads all online tachs once, resolving the unit each one belongs to.
            if (this._allVBOnlineTach == null)
            {
                this._allVBOnlineTach = new List<VBOnlineTach>();
                DataTable result = this.QueryData("select Online_TACH_ID,VB_Serial_Number,Tach_Number,Description from ONLINE_TACH order by Online_TACH_ID asc");
                VBOnlineTach u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new VBOnlineTach();
                    u.ID = int.Parse(reader[0].ToString());
                    u.VBOnline = this.GetVBOnline(reader[1].ToString());
                    u.TachNumber = int.Parse(reader[2].ToString());
                    u.Name = reader[2].ToString();
                    this._allVBOnlineTach.Add(u);
                }
            }
            // Matches the argument against the tach's ID; no match throws
            // IndexOutOfRangeException.
            return this._allVBOnlineTach.Where(v => v.ID == SerialNumber).ToArray()[0];
        }
        private CollectionSchedule GetCollectionSchedule(int CSID)
        {
            // Intervals are loaded before schedules because each schedule collects its intervals
            // from this list by CS_ID.
            if (this._allCollectionInterval == null)
            {
                this._allCollectionInterval = new List<CollectionInterval>();
                DataTable result = this.QueryData(@"select CI_ID,CS_ID,
                        ALARM_STATE_UNKNOWN,
                        ALARM_STATE_OK,
                        ALARM_STATE_WARNING,
                        ALARM_STATE_DANGER,
                        ALARM_STATE_ALERT,
                        CRON 
                    from COLLECTION_INTERVAL 
                    order by CI_ID asc");
                CollectionInterval u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new CollectionInterval();
                    u.ID = int.Parse(reader[0].ToString());
                    u.CSID = int.Parse(reader[1].ToString());
                    // Each alarm-state column is a trigger flag that is true only for "T"; Cron
                    // keeps the raw schedule text.
                    u.AlarmState_Unkown_Triggered = reader[2].ToString().Equals("T");
                    u.AlarmState_OK_Triggered = reader[3].ToString().Equals("T");
                    u.AlarmState_Warning_Triggered = reader[4].ToString().Equals("T");
                    u.AlarmState_Danger_Triggered = reader[5].ToString().Equals("T");
                    u.AlarmState_Alert_Triggered = reader[6].ToString().Equals("T");
                    u.Cron = reader[7].ToString();
                    this._allCollectionInterval.Add(u);

                }
            }
            if (this._allCollectionSchedule == null)
            {
                this._allCollectionSchedule = new List<CollectionSchedule>();
                DataTable result = this.QueryData("select CS_ID,Description from COLLECTION_SCHEDULE order by CS_ID asc");
                CollectionSchedule u;
                foreach (DataRow reader in result.Rows)
                {
                    u = new CollectionSchedule();
                    u.ID = int.Parse(reader[0].ToString());
                    u.Description = reader[1].ToString();

                    // Attaches every interval whose CSID equals the schedule's id, for example all
                    // intervals with CSID 3 go to schedule 3; a schedule with none gets an empty
                    // list.
                    var q = from v in this._allCollectionInterval
                            where v.CSID == u.ID
                            select v;
                    if (q != null)
                    {
                        u.CollectionIntervals = q.ToList();
                    }

                    this._allCollectionSchedule.Add(u);
                }
            }
            // Returns the first schedule with the given id; an id with no COLLECTION_SCHEDULE row
            // throws IndexOutOfRangeException.
            return this._allCollectionSchedule.Where(v=>v.ID==CSID).ToArray()[0];
        }
        private AlarmType GetAlarmType(int dbSite, int dbID, int typeCode)
        {
            // Loads alarm types once; the running index reads the five selected columns in order.
            if (this._allAlarmType == null)
            {
                this._allAlarmType = new List<AlarmType>();
                DataTable result = this.QueryData("select AL_DB_SITE,AL_DB_ID,AL_TYPE_CODE,NAME,AL_SEVERITY_RANK from ALARM_TYPE order by AL_DB_SITE,AL_DB_ID,AL_TYPE_CODE asc");
                int index =0;
                int iData = 0;
                AlarmType u;
                foreach (DataRow reader in result.Rows)
                {
                    index = 0;
                    u = new AlarmType();
                    u.DBSite = int.Parse(reader[index++].ToString());
                    u.DBID = int.Parse(reader[index++].ToString());
                    u.TypeCode = int.Parse(reader[index++].ToString());
                    u.Name = reader[index++].ToString();
                    // An empty severity rank leaves SeverityRank at its default.
                    if (int.TryParse(reader[index++].ToString(),out iData))
                    {
                        u.SeverityRank = iData;
                    }
                    
                    this._allAlarmType.Add(u);
                }
            }
            // Matches all three key parts; no match throws IndexOutOfRangeException.
            return this._allAlarmType.Where(v => v.TypeCode == typeCode && v.DBID == dbID && v.DBSite == dbSite).ToArray()[0];

        }
        /// <summary>
        /// get the tach number assigned to the meas location, 0 if none
        /// </summary>
        /// <param name="measLocSite"></param>
        /// <param name="measLocID"></param>
        /// <returns></returns>
        private int GetTachNumber(int measLocSite, int measLocID)
        {
            int tachNumber = 0;
            // The left join returns the location row even without a tach, with an empty
            // TACH_NUMBER; the location key values are inserted into the SQL text.
            string strSql = "select ml.ONLINE_TACH_ID,tach.TACH_NUMBER  from MEAS_LOCATION ml left join ONLINE_TACH tach on ml.ONLINE_TACH_ID = tach.ONLINE_TACH_ID where ml.MEAS_LOC_SITE=" + measLocSite + " and ml.MEAS_LOC_ID = " + measLocID;
            DataTable result = this.QueryData(strSql);
            if (result.Rows.Count > 0)
            {
                // An empty or missing tach number leaves 0, which the schedule-entry names show as
                // no tach assigned; a location with no row at all also gives 0.
                int.TryParse(result.Rows[0][1].ToString(), out tachNumber);
            }
            return tachNumber;
        }
        /// <summary>
        /// Spectrum Curve
        /// </summary>
        /// <param name="spectrumOrWaveData"></param>
        /// <returns></returns>
        protected double CaculateRMPOverall(byte[] spectrumOrWaveData, WindowType windowType,bool complex,bool waveForm, out double[] curveData)
        {
            int start = 0,index=0;
            // The blob is read as 4-byte single-precision floats; trailing bytes that don't fill a
            // whole float are ignored, so a 10-byte blob gives 2 values.
            int lines = spectrumOrWaveData.Length / 4;
            
            // Complex data stores all real parts first and all imaginary parts after them; each
            // point's magnitude is computed from the pair at the same offset in both halves.
            if(complex)
            {
                lines /= 2;
                curveData = new double[lines];
                double oData, oData2;
                // index2 starts at the byte where the imaginary half begins. For a 16-byte blob: 4
                // floats, 2 lines, index2 at byte 8, so curve[0] uses floats 0 and 2 and curve[1]
                // uses floats 1 and 3.
                int index2 = lines * 4;
                index =0;
                for (; index < lines; index++)
                {
                    oData = BitConverter.ToSingle(spectrumOrWaveData, start);
                    start += 4;
                     oData2 = BitConverter.ToSingle(spectrumOrWaveData, index2);
                    index2 += 4;

                    // Magnitude of the complex value, for example real 3 and imaginary 4 give 5.
                    curveData[index] = Math.Sqrt((oData * oData) + (oData2 * oData2));
                }
            }else{
                curveData = new double[lines];
                index =0;
                for (; index < lines; index++)
                {
                    // Real data is copied one float per point with no further scaling.
                    curveData[index] = BitConverter.ToSingle(spectrumOrWaveData, start);
                    start += 4;
                }
            }

            // 0.5 gives a divisor of sqrt(2 × 0.5) = 1 in RMS, so waveforms and spectra without a
            // window multiplier are not scaled; a spectrum with a window multiplier is divided by
            // sqrt(2 × multiplier).
            double pFreqMultiplier =0.5;
            if (!waveForm)
            {
                if (windowType != null)
                {
                    if (windowType.PFMultiplier != null)
                    {
                        pFreqMultiplier = windowType.PFMultiplier.Value;
                    }
                }
            }
            // The whole curve is used, from the first point to the last, and the decoded curve is
            // handed back through curveData.
            return RMS(curveData, 0, curveData.Length - 1, pFreqMultiplier, waveForm);
        }

        /// <summary>
        /// Computes an overall level over data[start..end]. Waveforms have their mean removed and
        /// give the root of the mean square; spectra give the root of the sum of squares over all
        /// lines. Both results are divided by sqrt(2 × wfactor).
        /// </summary>
        private double RMS(double[] data, int start, int end, double wfactor,bool waveform)
        {
            int numSamples = end - start + 1;
            double sum = 0;
            if (waveform)
            {
                // The mean is removed over the whole array, not just start..end;
                // CaculateRMPOverall always passes the full range, so the two agree.
                data = RemoveDC(data);
            }

            for (int i = start; i <= end; i++)
            {
                sum += data[i] * data[i];
            }

            if (waveform)
            {
                // Only waveforms are averaged. For waveform [1, 3]: mean 2, values -1 and 1, sum
                // 2, divided by 2 gives 1, root 1, divisor 1, result 1. An empty waveform gives
                // 0/0, which is NaN.
                sum /= numSamples;
            }

            sum = Math.Sqrt(sum);
            // For spectrum lines [3, 4]: sum 25, root 5; with wfactor 0.5 the result is 5, and
            // with wfactor 1.5 it is 5 / sqrt(3) ≈ 2.887.
            sum /= Math.Sqrt(wfactor * 2);
            return sum;
        }

        /// <summary>
        /// Returns a new array with the arithmetic mean subtracted from every value; the input
        /// array is not changed.
        /// </summary>
        private double[] RemoveDC(double[] source)
        {
            double offset = 0;

            for (int i = 0; i < source.Length; i++)
            {
                offset += source[i];
            }

            // The length check keeps an empty input from dividing by zero; the result is then also
            // empty.
            if (source.Length > 0)
            {
                offset /= source.Length;
            }

            double[] result = new double[source.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = source[i] - offset;
            }
            return result;
        }

        /// <summary>
        /// True when any spectrum flag of ScheduleEntryModel is set in the display-mode bits, which
        /// makes _getRecordingsForScheduleEntry read SP_FFT_DATA.
        /// </summary>
        private bool _DisplayModeHasSpec(int displayMode)
        {
            return (displayMode & (int)ScheduleEntryModel.SPECTRUMDATA) > 0
                || (displayMode & (int)ScheduleEntryModel.DMD_SPECTRUMDATA) > 0
                || (displayMode & (int)ScheduleEntryModel.HFO_SPECTRUMDATA) > 0 
                || (displayMode & (int)ScheduleEntryModel.N1_SPECTRUMDATA) > 0 
                || (displayMode & (int)ScheduleEntryModel.N2_SPECTRUMDATA) > 0;
        }
        
        /// <summary>
        /// True when any waveform flag is set, which makes _getRecordingsForScheduleEntry read
        /// SP_TIME_DATA.
        /// </summary>
        private bool _DisplayModeHasWave(int displayMode)
        {
            return (displayMode & (int)ScheduleEntryModel.WAVEFORMDATA) > 0
                || (displayMode & (int)ScheduleEntryModel.DMD_WAVEFORMDATA) > 0
                || (displayMode & (int)ScheduleEntryModel.HFO_WAVEFORMDATA) > 0;
        }
        private Dictionary<int,DisplayMode> _splitRecoringPositionsDisplayModeForSpec(int displayMode)
        {
            // Numbers the set spectrum flags from 0 in the fixed order high-frequency,
            // demodulated, plain, N2, N1; a mode with only the plain and N1 flags gives {0:
            // Spectrum, 1: N1Spectrum}.
            Dictionary<int, DisplayMode> r = new Dictionary<int, DisplayMode>();
            int index = 0;
            if ((displayMode & (int)ScheduleEntryModel.HFO_SPECTRUMDATA) > 0)
            {
                r.Add(index, DisplayMode.HighFreqSpectrum);
                index++;
            }
            if ((displayMode & (int)ScheduleEntryModel.DMD_SPECTRUMDATA) > 0)
            {
                r.Add(index, DisplayMode.DemodSpectrum);
                index++;
            }
            if ((displayMode & (int)ScheduleEntryModel.SPECTRUMDATA) > 0)
            {
                r.Add(index, DisplayMode.Spectrum);
                index++;
            }
            if ((displayMode & (int)ScheduleEntryModel.N2_SPECTRUMDATA) > 0)
            {
                r.Add(index, DisplayMode.N2Spectrum);
                index++;
            }
            if ((displayMode & (int)ScheduleEntryModel.N1_SPECTRUMDATA) > 0)
            {
                r.Add(index, DisplayMode.N1Spectrum);
                index++;
            }
            
            return r;
        }

        private Dictionary<int,DisplayMode> _splitRecoringPositionsDisplayModeForWave(int displayMode)
        {
            // Numbers the set waveform flags from 0 in the fixed order high-frequency,
            // demodulated, plain; a mode with the demodulated and plain flags gives {0:
            // DemodWaveform, 1: Waveform}. The waveform reader assumes the stored ORDERING_SEQ
            // values follow this same order.
            Dictionary<int, DisplayMode> r = new Dictionary<int, DisplayMode>();
            int index = 0;
            if ((displayMode & (int)ScheduleEntryModel.HFO_WAVEFORMDATA) > 0)
            {
                r.Add(index, DisplayMode.HighFreqWaveform);
                index++;
            }
            if ((displayMode & (int)ScheduleEntryModel.DMD_WAVEFORMDATA) > 0)
            {
                r.Add(index, DisplayMode.DemodWaveform);
                index++;
            }
            if ((displayMode & (int)ScheduleEntryModel.WAVEFORMDATA) > 0)
            {
                r.Add(index, DisplayMode.Waveform);
                index++;
            }
            return r;
        }
        #endregion

    }
}
