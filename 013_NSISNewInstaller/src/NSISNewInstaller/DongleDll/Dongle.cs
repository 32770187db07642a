/*
 * Reads and writes the memory of a HASP key through HaspKey.Hasp. The constructor calls ReadBlock,
 * which decodes the 112-byte block as 56 big-endian 16-bit words. The first 14 words go into info
 * under fixed tag names, and the rest, up to the first zero word, go into vbSerialNumbers. The
 * properties get and set those info strings, and setters only change memory until WriteBlock packs
 * info and the serial list back into a block and writes it. Each key call passes its outputs as
 * boxed objects and reads the results back from them.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Aladdin.Hasp;


namespace AscentSecurity
{
    public class Dongle
    {
        /// <summary>
        /// These are shared arguments for every HaspKey.Hasp call below; CheckHasp passes zeros in
        /// place of the two passwords.
        /// </summary>
        private static int seed = 0;
        private static int lptNum = 0;
        private static int passw1 = 0x1c9d; //7325;
        private static int passw2 = 0x47ed; //18413;

        /// <summary>
        /// Maps each tag name to its value: feature words hold 16-character binary strings and
        /// other tags hold decimal text. It is empty when the last read failed, and then every
        /// property getter throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> info;
        private List<string> vbSerialNumbers;

        public Dongle()
        {
            info = new Dictionary<string, string>();
            vbSerialNumbers = new List<string>();
            ReadBlock();
        }

        /// <summary>
        /// Asks the IsHasp service whether a key is present, and a status above zero counts as
        /// connected. The expiry output is read back but not returned.
        /// </summary>
        public static bool CheckHasp()
        {
            int status = 0;
            int expires_in = 0;
            object oStatus = (object)status;
            object oExpiresIn = (object)expires_in;
            HaspKey.Hasp(HaspService.IsHasp, seed, lptNum, 0, 0, oStatus, null, oExpiresIn, null);
            status = (int)oStatus;
            expires_in = (int)oExpiresIn;

            return 0 < status;
        }

        /// <summary>
        /// Returns true only when the HaspGeneration service reports status 1.
        /// </summary>
        private bool IsHASP4()
        {
            int status = 0;
            int expires_in = 0;
            object oStatus = (object)status;
            object oExpiresIn = (object)expires_in;
            HaspKey.Hasp(HaspService.HaspGeneration, seed, lptNum, passw1, passw2, oStatus, null, oExpiresIn, null);
            status = (int)oStatus;
            return 1 == status;
        }

        /// <summary>
        /// Builds the key ID from two 16-bit halves as high &lt;&lt; 16 plus low; for example, high
        /// 2 and low 5 give 131077. Returns an empty string when no key is present or the status is
        /// not success. For this service the ID halves fill the first two result slots and status
        /// the third, unlike ReadBlock and WriteBlock.
        /// </summary>
        public static string GetID()
        {
            if (!CheckHasp()) return ("");

            int status = 0;
            int idLow = 0;
            int idHigh = 0;
            object oIdLow = (object)idLow;
            object oIdHigh = (object)idHigh;
            object oStatus = (object)status;
            HaspKey.Hasp(HaspService.HaspID, seed, lptNum, passw1, passw2, oIdLow, oIdHigh, oStatus, null);
            status = (int)oStatus;
            if (HaspError.HASPERR_SUCCESS != (HaspError)status)
            {
                return ("");
            }

            idLow = (int)oIdLow;
            // A high half of 0x8000 or more sets the sign bit, so the decimal text then starts
            // with a minus sign.
            idHigh = ((int)oIdHigh) << 16;
            idHigh += idLow;

            return idHigh.ToString("D");
        }

        /// <summary>
        /// Renders the low 16 bits as '0'/'1' text, most significant first. All 32 bits are tested
        /// at bit 31 while shifting left, then the first 16 characters are dropped; for example, 5
        /// gives "0000000000000101".
        /// </summary>
        private string ToBinary(int value)
        {
            StringBuilder sb = new StringBuilder(32);

            for (int i = 0; i < 32; ++i)
            {
                if ((value & 2147483648L) == 2147483648L) sb.Append("1");
                else sb.Append("0");
                value <<= 1;
            }

            StringBuilder sb2 = new StringBuilder();
            sb2.Append(sb.ToString().Substring(16));
            return sb2.ToString();
        }

        /// <summary>
        /// Does the inverse of ToBinary: reads the first 16 characters as bits, most significant
        /// first, and counts any character other than '1' as 0. A string shorter than 16 characters
        /// throws.
        /// </summary>
        private UInt16 ToUInt16(string s)
        {
            UInt16 num = 0;
            for (int i = 0; i < 16; ++i)
            {
                num <<= 1;
                if (s[i] == '1') num |= 1;
            }
            return num;
        }

        /// <summary>
        /// Clears both collections first, so a failed read leaves them empty and the Add calls
        /// never hit keys left from an earlier read. Returns a text dump of the decoded values,
        /// which the constructor discards.
        /// </summary>
        private string ReadBlock()
        {
            info.Clear();
            vbSerialNumbers.Clear();

            if (!CheckHasp()) return ("");

            int port = 0;

            try
            {

                int blocklen = 56;
                int status = 0;
                byte[] port_data = new byte[blocklen * 2];
                object oPort = (object)port;
                object oBlocklen = (object)blocklen;
                object oStatus = (object)status;
                object oPorts_data = (object)port_data;
                HaspKey.Hasp(HaspService.ReadBlock, seed, lptNum, passw1, passw2, oPort, oBlocklen, oStatus, oPorts_data);

                status = (int)oStatus;
                if (HaspError.HASPERR_SUCCESS != (HaspError)status)
                {
                    return ("");
                }

                StringBuilder msg = new StringBuilder();

                string[] saTags = new string[] { "Version_high", "Version_low", "AscentMode", "LicenseStartDate", "TotalLicenseDays", "FeatureLicenseDays", "UpdateLicenseDays", "Features1", "Features2", "Features3", "MaxSimulUsers", "DataDogLicenses", "VBSeriesLicenses", "VBOnlineLicenses" };
                string[] saFeatures = new string[] { "Features1", "Features2", "Features3" };
                List<string> featuresList = new List<string>();
                featuresList.AddRange(saFeatures);

                // Bytes 0 to 27 hold the 14 tagged words in saTags order, high byte first, so
                // bytes 0x01, 0x2C give 300. Features1 to Features3 are stored as binary text so
                // that single bits can be read by index.
                for (int i = 0; i < 28; i += 2)
                {
                    UInt16 blockpart = System.Convert.ToUInt16(port_data[i]);
                    blockpart = System.Convert.ToUInt16(blockpart << 8);
                    blockpart = System.Convert.ToUInt16(blockpart + (System.Convert.ToUInt16(port_data[i + 1])));

                    string tag = saTags[i / 2];
                    string value = blockpart.ToString();
                    if (featuresList.Contains(tag)) value = ToBinary(blockpart);
                    info.Add(tag, value);
                }

                // The remaining 42 words are serial numbers; the first zero word ends the list,
                // matching the terminator WriteBlock writes.
                for (int i = 28; i < port_data.Length; i += 2)
                {
                    UInt16 blockpart = System.Convert.ToUInt16(port_data[i]);
                    blockpart = System.Convert.ToUInt16(blockpart << 8);
                    blockpart = System.Convert.ToUInt16(blockpart + (System.Convert.ToUInt16(port_data[i + 1])));
                    if (blockpart == 0) break;
                    vbSerialNumbers.Add(blockpart.ToString());
                }

                foreach (KeyValuePair<string, string> pair in info)
                {
                    msg.Append(pair.Key + ": " + pair.Value + "\n");
                }

                msg.Append("\n--------vbSerialNumbers-----\n");
                foreach (string s in vbSerialNumbers)
                {
                    msg.Append(s);
                    msg.Append(",");
                }

                return msg.ToString();
            }
            catch (Exception e)
            {
                // An exception here can leave info partly filled; the error is printed and an
                // empty string is returned.
                Console.WriteLine(e.ToString());
            }

            return "";
        }

        /// <summary>
        /// Packs info in its enumeration order, which must match the saTags order ReadBlock used.
        /// Then it adds the serial numbers, a zero word and 255 filler up to 112 bytes, and writes
        /// the block. With all 14 tags present, at most 41 serial numbers fit (14 + 41 + 1
        /// terminator = 56 words); more overrun the buffer, and the exception is caught and its
        /// message printed.
        /// </summary>
        public void WriteBlock()
        {
            if (!CheckHasp()) return;

            int port = 0;

            try
            {
                int blocklen = 56;
                int status = 0;
                byte[] port_data = new byte[blocklen * 2];
                int index = 0;
                UInt16 blockpart;

                foreach (KeyValuePair<string, string> pair in info)
                {
                    string s = pair.Value;
                    // A 16-character value is taken as binary text from a feature word; every
                    // other value must parse as a decimal from 0 to 65535.
                    if (s.Length == 16) blockpart = ToUInt16(pair.Value);
                    else
                    {
                        blockpart = UInt16.Parse(pair.Value);
                    }
                    port_data[index] = (byte)(blockpart >> 8);
                    port_data[index + 1] = (byte)(blockpart & 0xFF);
                    index += 2;


                }

                foreach (string s in vbSerialNumbers)
                {
                    // Only the low 16 bits of each serial number are stored.
                    int val = int.Parse(s);
                    port_data[index] = (byte)(val >> 8);
                    port_data[index + 1] = (byte)(val & 0xFF);
                    index += 2;
                }

                port_data[index] = 0;
                port_data[index + 1] = 0;
                index += 2;
                while (index < blocklen * 2)
                {
                    port_data[index] = 255;
                    ++index;
                }

                object oPort = (object)port;
                object oBlocklen = (object)blocklen;
                object oStatus = (object)status;
                object oPorts_data = (object)port_data;
                HaspKey.Hasp(HaspService.WriteBlock, seed, lptNum, passw1, passw2, oPort, oBlocklen, oStatus, oPorts_data);
                status = (int)oStatus;

                // A failed write is not reported to the caller.
                if (HaspError.HASPERR_SUCCESS != (HaspError)status)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes the caller makes are written by the next
        /// WriteBlock.
        /// </summary>
        public List<string> GetVBSerialNumbers()
        {
            return vbSerialNumbers;
        }

        /// <summary>
        /// Keeps the caller's list by reference rather than copying it.
        /// </summary>
        public void SetVBSerialNumbers(List<string> vbs)
        {
            vbSerialNumbers = vbs;
        }

        #region Properties
        public string Version_high
        {
            get
            {
                return (info["Version_high"]);
            }
            set
            {
                info["Version_high"] = value;
            }
        }

        public string Version_low
        {
            get
            {
                return (info["Version_low"]);
            }
            set
            {
                info["Version_low"] = value;
            }
        }

        /// <summary>
        /// The getter maps stored code 0, 1 or 2 to a level name and anything else to "unknown".
        /// The setter stores its text as is, so the text must be a number or later gets fail in
        /// int.Parse.
        /// </summary>
        public string AscentMode
        {
            get
            {
                switch (int.Parse(info["AscentMode"]))
                {
                    case 0:
                        return ("Ascent Level 1");
                    case 1:
                        return ("Ascent Level 2");
                    case 2:
                        return ("Ascent Level 3");
                    default:
                        return ("unknown");
                }
            }
            set
            {
                info["AscentMode"] = value;
            }
        }

        /// <summary>
        /// Stored as a whole-number OLE Automation date: the setter rounds ToOADate to an int, so
        /// the time of day is lost, and the number must fit the 16-bit word WriteBlock writes.
        /// </summary>
        public DateTime LicenseStartDate
        {
            get
            {
                return (DateTime.FromOADate(double.Parse(info["LicenseStartDate"])));
            }
            set
            {
                info["LicenseStartDate"] = Convert.ToInt32(value.ToOADate()).ToString();
            }
        }

        /// <summary>
        /// Added to LicenseStartDate to find the end of the license period.
        /// </summary>
        public int TotalLicenseDays
        {
            get
            {
                return (int.Parse(info["TotalLicenseDays"]));
            }
            set
            {
                info["TotalLicenseDays"] = value.ToString();
            }
        }

        public string FeatureLicenseDays
        {
            get
            {
                return (info["FeatureLicenseDays"]);
            }
            set
            {
                info["FeatureLicenseDays"] = value;
            }
        }

        public string UpdateLicenseDays
        {
            get
            {
                return (info["UpdateLicenseDays"]);
            }
            set
            {
                info["UpdateLicenseDays"] = value;
            }
        }

        /// <summary>
        /// Holds 16 '0'/'1' characters; a setter value of any other length is parsed as decimal by
        /// WriteBlock.
        /// </summary>
        public string Features1
        {
            get
            {
                return (info["Features1"]);
            }
            set
            {
                info["Features1"] = value;
            }
        }

        public string Features2
        {
            get
            {
                return (info["Features2"]);
            }
            set
            {
                info["Features2"] = value;
            }
        }

        public string Features3
        {
            get
            {
                return (info["Features3"]);
            }
            set
            {
                info["Features3"] = value;
            }
        }

        /// <summary>
        /// Like the other plain tags, this is kept as decimal text that WriteBlock must parse as a
        /// 16-bit number.
        /// </summary>
        public string MaxSimulUsers
        {
            get
            {
                return (info["MaxSimulUsers"]);
            }
            set
            {
                info["MaxSimulUsers"] = value;
            }
        }

        public string DataDogLicenses
        {
            get
            {
                return (info["DataDogLicenses"]);
            }
            set
            {
                info["DataDogLicenses"] = value;
            }
        }

        public string VBSeriesLicenses
        {
            get
            {
                return (info["VBSeriesLicenses"]);
            }
            set
            {
                info["VBSeriesLicenses"] = value;
            }
        }

        public string VBOnlineLicenses
        {
            get
            {
                return (info["VBOnlineLicenses"]);
            }
            set
            {
                info["VBOnlineLicenses"] = value;
            }
        }

        #endregion Properties

    }

}
