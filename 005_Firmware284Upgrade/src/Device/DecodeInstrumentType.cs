using System;
using Telveria.Common.Defines;

namespace Telveria.Device
{
    /// <summary>
    /// The instrument types of a unit from the module name it reports (VBusReadDeviceIDResponse.Module): the
    /// names the bulk tasks give the types of the VB rows ("vbOnline", "vbonline16", "bachmann", "vbX", "vb5".."vb8",
    /// "vbB", "vbBP", "rangerstation", "ranger"), "demo" in the name for a demo unit
    /// </summary>
    public static class DecodeInstrumentType
    {
        private static readonly string[] Modules = { "vbonline", "vbonline16", "bachmann", "vbx", "vb5", "vb6", "vb7", "vb8", "vbb", "vbbp", "rangerstation", "ranger" };

        private static readonly InstrumentTypeMajor[] Majors = {
            InstrumentTypeMajor.vbOnline, InstrumentTypeMajor.vbOnline, InstrumentTypeMajor.vbOnline,
            InstrumentTypeMajor.vbX, InstrumentTypeMajor.vbX, InstrumentTypeMajor.vbX, InstrumentTypeMajor.vbX, InstrumentTypeMajor.vbX,
            InstrumentTypeMajor.vbX, InstrumentTypeMajor.vbX, InstrumentTypeMajor.RangerStation, InstrumentTypeMajor.Ranger };

        private static readonly InstrumentTypeMinor[] Minors = {
            InstrumentTypeMinor.vbOnlineNormal, InstrumentTypeMinor.vbOnline16, InstrumentTypeMinor.vbBachmann,
            InstrumentTypeMinor.vbCommon, InstrumentTypeMinor.vb5, InstrumentTypeMinor.vb6, InstrumentTypeMinor.vb7, InstrumentTypeMinor.vb8,
            InstrumentTypeMinor.vbBalancer, InstrumentTypeMinor.vbBalancerPlus, InstrumentTypeMinor.vbCommon, InstrumentTypeMinor.vbCommon };

        private static int Find(string module)
        {
            string name = (module ?? "").ToLowerInvariant().Replace("demo", "").Trim(' ', '-', '_');
            return Array.IndexOf(Modules, name);
        }

        public static InstrumentTypeMajor DetermineTypeMajor(string module)
        {
            int i = Find(module);
            return i < 0 ? InstrumentTypeMajor.Unknown : Majors[i];
        }

        public static InstrumentTypeMinor DetermineTypeMinor(string module)
        {
            int i = Find(module);
            return i < 0 ? InstrumentTypeMinor.vbCommon : Minors[i];
        }

        public static InstrumentTypeExtra DetermineTypeExtra(string module)
        {
            return (module ?? "").IndexOf("demo", StringComparison.OrdinalIgnoreCase) >= 0 ? InstrumentTypeExtra.Demo : InstrumentTypeExtra.NONE;
        }
    }
}
