using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class TRAxisType
    {
        public int DBSite { get; set; }//TraxistyDSID,
        public int DBID { get; set; }//  DBID  SMALLINT NOT NULL,
        public int TypeCode { get; set; }//TYPE_CODE SMALLINT NOT NULL,
        public string Name { get; set; }//TYPE_NAME VARCHAR(50),
    }
}
