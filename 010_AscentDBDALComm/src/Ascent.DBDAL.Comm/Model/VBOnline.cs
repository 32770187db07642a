using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 连接的硬件
    /// </summary>
    public class VBOnline
    {
        public string SerialNumber { get; set; }//VBOL_SERIAL_NO VARCHAR(32) NOT NULL,
        public VBOnlineType Type { get; set; }//TYPE_ID SMALLINT NOT NULL,EX：1 VB Online，2 VB8
        public string Address { get; set; }      
        public string ProflashVersion { get; set; }//PFVER_ID SMALLINT NOT NULL,
        public string Name { get; set; }//NAME VARCHAR(32), name
    }
}
