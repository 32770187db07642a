/*
 * Groups a described schedule with its list of CollectionInterval entries, each with its own cron.
 */
using System.Collections.Generic;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class CollectionSchedule
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public List<CollectionInterval> CollectionIntervals { get; set; }
    }
}
