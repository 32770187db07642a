/*
 * Describes one machine row together with the IDs and names of the site and folder it sits under.
 * Nullable members keep a missing value apart from zero.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 机器
    /// </summary>
    public class Machine
    {
        public int SiteID { get; set; }
        public string SiteName { get; set; }

        public int FolderID { get; set; }
        public string FolderName { get; set; }

        public int MachineID { get; set; }
        public string MachineName { get; set; }

        /// <summary>
        /// 短名称,可为空
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Null means no type was read, while None is the explicit zero code.
        /// </summary>
        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }
        public string MASTER_ID { get; set; }
        public string MASTER_NAME { get; set; }//MASTER_NAME VARBINARY(255)
        public string MASTER_GUID { get; set; }//MASTER_GUID CHAR(36)
        public Nullable<int> SEQ_NO { get; set; }

        public Nullable<double> Latitude { get; set; }
        public Nullable<double> Longitude { get; set; }
        public Nullable<double> PicX { get; set; }
        public Nullable<double> PicY { get; set; }
        public Nullable<int> AlarmSeverity { get; set; }
    }
}
