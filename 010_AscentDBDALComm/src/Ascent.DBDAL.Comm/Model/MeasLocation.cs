/*
 * Describes one measurement location under a point, carrying the site, folder, machine and point
 * IDs and names alongside it. Name is built from the axis type and the tach link, and ToString
 * uses Name, so Axis must be set before either is read.
 */
using System;
using System.Text;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 测量位置
    /// </summary>
    public class MeasLocation
    {
        public int SiteID { get; set; }//FDSID
        public string SiteName { get; set; }//.DBNAME

        public int FolderID { get; set; }//FFDID
        public string FolderName { get; set; }//FE_NAME

        public int MachineID { get; set; }//MFDID
        public string MachineName { get; set; }//M.NAME

        public int PointID { get; set; }//PointID
        public string PointName { get; set; }//MP_PT_NAME

        /// <summary>
        /// This pair identifies the location; Recording carries the same MeasLocSite and MeasLocID
        /// pair.
        /// </summary>
        public int MeasLocSite { get; set; }//DSID
        public int MeasLocID { get; set; }//MLOC_ID

        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }//MASTER_SLAVE_TYPE NUMERIC(5) DEFAULT 0 NOT NULL,
        public string MASTER_ID { get; set; }//MASTER_ID CHAR(36)


        /// <summary>
        /// Uses the axis type name and adds " [Tach]" when a tach is linked, so axis "Horizontal"
        /// with a tach gives "Horizontal [Tach]". A null Axis throws NullReferenceException.
        /// </summary>
        public string Name
        {
            get
            {
                string name = "";
                if (this.Tach != null)
                {
                    name = this.Axis.Name + " [Tach]";
                }
                else
                {
                    name = this.Axis.Name;
                }

                return name;
            }
        }

        //MEAS_POINT(PPID)               - POINTS           (MP_PT_ID)        
        //MEAS_LOCATION(DSID,MLOC_ID)    - MACH_COMP        (MDSID,MC_ID)     
        //MACH_TR_AXIS(AXIS_DSID,AXIS_ID)- AXIS_ID(AX_ID)   (TRA_DSID,TRA_ID)     
        //TRAXIS_TYPE(DBSite,DBID,TypeCode)- TYPE_NAME(Name) 
        //VB_ONLINE_CHANNEL(DSID,CHANNEL_ID) - SENSOR_TYPE(SE_DSID,SE_DBID,SE_ID)
        public TRAxisType Axis { set; get; }


        //MP_VB_ONL_CHA(PP_DSID,PPID) - VB_ONLINE_CHANNEL(DSID, CHANNEL_ID)
        //VB_ONLINE_CHANNEL.ONLINE_ID-VB_ONLINE(VBOL_SERIAL_NO) 
        public VBOnlineChannel OnlineChannel { set; get; }

        //CHECK_POINT_TACH(DSID,PPID)	- TACH_NAME
        public VBOnlineTach Tach { set; get; }
        public Nullable<int> AlarmSeverity { get; set; }

        public bool IsInOperative { set; get; }

        /// <summary>
        /// Builds indented three-level text: the machine name, then the point name after a newline
        /// and one tab, then Name after a newline and two tabs. It ends with a newline and three
        /// tabs.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(MachineName);
            sb.Append("\r\n\t");
            sb.Append(PointName);
            sb.Append("\r\n\t\t");
            sb.Append(this.Name);
            sb.Append("\r\n\t\t\t");
            return sb.ToString();
        }
    }
}
