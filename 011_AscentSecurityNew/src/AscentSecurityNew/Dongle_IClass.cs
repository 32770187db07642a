using System;
using System.Collections.Generic;
using System.Text;

using Aladdin.Hasp;

namespace AscentSecurity
{
    /// <summary>
    /// This class represents all the information on the Dongle
    /// </summary>
    public class Dongle
    {

        /// <summary>
        /// The Developer Identification Number.
        /// </summary>
        private static int seed = 0;

        /// <summary>
        /// The LPT number the Hasp Key is connected to
        /// This is 0 for automatically finding the Hasp device, or number for the 
        /// Developer/Ascent desired LPT
        /// LPT, USB or Ethernet number:
        /// Note: for USB ports use numbers above 100.
        /// 0 - autosearch, 1 - LPT1, 2 - LPT2,..., 101 - USB1, 102 - USB2,... 
        /// </summary>
        private static int lptNum = 0;

        /// <summary>
        /// Password1.
        /// All passwords for the HASP are dependent on the Developer Identification Number.
        /// This number needs to be matched up with the Hasp key.
        /// For more information see the HASP documentation.
        /// </summary>
        private static int passw1 = 0;

        /// <summary>
        /// Password2.
        /// Same thing for this password.
        /// </summary>
        private static int passw2 = 0;

        /// <summary>
        /// A dictionary that holds all the informations read from the dongle.
        /// </summary>
        private Dictionary<string, string> info;

        /// <summary>
        /// List containing all the serial numbers of VB's connected to this dongle.
        /// </summary>
        private List<string> vbSerialNumbers;

        /// <summary>
        /// This field indicates whether the read XML has been loaded 
        /// into the info dictionary.
        /// </summary>
        private bool loaded;


        /// <summary>
        /// This property holds the high version number of the Program that this dongle
        /// is running.
        /// If this dongle is running version 3.50, the high version is 3.
        /// </summary>
        public string Version_high
        {
            get { return info["Version_high"]; }
            set
            {
                if (info.ContainsKey("Version_high"))
                    info["Version_high"] = value;
                else
                    info.Add("Version_high", value);
            }
        }

        /// <summary>
        /// This property holds the low version number of the Program that this dongle
        /// is running.
        /// If this dongle is running version 3.50, the low version is 50.
        /// </summary>
        public string Version_low
        {
            get { return info["Version_low"]; }
            set
            {
                if (info.ContainsKey("Version_low"))
                    info["Version_low"] = value;
                else
                    info.Add("Version_low", value);
            }
        }

        public string AscentMode
        {
            get
            {
                switch (int.Parse(info["AscentMode"]))
                {
                    // 0 = Level1, 1 = Level2, 2 = Level3
                    case 0:
                        return "Ascent Level 1";
                    case 1:
                        return "Ascent Level 2";
                    case 2:
                        return "Ascent Level 3";
                    default:
                        return "unknown";
                }
            }
            set
            {
                if (info.ContainsKey("AscentMode"))
                    info["AscentMode"] = value;
                else
                    info.Add("AscentMode", value);
            }
        }

        public DateTime LicenseStartDate
        {
            get { return DateTime.FromOADate(Double.Parse(info["LicenseStartDate"])); }
            set
            {
                if (info.ContainsKey("LicenseStartDate"))
                    info["LicenseStartDate"] = Convert.ToInt32(value.ToOADate()).ToString();
                else
                    info.Add("LicenseStartDate", Convert.ToInt32(value.ToOADate()).ToString());
            }
        }

