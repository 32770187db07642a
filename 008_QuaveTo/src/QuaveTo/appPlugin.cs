/*
 * Builds an OPC item namespace from the measurement database, then keeps those items current from
 * a background thread. CreateServerItems drives startup. It reads the settings and walks the
 * database's folders, machines, points, measurement locations, schedule entries and alarm bands
 * into a flat list of nodes whose IDs are separator-joined paths. It then registers two or four
 * items per node through the inherited AddItem, opens a named-pipe status endpoint and starts the
 * refresh thread. That thread periodically reloads the latest alarm and recording values over a
 * fresh database connection and writes them into the items with SetItemValue, until ShutdownSignal
 * sets the exit event. The node list, the separator settings and the refresh period are shared
 * between startup and the thread.
 */
using Telveria.Ascent.DBDAL.Common;
using Telveria.Ascent.DBDAL.Common.Model;
using NLog;
using QuaveTo.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.ServiceModel;

namespace QuaveTo
{
    /// <summary>
    /// Instance fields hold one server's node list, thread, exit event and host. The separators,
    /// refresh period and InstanceCount are static, so they are shared by every AppPlugin in the
    /// process.
    /// </summary>
    public class AppPlugin : GenericServer
    {
        #region Configuration Items
        /// <summary>
        /// OPC日志
        /// </summary>
        private static readonly Logger _logger = LogManager.GetLogger("QuaveTo");
        /// <summary>
        /// 默认刷新OPC节点树间隔时间
        /// </summary>
        private const int DEFAULT_SERVERSTATUSUPDATEPERIOD = 5000;
        /// <summary>
        /// OPC节点名称分割线
        /// </summary>
        private static string _oPCItemIDSeperator;
        /// <summary>
        /// OPC节点名称分割线替换
        /// </summary>
        private static string _oPCItemIDSeperatorReplace;
        /// <summary>
        /// 当前客户连接ID
        /// </summary>
        private string _CurrentClientConnectionID;
        /// <summary>
        /// 客户连接实例数量
        /// </summary>
        private static int InstanceCount;

        /// <summary>
        /// 刷新OPC节点树的时间间隔
        /// </summary>
        private static int _ServerStatusUpdatePeriodMS;

        /// <summary>
        /// 服务主机
        /// </summary>
        private ServiceHost _host;

        /// <summary>
        /// Server状态文件路径
        /// </summary>
        private static readonly string ServerStatusFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server_Status.txt");

        /// <summary>
        /// 刷新OPC节点数据的线程
        /// </summary>
        private Thread _trRefreshOPCItems;
        /// <summary>
        /// 退出信号
        /// </summary>
        private ManualResetEvent _mreExisSignal;
        /// <summary>
        /// 上次刷新OPC节点数据的时间
        /// </summary>
        private DateTime _dtLastRefreshTime;
        /// <summary>
        /// 已生成的OPC节点集合
        /// </summary>
        private List<AscentDBNode> _allOPCNodes;
        #endregion

