/*
 * Prints a status code for an installer to read: "000" when no key answers, "100" when the license
 * period has ended, otherwise "11" plus a level digit (0 for an unrecognized mode), then "_1" or
 * "_0" from the last Features1 bit. For example, the output could be "112_1".
 */
using System;
using General;


namespace DongleCheckForNSISInstaller
{
    class Program
    {
        static AscentSecurity.Dongle dongle;

        static void Main(string[] args)
        {
            if (!IsDongleConnected())
            {
                Console.WriteLine("000");
                return;
            }
            if (!IsDongleValid())
            {
                Console.WriteLine("100");
                return;
            }

            // This assignment must come before GetAscentMode, which reads this static field rather
            // than the local Dongle that IsDongleValid creates.
            dongle = new AscentSecurity.Dongle();

            string s = "";
            string mode = GetAscentMode();
            if (mode == "Ascent Level 1") s = "111";
            else if (mode == "Ascent Level 2") s = "112";
            else if (mode == "Ascent Level 3") s = "113";
            else s = "110";

            string features = dongle.Features1;
            // Features1 is sixteen '0'/'1' characters with the most significant bit first, so
            // index 15 is the word's lowest bit.
            if (features.Length == 16 && features[15] == '1') s += "_1";
            else s += "_0";

            Console.WriteLine(s);
        }

        public static bool IsDongleConnected()
        {
            return AscentSecurity.Dongle.CheckHasp();
        }

        private static bool IsDongleValid()
        {
            AscentSecurity.Dongle dongle = new AscentSecurity.Dongle();
            DateTime dt = dongle.LicenseStartDate.AddDays(dongle.TotalLicenseDays);
            // CompareTo returns -1 when the end of the period (start date plus TotalLicenseDays,
            // e.g. start plus 30 days) is earlier than now, which counts as expired.
            if (dt.CompareTo(DateTime.Now) == -1)
            {
                return false;
            }
            return true;
        }

        public static string GetAscentMode()
        {
            return dongle.AscentMode;
        }

    }
}
