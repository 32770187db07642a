/*
 * Links a numbered channel to its VBOnline unit and its SensorType; Id is separate from
 * ChannelNumber.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 连接的通道
    /// </summary>
    public class VBOnlineChannel
    {
        public int Id { get; set; }
        public VBOnline VBOnline { get; set; }
        public int ChannelNumber { get; set; }//CHANNEL_NUM SMALLINT,
        public SensorType SensorType { get; set; }

    }
}
