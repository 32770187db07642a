using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 窗口功能
    /// </summary>
    public class WindowType
    {
        public int DBSite { get; set; }//DSID  SMALLINT NOT NULL,
        public int DBID { get; set; }//DBID  SMALLINT NOT NULL,
        public int TypeCode { get; set; }//TYPE_CODE SMALLINT NOT NULL,PARAM_FFT.WT 
        public string Name { get; set; }//TYPE_NAME VARCHAR(50),
      public Nullable<double> PFMultiplier { get; set; }//PF_MULTIPLIER DOUBLE PRECISION DEFAULT NULL  


    }
}
