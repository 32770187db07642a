/*
 * Maps keys of the form "n_m", with n from 1 to 3 and m from 0 to 15, to feature flag names. The
 * 48 entries are built once, on the first lookup, and Item returns the name for a key.
 */
using System.Collections.Generic;

namespace General
{
    public class Features
    {
        /// <summary>
        /// Null until the first Init call; Init checks for null, so the table is filled only once.
        /// </summary>
        static Dictionary<string, string> dictionary = null;
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so any new entry needs a key not already
        /// listed.
        /// </summary>
        protected static void Init()
        {
            if (dictionary == null)
            {
                dictionary = new Dictionary<string, string>();
                dictionary.Add("1_0", "DEMO_MODE");
                dictionary.Add("1_1", "DI1100");
                dictionary.Add("1_2", "ALLOW_DB_RETROGRADE");
                dictionary.Add("1_3", "ENABLE_ONLINE");
                dictionary.Add("1_4", "FEATUREUPGRADE_FROM_8_00");
                dictionary.Add("1_5", "ALLOW_TA_ISO_CREATE4ALL");
                dictionary.Add("1_6", "ALLOW_TA_ISO_SEND");
                dictionary.Add("1_7", "ALLOW_BETA_VERSION");
                dictionary.Add("1_8", "COMMUNICATE_ANY_DATADOG");
                dictionary.Add("1_9", "COMMUNICATE_ANY_VBONLINE");
                dictionary.Add("1_10", "COMMUNICATE_ANY_VB");
                dictionary.Add("1_11", "USE_ANY_DATADOG_DATA");
                dictionary.Add("1_12", "USE_ANY_VBONLINE_DATA");
                dictionary.Add("1_13", "USE_ANY_VB_DATA");
                dictionary.Add("1_14", "NETWORK_DATABASE");
                dictionary.Add("1_15", "DIAGNOSTICS_SUPPORT");
                dictionary.Add("2_0", "TA_ISO");
                dictionary.Add("2_1", "CUSTOM_REPORT");
                dictionary.Add("2_2", "ADVANCED_ANALYSIS");
                dictionary.Add("2_3", "STATISTICAL_ALARMS");
                // "undefined" marks positions with no assigned name. Keys 2_4 to 2_6 and every 3_
                // key use it, so Item returns the same text for all of them.
                dictionary.Add("2_4", "undefined");
                dictionary.Add("2_5", "undefined");
                dictionary.Add("2_6", "undefined");
                dictionary.Add("2_7", "KEYPHASOR_TACH");
                dictionary.Add("2_8", "ONBOARD_CRITERIA");
                dictionary.Add("2_9", "QUICKSCAN");
                dictionary.Add("2_10", "ENABLEOPC");
                dictionary.Add("2_11", "HARDWARE_CONFIG");
                dictionary.Add("2_12", "NUMDATA_TO_ANYVB");
                dictionary.Add("2_13", "NUMDATA");
                dictionary.Add("2_14", "BODE");
                dictionary.Add("2_15", "ORBITS");
                dictionary.Add("3_0", "undefined");
                dictionary.Add("3_1", "undefined");
                dictionary.Add("3_2", "undefined");
                dictionary.Add("3_3", "undefined");
                dictionary.Add("3_4", "undefined");
                dictionary.Add("3_5", "undefined");
                dictionary.Add("3_6", "undefined");
                dictionary.Add("3_7", "undefined");
                dictionary.Add("3_8", "undefined");
                dictionary.Add("3_9", "undefined");
                dictionary.Add("3_10", "undefined");
                dictionary.Add("3_11", "undefined");
                dictionary.Add("3_12", "undefined");
                dictionary.Add("3_13", "undefined");
                dictionary.Add("3_14", "undefined");
                dictionary.Add("3_15", "undefined");

            }
        }
        /// <summary>
        /// Unlike Helper.Item, which yields null for a missing code, this indexer throws
        /// KeyNotFoundException for a key outside the 48 listed, such as "4_0" or "1_16". Keys must
        /// match exactly, so "01_0" also fails.
        /// </summary>
        public static string Item(string key)
        {
            Init();
            return dictionary[key];
        }

    }
}
