/*
 * Names the levels of a topology node hierarchy and two kinds of recorded data.
 */
using Telveria.Ascent.DBDAL.Common.DataEntities.Topology;

namespace QuaveTo.Models
{
    public enum AscentDBNodeLevel
    {
        Folder,
        Machine,
        Point,
        MeasLocation,
        ScheduleEntry,
        AlarmBand
    }

    public enum RecordingType
    {
        NumericData,
        FFTOrWaveData
    }
}
