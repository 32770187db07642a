/*
 * Plain record of a weight type's database site, database ID, type code and name.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AVEWeightType
    {
        public int DBSite { get; set; }
        public int DBID { get; set; }
        public int TypeCode { get; set; }
        public string Name { get; set; }
    }
}
