namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 连接的键相信号
    /// </summary>
    public class VBOnlineTach
    {
        public int ID { get; set; }
        public VBOnline VBOnline { get; set; }
        public int TachNumber { get; set; }//TACH_CHNUM SMALLINT,
        public string Name { get; set; }//TACH_NAME VARCHAR(32),
    }
}
