using System;
using System.Linq;
using System.Text;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 测量
    /// </summary>
    public class ScheduleEntry
    {
        public MeasLocation MeasLocation { get; set; }
        /// <summary>
        /// 数据库中ENT_ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Entity 名称
        /// </summary>
        public string Name { get; set; }//ENT_NAME-ENTITIES

        public ScheduleEntryType Type { get; set; }//MENT_TYPE NUMERIC(5) DEFAULT -1 NOT NULL,

        /// <summary>
        /// 询问RPM 
        /// </summary>
        public bool AskForRPM { get; set; }

        /// <summary>
        /// 当不询问RPM时，默认添加的RPM值 
        /// </summary>
        public Nullable<int> DefaulRPM { get; set; } //DEF_RPM INTEGER,

        /// <summary>
        /// 工程单位
        /// </summary>
        public EngUnitType NumDataENGUnit { get; set; }//WHERE (EU.DSID = ENTM1_HASH.ENGUN_ID) AND (EU.TYPE_CODE = ENTM1_HASH.ENGUN_TYPE)

        public ParamSet ParamSet { get; set; }//这次是ParamSet……//.DSID = ENTM1_HASH.PARM_DSID) AND (PS.TYPE = ENTM1_HASH.PARM_TYPE)
        /// <summary>
        /// 调度测量触发告警条件
        /// </summary>
        public CollectionSchedule CollectionSchedule { get; set; }

        public Nullable<int> AlarmSeverity { get; set; }


        public bool IsInOperative { get; set; }

        //ENT_HASH        
        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }//MASTER_SLAVE_TYPE NUMERIC(5) DEFAULT 0 NOT NULL,
        public string MASTER_ID { get; set; }//MASTER_ID CHAR(36)

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.Name + "\r\n");
            sb.Append("\tType=" + this.Type + "\r\n");
            return sb.ToString();
        }
    }
}
