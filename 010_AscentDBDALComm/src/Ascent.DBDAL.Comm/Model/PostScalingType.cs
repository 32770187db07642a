using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class PostScalingType
    {
        public int DBSite { get; set; }//TYPE_DSID  SMALLINT NOT NULL,
        public int DBID { get; set; }//TYPE_DBID  SMALLINT NOT NULL,
        public int TypeCode { get; set; }// TYPE_CODE SMALLINT NOT NULL,
        public string Name { get; set; }//TYPE_NAME VARCHAR(50),

    }
}