        public string TotalLicenseDays
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["TotalLicenseDays"]; }
            set
            {
                if (info.ContainsKey("TotalLicenseDays"))
                    info["TotalLicenseDays"] = value;
                else
                    info.Add("TotalLicenseDays", value);
            }
        }

        public string FeatureLicenseDays
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["FeatureLicenseDays"]; }
            set
            {
                if (info.ContainsKey("FeatureLicenseDays"))
                    info["FeatureLicenseDays"] = value;
                else
                    info.Add("FeatureLicenseDays", value);
            }
        }

        public string UpdateLicenseDays
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["UpdateLicenseDays"]; }
            set
            {
                if (info.ContainsKey("UpdateLicenseDays"))
                    info["UpdateLicenseDays"] = value;
                else
                    info.Add("UpdateLicenseDays", value);
            }
        }

        public string Features1
        {
            get { return info["Features1"]; }
            set
            {
                if (info.ContainsKey("Features1"))
                    info["Features1"] = value;
                else
                    info.Add("Features1", value);
            }
        }

        public string Features2
        {
            get { return info["Features2"]; }
            set
            {
                if (info.ContainsKey("Features2"))
                    info["Features2"] = value;
                else
                    info.Add("Features2", value);
            }
        }

        public string Features3
        {
            get { return info["Features3"]; }
            set
            {
                if (info.ContainsKey("Features3"))
                    info["Features3"] = value;
                else
                    info.Add("Features3", value);
            }
        }

        /// <summary>
        /// This is the maximum amount of simultaneous instances of Ascent allowed to 
        /// run. (2 Ascents means,if the second one is running, 
        /// the first one may take for ever on an action.)
        /// </summary>
        public string MaxSimulUsers
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["MaxSimulUsers"]; }
            set
            {
                if (info.ContainsKey("MaxSimulUsers"))
                    info["MaxSimulUsers"] = value;
                else
                    info.Add("MaxSimulUsers", value);
            }
        }

        public string DataDogLicenses
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["DataDogLicenses"]; }
            set
            {
                if (info.ContainsKey("DataDogLicenses"))
                    info["DataDogLicenses"] = value;
                else
                    info.Add("DataDogLicenses", value);
            }
        }

        public string VBSeriesLicenses
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["VBSeriesLicenses"]; }
            set
            {
                if (info.ContainsKey("VBSeriesLicenses"))
                    info["VBSeriesLicenses"] = value;
                else
                    info.Add("VBSeriesLicenses", value);
            }
        }

        public string VBOnlineLicenses
        {
            //Max value = 65535 is unlimteded(never expires)
            get { return info["VBOnlineLicenses"]; }
            set
            {
                if (info.ContainsKey("VBOnlineLicenses"))
                    info["VBOnlineLicenses"] = value;
                else
                    info.Add("VBOnlineLicenses", value);
            }
        }



        /// <summary>
        /// Constructor
        /// </summary>
        public Dongle()
        {
            info = new Dictionary<string, string>();
            vbSerialNumbers = new List<string>();
            loaded = false;
        }


        /// <summary>
        /// This method checks if the Dongle is connected
        /// </summary>
        /// <returns>
        /// A true or false value indicating if the dongle is connected.
        /// </returns>
        public static bool IsDongleConnected()
        {
            return CheckHasp();
        }

        /// <summary>
        /// This method checks if the Dongle that is plugged in is actually a
        /// Telveria dongle.
        /// </summary>
        /// <returns>
        /// A true or false value indicating whether the Dongle is a Telveria 
        /// Dongle or not.
        /// </returns>
        public static bool IsTelveriaDongle()
        {
            if (GetID() == "")
                return false;
            else
                return true;
        }

        /// <summary>
        /// This method checks whether the Telveria dongle has already been
        /// programmed.That is whether it has the record written on it yet.
        /// This method assumes that this dongle already has the program installed.
        /// </summary>
        /// <returns>
        /// A true or false value indicating whether the Dongle is programmed 
        /// or not.
        /// </returns>
        public static bool IsTelveriaDongleProgrammed()
        {
            Dongle d = new Dongle();
            d.Load();
            if (d.Version_high == "65535")
                return false;
            else
                return true;

        }

        public static bool IsTelveriaDongleExpired()
        {
            Dongle d = new Dongle();
            d.Load();
            DateTime endDate = d.LicenseStartDate.AddDays(Double.Parse(d.TotalLicenseDays));
            if (endDate.CompareTo(DateTime.Now) == -1)
            {
                System.Console.WriteLine("Dongle is expired");
                return true;
            }
            System.Console.WriteLine("Dongle is valid");

            return false;
        }



        /// <summary>
        /// This method checks whether there is any LPT printer port
        /// that has a Hasp key attached to it.
        /// </summary>
        /// <returns>
        /// True if a Hasp key is found, and false otherwise.
        /// </returns>
        public static bool CheckHasp()
        {
            int connections = 0;
            int hasp_status = 0;
            object res1 = connections;
            object res3 = hasp_status;

            HaspKey.Hasp(HaspService.HASP_GET_NUMBER_OF_DEVICES, Dongle.seed,
                Dongle.lptNum, 0, 0, res1, null, res3, null);

            connections = (int)res1;
            hasp_status = (int)res3;
            if (hasp_status != 0)
            {
                Console.WriteLine("HASP Error: " + Helper.Item(hasp_status));
            }
            else if (connections == 0)
            {
                Console.WriteLine("No HASP found");
            }

            //return true if a Hasp has been connected.
            return (0 < connections);
        }

        /// <summary>
        /// The methods loads the information stored in the dongle into this class
        /// It must be called before reading properties from this class.
        /// Some properties are initialised with information stored in the
        /// dongle.
        /// </summary>
        public void Load()
        {
            ReadBlock();
            loaded = true;
        }
		  
        //	check if dongle is a Ascent Network type dongle.
        private bool IsHASP4()
        {
            int Rslt = 0;
            int status = 0;
            object res1 = Rslt;
            object res3 = status;

            HaspKey.Hasp(HaspService.HASP_GET_RTC, Dongle.seed, Dongle.lptNum,
                Dongle.passw1, Dongle.passw2, res1, null, res3, null);

            Rslt = (int)res1;

            return (Rslt == 1);
        }
        /// <summary>
        /// Gets the unique serial number of the dongle from the hasp key
        /// </summary>
        /// <returns>
        /// A string which represents the dongle's serial number.
        /// </returns>
        public static string GetID()
        {
            if (!CheckHasp())
                return "";

            int Lo = 0;
            int Hi = 0;
            int rslt = 0;

            object res1 = Lo;
            object res2 = Hi;
            object res3 = rslt;

            HaspKey.Hasp(HaspService.HASP_READ_FILEID, Dongle.seed, Dongle.lptNum,
                Dongle.passw1, Dongle.passw2, res1, res2, res3, null);
            rslt = (int)res3;
            if (rslt != 0) // error -> return 0
            {
                Console.WriteLine("Get ID failed: " + Helper.Item(rslt));
                return "";
            }
            Lo = (int)res1;
            Hi = ((int)res2) << 16;
            int x = Hi + Lo;
            String ret = x.ToString("D");
            return ret;
        }
        private string ToBinary(int value)
        {
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < 32; ++i)
            {
                if ((value & 0x80000000) == 0x80000000)
                    sb.Append("1");
                else
                    sb.Append("0");
                value <<= 1;
            }
            StringBuilder ret = new StringBuilder();
            ret.Append(sb.ToString().Substring(16));
            return ret.ToString();
        }
        private ushort ToUInt16(string s)
        {
            ushort rtn = 0;
            for (int i = 0; i < 16; i++)
            {
                rtn <<= 1;
                if (s[i] == '1')
                    rtn |= 1;
            }
            return rtn;
        }
        /// <summary>
        /// This method reads the information stored using the HASP method into 
        /// the Dongle.	
        /// </summary>
        /// <returns>
        /// A string describing the information that was read from the dongle.
        /// </returns>
        private string ReadBlock()
        {
            info.Clear();
            vbSerialNumbers.Clear();
            if (!CheckHasp())
                return "";

            int adr = 0;
            int len = 56;
            try
            {
                int rslt = 0;

                byte[] data = new byte[len * 2];
                object res1 = adr;
                object res2 = len;
                object res3 = rslt;


                HaspKey.Hasp(HaspService.HASP_READ, Dongle.seed, Dongle.lptNum,
                    Dongle.passw1, Dongle.passw2, res1, res2, res3, data);

                rslt = (int)res3;

                if (rslt != 0) // error -> return 0
                {
                    Console.WriteLine("Read Block failed: " + Helper.Item(rslt));
                    return "";
                }

                StringBuilder allInfo = new StringBuilder();
                String[] keyNames = {"Version_high", "Version_low", 
                "AscentMode", "LicenseStartDate",
              "TotalLicenseDays", "FeatureLicenseDays","UpdateLicenseDays", "Features1", "Features2", "Features3","MaxSimulUsers",
              "DataDogLicenses", "VBSeriesLicenses","VBOnlineLicenses"};
                string[] binKeyNames = { "Features1", "Features2", "Features3" };
                List<string> binKeys = new List<string>();
                binKeys.AddRange(binKeyNames);
                for (int i = 0; i < keyNames.Length * 2; i += 2)
                {
                    ushort num = Convert.ToUInt16(data[i]);
                    num = Convert.ToUInt16(num << 8);

                    num = Convert.ToUInt16(num + Convert.ToUInt16(data[i + 1]));
                    String keyName = keyNames[i/2];
                    String value = num.ToString();

                    if (binKeys.Contains(keyName))
                    {
                        value = ToBinary(num);
                    }

                    info.Add(keyName, value);
                }

                for (int i = keyNames.Length * 2; i < data.Length; i += 2)
                {
                    ushort num = Convert.ToUInt16(data[i]);
                    num = Convert.ToUInt16(num << 8);
                    num = Convert.ToUInt16(num + Convert.ToUInt16(data[i + 1]));

                    // 0 will indicate end of vb's connected
                    if (num == 0)
                        break;

                    vbSerialNumbers.Add(num.ToString());
                }


                foreach (KeyValuePair<string, string> pair in info)
                {
                    allInfo.Append(pair.Key + ": " + pair.Value + "\n");
                }
                allInfo.Append("\n--------vbSerialNumbers-----\n");
                foreach (String sn in vbSerialNumbers)
                {
                    allInfo.Append(sn);
                    allInfo.Append(",");
                }
                string ret = allInfo.ToString();

                return ret;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return "";
        }

        /// <summary>
        /// This method writes the information stored in the info dictionary and all the vb
        /// information onto the dongle.
        /// </summary>
        public void WriteBlock()
        {
            if (!CheckHasp())
                return;

            int adr = 0;
            int len = 56;
            try
            {
                int rslt = 0;

                byte[] data = new byte[len * 2];
                int index = 0;

                ushort us;

                foreach (KeyValuePair<string, string> pair in info)
                {
                    if (pair.Value.Length == 16)
                    {
                        us = ToUInt16(pair.Value);

                    }
                    else
                    {
                        us = ushort.Parse(pair.Value);
                    }

                    data[index] = (byte)(us >> 8);
                    data[index + 1] = (byte)(us & 0x00FF);
                    index += 2;
                }
                int i;


                // record the vb serial numbers
                foreach (String sn in vbSerialNumbers)
                {
                    i = int.Parse(sn);
                    data[index] = (byte)(i >> 8);
                    data[index + 1] = (byte)(i & 0x00FF);
                    index += 2;
                }

                // mark the end of the VB serial numbers with zero
                data[index] = 0;
                data[index + 1] = 0;
                index += 2;

                // fill rest of dongle with ff
                while (index < len * 2)
                {
                    data[index] = 0xFF;
                    index++;
                }
                object res1 = adr;
                object res2 = len;
                object res3 = rslt;


                HaspKey.Hasp(HaspService.HASP_WRITE, Dongle.seed, Dongle.lptNum,
                    Dongle.passw1, Dongle.passw2, res1, res2, res3, data);

                rslt = (int)res3;

                if (rslt != 0) // error -> return 0
                {
                    Console.WriteLine("Write Block failed: " + Helper.Item(rslt));
                }
                else
                {
                    Console.WriteLine("Write Block OK");
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// This method returns a comma deliminated string of all the serial numbers if
        /// VB's connected to this dongle.
        /// </summary>
        /// <returns>
        /// A comma deliminated string representing all the serial numbers if
        /// VB's connected to this dongle.
        /// </returns>
        public string GetVBSerialNumbersInString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (String sn in vbSerialNumbers)
                sb.Append(sn + ",");
            string ret = sb.ToString();
            if (ret != "") ret = ret.Substring(0, ret.Length - 1);

            return ret;
        }

        /// <summary>
        /// This method adds a new VB serial number to the vb serial number list.
        /// </summary>
        /// <param name="sn"></param>
        /// <returns>
        /// True if the addition was successful, false otherwise.
        /// </returns>
        public bool AddVBSerialNumber(string sn)
        {
            if (!vbSerialNumbers.Contains(sn))
                vbSerialNumbers.Add(sn);
            return true;

        }

        /// <summary>
        /// This method is used to check whether the dongle information has
        /// already been loaded or not.
        /// </summary>
        /// <returns>
        /// A true or false to indicate whether this dongle has been loaded.
        /// </returns>
        public bool IsLoaded()
        {
            return loaded;
        }


        /// <summary>
        /// This method checks if this dongle contains the serial number passed to it.
        /// </summary>
        /// <param name="sn">
        /// The serial number being tested.
        /// </param>
        /// <returns>
        /// True if the serial number is found, false otherwise.
        /// </returns>
        public bool ContainVBSerialNumber(string sn)
        {
            if (vbSerialNumbers.Contains(sn))
                return true;
            else
                return false;
        }


    }
}
