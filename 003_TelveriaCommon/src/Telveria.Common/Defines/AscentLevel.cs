/*
 * Ascent levels numbered implicitly: Unknown is 0, levels 1 to 3 are 1 to 3, and AscentLevel_TP is
 * 4.
 */
namespace Telveria.Common.Defines
{
    public enum AscentLevel
    {
        [Description("Unknown")]
        Unknown = 0,
        [Description("Ascent Level 1")]
        AscentLevel_1,
        [Description("Ascent Level 2")]
        AscentLevel_2,
        [Description("Ascent Level 3")]
        AscentLevel_3,
        [Description("Ascent Turningpoint")]
        AscentLevel_TP,
    }
}
