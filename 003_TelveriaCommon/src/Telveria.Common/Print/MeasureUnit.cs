/*
 * Units for print measurements, from Pixels at 0 through Points at 4.
 */
namespace Telveria.Common.Print
{
    public enum MeasureUnit
    {
        Pixels = 0,
        Inches = 1,
        Millimeters = 2,
        Centimeters = 3,
        Points = 4,
    }
}
