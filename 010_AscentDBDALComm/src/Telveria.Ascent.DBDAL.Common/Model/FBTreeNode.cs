/*
 * Builds a display tree of folders, machines, measurement points, measurement locations, schedule
 * entries and alarm settings from an FBDatabase. Each CreateNode overload turns one record into a
 * node whose NodeKey is a two-letter prefix plus comma-separated ids, and whose ParentNodeKey uses
 * the exact format of the parent level's key, so a child finds its parent by plain string equality
 * through GetParentNode. GetFBTreeNodeList reads all record lists first, then links them one level
 * at a time, searching only the previous level's nodes for parents. ParseKeyString turns a key
 * string back into a dictionary of named ids.
 */
using Telveria.Ascent.DBDAL.Common.Model;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveria.Ascent.DBDAL.Common
{
    /// <summary>
    /// One node of the tree, plus the instance methods that build and link nodes. The CreateNode
    /// methods and GetParentNode read no state of the instance they are called on, so any instance
    /// can serve as the builder.
    /// </summary>
    public class FBTreeNode
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Prefix plus ids, e.g. "MC1,4,9" for machine 9 in folder 4 of site 1. ParseKeyString
        /// depends on this layout.
        /// </summary>
        public string NodeKey { get; set; }
        /// <summary>
        /// Must equal the parent's NodeKey character for character, because GetParentNode matches
        /// by string equality. It is null only for site nodes.
        /// </summary>
        public string ParentNodeKey { get; set; }
        public string Name { get; set; }
        public string TemplateName { get; set; }
        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }

        public FBTreeNodeLevel NodeLevel { get; set; }

        /// <summary>
        /// Set to a new empty list by every CreateNode overload, so linking code can add children
        /// without a null check.
        /// </summary>
        public List<FBTreeNode> Children { get; set; }

		/// <summary>
		/// Only the schedule-entry overload of CreateNode sets this. Nodes at every other level
		/// keep the enum's default value.
		/// </summary>
		public DisplayMode DataFromType { get; private set; }
		public string MasterID { get; set; }
		public string MasterGuid { get; set; }

        /// <summary>
        /// Site nodes get key "ST{ID}". This is the same string a folder in that site builds as its
        /// ParentNodeKey. Like every overload, this one always returns true.
        /// </summary>
        public bool CreateNode(Site site, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.Name = site.Name;
            newNode.NodeLevel = FBTreeNodeLevel.Site;
            newNode.NodeKey = string.Format("ST{0}", site.ID);
            newNode.ParentNodeKey = null;
            newNode.Children = new List<FBTreeNode>();
            return true;
        }

        public bool CreateNode(Folder folder, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.Name = folder.Name;
            newNode.MASTER_SLAVE_TYPE = folder.MASTER_SLAVE_TYPE;
            newNode.NodeLevel = FBTreeNodeLevel.Folder;
            // Site id comes before folder id, e.g. SiteID 1 and ID 4 give "FD1,4". ParseKeyString
            // reads the ids back in this order.
            newNode.NodeKey = string.Format("FD{0},{1}", folder.SiteID, folder.ID);
            newNode.ParentNodeKey = string.Format("ST{0}", folder.SiteID);
            newNode.Children = new List<FBTreeNode>();
            return true;
        }

        /// <summary>
        /// Machine nodes are the only nodes that carry template data: TemplateName comes from
        /// MASTER_NAME, and MasterID and MasterGuid are copied as well.
        /// </summary>
        public bool CreateNode(Machine machine, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.NodeLevel = FBTreeNodeLevel.Machine;
            newNode.MASTER_SLAVE_TYPE = machine.MASTER_SLAVE_TYPE;
            newNode.Name = machine.MachineName;
            // Example: SiteID 1, FolderID 4, MachineID 9 give key "MC1,4,9" and parent key
            // "FD1,4". The parent key matches the folder built by the overload above.
            newNode.NodeKey = string.Format("MC{0},{1},{2}", machine.SiteID, machine.FolderID, machine.MachineID);
            newNode.ParentNodeKey = string.Format("FD{0},{1}", machine.SiteID, machine.FolderID);
            newNode.Children = new List<FBTreeNode>();
            newNode.TemplateName = machine.MASTER_NAME;
			newNode.MasterID = machine.MASTER_ID;
			newNode.MasterGuid = machine.MASTER_GUID;
            return true;
        }

        public bool CreateNode(MeasPoint point, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.MASTER_SLAVE_TYPE = point.MASTER_SLAVE_TYPE;
            newNode.Name = point.PointName;
            newNode.NodeLevel = FBTreeNodeLevel.Point;
            // Adds the point id to the machine's key. Point 2 of the machine above becomes
            // "PT1,4,9,2".
            newNode.NodeKey = string.Format("PT{0},{1},{2},{3}", point.SiteID, point.FolderID, point.MachineID,point.PointID);
            newNode.ParentNodeKey = string.Format("MC{0},{1},{2}", point.SiteID, point.FolderID, point.MachineID);
            newNode.Children = new List<FBTreeNode>();
            return true;
        }

        public bool CreateNode(MeasLocation measLocation, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.MASTER_SLAVE_TYPE = measLocation.MASTER_SLAVE_TYPE;
            newNode.Name = measLocation.Name;
            newNode.NodeLevel = FBTreeNodeLevel.MeasLocation;
            // The key holds six ids, with MeasLocID before MeasLocSite. The "ML" case of
            // ParseKeyString reads them in this same order.
            newNode.NodeKey = string.Format("ML{0},{1},{2},{3},{4},{5}", measLocation.SiteID, measLocation.FolderID, measLocation.MachineID,measLocation.PointID, measLocation.MeasLocID, measLocation.MeasLocSite);
            newNode.ParentNodeKey = string.Format("PT{0},{1},{2},{3}", measLocation.SiteID, measLocation.FolderID, measLocation.MachineID,measLocation.PointID);
            newNode.Children = new List<FBTreeNode>();
            return true;
        }

        /// <summary>
        /// Takes all its ids through scheduleEntry.MeasLocation, so that reference must be set. The
        /// node also gets a DataFromType chosen from the entry's type.
        /// </summary>
        public bool CreateNode(ScheduleEntry scheduleEntry, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.MASTER_SLAVE_TYPE = scheduleEntry.MASTER_SLAVE_TYPE;
            newNode.Name = scheduleEntry.Name;
            newNode.NodeLevel = FBTreeNodeLevel.ScheduleEntry;
            // The schedule entry's Id is appended as a seventh part to the measurement location's
            // six-part key.
            newNode.NodeKey = string.Format("SE{0},{1},{2},{3},{4},{5},{6}", scheduleEntry.MeasLocation.SiteID, scheduleEntry.MeasLocation.FolderID, scheduleEntry.MeasLocation.MachineID, scheduleEntry.MeasLocation.PointID, scheduleEntry.MeasLocation.MeasLocID, scheduleEntry.MeasLocation.MeasLocSite, scheduleEntry.Id);
            newNode.ParentNodeKey = string.Format("ML{0},{1},{2},{3},{4},{5}", scheduleEntry.MeasLocation.SiteID, scheduleEntry.MeasLocation.FolderID, scheduleEntry.MeasLocation.MachineID, scheduleEntry.MeasLocation.PointID, scheduleEntry.MeasLocation.MeasLocID, scheduleEntry.MeasLocation.MeasLocSite);
            newNode.Children = new List<FBTreeNode>();
            // The nine listed entry types display as Numeric. Every other type, including any
            // added later, falls to Spectrum.
            switch (scheduleEntry.Type)
            {
                case ScheduleEntryType.Keypad:
                case ScheduleEntryType.Tach:
                case ScheduleEntryType.LinearSpeed:
                case ScheduleEntryType.AverageValue:
                case ScheduleEntryType.QuickScan:
                case ScheduleEntryType.PulseCount:
				case ScheduleEntryType.OPC:
				case ScheduleEntryType.SDI:
				case ScheduleEntryType.CumulativePulseCount:
                    newNode.DataFromType = DisplayMode.Numeric;
                    break;
                default:
                    newNode.DataFromType = DisplayMode.Spectrum;
                    break;
            }

            return true;
        }

        public bool CreateNode(AlarmBand alarmBand, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.Name = alarmBand.Name;
            newNode.MASTER_SLAVE_TYPE = alarmBand.MASTER_SLAVE_TYPE;
            newNode.NodeLevel = FBTreeNodeLevel.AlarmSetting;
            // The key holds only the band's ID, so it is told apart from envelope and numeric
            // alarm keys only by its "AB" prefix.
            newNode.NodeKey = string.Format("AB{0}", alarmBand.ID);
            // The parent key is rebuilt from the alarm's MeasLocation plus its ScheduleEntryID. It
            // finds a schedule-entry node only if both match that entry's own key.
            newNode.ParentNodeKey = string.Format("SE{0},{1},{2},{3},{4},{5},{6}", alarmBand.MeasLocation.SiteID, alarmBand.MeasLocation.FolderID, alarmBand.MeasLocation.MachineID, alarmBand.MeasLocation.PointID, alarmBand.MeasLocation.MeasLocID, alarmBand.MeasLocation.MeasLocSite, alarmBand.ScheduleEntryID);
            newNode.Children = new List<FBTreeNode>();
            return true;
        }
        public bool CreateNode(AlarmEnvelop alarmEnvelop, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.Name = alarmEnvelop.Name;
            newNode.MASTER_SLAVE_TYPE = alarmEnvelop.MASTER_SLAVE_TYPE;
            newNode.NodeLevel = FBTreeNodeLevel.AlarmSetting;
            // Unlike the band and numeric keys, this key also carries MeasLocSite and then
            // MeasLocID. ParseKeyString's "AE" case reads them in that order.
            newNode.NodeKey = string.Format("AE{0},{1},{2}", alarmEnvelop.ID, alarmEnvelop.MeasLocation.MeasLocSite, alarmEnvelop.MeasLocation.MeasLocID);
            newNode.ParentNodeKey = string.Format("SE{0},{1},{2},{3},{4},{5},{6}", alarmEnvelop.MeasLocation.SiteID, alarmEnvelop.MeasLocation.FolderID, alarmEnvelop.MeasLocation.MachineID, alarmEnvelop.MeasLocation.PointID, alarmEnvelop.MeasLocation.MeasLocID, alarmEnvelop.MeasLocation.MeasLocSite, alarmEnvelop.ScheduleEntryID);
            newNode.Children = new List<FBTreeNode>();
            return true;
        }
        public bool CreateNode(AlarmNumeric alarmnumeric, out FBTreeNode newNode)
        {
            newNode = new FBTreeNode();
            newNode.Name = alarmnumeric.Name;
            newNode.MASTER_SLAVE_TYPE = alarmnumeric.MASTER_SLAVE_TYPE;
            newNode.NodeLevel = FBTreeNodeLevel.AlarmSetting;
            // The key holds only the alarm's ID, as with alarm bands.
            newNode.NodeKey = string.Format("AN{0}", alarmnumeric.ID);
            newNode.ParentNodeKey = string.Format("SE{0},{1},{2},{3},{4},{5},{6}", alarmnumeric.MeasLocation.SiteID, alarmnumeric.MeasLocation.FolderID, alarmnumeric.MeasLocation.MachineID, alarmnumeric.MeasLocation.PointID, alarmnumeric.MeasLocation.MeasLocID, alarmnumeric.MeasLocation.MeasLocSite, alarmnumeric.ScheduleEntryID);
            newNode.Children = new List<FBTreeNode>();
            return true;
        }

        /// <summary>
        /// Returns the first node in the list whose level is curlevel and whose key equals
        /// curnode's ParentNodeKey, or null if there is none. It walks the list once for each call,
        /// so linking a level costs about children times candidates.
        /// </summary>
        public FBTreeNode GetParentNode(List<FBTreeNode> allFBTreeNodes, FBTreeNodeLevel curlevel, FBTreeNode curnode)
        {
            FBTreeNode parentNode = null;
            parentNode = allFBTreeNodes.Where(st => st.NodeLevel == curlevel && st.NodeKey == curnode.ParentNodeKey).FirstOrDefault();
            return parentNode;
        }

        /// <summary>
        /// Returns null for a null, empty or one-character key, and for an unknown prefix.
        /// Otherwise it returns a dictionary with "isroot", "level" and the ids the prefix carries,
        /// boxed as int. A non-numeric id makes int.Parse throw a FormatException. A key with fewer
        /// comma parts than its prefix needs throws IndexOutOfRangeException.
        /// </summary>
        public static Dictionary<string, object> ParseKeyString(string key)
        {
            if (String.IsNullOrEmpty(key) || key.Length < 2)
            {
                return null;
            }

            Dictionary<string, object> nodeKeyDict = new Dictionary<string, object>();
            // Set before the switch so every non-null result has "isroot", and only the "RT" case
            // turns it true.
            nodeKeyDict["isroot"] = false;

            // The first two characters pick the level. Root keys carry no ids, so "RT" alone is
            // enough.
            switch (key.Substring(0, 2))
            {
                case "RT":
                    nodeKeyDict["isroot"] = true;
                    nodeKeyDict["level"] = FBTreeNodeLevel.Root;
                    break;
                case "ST":
                    nodeKeyDict["level"] = FBTreeNodeLevel.Site;
                    // Everything after the prefix is the site id, e.g. "ST12" gives siteid 12.
                    nodeKeyDict["siteid"] = int.Parse(key.Substring(2));
                    break;
                case "FD":
                    nodeKeyDict["level"] = FBTreeNodeLevel.Folder;
                    var tempstring1 = key.Split(',');
                    // The first comma part still has the prefix. Its length minus two is the
                    // length of the site id, e.g. "FD3,7" splits into "FD3" and "7", Substring(2,
                    // 1) gives siteid 3, and folderid is 7.
                    nodeKeyDict["siteid"] = int.Parse(key.Substring(2, tempstring1[0].Count() - 2));
                    nodeKeyDict["folderid"] = int.Parse(tempstring1[1]);
                    break;
                case "MC":
                    nodeKeyDict["level"] = FBTreeNodeLevel.Machine;
                    var tempstring2 = key.Split(',');
                    nodeKeyDict["siteid"] = int.Parse(key.Substring(2, tempstring2[0].Count() - 2));
                    nodeKeyDict["folderid"] = int.Parse(tempstring2[1]);
                    nodeKeyDict["machineid"] = int.Parse(tempstring2[2]);
                    break;
                case "PT":
                    nodeKeyDict["level"] = FBTreeNodeLevel.Point;
                    var tempstring3 = key.Split(',');
                    nodeKeyDict["siteid"] = int.Parse(key.Substring(2, tempstring3[0].Count() - 2));
                    nodeKeyDict["folderid"] = int.Parse(tempstring3[1]);
                    nodeKeyDict["machineid"] = int.Parse(tempstring3[2]);
                    nodeKeyDict["pointid"] = int.Parse(tempstring3[3]);
                    break;
                case "ML":
                    nodeKeyDict["level"] = FBTreeNodeLevel.MeasLocation;
                    var tempstring4 = key.Split(',');
                    nodeKeyDict["siteid"] = int.Parse(key.Substring(2, tempstring4[0].Count() - 2));
                    nodeKeyDict["folderid"] = int.Parse(tempstring4[1]);
                    nodeKeyDict["machineid"] = int.Parse(tempstring4[2]);
                    nodeKeyDict["pointid"] = int.Parse(tempstring4[3]);
                    nodeKeyDict["measlocid"] = int.Parse(tempstring4[4]);
                    // Trace: "ML1,4,9,2,17,0" gives siteid 1, folderid 4, machineid 9, pointid 2,
                    // measlocid 17 and measlocsite 0.
                    nodeKeyDict["measlocsite"] = int.Parse(tempstring4[5]);
                    break;
                case "SE":
                    nodeKeyDict["level"] = FBTreeNodeLevel.ScheduleEntry;
                    var tempstring5 = key.Split(',');
                    nodeKeyDict["siteid"] = int.Parse(key.Substring(2, tempstring5[0].Count() - 2));
                    nodeKeyDict["folderid"] = int.Parse(tempstring5[1]);
                    nodeKeyDict["machineid"] = int.Parse(tempstring5[2]);
                    nodeKeyDict["pointid"] = int.Parse(tempstring5[3]);
                    nodeKeyDict["measlocid"] = int.Parse(tempstring5[4]);
                    nodeKeyDict["measlocsite"] = int.Parse(tempstring5[5]);
                    nodeKeyDict["scheduleentryid"] = int.Parse(tempstring5[6]);
                    break;
                case "AE":
                    nodeKeyDict["level"] = FBTreeNodeLevel.AlarmSetting;
                    var tempstring6 = key.Split(',');
                    // Trace: "AE5,2,9" gives alarmsettingid 5, measlocsite 2 and measlocid 9.
                    // "alarmtype" records which of the three alarm prefixes was used, since all
                    // three share the AlarmSetting level.
                    nodeKeyDict["alarmsettingid"] = int.Parse(key.Substring(2, tempstring6[0].Count() - 2));
                    nodeKeyDict["measlocsite"] = int.Parse(tempstring6[1]);
                    nodeKeyDict["measlocid"] = int.Parse(tempstring6[2]);
                    nodeKeyDict["alarmtype"] = "AE";
                    break;
                case "AB":
                    nodeKeyDict["level"] = FBTreeNodeLevel.AlarmSetting;
                    var tempstring7 = key.Split(',');
                    nodeKeyDict["level"] = FBTreeNodeLevel.AlarmSetting;
                    // Band keys have no commas, so Split returns the whole key and the length
                    // minus two covers every character after "AB".
                    nodeKeyDict["alarmsettingid"] = int.Parse(key.Substring(2, tempstring7[0].Count() - 2));
                    nodeKeyDict["alarmtype"] = "AB";
                    break;
                case "AN":
                    nodeKeyDict["level"] = FBTreeNodeLevel.AlarmSetting;
                    var tempstring8 = key.Split(',');
                    nodeKeyDict["level"] = FBTreeNodeLevel.AlarmSetting;
                    nodeKeyDict["alarmsettingid"] = int.Parse(key.Substring(2, tempstring8[0].Count() - 2));
                    nodeKeyDict["alarmtype"] = "AN";
                    break;
                default:
                    // Discards any entry already added, including "isroot", so the caller gets
                    // null rather than a partial dictionary.
                    nodeKeyDict = null;
                    break;
            }
            return nodeKeyDict;
        }

        /// <summary>
        /// Returns only the folder-level nodes. Every deeper node can be reached only through their
        /// Children lists. It logs and returns null when the database has no folders, and on any
        /// exception it logs the message and rethrows.
        /// </summary>
        public List<FBTreeNode> GetFBTreeNodeList(FBDatabase fb)
        {
            try
            {
                // Holds the nodes of the level just built. These are the only candidate parents
                // for the next level.
                List<FBTreeNode> listFbTreeNodes = new List<FBTreeNode>();    // preLevelNodes
                // Collects the nodes of the level being built. It is swapped into listFbTreeNodes
                // once that level is done.
                List<FBTreeNode> listFbTreeNodesTemp = new List<FBTreeNode>();    // currentLevelNodeTemp
                List<FBTreeNode> listAllFbTreeNodes = new List<FBTreeNode>();

                FBTreeNode fbTreeNode = null;

                // Create folder tree nodes
                List<Folder> folders = fb.GetFolders();
                // A null or empty folder list stops the build before any other table is read.
                if (folders == null || folders.Count == 0)
                {
                    _logger.Error("Database does not contain a site.");
                    return null;
                }

                // All remaining lists are read up front. They may list records in any order, since
                // each level is linked against the complete level above it.
                List<Machine> machines = fb.GetMachines();
                List<MeasPoint> points = fb.GetAllPoints();
                List<MeasLocation> measLocations = fb.GetAllMeasLocations();
                List<ScheduleEntry> scheduleEntries = fb.GetAllScheduleEntries();
                List<AlarmBand> alarmBands = fb.GetAllAlarmBands();
                List<AlarmEnvelop> alarmEnvelops = fb.GetAllAlarmEnvelop();
                List<AlarmNumeric> alarmNumerics = fb.GetAllAlarmNumeric();

                FBTreeNode parentNode = null;
                // Folders have no parent search, and they are the only nodes added to the returned
                // list.
                foreach (Folder folder in folders)
                {
                    CreateNode(folder, out fbTreeNode);
                    listFbTreeNodes.Add(fbTreeNode);
                    listAllFbTreeNodes.Add(fbTreeNode);
                }

                foreach (Machine machine in machines)
                {
                    CreateNode(machine, out fbTreeNode);
                    // Searching only the folder list means a machine whose folder is missing gets
                    // no parent.
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.Folder, fbTreeNode);
                    // A child with no matching parent is dropped. It is also kept out of the next
                    // candidate list, so its points, locations, entries and alarms are dropped
                    // too.
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                        listFbTreeNodesTemp.Add(fbTreeNode);
                    }
                }
                // Swaps levels: machines become the parent candidates for points, and a fresh list
                // collects the next level.
                listFbTreeNodes = listFbTreeNodesTemp;
                listFbTreeNodesTemp = new List<FBTreeNode>();

                // Create point tree nodes
                foreach (MeasPoint point in points)
                {
                    CreateNode(point, out fbTreeNode);
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.Machine, fbTreeNode);
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                        listFbTreeNodesTemp.Add(fbTreeNode);
                    }
                }

                listFbTreeNodes = listFbTreeNodesTemp;
                listFbTreeNodesTemp = new List<FBTreeNode>();

                // Create measurement location tree nodes
                foreach (MeasLocation measLocation in measLocations)
                {
                    CreateNode(measLocation, out fbTreeNode);
                    // Each step passes the level the parent must have as well as its key. This
                    // stops a node from matching a node of another level that might have the same
                    // key string.
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.Point, fbTreeNode);
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                        listFbTreeNodesTemp.Add(fbTreeNode);
                    }
                }

                listFbTreeNodes = listFbTreeNodesTemp;
                listFbTreeNodesTemp = new List<FBTreeNode>();

                // Create schedule entry tree nodes
                foreach (ScheduleEntry scheduleEntry in scheduleEntries)
                {
                    CreateNode(scheduleEntry, out fbTreeNode);
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.MeasLocation, fbTreeNode);
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                        listFbTreeNodesTemp.Add(fbTreeNode);
                    }
                }

                // After this swap the candidates are the schedule entries, and the three alarm
                // loops below all search this one list.
                listFbTreeNodes = listFbTreeNodesTemp;
                listFbTreeNodesTemp = new List<FBTreeNode>();




                // Create Alarm Band tree nodes
                foreach (AlarmBand alarmBand in alarmBands)
                {
                    // Alarm nodes are leaves. They are only added to their parent's Children and
                    // never collected into a candidate list, so no swap follows these loops.
                    CreateNode(alarmBand, out fbTreeNode);
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.ScheduleEntry, fbTreeNode);
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                    }
                }

                foreach (AlarmEnvelop envelop in alarmEnvelops)
                {
                    CreateNode(envelop, out fbTreeNode);
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.ScheduleEntry, fbTreeNode);
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                    }
                }
                foreach (AlarmNumeric alarmnumeric in alarmNumerics)
                {
                    CreateNode(alarmnumeric, out fbTreeNode);
                    parentNode = GetParentNode(listFbTreeNodes, FBTreeNodeLevel.ScheduleEntry, fbTreeNode);
                    if (parentNode != null)
                    {
                        parentNode.Children.Add(fbTreeNode);
                    }
                }

                // Trace: one folder with one machine and one point gives a single-element list.
                // The point can be reached as result[0].Children[0].Children[0].
                return listAllFbTreeNodes;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The exception is then rethrown to the
                // caller.
                _logger.Error("GetFBTreeNodeList Error:{0}", ex.Message);
                throw ex;
            }
        }
    }
}
