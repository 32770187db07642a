/*
 * Holds one numeric alarm setting for a schedule entry and measurement location, with units,
 * post-scaling, alarm group, type, severity rank and optional upper and lower limits. FBTreeNode
 * turns it into an AlarmSetting node keyed "AN" followed by ID.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmNumeric
    {
        public MeasLocation MeasLocation { get; set; }
        public int ScheduleEntryID { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public EngUnitType EngUnit { get; set; }
        public PostScalingType PostScaling { get; set; }
        public int? AG_ID;
        public string AG_Name;
        public int AL_DB_Site;
        public int AL_DB_ID;
        public int AL_Type_Code;
        public int? AL_Severity_Rank;
        public string AL_Type_Name;
        public double? Upper_Limit;
        public double? Lower_Limit;

        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }
        public string MASTER_ID { get; set; }

        /// <summary>
        /// Uses the same two layouts as the envelope alarm: the full location path and IDs when
        /// MeasLocation is set, otherwise only name, schedule entry ID and ID.
        /// </summary>
        public override string ToString()
        {
            if (this.MeasLocation != null)
            {
                return string.Format("Envelop Alarm @{0}/{1}/{2}/{3},MLSite={4}/MLID={5}/SEID={6}/ID={7}", this.MeasLocation.MachineName, this.MeasLocation.PointName, this.MeasLocation.Name, this.Name, this.MeasLocation.MeasLocSite, this.MeasLocation.MeasLocID, this.ScheduleEntryID, this.ID);
            }
            else
            {
                return string.Format("Envelop Alarm @{0},SEID={1}/ID={2}", this.Name, this.ScheduleEntryID, this.ID);
            }
        }
    }
}
