/*
 * Holds one envelope alarm setting for a schedule entry and a measurement location, with nullable
 * fields for its alarm type, severity rank, frequency or order range and data flags. FBTreeNode
 * turns it into an AlarmSetting node keyed "AE".
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmEnvelop
    {
        public MeasLocation MeasLocation { get; set; }
        public int ScheduleEntryID { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public int? AL_DB_Site;
        public int? AL_DB_ID;
        public int? AL_Type_Code;
        public int? AL_Severity_Rank;
        public string AL_Type_Name;
        public int? Ru_Type_Code;
        public string Ru_Type_Name;
        public string RU_Physics_Descr;
        public bool? Demod;
        public bool? Freq_Or_Order;
        public double? Min_In_Hz_Or_Ord;
        public double? Max_In_Hz_Or_Ord;
        public bool? Check_Time_Data;
        public bool? Conv_Freq_Data;
        public int? DataType;

        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }
        public string MASTER_ID { get; set; }

        /// <summary>
        /// With a MeasLocation it prints machine, point, location and alarm names plus all the IDs.
        /// Without one it prints only the alarm name, schedule entry ID and alarm ID, so a record
        /// with no location can still be printed.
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