        #region Methods
        /// <summary>
        /// 创建Server节点
        /// </summary>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        public int CreateServerItems(string cmdParams)
        {
            // Settings are loaded first because every node ID below is joined and cleaned with the
            // separator pair InitParameters sets, and the refresh thread later reads the period it
            // sets.
            InitParameters();

            _logger.Info("Start to create server items.....");

            _logger.Info("Start to generate OPC nodes.....");
            // A nonzero code from the tree build, 1 for a database or build failure, goes straight
            // back to the caller, and nothing after this point runs: no items, no status endpoint
            // and no refresh thread.
            int ok = GenerateOPCNodesFromDB();
            if (ok != 0)
            {
                _logger.Error("Error when Generating OPC nodes. ErrorCode:" + ok);
                return ok;
            }
            // An empty node list counts as success, for example when the database has no folders
            // or no machine sits in a published folder. In that case 0 is returned without
            // registering items, opening the endpoint or starting the refresh thread.
            if (_allOPCNodes == null || _allOPCNodes.Count == 0)
            {
                _logger.Warn("There is no opc node.");
                return 0;
            }
            _logger.Info("Finished to generate OPC nodes.");




            // An exception during item registration is reported as code 1; items added before it
            // stay registered, since nothing removes them here.
            try
            {
                AddNodeToOPCCache();
            }
            catch (Exception ex)
            {
                _logger.Error("Add OPC nodes to Items Cache failed.Error:" + ex.Message);
                return 1;
            }

            _logger.Info("Finished to create server items.");

            // Create the WCF Server
            StatusServer _myStatusServer = new StatusServer(GetConnectionCount);
            _host = new ServiceHost(_myStatusServer, new Uri("net.pipe://localhost"));
            _host.AddServiceEndpoint(typeof(IStatusServer), new NetNamedPipeBinding(), "GetConnectionCount");
            _host.Open();

            // The exit event must exist before the thread starts, because the thread's loop waits
            // on it from its first pass and ShutdownSignal sets this same instance.
            _mreExisSignal = new ManualResetEvent(false);
            // A time ten years back makes the thread's first comparison with DateTime.Now true, so
            // the first refresh runs at once instead of after a full period.
            _dtLastRefreshTime = DateTime.Now.AddYears(-10);
            // IsBackground is left at its default, so this is a foreground thread and keeps the
            // process alive until the exit event is set.
            _trRefreshOPCItems = new Thread(new ParameterizedThreadStart(RefreshOPCItemsThreadMethod));
            _trRefreshOPCItems.Start();

            return 0;
        }
        /// <summary>
        /// 创建OPC节点结构
        /// </summary>
        /// <returns></returns>
        private int GenerateOPCNodesFromDB()
        {
            // Builds _allOPCNodes level by level, and each level keeps only records whose parent
            // node was made in an earlier level, so the result is a tree rooted at machines in
            // published folders. Any exception inside the build returns 1. An empty record list at
            // any level returns 0 and keeps every node made so far. The shared _count goes by
            // reference into AscentDBNode.CreateNode for each candidate and is restored when a
            // candidate is dropped.
            _logger.Info("Start to Generate OPC nodes...");

            FBDatabase _Database = null;
            // The list is replaced at the start, so nodes from an earlier call are discarded even
            // when this build stops early.
            _allOPCNodes = new List<AscentDBNode>();
            try
            {
                //节点数量
                int _count = 0;
                try
                {
                    // GetFBDatabase catches its own errors and returns null, so a failed open
                    // normally reaches the null check below rather than this catch.
                    _Database = GetFBDatabase();
                    _logger.Info("Successfully Open database.");
                }
                catch (Exception ex)
                {
                    _logger.Error("Can't open database.Error:" + ex.Message);
                    return 1;
                }

                if (_Database == null)
                {
                    _logger.Error("Can't open database.");
                    return 1;
                }

                int tmpCount;
                AscentDBNode newNode = null;
                List<Folder> allPublishedFolders = null;
                // The folder list is loaded once; with no folders at all the method ends with an
                // empty node list and result 0.
                List<Folder> allFolders = _Database.GetFolders();
                if (allFolders == null || allFolders.Count == 0)
                {
                    _logger.Warn("Database does not contain a folder.");
                    return 0;
                }
                //只处理被发布到OPC的节点(一般都在顶层)
                allPublishedFolders = allFolders.Where(f => f.OPCPublished == true).ToList();
                if (allPublishedFolders == null)
                {
                    _logger.Warn("No folder in database has been published to OPC.");
                    return 0;
                }

                #region Name Duplication Checking
                ////用于处理重名
                Dictionary<string, int> allFolderNamesWithInstances = new Dictionary<string, int>();
                // Published folder names are made unique before machines use them, by counting
                // occurrences per cleaned name: the first "Line" stays "Line", the second becomes
                // "Line(2)" and the third "Line(3)". The names are changed on the Folder objects
                // themselves.
                foreach (Folder fld in allPublishedFolders)
                {
                    // A separator inside a name would add a false path level, so it is replaced
                    // first; with separator "." and replacement " ", "Hall.A" becomes "Hall A".
                    // The duplicate check then compares the cleaned names.
                    fld.Name = fld.Name.Replace(_oPCItemIDSeperator, _oPCItemIDSeperatorReplace);
                    if (allFolderNamesWithInstances.ContainsKey(fld.Name))
                    {
                        int instanceCount = allFolderNamesWithInstances[fld.Name];
                        instanceCount++;
                        allFolderNamesWithInstances[fld.Name] = instanceCount;
                        fld.Name += string.Format("({0})", instanceCount);
                    }
                    else
                    {
                        allFolderNamesWithInstances.Add(fld.Name, 1);
                    }
                }
                #endregion

                #region Create machine nodes.
                // A missing or empty machine list ends the build with 0 and no nodes, since
                // machines are the only roots.
                List<Machine> allMachines = _Database.GetMachines();
                Dictionary<string, int> allMachNamesWithInstances = new Dictionary<string, int>();
                if (allMachines == null || allMachines.Count == 0)
                {
                    _logger.Warn("NO machines in database or published to OPC.");
                    return 0;
                }
                _logger.Info("Total machines count=" + allMachines.Count);
                foreach (Machine mac in allMachines)
                {
                    string folderName = "";
                    bool folderFound = false;
                    // Linear search of the published folders. A machine whose FolderID matches
                    // none of them is left out, and through the parent lookups below so are its
                    // points and everything under them.
                    foreach (Folder fld in allPublishedFolders)
                    {
                        if (mac.FolderID == fld.ID)
                        {
                            folderName = fld.Name;
                            folderFound = true;
                            break;
                        }
                    }
                    if (folderFound == true)
                    {
                        // CreateNode advances _count through the ref parameter; machine nodes are
                        // never dropped after creation, so their numbers are not rolled back.
                        AscentDBNode.CreateNode(ref _count, mac, out newNode);
                        // Machine IDs take the form folder + separator + cleaned machine name:
                        // with ".", folder "Line(2)" and machine "Pump.1" give "Line(2).Pump 1".
                        newNode.ID = folderName + _oPCItemIDSeperator + mac.MachineName.Replace(_oPCItemIDSeperator, _oPCItemIDSeperatorReplace);

                        _logger.Trace(string.Format("Create new OPC node.Node key={0}, machine:{1}", newNode.NodeKey, mac.MachineName));

                        #region Duplicated name checking
                        ////ITEMName不能重复，重复项用数字区分
                        if (allMachNamesWithInstances.ContainsKey(newNode.ID))
                        {
                            // The machine check counts the same way as the folder check but keys
                            // on the full ID, so machines named alike in different folders do not
                            // clash. A second "Line.Pump" under the same folder becomes
                            // "Line.Pump(2)".
                            int instanceCount = allMachNamesWithInstances[newNode.ID];
                            instanceCount++;
                            allMachNamesWithInstances[newNode.ID] = instanceCount;
                            newNode.ID = newNode.ID + String.Format("({0})", instanceCount);
                        }
                        else
                        {
                            allMachNamesWithInstances.Add(newNode.ID, 1);
                        }
                        #endregion

                        // Machine nodes go only into the flat list and are attached to nothing,
                        // which makes them the roots of the tree.
                        _allOPCNodes.Add(newNode);
                    }
                }
                #endregion
                #region Create meas point nodes
                // All points are loaded in one call, and each one is then matched to its machine
                // node by key.
                List<MeasPoint> allMeasPoints = _Database.GetAllPoints();
                Dictionary<string, int> allMeasPointsWithInstances = new Dictionary<string, int>();
                if (allMeasPoints == null || allMeasPoints.Count == 0)
                {
                    _logger.Warn("Found 0 point");
                    return 0;
                }
                _logger.Info("Total points count:" + allMeasPoints.Count);
                foreach (MeasPoint mPoint in allMeasPoints)
                {
                    // _count is saved before CreateNode so that a point with no machine node can
                    // hand back the numbers it consumed; the next kept node then reuses them.
                    tmpCount = _count;

                    AscentDBNode.CreateNode(ref _count, mPoint, out newNode);

                    // Parents are searched in the whole flat list, filtered by level and by
                    // NodeKey against the new node's ParentNodeKey. The scan runs once per point,
                    // so its cost grows with points times nodes, and FirstOrDefault takes the
                    // first match if keys repeat.
                    var parents = _allOPCNodes.Where(m => m.NodeLevel == AscentDBNodeLevel.Machine && m.NodeKey == newNode.ParentNodeKey);

                    AscentDBNode parentNode = parents.FirstOrDefault();
                    if (parentNode == null)
                    {
                        _count = tmpCount;
                        continue;
                    }


                    // The point ID extends the parent's final ID, including any "(n)" suffix the
                    // machine received, so uniqueness carries down the parent chain.
                    newNode.ID = parentNode.ID + _oPCItemIDSeperator + mPoint.PointName.Replace(_oPCItemIDSeperator, _oPCItemIDSeperatorReplace);
                    //ITEMName不能重复，重复项用数字区分
                    #region Duplicated name checking
                    if (allMeasPointsWithInstances.ContainsKey(newNode.ID))
                    {
                        int instanceCount = allMeasPointsWithInstances[newNode.ID];
                        instanceCount++;
                        allMeasPointsWithInstances[newNode.ID] = instanceCount;
                        newNode.ID += string.Format("({0})", instanceCount);
                    }
                    else
                    {
                        allMeasPointsWithInstances.Add(newNode.ID, 1);
                    }
                    #endregion
                    _logger.Trace(string.Format("Create new OPC node.Node key={0}, MeasPoint:{1}", newNode.NodeKey, mPoint.PointName));
                    // Each kept point goes both into its machine's Children and into the flat
                    // list. Later levels search the flat list, while RefreshOPCNodesData uses
                    // Children.Count to pick out leaf schedule entries.
                    parentNode.Children.Add(newNode);
                    _allOPCNodes.Add(newNode);
                }
                #endregion
                #region Create measLocation nodes
                // Measurement locations follow the same pattern one level down, and the parent
                // must be a Point node already in the list.
                List<MeasLocation> allMeasLocations = _Database.GetAllMeasLocations();
                Dictionary<string, int> allMeasLocationsWithInstances = new Dictionary<string, int>();
                if (allMeasLocations == null || allMeasLocations.Count == 0)
                {
                    _logger.Warn("Found 0 measLocation");
                    return 0;
                }
                _logger.Info("Total MeasLocations count:" + allMeasLocations.Count);
                foreach (MeasLocation mLoc in allMeasLocations)
                {
                    tmpCount = _count;
                    AscentDBNode.CreateNode(ref _count, mLoc, out newNode);

                    // Only Point-level nodes qualify as parents, so a location whose key matches a
                    // node of another level is still dropped.
                    var parents = _allOPCNodes.Where(m => m.NodeLevel == AscentDBNodeLevel.Point && m.NodeKey == newNode.ParentNodeKey);

                    AscentDBNode parentNode = parents.FirstOrDefault();
                    if (parentNode == null)
                    {
                        _count = tmpCount;
                        continue;
                    }

                    newNode.ID = parentNode.ID + _oPCItemIDSeperator + mLoc.Name.Replace(_oPCItemIDSeperator, _oPCItemIDSeperatorReplace);
                    #region Duplicated name checking
                    //ITEMName不能重复，重复项用数字区分
                    if (allMeasLocationsWithInstances.ContainsKey(newNode.ID))
                    {
                        int instanceCount = allMeasLocationsWithInstances[newNode.ID];
                        instanceCount++;
                        allMeasLocationsWithInstances[newNode.ID] = instanceCount;
                        newNode.ID += string.Format("({0})", instanceCount);
                    }
                    else
                    {
                        allMeasLocationsWithInstances.Add(newNode.ID, 1);
                    }
                    #endregion
                    _logger.Trace(string.Format("Create new OPC node.Node key={0}, MeasLocation:{1}", newNode.NodeKey, mLoc.Name));

                    parentNode.Children.Add(newNode);
                    _allOPCNodes.Add(newNode);
                }
                #endregion
                #region Create ScheduleEntry nodes
                // Schedule entries hang under measurement-location nodes; an empty list ends the
                // build with 0 and keeps the machines, points and locations already made.
                List<ScheduleEntry> allScheduleEntrys = _Database.GetAllScheduleEntries();
                Dictionary<string, int> allScheduleEntrysWithInstances = new Dictionary<string, int>();
                if (allScheduleEntrys == null || allScheduleEntrys.Count == 0)
                {
                    _logger.Warn("Found 0 measLocation");
                    return 0;
                }
                _logger.Info("Total ScheduleEntry count:" + allScheduleEntrys.Count);
                foreach (ScheduleEntry entry in allScheduleEntrys)
                {
                    // MANWAVEFORM entries are skipped before CreateNode is called, so they use no
                    // _count number and nothing can attach beneath them.
                    if (entry.Type == ScheduleEntryType.MANWAVEFORM)
                    {//手动数据采集先不处理
                        continue;
                    }

                    tmpCount = _count;
                    AscentDBNode.CreateNode(ref _count, entry, out newNode);

                    //保证父节点存在的情况下，再创建新节点作为子节点
                    var parents = _allOPCNodes.Where(m => m.NodeLevel == AscentDBNodeLevel.MeasLocation
                        && m.NodeKey == newNode.ParentNodeKey);
                    AscentDBNode parentNode = parents.FirstOrDefault();
                    if (parentNode == null)
                    {
                        _count = tmpCount;
                        continue;
                    }

                    newNode.ID = parentNode.ID + _oPCItemIDSeperator + entry.Name.Replace(_oPCItemIDSeperator, _oPCItemIDSeperatorReplace);
                    #region Duplicated name checking
                    //ITEMName不能重复，重复项用数字区分
                    if (allScheduleEntrysWithInstances.ContainsKey(newNode.ID))
                    {
                        int instanceCount = allScheduleEntrysWithInstances[newNode.ID];
                        instanceCount++;
                        allScheduleEntrysWithInstances[newNode.ID] = instanceCount;
                        newNode.ID += string.Format("({0})", instanceCount);
                    }
                    else
                    {
                        allScheduleEntrysWithInstances.Add(newNode.ID, 1);
                    }
                    #endregion
                    // Only AscentService entries get a Data object with a unit here. Among
                    // schedule entries, AddNodeToOPCCache and RefreshOPCItemsCache give the Unit
                    // and Value items only to these and read Data.DataUnit from them.
                    if (newNode.DataFromType == AscentDBNodeDataFromType.AscentService)
                    {
                        newNode.Data = new AscentDBNodeData();
                        // A missing unit is stored as null, which AddNodeToOPCCache turns into an
                        // "unknown" Unit item.
                        if (entry.NumDataENGUnit == null)
                        {
                            newNode.Data.DataUnit = null;
                        }
                        else
                        {
                            string NumDataEngUnitName = entry.NumDataENGUnit.GetShowName();
                            newNode.Data.DataUnit = NumDataEngUnitName;
                        }
                    }
                    _logger.Trace(string.Format("Create new OPC node.Node key={0}, ScheduleEntry:{1}", newNode.NodeKey, entry.Name));

                    parentNode.Children.Add(newNode);
                    _allOPCNodes.Add(newNode);
                }
                #endregion

                #region Create AlarmBand nodes
                // Alarm bands are the last level and hang under schedule-entry nodes; an empty
                // list still returns 0 with the rest of the tree intact.
                List<AlarmBand> allAlarmBand = _Database.GetAllAlarmBands();
                Dictionary<string, int> allAlarmBandsWithInstances = new Dictionary<string, int>();
                if (allAlarmBand == null || allAlarmBand.Count == 0)
                {
                    _logger.Warn("Found 0 Alarm band setting.");
                    return 0;
                }
                _logger.Info("Total Alarmbands count:" + allAlarmBand.Count);
                foreach (AlarmBand ab in allAlarmBand)
                {
                    tmpCount = _count;
                    AscentDBNode.CreateNode(ref _count, ab, out newNode);

                    var parents = _allOPCNodes.Where(m => m.NodeLevel == AscentDBNodeLevel.ScheduleEntry
                        && m.NodeKey == newNode.ParentNodeKey);

                    AscentDBNode parentNode = parents.FirstOrDefault();
                    if (parentNode == null)
                    {
                        _count = tmpCount;
                        continue;
                    }

                    newNode.ID = parentNode.ID + _oPCItemIDSeperator + ab.Name.Replace(_oPCItemIDSeperator, _oPCItemIDSeperatorReplace);
                    #region Duplicated name checking
                    //ITEMName不能重复，重复项用数字区分
                    if (allAlarmBandsWithInstances.ContainsKey(newNode.ID))
                    {
                        // Unlike the other levels, this counter starts at 2, the stored number is
                        // used before it is raised, and the suffix has a leading space. Three
                        // bands named "Hi" under one entry become "...Hi", "...Hi (2)" and "...Hi
                        // (3)".
                        int instanceCount = allAlarmBandsWithInstances[newNode.ID];
                        allAlarmBandsWithInstances[newNode.ID] = instanceCount + 1;
                        newNode.ID += string.Format(" ({0})", instanceCount);
                    }
                    else
                    {
                        allAlarmBandsWithInstances.Add(newNode.ID, 2);
                    }
                    #endregion
                    // Every alarm band gets a Data object, which AddNodeToOPCCache and
                    // RefreshOPCItemsCache read without a null check.
                    newNode.Data = new AscentDBNodeData();
                    if (ab.EngUnit == null)
                    {
                        newNode.Data.DataUnit = null;
                    }
                    else
                    {
                        string engUnitName = ab.EngUnit.GetShowName();
                        newNode.Data.DataUnit = engUnitName;
                    }
                    // A post-scaling name is appended after a space, so unit "mm/s" with
                    // post-scaling "RMS" gives "mm/s RMS". With no unit, the null concatenates as
                    // empty and leaves " RMS".
                    if (ab.PostScaling != null && (!string.IsNullOrEmpty(ab.PostScaling.Name)))
                    {
                        newNode.Data.DataUnit += " " + ab.PostScaling.Name;
                    }
                    _logger.Trace(string.Format("Create new OPC node.Node key={0}, AlarmBand:{1}", newNode.NodeKey, ab.Name));

                    parentNode.Children.Add(newNode);
                    _allOPCNodes.Add(newNode);
                }
                #endregion


                _logger.Info("Finished to Generate OPC nodes.");

                return 0;
            }
            catch (Exception ex)
            {
                _logger.Error("Generate OPC nodes failed.Error:" + ex.Message);
                return 1;
            }
            finally
            {
                // The connection is disposed on every exit path, including the early returns of 0
                // for empty lists.
                if (_Database != null)
                {
                    _Database.Dispose();
                }
            }


        }
        /// <summary>
        /// 向Opc服务器节点添加ITEM
        /// </summary>
        private void AddNodeToOPCCache()
        {
            // Registers items for every node in list order, with handles numbered from 0 without
            // gaps. Each node gets "Alarm Level" and "Alarm Status"; alarm bands and AscentService
            // schedule entries also get "Unit" and "Value". A machine followed by an alarm band
            // thus takes handles 0–1 and then 2–5. RefreshOPCItemsCache writes to StartIndex
            // through StartIndex+3, so it relies on each node's StartIndex matching the handle its
            // first item gets here.
            _logger.Info("Start to add nodes to OPC items cache......");
            _logger.Info("OPC Nodes count=" + _allOPCNodes.Count);

            int HandleID = 0;
            foreach (AscentDBNode ascentNode in _allOPCNodes)
            {
                _logger.Trace(string.Format("ItemHandle={0},ID={1}", HandleID, ascentNode.ID + _oPCItemIDSeperator + "Alarm Level"));
                //添加报警等级
                AddItem(HandleID++, ascentNode.ID + _oPCItemIDSeperator + "Alarm Level", 1, 0L, (short)80, DateTime.Now, DEFAULT_SERVERSTATUSUPDATEPERIOD);

                //添加报警原因
                _logger.Trace(string.Format("ItemHandle={0},ID={1}", HandleID, ascentNode.ID + _oPCItemIDSeperator + "Alarm Status"));
                AddItem(HandleID++, ascentNode.ID + _oPCItemIDSeperator + "Alarm Status", 1, "unknown", (short)80, DateTime.Now, DEFAULT_SERVERSTATUSUPDATEPERIOD);
                // This condition matches the one in RefreshOPCItemsCache; if they differed, the +2
                // and +3 offsets there would land on another node's items.
                if (ascentNode.NodeLevel == AscentDBNodeLevel.AlarmBand ||
                    (ascentNode.NodeLevel == AscentDBNodeLevel.ScheduleEntry && ascentNode.DataFromType == AscentDBNodeDataFromType.AscentService))
                {
                    //添加单位
                    _logger.Trace(string.Format("ItemHandle={0},ID={1}", HandleID, ascentNode.ID + _oPCItemIDSeperator + "Unit"));
                    // Without a unit the item starts as "unknown" with quality 80, rather than the
                    // 192 used when a unit is known.
                    if (string.IsNullOrEmpty(ascentNode.Data.DataUnit))
                    {
                        AddItem(HandleID++, ascentNode.ID + _oPCItemIDSeperator + "Unit", 1, "unknown", (short)80, DateTime.Now, DEFAULT_SERVERSTATUSUPDATEPERIOD);
                    }
                    else
                    {
                        AddItem(HandleID++, ascentNode.ID + _oPCItemIDSeperator + "Unit", 1, ascentNode.Data.DataUnit, (short)192, DateTime.Now, DEFAULT_SERVERSTATUSUPDATEPERIOD);
                    }

                    //添加数值
                    _logger.Trace(string.Format("ItemHandle={0},ID={1}", HandleID, ascentNode.ID + _oPCItemIDSeperator + "Value"));
                    // Value starts as a double 0.0 with the same initial quality 80 as the alarm
                    // items, until the first refresh overwrites it.
                    AddItem(HandleID++, ascentNode.ID + _oPCItemIDSeperator + "Value", 1, 0.0d, (short)80, DateTime.Now, DEFAULT_SERVERSTATUSUPDATEPERIOD);
                }
            }
            _logger.Info("Finished to add nodes to OPC items cache.");
        }
        /// <summary>
        /// 刷新OPC节点数据线程方法
        /// </summary>
        /// <param name="p"></param>
        private void RefreshOPCItemsThreadMethod(object p)
        {
            // Polls once a second. When the next-refresh time has passed, it reloads node data,
            // writes it into the items and sets the next time. The exit event is checked before
            // the refresh, between its two steps and at every one-second wait, so shutdown is
            // noticed within about a second unless a step is running. Errors in a pass are logged
            // and the loop goes on.
            _logger.Info("Refresh OPC Items thread started.");
            while (true)
            {
                if (DateTime.Now > this._dtLastRefreshTime)
                {
                    // WaitOne(1) is only a quick poll of the exit event and returns true once
                    // ShutdownSignal has set it.
                    if (this._mreExisSignal.WaitOne(1))
                    {
                        break;
                    }
                    _logger.Info("Start to refresh OPC items......");
                    try
                    {
                        RefreshOPCNodesData();
                        // Stops after the database read but before the items are written, so a
                        // shutdown does not wait for the cache pass.
                        if (this._mreExisSignal.WaitOne(1))
                        {
                            break;
                        }
                        RefreshOPCItemsCache();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("Refresh OPC Items failed.Error:" + ex.Message);
                    }
                    _logger.Info("Finished to refresh OPC items.");

                    // Any period of 60000 ms or less is raised to 60000: the default 5000 or a
                    // configured 30000 both become 60000, while 90000 is kept. The check runs
                    // after each pass, so the first refresh is unaffected, and the static field
                    // changes for all instances.
                    if (_ServerStatusUpdatePeriodMS <= 60000) // 60 秒 
                    {
                        _ServerStatusUpdatePeriodMS = 60000;
                        _logger.Info("Force Set ServerStatusUpdatePeriodMS = 60000");
                    }
                    // The next refresh is timed from the end of this pass, so the time spent
                    // refreshing adds to the interval.
                    _dtLastRefreshTime = DateTime.Now.AddMilliseconds(_ServerStatusUpdatePeriodMS);
                }

                // The one-second wait is both the loop's sleep and its main exit check.
                if (this._mreExisSignal.WaitOne(1000))
                {
                    break;
                }
            }
            _logger.Info("Refresh OPC Items thread exited.");
        }
        /// <summary>
        /// 刷新OPC节点数据
        /// </summary>
        private void RefreshOPCNodesData()
        {
            // Reads the newest stored values for alarm-band and schedule-entry nodes into their
            // Data objects over a new connection, which is disposed in finally. A failed read for
            // one node is logged as a warning and does not stop the others. A node with no stored
            // data keeps its previous values.
            FBDatabase _Database = null;
            try
            {
                if (_allOPCNodes == null || _allOPCNodes.Count == 0)
                {
                    _logger.Warn("No OPC node in Database.");
                    return;
                }
                // A new connection is opened for each refresh pass rather than kept open between
                // passes.
                _Database = GetFBDatabase();

                _logger.Info("\tStart to refresh OPC nodes......");
                AlarmBandData alarmBandData = null;
                Recording alarmLatestRecording = null;
                foreach (AscentDBNode ascentNode in _allOPCNodes)
                {
                    if (ascentNode.NodeLevel == AscentDBNodeLevel.AlarmBand)
                    {
                        try
                        {
                            // Alarm-band nodes are read by the site, measurement-location and band
                            // IDs carried on the node; the severity becomes the alarm level and
                            // the actual amplitude becomes the value.
                            alarmBandData = _Database.GetAlarmBandLatestData(ascentNode.MeasLocSite, ascentNode.MeasLocID, ascentNode.AlarmBandID);
                            if (alarmBandData == null)
                            {
                                _logger.Debug(string.Format("Refresh scheduleentry's last recording failed.ScheduleEntry's ID={0}.Error={1}", ascentNode.ScheduleEntryID,
                                    "No Recording"));
                                continue;
                            }
                            // A present timestamp is converted to local time; a null one is stored
                            // as null, which RefreshOPCItemsCache treats as no data.
                            ascentNode.Data.DataTimeStamp = alarmBandData.Timestamp.HasValue ? alarmBandData.Timestamp.Value.ToLocalTime() : alarmBandData.Timestamp;
                            ascentNode.Data.AlarmStatus = alarmBandData.AlarmSeverity;
                            ascentNode.Data.DataValue = alarmBandData.ActualAmplitude;


                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(string.Format("Refresh scheduleentry's last recording failed.ScheduleEntry's ID={0}.Error={1}", ascentNode.ScheduleEntryID,
                                ex.Message));
                        }
                    }

                    if (ascentNode.NodeLevel == AscentDBNodeLevel.ScheduleEntry)//计划任务节点
                    {
                        // Schedule entries are read when they carry AscentService data or have no
                        // children; entries with children and another data source are left alone.
                        if (ascentNode.DataFromType == AscentDBNodeDataFromType.AscentService || ascentNode.Children.Count == 0/*最底层节点*/)
                        {
                            try
                            {

                                // The latest recording supplies the event time, converted from its
                                // GMT value to local time, together with the alarm severity and
                                // the RMS value.
                                alarmLatestRecording = _Database.GetScheduleEntryLastRecording(ascentNode.MeasLocSite, ascentNode.MeasLocID, ascentNode.ScheduleEntryID);
                                if (alarmLatestRecording == null)
                                {
                                    _logger.Debug(string.Format("Refresh scheduleentry's last recording failed.ScheduleEntry's ID={0}.Error={1}", ascentNode.ScheduleEntryID,
                                        "No Recording"));
                                    continue;
                                }
                                ascentNode.Data.DataTimeStamp = alarmLatestRecording.GMTEvent.ToLocalTime();
                                ascentNode.Data.AlarmStatus = alarmLatestRecording.AlarmSeverity;
                                ascentNode.Data.DataValue = alarmLatestRecording.RMS;
                            }
                            catch (Exception ex)
                            {
                                _logger.Warn(string.Format("Refresh scheduleentry's last recording failed.ScheduleEntry's ID={0}.Error={1}", ascentNode.ScheduleEntryID,
                                    ex.Message));
                            }
                        }
                    }
                }
                _logger.Info("\tFinished to refresh OPC nodes.");
            }
            finally
            {
                if (_Database != null)
                {
                    _Database.Dispose();
                }
            }
        }
        /// <summary>
        /// 刷新OPC节点缓存数据
        /// </summary>
        private void RefreshOPCItemsCache()
        {
            // Copies each node's Data into its items at StartIndex through StartIndex+3. Nodes
            // with data and a timestamp get quality 192 and the data's time. Nodes without them
            // get alarm level 0 and the current time, and alarm-band nodes among them also get
            // Unit "Unknown" and Value 0 with quality 0.
            _logger.Info("\tStart to refresh OPC items cache......");
            AscentDBNodeData data = null;
            foreach (AscentDBNode ascentNode in _allOPCNodes)
            {
                data = ascentNode.Data;
                // A node counts as having data only when both Data and its timestamp are set, so a
                // Data object that holds just a unit from build time still falls to the else
                // branch.
                if (data != null && data.DataTimeStamp != null)
                {
                    // A missing severity is written as level 0 with the description for 0, still
                    // with quality 192 and the data's timestamp.
                    if (data.AlarmStatus != null)
                    {
                        //设置报警等级
                        SetItemValue(ascentNode.StartIndex, data.AlarmStatus.Value, (short)192, data.DataTimeStamp.Value);
                        SetItemValue(ascentNode.StartIndex + 1, AlarmSeverityDescription.GetDescription(data.AlarmStatus == null ? (long?)null : data.AlarmStatus.GetValueOrDefault()),
                            (short)192, data.DataTimeStamp.Value);
                    }
                    else
                    {
                        //设置报警等级
                        SetItemValue(ascentNode.StartIndex, 0, (short)192, data.DataTimeStamp.Value);
                        SetItemValue(ascentNode.StartIndex + 1, AlarmSeverityDescription.GetDescription(0), (short)192, data.DataTimeStamp.Value);
                    }

                    // Same condition as in AddNodeToOPCCache, so offsets +2 and +3 are used only
                    // for nodes that own those items.
                    if (ascentNode.NodeLevel == AscentDBNodeLevel.AlarmBand || (ascentNode.NodeLevel == AscentDBNodeLevel.ScheduleEntry && ascentNode.DataFromType == AscentDBNodeDataFromType.AscentService))
                    {
                        //设置单位
                        SetItemValue(ascentNode.StartIndex + 2, data.DataUnit, (short)192, data.DataTimeStamp.Value);
                        //设置数值
                        if (data.DataValue != null)
                        {
                            SetItemValue(ascentNode.StartIndex + 3, data.DataValue.Value, (short)192, data.DataTimeStamp.Value);
                        }
                        else
                        {
                            // A missing value is written as 0 with quality 0, keeping the data's
                            // timestamp.
                            SetItemValue(ascentNode.StartIndex + 3, 0, 0, (DateTime)data.DataTimeStamp);
                        }
                    }
                }
                else
                {
                    //设置报警等级
                    SetItemValue(ascentNode.StartIndex, 0, (short)192, DateTime.Now);
                    SetItemValue(ascentNode.StartIndex + 1, AlarmSeverityDescription.GetDescription(0), (short)192, DateTime.Now);

                    // Only alarm-band nodes are reset here; AscentService schedule entries without
                    // data keep whatever their Unit and Value items last held.
                    if (ascentNode.NodeLevel == AscentDBNodeLevel.AlarmBand)
                    {
                        //设置单位
                        SetItemValue(ascentNode.StartIndex + 2, "Unknown", 0, DateTime.Now);
                        //设置数值
                        SetItemValue(ascentNode.StartIndex + 3, 0, 0, DateTime.Now);
                    }
                }
            }
            _logger.Info("\tFinished to refresh OPC items cache.");
        }
        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <returns></returns>
        private bool InitParameters()
        {
            // Reads the branch separator and the refresh period from the application settings into
            // static fields. AppSettingsReader.GetValue throws when a key is missing, and the
            // catch turns that into a false result.
            try
            {
                AppSettingsReader appReader = new AppSettingsReader();

                // An empty setting falls back to ".". The replacement is then picked to differ
                // from the separator: " " for ".", and "." for anything else, so with separator
                // "/" the name "A/B" becomes "A.B".
                string delimValue = (string)appReader.GetValue("BranchDelemitter", typeof(string));
                if (delimValue.Length > 0)
                    _oPCItemIDSeperator = delimValue;
                else _oPCItemIDSeperator = ".";
                if (_oPCItemIDSeperator == ".")
                {
                    _oPCItemIDSeperatorReplace = " ";
                }
                else
                {
                    _oPCItemIDSeperatorReplace = ".";
                }

                // A value that does not parse as an int falls back to 5000 ms. The refresh thread
                // later raises anything up to 60000 to 60000, so only values above a minute take
                // effect.
                string d = (string)appReader.GetValue("ServerStatusUpdatePeriodMS", typeof(string));
                int r = DEFAULT_SERVERSTATUSUPDATEPERIOD;
                // TryParse sets r to 0 on failure, which is why the else branch assigns the
                // constant rather than r.
                if (Int32.TryParse(d, out r))
                {
                    _ServerStatusUpdatePeriodMS = r;
                }
                else
                {
                    _ServerStatusUpdatePeriodMS = DEFAULT_SERVERSTATUSUPDATEPERIOD;
                    _logger.Info("Failed to load ServerStatusUpdatePeriod from config file, set it to default {0}ms.", DEFAULT_SERVERSTATUSUPDATEPERIOD);
                }
                _logger.Info("ServerStatusUpdatePeriodMS {0}ms.", _ServerStatusUpdatePeriodMS);
                _logger.Info("OPCItemName Seperator={0}.", _oPCItemIDSeperator);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Error:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获取服务器客户连接数量
        /// </summary>
        /// <returns></returns>
        private int GetConnectionCount()
        {
            // Returns the connection count reported by the inherited GetServerInfo, discarding the
            // server state and the integer array; InstanceCount is not consulted. It is reached
            // through the delegate given to StatusServer in CreateServerItems.
            OpcServerState state;
            int connectionCount = 0;
            int[] numbers;
            // Call the method to get the server info.
            GetServerInfo(out state, out connectionCount, out numbers);

            // Return the connection count.
            return connectionCount;

        }
        /// <summary>
        /// 获取数据库连接
        /// </summary>
        private FBDatabase GetFBDatabase()
        {
            // Reads the server, path, user name and password settings and opens a new FBDatabase,
            // which every caller disposes. Any exception, from a missing key or from the
            // constructor, is logged and becomes a null result.
            string dbdestination = "";
            string dbFilePath = "";
            string dbUserName = "";
            string dbPassword = "";
            try
            {
                AppSettingsReader appReader = new AppSettingsReader();

                string dbServer = (string)appReader.GetValue("DBServer", typeof(string));
                dbFilePath = (string)appReader.GetValue("DBPath", typeof(string));
                dbUserName = (string)appReader.GetValue("DBUserName", typeof(string));
                dbPassword = (string)appReader.GetValue("DBPassword", typeof(string));

                // The combined "server:path" text is used only in the log line; FBDatabase
                // receives the server and the path separately.
                if (!string.IsNullOrEmpty(dbServer))
                {
                    dbdestination = dbServer + ":" + dbFilePath;
                }
                else
                {
                    dbdestination = dbFilePath;
                }
                _logger.Info("Opening database file: " + dbdestination);
                return new FBDatabase(dbServer, dbFilePath, dbUserName, dbPassword);

            }
            catch (Exception ex)
            {
                _logger.Error("Error occurs when opening database: " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 接受关闭信号
        /// </summary>
        public void ShutdownSignal()
        {
            // Deletes the status file in the application base directory, then sets the exit event,
            // which the refresh thread sees within about a second. File.Delete does not throw when
            // the file is absent, and any exception here is logged rather than rethrown.
            _logger.Info("Closing...");
            try
            {
                File.Delete(ServerStatusFilePath);
                this._mreExisSignal.Set();
            }
            catch (Exception e)
            {
                _logger.Error("Exception: {0} {1}", e.Message, e.StackTrace);
            }
        }
        /// <summary>
        /// 客户连接建立或断开时触发的事件
        /// </summary>
        /// <param name="action"></param>
        /// <param name="instanceHandle"></param>
        /// <returns></returns>
        public int ServerInstancesChange(int action, int instanceHandle)
        {
            // Tracks client connections in the static InstanceCount. Action 1 adds one and records
            // the handle as the current connection ID, action 2 subtracts one, and any other
            // action code changes nothing but still returns 0.
            try
            {
                if (action == 1)
                {
                    InstanceCount++;

                    _logger.Info("+++++++++++++++++++++++++++++++++++++++++");
                    _CurrentClientConnectionID = instanceHandle.ToString();
                    _logger.Debug("new client connection established");
                }
                else if (action == 2)
                {
                    InstanceCount--;

                    _logger.Info("----------------------------------------");
                    _logger.Debug("client connection terminated");
                }

                return 0;
            }
            catch (Exception e)
            {
                _logger.Debug("Exception: {0} {1}", e.Message, e.StackTrace);
            }
            // This negative code is returned only when the body throws.
            return -2147417851;
        }

        #endregion
    }
}
