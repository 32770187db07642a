/*
 * Carries one alarm band result for a location and schedule entry: time, amplitude, whether it
 * broke, percentage of threshold, severity and applicability. Its Timestamp is nullable.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmBandData
    {
		public int MeasLocSite { get; set; }
		public int MeasLocID { get; set; }
		public int ScheduleEntryID { get; set; }

        public ScheduleEntry ScheduleEntry { get; set; }

        public EngUnitType EngUnit { get; set; }

        public int AlarmBandID { get; set; }
        public DateTime? Timestamp { get; set; }
        public string GMTEventInFB { get; set; }
        public double ActualAmplitude { get; set; }
        public bool Broken { get; set; }
        public double PercentageOfThreshold { get; set; }
        public int AlarmSeverity { get; set; }
        public bool Applicable { get; set; }
    }
}
