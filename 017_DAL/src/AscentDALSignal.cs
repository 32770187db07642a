/*
 * Adds static signal routines to the AscentDALLocateHelper base, whose constructor arguments are
 * passed through unchanged. RMS can call RemoveDC first, and the static methods use no instance
 * state.
 */
using System;

namespace Telveria.Ascent.DAL
{
    public class AscentDALSignal : AscentDALLocateHelper
    {
        public AscentDALSignal(string connectionString, bool isConnectionString)
            : base(connectionString, isConnectionString)
        { }

        public AscentDALSignal(string dbFile)
            : base(dbFile)
        { }

        public AscentDALSignal(string dbFile, string username, string password)
            : base(dbFile, username, password)
        { }

        /// <summary>
        /// Subtracts the mean of every sample into a new array and leaves source unchanged; an
        /// empty array skips the division and yields an empty result.
        /// </summary>
        public static double[] RemoveDC(double[] source)
        {
            double dc = 0;
            for (int i = 0; i < source.Length; i++)
            {
                dc += source[i];
            }
            if (source.Length > 0) dc /= source.Length;
            double[] result = new double[source.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = source[i] - dc;
            }
            return result;
        }

        /// <summary>
        /// Start and end are inclusive. When waveform is set, the mean comes from the whole array,
        /// not just the range. Example: {1,-1}, 0..1, wfactor 0.5: squares 2, divided by n gives 1,
        /// root 1, divided by √1 gives 1.
        /// </summary>
        public static double RMS(double[] data, int start, int end, double wfactor, bool waveform)
        {
            int n = end - start + 1;
            double sq = 0;
            if (waveform) data = RemoveDC(data);
            for (int i = start; i <= end; i++)
                sq += data[i] * data[i];
            if (waveform) sq /= n;
            double rms = Math.Sqrt(sq);
            rms /= Math.Sqrt(wfactor * 2);

            return rms;
        }

        /// <summary>
        /// Returns the raw sum of squares over the inclusive range, with no mean removal or
        /// averaging.
        /// </summary>
        public static double Power(double[] data, int start, int end)
        {
            double sq = 0;
            for (int i = start; i <= end; i++)
                sq += data[i] * data[i];
            return sq;
        }
    }
}
