using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class EngUnitType
    {
        public int DBSite { get; set; }//DSID  SMALLINT NOT NULL,
        public int DBID { get; set; }//DBID  SMALLINT NOT NULL,
        public int TypeCode { get; set; }//TYPE_CODE SMALLINT NOT NULL,
        public string Name { get; set; }//TYPE_NAME VARCHAR(50),
        public Int32? RefUnitCode { get; set; }//REF_UNIT SMALLINT,
        public double MultFactorToRef { get; set; }//MULT_FACTOR DOUBLE PRECISION DEFAULT NULL,
        public double ReferOffToRef { get; set; }//REFER_OFF DOUBLE PRECISION DEFAULT NULL,
        public string ABBRev { get; set; }//ABBREV VARCHAR(8) DEFAULT NULL,
        public string FormatString { get; set; }//FORMAT_STR VARCHAR(20) DEFAULT NULL  

        /// <summary>
        /// 如果ABBRev为空时，显示Name，否则显示ABBRev
        /// </summary>
        /// <returns></returns>
        public string GetShowName()
        {
            if (string.IsNullOrEmpty(this.ABBRev))
            {
                return this.Name;
            }
            else
            {
                return this.ABBRev;
            }
        }
    }
}
