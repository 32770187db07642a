/*
 * Plain record of an alarm type's database site and ID, type code, name and optional severity
 * rank.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmType
    {
        public int DBSite { get; set; }
        public int DBID { get; set; }
        public int TypeCode { get; set; }
        public string Name { get; set; }
        public int? SeverityRank { get; set; }
    }
}
