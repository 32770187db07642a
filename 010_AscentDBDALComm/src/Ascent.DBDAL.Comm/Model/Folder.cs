namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class Folder
    {
        public int SiteID { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }//SHORT_NAME
        public double? Latitude { get; set; }//max PLACEMENT_VERSION=1
        public double? Longitude { get; set; }//max PLACEMENT_VERSION=1
        public double? PicX { get; set; }//max PLACEMENT_VERSION=2
        public double? PicY { get; set; }//max PLACEMENT_VERSION=2
        public bool OPCPublished { get; set; }//OPC_PUBLISHED
        public AscMasterSlaveType? MASTER_SLAVE_TYPE { get; set; }//MASTER_SLAVE_TYPE NUMERIC(5) DEFAULT 0 NOT NULL,
        public string MASTER_ID { get; set; }//MASTER_ID CHAR(36)
        public string MASTER_NAME { get; set; }//MASTER_NAME VARBINARY(255)
        public string MASTER_GUID { get; set; }//MASTER_GUID CHAR(36)		
    }
}
