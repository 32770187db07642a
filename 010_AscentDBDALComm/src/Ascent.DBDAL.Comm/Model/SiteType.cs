/*
 * Master/slave role codes; None is 0, so an unset value reads as None.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    /// <summary>
    /// 站点类型
    /// </summary>
    public enum AscMasterSlaveType
    {
        None = 0,
        Master=1,
        Slave=2
    }
}
