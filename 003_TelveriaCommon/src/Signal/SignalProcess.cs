using System;
using System.Collections.Generic;
using System.Text;

namespace Telveria.Common.Signal
{
    public struct SpectrumPeak : IComparable<SpectrumPeak>
    {
        public bool Interpolated;
        public int BinNumber;
        public double FrequencyOrOrders;
        public double Value;
        public bool Orders;

        public SpectrumPeak(int binNumber, bool interpolated, double frequency, double value, bool orders)
        {
            this.BinNumber = binNumber;
            this.Interpolated = interpolated;
            this.FrequencyOrOrders = frequency;
            this.Value = value;
            this.Orders = orders;
        }
        public override string ToString()
        {
            StringBuilder build = new StringBuilder();
            build.Append("SpectrumPeak: " + this.Value.ToString("F3") + " @ " + this.FrequencyOrOrders.ToString("F3"));
            if (this.Orders)
                build.Append("Ord");
            else
                build.Append("Hz");
            build.Append(" (Bin=" + this.BinNumber + ")");
            if (this.Interpolated)
                build.Append("*");
            return build.ToString();
        }

        #region IComparable<SpectrumPeak> Members

        public int CompareTo(SpectrumPeak other)
        {
            double val = this.Value - other.Value;
            if (val < 0)
                return 1;
            if (val > 0)
                return -1;
            return 0;
        }

