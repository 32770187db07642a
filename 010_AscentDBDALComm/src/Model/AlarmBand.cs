/*
 * Describes one alarm band setting with its location IDs, schedule entry, units, scaling and
 * flags. FBTreeNode builds its parent key from MeasLocation, not from the MeasLocSite and
 * MeasLocID fields here.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmBand
    {
        public int ID { get; set; }
        public int MeasLocSite { get; set; }
        public int MeasLocID { get; set; }
        public int ScheduleEntryID { get; set; }
        public string Name { get; set; }
        public MeasLocation MeasLocation { get; set; }
        public EngUnitType EngUnit { get; set; }
        public PostScalingType PostScaling { get; set; }
        public bool IsPower { get; set; }
        public int? AlarmSeverity { get; set; }
        public bool IsPKPK { get; set; }
        public bool IsCrestFactor { get; set; }

        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }
        public string MASTER_ID { get; set; }
    }
}
