/*
 * Describes one measurement point under a machine, carrying the site, folder and machine IDs and
 * names alongside it.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 测量点
    /// </summary>
    public class MeasPoint
    {
        public int SiteID { get; set; }
        public string SiteName { get; set; }

        public int FolderID { get; set; }
        public string FolderName { get; set; }

        public int MachineID { get; set; }
        public string MachineName { get; set; }

        public int PointID { get; set; }
        public string PointName { get; set; }

        public Nullable<int> AlarmSeverity { get; set; }

        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }//MASTER_SLAVE_TYPE NUMERIC(5) DEFAULT 0 NOT NULL,
        public string MASTER_ID { get; set; }

        /// <summary>
        /// Produces text such as "Point=Bearing(3) ,Site=Plant(1),Machine=Fan(7)". Folder values
        /// are left out, and null names print as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Point={0}({1}) ,Site={2}({3}),Machine={4}({5})", this.PointName, this.PointID, this.SiteName, this.SiteID, this.MachineName, this.MachineID);
        }
    }
}
