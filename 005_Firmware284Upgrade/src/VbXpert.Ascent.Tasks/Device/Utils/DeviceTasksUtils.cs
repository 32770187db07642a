/*
 * Turns device records and VBus protocol responses into text for storage or display. It writes
 * "F"/"T" flags for database columns, classifies VB records by VB_TYPE, VB_SUBTYPE and
 * ONLINE_DATA_PROTOCOL, and flattens device-ID and measurement-capability responses into
 * NameValueCollections of readable values. Each flag-enum ToCSV overload passes its own label
 * dictionary to the shared ToCSVT. The measurement-capability ToCSV combines those overloads with
 * the list and DMax formatters, adding rows in a fixed order. No state is kept between calls.
 */
namespace Telveria.Device
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using Telveria.Ascent.DAL;
    using Telveria.Protocol.VBus;

    /// <summary>
    /// Device Tasks Utilities.
    /// </summary>
    public static class DeviceTasksUtils
    {
        /// <summary>
        /// Values the value to a string.  False = "F" and True = "T".
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>a string.</returns>
        public static string ToBoolDB(this int value)
        {
            // Any nonzero value, including negatives, maps to "T", so -1 and 7 both give "T".
            return value == 0 ? "F" : "T";
        }

        /// <summary>
        /// Values the value to a string.  False = "F" and True = "T".
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>a string.</returns>
        public static string ToBoolDB(this bool value)
        {
            return value == false ? "F" : "T";
        }
        
        /// <summary>
        /// Only VB_TYPE is tested here, so the subtype and protocol fields have no effect on the
        /// result.
        /// </summary>
        public static bool IsRanger(this VB item)
        {
            return item.VB_TYPE == 4;
        }

        public static bool IsRangerStation(this VB item)
        {
            return item.VB_TYPE == 3;
        }

        /// <summary>
        /// Both the type and the subtype must match; VB_TYPE 1 with any other subtype returns
        /// false.
        /// </summary>
        public static bool IsBachmann(this VB item)
        {
            return item.VB_TYPE == 1 && item.VB_SUBTYPE == 2;
        }
        
        public static bool IsLegacyOnline(this VB item)
        {
            // The protocol threshold splits VB_TYPE 1 records: subtype 0 with protocol 8 gives
            // true here, while protocol 9 gives false here and true in IsOnline.
            return item.VB_TYPE == 1 && item.VB_SUBTYPE == 0 && item.ONLINE_DATA_PROTOCOL < 9;
        }

        public static bool IsOnline(this VB item)
        {
            // The subtype is not tested, so a VB_TYPE 1 record with subtype 2 and protocol 9 or
            // higher satisfies both this method and IsBachmann.
            return item.VB_TYPE == 1 && item.ONLINE_DATA_PROTOCOL >= 9;
        }

        /// <summary>
        /// Rows are added in a fixed order, and NameValueCollection keeps that order when the rows
        /// are read back.
        /// </summary>
        public static NameValueCollection ToCSV(this VBusReadDeviceIDResponse data, ushort VBusVersion)
        {
            var ret = new NameValueCollection();
            ret.Add("Vendor", data.Vendor);
            ret.Add("Module", data.Module);
            // Include patch version if VBAR >= 10
            if (VBusVersion > 9)
            {
                // When VBusVersion is 10 or higher, major 2, minor 84 and build 3 give "2.84.3";
                // at version 9 the same response gives "2.84".
                ret.Add("Version", String.Format("{0}.{1}.{2}", data.FirmwareVersionMajor, data.FirmwareVersionMinor, data.FirmwareVersionBuild));
            }
            else
            {
                ret.Add("Version", String.Format("{0}.{1}", data.FirmwareVersionMajor, data.FirmwareVersionMinor));
            }
            ret.Add("Serial", data.Serial.ToString());
            ret.Add("Hardware Version", data.HardwareVersion.ToString());
            ret.Add("Power up Counter", data.PowerCounter.ToString());
            ret.Add("Test Status", data.TestStatus.ToString());
            return ret;
        }

        /// <summary>
        /// Walks every value of data's runtime enum type and keeps each one that shares at least
        /// one bit with data and has a label. The kept labels are joined with commas in the order
        /// Enum.GetValues returns them. If no value qualifies, the result is an empty string.
        /// </summary>
        private static string ToCSVT<T>(T data, Dictionary<T, string> mappings)
        {
            var sb = new StringBuilder();
            foreach (T v in Enum.GetValues(data.GetType()))
            {
                // The test checks for overlap, not full containment. An enum member whose value is
                // zero can never pass, because anything ANDed with zero is zero.
                if ((Convert.ToInt32(v) & Convert.ToInt32(data)) != 0 &&
                    mappings.Keys.Contains(v))
                {
                    // A comma is written only between labels, so the result never starts or ends
                    // with one.
                    if (sb.Length != 0)
                    {
                        sb.Append(',');
                    }

                    sb.Append(mappings[v]);
                }
            }

            return sb.ToString();
        }

        public static string ToCSV(this VBusDomainSupport data)
        {
            // The label dictionary is rebuilt on every call, and members left out of it are
            // silently skipped by ToCSVT.
            return ToCSVT(data, new Dictionary<VBusDomainSupport, string>
            {
               {VBusDomainSupport.Rpm, "RPM"},
               {VBusDomainSupport.PulseCount, "Pulse Count"},
               {VBusDomainSupport.Time, "Time"},
               {VBusDomainSupport.Frequency, "Frequency"},
               {VBusDomainSupport.DemodTime, "Demod Time"},
               {VBusDomainSupport.DemodFrequency, "Demod frequency"},
               {VBusDomainSupport.SixPack, "6Pack"},
            });
        }

        public static string ToCSV(this VBusWindowSupport data)
        {
            return ToCSVT(data, new Dictionary<VBusWindowSupport, string>
            {
               {VBusWindowSupport.Hanning, "Hanning"},
               {VBusWindowSupport.Rectangular, "Rectangular"},
               {VBusWindowSupport.FlatTop, "Flat-Top"},
               {VBusWindowSupport.Blackman, "Blackman"},
            });
        }

        public static string ToCSV(this VBusProcessType data)
        {
            return ToCSVT(data, new Dictionary<VBusProcessType, string>
            {
               {VBusProcessType.Original, "Original VB method"},
               {VBusProcessType.Squared, "Squared Envelope"},
               {VBusProcessType.Quad4, "Envelope^4"},
               {VBusProcessType.Quad8, "Envelope^8"},
               {VBusProcessType.Average, "AverageValue"},
            });
        }

        public static string ToCSV(this VBusAverageType data)
        {
            return ToCSVT(data, new Dictionary<VBusAverageType, string>
            {
               {VBusAverageType.Linear, "Linear"},
               {VBusAverageType.Exponential, "Exponential"},
               {VBusAverageType.PeakHold, "Peak Hold"},
               {VBusAverageType.PowerOfTwo, "Powers of 2 counts"},
            });
        }

        public static string ToCSV(this VBusChannelCapabilities data)
        {
            return ToCSVT(data, new Dictionary<VBusChannelCapabilities, string>
            {
               {VBusChannelCapabilities.ConditionalRecording, "Conditional Recording"},
               {VBusChannelCapabilities.AutoSettling, "Auto Settling"},
            });
        }

        public static string ToCSV(this VBusChannelRange data)
        {
            return ToCSVT(data, new Dictionary<VBusChannelRange, string>
            {
               {VBusChannelRange.Volts, "A."},
               {VBusChannelRange.Current, "4to20mA."},
               {VBusChannelRange.DualSided, "Neg."},
               {VBusChannelRange.Plus5To24, "Pos."},
               {VBusChannelRange.Plus0To5, "Zero."},
            });
        }

        public static string ToCSV<T>(this IList<T> data)
        {
            // The seed is empty, so the first element starts the string without a comma: [1, 2, 3]
            // gives "1,2,3", and an empty list gives "". If the first element's text is empty, the
            // next element also gets no leading comma.
            return data.Aggregate(string.Empty, (x, y) => (x.Length == 0) ? y.ToString() : x + "," + y.ToString());
        }

        public static string ToCSV(this List<VBusDMax> data)
        {
            var sb = new StringBuilder();
            // The result begins with a line break, and each DMax entry follows on its own line
            // with its mins and maxes as comma lists.
            sb.AppendLine();
            foreach (VBusDMax item in data)
            {
                sb.AppendLine(string.Format("DMax: {0} Mins: {1} Maxes: {2}", item.DMax.ToString(), item.DMin.ToCSV(), item.DFMax.ToCSV()));
            }

            return sb.ToString();
        }

        public static NameValueCollection ToCSV(this VBusGetMeasureCapResponse data, ushort VBusVersion)
        {
            // Channel counts of 1, 2, 4 and 8 become words in the row names; any other count is
            // used as a number, so 3 gives "Max 3-Channel FFT Lines".
            var mapping = new Dictionary<int, string> { { 1, "Single" }, { 2, "Dual" }, { 4, "Quad" }, { 8, "Eight" } };

            var meascaps = new NameValueCollection();
            meascaps.Add("Meas Domain", data.DomainsSupported.ToCSV());
            // Each sample rate is divided by 2.56 and truncated by the uint cast: 25600 gives
            // 10000, and 1000 gives 390 (from 390.625).
            meascaps.Add("FMaxes", data.FSamples.ConvertAll(x => (uint)(x / 2.56)).ToCSV());
            meascaps.Add("FFT Lines", data.FFTLines.ToCSV());
            // Each spectrum limit adds two rows whose names include its channel word. Two limits
            // with the same channel count produce the same name, and NameValueCollection.Add then
            // appends the second value to the first under one key instead of replacing it.
            foreach (CapLimit x in data.SpectrumLimits)
            {
                var channelsDescript = mapping.ContainsKey((int)x.Channels) ? mapping[(int)x.Channels] : x.Channels.ToString();
                meascaps.Add(string.Format("Max {0}-Channel FFT Lines", channelsDescript), x.MaxFFTLines.ToString());
                meascaps.Add(string.Format("Max {0}-Channel Complex FFT Lines", channelsDescript), x.MaxComplexFFTLines.ToString());
            }

            meascaps.Add("Windows Supported Set", data.WindowsSupport.ToCSV());
            // Time-wave limits add one row each, holding the sample limit for that channel count.
            foreach (CapLimit x in data.TimeWaveLimits)
            {
                var channelsDescript = mapping.ContainsKey((int)x.Channels) ? mapping[(int)x.Channels] : x.Channels.ToString();
                meascaps.Add(string.Format("Max {0}-Channel Samples", channelsDescript), x.MaxNumofSample.ToString());
            }

            // This value holds several lines, one per DMax entry, after a leading line break.
            meascaps.Add("Bandwidths & DFMaxes", data.DMax.ToCSV());
            meascaps.Add("Process Types", data.ProcessType.ToCSV());
            // Each 6Pack limit adds three rows: DMax with and without integrations, then FFT
            // lines.
            foreach (CapLimit x in data.x6PackLimits)
            {
                var channelsDescript = mapping.ContainsKey((int)x.Channels) ? mapping[(int)x.Channels] : x.Channels.ToString();
                meascaps.Add(string.Format("6Pack Max {0}-Channel DMax (With Integrations)", channelsDescript), x.MaxDMax.ToString());
                meascaps.Add(string.Format("6Pack Max {0}-Channel DMax (Without Integrations)", channelsDescript), x.MaxDMaxNoIntegrate.ToString());
                meascaps.Add(string.Format("6Pack Max {0}-Channel FFT Lines", channelsDescript), x.MaxFFTLines.ToString());
            }

            meascaps.Add("6Pack Process Types", data.PackProcessType.ToCSV());
            meascaps.Add("Averaging Types", data.AvgType.ToCSV());
            meascaps.Add("Max Number of Averages", data.AvgMax.ToString());
            meascaps.Add("Process Capabilites", data.ChannelCapabilities.ToCSV());
            // ChannelRange labels are short tags as mapped in the VBusChannelRange overload,
            // joined by commas.
            meascaps.Add("InputModes", data.ChannelRange.ToCSV());
            meascaps.Add("Max Integrators", data.MaxIntegrate.ToString());
            meascaps.Add("Max Differentiators", data.MaxDiffer.ToString());

            // Each order-tracking limit adds four rows, named with the same channel words as the
            // other limit loops.
            foreach (CapLimit x in data.OrderTrackingLimits)
            {
                var channelsDescript = mapping.ContainsKey((int)x.Channels) ? mapping[(int)x.Channels] : x.Channels.ToString();
                meascaps.Add(string.Format("OrderTracking Max {0}-Channel FFT Lines", channelsDescript), x.MaxFFTLines.ToString());
                meascaps.Add(string.Format("OrderTracking Max {0}-Channel Complex FFT Lines", channelsDescript), x.MaxComplexFFTLines.ToString());
                meascaps.Add(string.Format("OrderTracking Max {0}-Channel FMax (With Integrations)", channelsDescript), x.MaxFmax.ToString());
                meascaps.Add(string.Format("OrderTracking Max {0}-Channel FMax (Without Integrations)", channelsDescript), x.MaxFmaxNoIntegrate.ToString());
            }

            // The returned collection lists every row in the order it was added above.
            return meascaps;
        }
    }
}
