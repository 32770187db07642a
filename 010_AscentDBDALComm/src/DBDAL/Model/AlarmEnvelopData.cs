/*
 * Carries one envelope alarm result: its schedule entry, alarm ID, event time, severity,
 * applicability, amplitude, percentage of threshold and worst broken frequency.
 */
using System;

namespace Telveria.Ascent.DBDAL.Common.Model
{
    public class AlarmEnvelopData
    {
        public ScheduleEntry ScheduleEntry { get; set; }
        public int AlarmEnvelopID { get; set; }
        public DateTime Timestamp { get; set; }
        public string GMTEventInFB { get; set; }
        public int AlarmSeverity { get; set; }
        public bool Applicable { get; set; }
        public double ActualAmplitude { get; set; }
        public double PercentageOfThreshold { get; set; }
        public double WorstBrokenFreq { get; set; }
    }
}