        #endregion
    }
    public static class SignalProcess
    {
        private static int SearchForPeak(double[] orginalData, int position)
        {
            int searchPos = -1;
            bool wasUpSlope = false;
            for (int ii = position, end = orginalData.Length - 1; ii < end; ii++)
            {
                bool upSlope = (orginalData[ii + 1] > orginalData[ii]);
                bool flatSlope = (orginalData[ii + 1] == orginalData[ii]);
                if (flatSlope && searchPos == -1)
                    searchPos = ii;
                else if (upSlope)
                    searchPos = -1;
                if (wasUpSlope && !upSlope)
                {
                    if (searchPos != -1)
                        return (ii + searchPos) / 2;
                    else
                        return ii;
                }
                wasUpSlope = upSlope;
            }
            return -1;
        }
        /// <summary>
        /// This function will build the given peak based upon the two possible values
        /// ex: Spectrum - allowInterpolated=false
        ///     Order    - allowInterpolated=true
        /// This builds the correct SpectrumPeak as either inerpolated or not
        /// </summary>
        /// <param name="orginalData">The original spectrum signal</param>
        /// <param name="position">The position of the peak</param>
        /// <param name="allowInterpolated">Should parabolic interpolation be done for finding peaks</param>
        /// <param name="isWindowTypeHanning">is the spectrum a Hanning Window (otherwise Flatop Window) (only checked allowInterpolated==true)</param>
        /// <param name="binSize"></param>
        /// <returns>This returns a SpectrumPeak value</returns>
        private static SpectrumPeak BuildSpectrumPeak(double[] orginalData, int position, bool allowInterpolated, bool isWindowTypeHanning, double binSize)
        {
            double bin = position;
            double val = orginalData[position];

            bool interp = false;

            if (allowInterpolated)
            {
                double x;
                double Y1 = orginalData[position - 1];
                double Y2 = orginalData[position];
                double Y3 = orginalData[position + 1];
                if (Y1 <= Y2 && Y3 <= Y2)
                {
                    if (isWindowTypeHanning)
                    {
                        interp = true;
                        if (Y1 > Y3)
                        {
                            x = -(2.0 * Y1 - Y2) / (Y1 + Y2);
                        }
                        else
                        {
                            x = (2 * Y3 - Y2) / (Y3 + Y2);
                        }
                        if (x != 0)
                        {
                            bin = position + x;
                            val = Y2 * (1 - x * x) / ((System.Math.Sin(System.Math.PI * x)) / (System.Math.PI * x));
                        }
                    }
                    else
                    {
                        interp = true;
                        if (Y1 > Y3)
                        {
                            x = -Y1 / (Y1 + Y2);
                        }
                        else
                        {
                            x = Y3 / (Y3 + Y2);
                        }
                        if (x != 0)
                        {
                            bin = position + x;
                            val = Y2 / ((System.Math.Sin(System.Math.PI * x)) / (System.Math.PI * x));
                        }
                    }
                }
            }
            bin = (bin + 1) * binSize;

            return new SpectrumPeak(position, interp, bin, val, false);
        }
        /// <summary>
        /// This function will take the given data and parse out the peaks
        /// </summary>
        /// <param name="orginalData">The original spectrum data</param>
        /// <param name="interpolated">Should parabolic interpolation be done for finding peaks</param>
        /// <param name="binWidthCheck">1 = Valleys must be double width, -1 = Remove any peaks <= binWeight to adjacent pk, 0 = no width check</param>
        /// <param name="widthPercent">Width of the peaks must be LessThan this setting as a percentage</param>
        /// <param name="mainPeakPercentage">Limit returned peaks to within this percentage of the largest peak value</param>
        /// <param name="highFreq">Is the window a High Frequency window (HanningWindow or FlatTop Window)</param>
        /// <param name="binSize">The number of data values per bin</param>
        /// <returns>The peaks from the spectrum</returns>
        public static List<SpectrumPeak> GetSpectrumPeaks(double[] orginalData, bool interpolated, int binWidthCheck, double widthPercent, double mainPeakPercentage, bool highFreq, double binSize)
        {
            List<SpectrumPeak> peaks = new List<SpectrumPeak>();
            if (orginalData != null)
            {
                int position = 0;
                position = SearchForPeak(orginalData, position);
                while (position != -1)
                {
                    SpectrumPeak peak = BuildSpectrumPeak(orginalData, position, interpolated, highFreq, binSize);
                    if (peak.Value != 0)
                        peaks.Add(peak);
                    int lastposition = position;
                    position = SearchForPeak(orginalData, lastposition);
                }
                //Remove the smaller of any two peaks that are within binWeight bins of each other
                if (binWidthCheck < 0)
                {
                    int binWeight = -binWidthCheck;
                    int ii;
                    for (ii = 0; ii < peaks.Count - 1; ii++)
                    {
                        if ((peaks[ii + 1].BinNumber - peaks[ii].BinNumber) <= binWeight)
                        {
                            if (peaks[ii].Value >= peaks[ii + 1].Value)
                                peaks.RemoveAt(ii + 1);
                            else
                                peaks.RemoveAt(ii);
                            ii--;
                        }
                    }
                }

                //Get the peaks in order first
                peaks.Sort();

                //Remove the first peak that is not within mainPeakPercentage of the max peak and all peaks after it
                if (peaks.Count > 0 && mainPeakPercentage > 0)
                {
                    double firstPeek = peaks[0].Value;
                    int ii;
                    for (ii = 1; ii < peaks.Count; ii++)
                    {
                        double percent = 100.0 * peaks[ii].Value / firstPeek;
                        if (percent < (mainPeakPercentage))
                            break;
                    }
                    while (ii < peaks.Count)
                    {
                        peaks.RemoveAt(ii);
                    }
                }
                //Remove any peaks whose average around the peak is too large a percentage of the peak
                if (binWidthCheck > 0)
                {
                    for (int pp = 0; pp < peaks.Count; pp++)
                    {
                        int begin = peaks[pp].BinNumber - binWidthCheck;
                        int end = peaks[pp].BinNumber + binWidthCheck;
                        if (begin < 0)
                            begin = 0;
                        if (end >= orginalData.Length)
                            end = orginalData.Length - 1;
                        double val = 0.0;
                        for (int ijk = begin; ijk <= end; ijk++)
                        {
                            val += orginalData[ijk];
                        }
                        val = val / (end - begin + 1);
                        val = 100.0 * val / orginalData[peaks[pp].BinNumber];
                        if (val > widthPercent)
                        {
                            peaks.RemoveAt(pp);
                            pp--;
                        }

                    }
                }

            }
            return peaks;
        }
    }
}
