/*
 * Parses a dotted version of up to three numbers into Major, Minor and Build, and renders it back
 * either as text or as one float.
 */
using System;

namespace Telveria.vbXManager
{
    public class BuildInfo
    {
        public int Major;
        public int Minor;
        public int Build;
        public BuildInfo(string VersionInfo)
        {
            // A null string, more than three parts or a part that is not a 16-bit number leaves
            // unset fields at 0, while fields set before a bad part keep their values, so "2.x.5"
            // gives 2.0.0.
            try
            {
                string[] args = VersionInfo.Split('.');
                if (args.Length == 3) { Major = Convert.ToInt16(args[0]); Minor = Convert.ToInt16(args[1]); Build = Convert.ToInt16(args[2]); return; }
                if (args.Length == 2) { Major = Convert.ToInt16(args[0]); Minor = Convert.ToInt16(args[1]); Build = 0; return; }
                if (args.Length == 1) { Major = Convert.ToInt16(args[0]); Minor = 0; Build = 0; return; }
            }
            catch { }
        }

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}", Major, Minor, Build);
        }

        public float AsFloat()
        {
            // "1.2.3" gives 100 + 2 + 0.003 = 102.003, and "1.2" gives 102.
            if (Build > 0)
                return (float)(Major * 100 + Minor + (Build / 1000.0));
            else
                return (Major * 100 + Minor);
        }
    }
}
