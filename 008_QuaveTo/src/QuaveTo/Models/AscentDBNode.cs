/*
 * Builds the nodes of a tree over the Ascent database hierarchy: machine, point, measurement
 * location, schedule entry and alarm band. Each CreateNode overload derives the node's key and its
 * parent's key from the source record's ids, so nodes can be linked by matching ParentNodeKey to
 * NodeKey. Each overload also reserves a block of consecutive item handles by advancing the
 * counter passed by ref. That counter has to be threaded through every call in creation order, and
 * every overload returns true.
 */
using Telveria.Ascent.DBDAL.Common.Model;
using System;
using System.Collections.Generic;

namespace QuaveTo.Models
{
    /// <summary>
    /// Where the values of a schedule entry node come from
    /// </summary>
    public enum AscentDBNodeDataFromType
    {
        /// <summary>
        /// The entry records numbers (keypad, tach, average, OPC...): the node has its own Unit and Value
        /// </summary>
        AscentService,
        /// <summary>
        /// The entry records spectra or waveforms: the values are on its alarm band nodes
        /// </summary>
        AlarmBands
    }

    /// <summary>
    /// Latest data of an OPC node
    /// </summary>
    public class AscentDBNodeData
    {
        public string DataUnit { get; set; }
        public DateTime? DataTimeStamp { get; set; }
        public int? AlarmStatus { get; set; }
        public double? DataValue { get; set; }
    }

    /// <summary>
    /// A node of the OPC tree built from the Ascent database. Its OPC items take the handles from
    /// StartIndex on: Alarm Level, Alarm Status, then Unit and Value for alarm bands and AscentService entries.
    /// </summary>
    public class AscentDBNode
    {
        /// <summary>
        /// OPC item path of the node
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Keys start with their level's prefix (MC, PT, ML, SE, AB), followed by the ids of the
        /// source record; ParentNodeKey holds the parent's key in the same form.
        /// </summary>
        public string NodeKey { get; set; }
        public string ParentNodeKey { get; set; }
        public AscentDBNodeLevel NodeLevel { get; set; }
        public List<AscentDBNode> Children { get; set; }
        public AscentDBNodeData Data { get; set; }
        public AscentDBNodeDataFromType DataFromType { get; set; }
        public int MeasLocSite { get; set; }
        public int MeasLocID { get; set; }
        public int ScheduleEntryID { get; set; }
        public int AlarmBandID { get; set; }
        /// <summary>
        /// First of the node's consecutive item handles, assigned by NewNode.
        /// </summary>
        public int StartIndex { get; set; }

        private static AscentDBNode NewNode(ref int count, AscentDBNodeLevel level, string nodeKey, string parentNodeKey, int items)
        {
            AscentDBNode node = new AscentDBNode();
            node.NodeLevel = level;
            node.NodeKey = nodeKey;
            node.ParentNodeKey = parentNodeKey;
            // Children and Data start empty rather than null, so callers can add children and set
            // data fields directly.
            node.Children = new List<AscentDBNode>();
            node.Data = new AscentDBNodeData();
            // For example, with count 10 and items 4, the node owns handles 10 to 13 and count
            // becomes 14.
            node.StartIndex = count;
            count += items;
            return node;
        }

        private static string MeasLocationKey(MeasLocation loc)
        {
            // For example, site 1, folder 2, machine 3, point 4, location 5 and location site 6
            // give ML1,2,3,4,5,6.
            return string.Format("ML{0},{1},{2},{3},{4},{5}", loc.SiteID, loc.FolderID, loc.MachineID, loc.PointID, loc.MeasLocID, loc.MeasLocSite);
        }

        public static bool CreateNode(ref int count, Machine machine, out AscentDBNode newNode)
        {
            // Machines, points and locations reserve two items, alarm level and alarm status.
            // Starting from 0, a machine takes 0-1, its point 2-3, a location 4-5 and a keypad
            // entry 6-9, leaving count at 10.
            newNode = NewNode(ref count, AscentDBNodeLevel.Machine,
                string.Format("MC{0},{1},{2}", machine.SiteID, machine.FolderID, machine.MachineID),
                string.Format("FD{0},{1}", machine.SiteID, machine.FolderID), 2);
            return true;
        }

        public static bool CreateNode(ref int count, MeasPoint point, out AscentDBNode newNode)
        {
            newNode = NewNode(ref count, AscentDBNodeLevel.Point,
                string.Format("PT{0},{1},{2},{3}", point.SiteID, point.FolderID, point.MachineID, point.PointID),
                string.Format("MC{0},{1},{2}", point.SiteID, point.FolderID, point.MachineID), 2);
            return true;
        }

        public static bool CreateNode(ref int count, MeasLocation measLocation, out AscentDBNode newNode)
        {
            newNode = NewNode(ref count, AscentDBNodeLevel.MeasLocation, MeasLocationKey(measLocation),
                string.Format("PT{0},{1},{2},{3}", measLocation.SiteID, measLocation.FolderID, measLocation.MachineID, measLocation.PointID), 2);
            newNode.MeasLocSite = measLocation.MeasLocSite;
            newNode.MeasLocID = measLocation.MeasLocID;
            return true;
        }

        public static bool CreateNode(ref int count, ScheduleEntry scheduleEntry, out AscentDBNode newNode)
        {
            AscentDBNodeDataFromType from;
            // Entry types that record single values read them from AscentService; every other type
            // falls to AlarmBands.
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
                    from = AscentDBNodeDataFromType.AscentService;
                    break;
                default:
                    from = AscentDBNodeDataFromType.AlarmBands;
                    break;
            }
            string parentKey = MeasLocationKey(scheduleEntry.MeasLocation);
            // The entry key replaces the "ML" of its location key with "SE" and appends the entry
            // id, so location ML1,2,3,4,5,6 with entry 7 gives SE1,2,3,4,5,6,7. AscentService
            // entries reserve four items, alarm-band entries two.
            newNode = NewNode(ref count, AscentDBNodeLevel.ScheduleEntry, "SE" + parentKey.Substring(2) + "," + scheduleEntry.Id, parentKey,
                from == AscentDBNodeDataFromType.AscentService ? 4 : 2);
            newNode.DataFromType = from;
            newNode.MeasLocSite = scheduleEntry.MeasLocation.MeasLocSite;
            newNode.MeasLocID = scheduleEntry.MeasLocation.MeasLocID;
            newNode.ScheduleEntryID = scheduleEntry.Id;
            return true;
        }

        public static bool CreateNode(ref int count, AlarmBand alarmBand, out AscentDBNode newNode)
        {
            // The parent key is rebuilt from the band's location and entry id exactly as an entry
            // key is built, so it equals that entry's NodeKey. Band keys use only the band id, and
            // each band reserves four items.
            newNode = NewNode(ref count, AscentDBNodeLevel.AlarmBand, "AB" + alarmBand.ID,
                "SE" + MeasLocationKey(alarmBand.MeasLocation).Substring(2) + "," + alarmBand.ScheduleEntryID, 4);
            newNode.MeasLocSite = alarmBand.MeasLocSite;
            newNode.MeasLocID = alarmBand.MeasLocID;
            newNode.ScheduleEntryID = alarmBand.ScheduleEntryID;
            newNode.AlarmBandID = alarmBand.ID;
            return true;
        }
    }
}
