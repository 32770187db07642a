/*
 * Hardware type codes; Unknow is 0, so an unset value reads as Unknow.
 */
namespace Telveria.Ascent.DBDAL.Common.Model
{
    public enum VBOnlineType
    {
        VBOnline = 1,
        VB8 = 2,
        Unknow=0
    }
}
