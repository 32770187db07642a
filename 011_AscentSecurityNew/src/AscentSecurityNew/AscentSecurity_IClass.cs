using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Text;

using System.Xml;

using System.Security.Cryptography;

using Aladdin.Hasp;

namespace AscentSecurity
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class AscentSecurity : I_AscentSecurity
    {
        Dongle dongle = null;
        Dictionary<string, string> features = null;
        bool initialized = false;

        public AscentSecurity()
        {
            initialized = false;
        }

        /// <summary>
        /// This method should be called after creating an AscentSecurity Object to go ahead and
        /// create the dongle object and check the dongle state and put the error in errMessage and status.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="errMessage"></param>
        public void InitialiseSecurity(ref int status, ref string errMessage)
        {
            if (!Dongle.IsDongleConnected())
            {
                status = -1;
                errMessage = "Dongle is not connected.";
                return;
            }
            if (!Dongle.IsTelveriaDongle())
            {
                status = -3;
                errMessage = "Connected dongle is not a Telveria dongle.";
                return;
            }
            if (!Dongle.IsTelveriaDongleProgrammed())
            {
                status = -4;
                errMessage = "Dongle is not programmed.";
                return;
            }
            if(Dongle.IsTelveriaDongleExpired())
            {
                status = -2;
                errMessage = "Dongle is expired.";
            }
            
            features = new Dictionary<string, string>();

            dongle = new Dongle();
            dongle.Load();

            LoadFeaturesFromDongle();
            if (status != -2)
                status = 0;


            initialized = true;
        }

        /// <summary>
        /// Is the security object initialised, that is the dongle is connected, programmed and ok.
        /// </summary>
        /// <returns>
        /// A tru or false value indicating whether the security object is initialised.
        /// </returns>
        public bool IsInitialized()
        {
            return initialized;
        }

        /// <summary>
        /// This method checks if the dongle is connected to the computer.
        /// </summary>
        /// <returns>
        /// A tru or false value indicating whether the dongle is connected or not.
        /// </returns>
        public bool IsDongleConnected()
        {
            return Dongle.IsDongleConnected();
        }

        /// <summary>
        /// This method checks if the dongle has the correct information written on it.
        /// This method assumes that dongle already has the program installed and is connected.
        /// </summary>
        /// <returns>
        /// A true or flase value indicating whether the dongle is programmed and valid or not.
        /// </returns>
        private bool IsDongleValid()
        {
            if (Dongle.IsTelveriaDongle() && Dongle.IsTelveriaDongleProgrammed() && !Dongle.IsTelveriaDongleExpired())
                return true;
            return false;
        }

        /// <summary>
        /// This method checks if the user is licensed to run this feature.
        /// </summary>
        /// <param name="featureName">The name of the feature. This name is unique.</param>
        /// <returns>
        /// A true or false value indicating whether the user is licensed to run the feature.
        /// </returns>
        public bool IsUserLicensedToRun(string featureName)
        {
            if (!SecurityStillValid())
                return false;
            if (features.ContainsValue(featureName))
                return true;

            return false;
        }


        /// <summary>
        /// This method checks if the user is licensed to use this VB.
        /// </summary>
        /// <param name="vbSerialNumber">
        /// Serial number of the VB.
        /// </param>
        /// <returns>
        /// A true or false value indicating whether the user is licensed to use this VB.
        /// </returns>
        public bool IsUserLicensedToUseVB(string vbSerialNumber)
        {

            if (!SecurityStillValid())
                return false;
            if (dongle.ContainVBSerialNumber(vbSerialNumber))
                return true;

            return false;
        }


        /// <summary>
        /// This method checks if the dongle is valid and connected.
        /// </summary>
        /// <returns>
        /// A true or false value indicating whether the dongle is valid and connected.
        /// </returns>
        public bool SecurityStillValid()
        {
            if (IsDongleConnected() && IsDongleValid())
                return true;
            return false;
        }

        /// <summary>
        /// This method reads the features of this dongle into the features dictionary.
        /// </summary>
        private void LoadFeaturesFromDongle()
        {
            features.Clear();
            string n1 = dongle.Features1;
            string n2 = dongle.Features2;
            string n3 = dongle.Features3;


            for (int i = 0; i < 16; i++)
            {
                if (n1[i] != '1')
                    continue;
                features.Add("1_" + i, General.Features.Item("1_" + i));
            }


            for (int i = 0; i < 16; i++)
            {
                if (n2[i] != '1')
                    continue;

                features.Add("2_" + i, General.Features.Item("2_" + i));
            }

            for (int i = 0; i < 16; i++)
            {
                if (n3[i] != '1')
                    continue;

                features.Add("3_" + i, General.Features.Item("3_" + i));
            }
        }


        public string GetAscentMode()
        {
            return dongle.AscentMode;
        }

        public bool WriteToDongle(string dongleInfoXml)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(dongleInfoXml);
            dongle = new Dongle();
            

            if (xmldoc.GetElementsByTagName("version_high").Item(0).InnerText == "0")
            {

                dongle.Load();
                XmlNodeList nl = xmldoc.GetElementsByTagName("vb_sn");
                foreach (XmlNode xn in nl)
                {
                    dongle.AddVBSerialNumber(xn.InnerText);
                }

                dongle.WriteBlock();

                return true;
            }



            dongle.Version_high = xmldoc.GetElementsByTagName("version_high").Item(0).InnerText;
            dongle.Version_low = xmldoc.GetElementsByTagName("version_low").Item(0).InnerText;
            dongle.AscentMode = xmldoc.GetElementsByTagName("ascent_mode").Item(0).InnerText;
            dongle.LicenseStartDate = DateTime.FromOADate(Double.Parse(xmldoc.GetElementsByTagName("license_start_date").Item(0).InnerText));
            dongle.TotalLicenseDays = xmldoc.GetElementsByTagName("total_license_days").Item(0).InnerText;
            dongle.FeatureLicenseDays = xmldoc.GetElementsByTagName("feature_license_days").Item(0).InnerText;
            dongle.UpdateLicenseDays = xmldoc.GetElementsByTagName("update_license_days").Item(0).InnerText;
            String n1 = xmldoc.GetElementsByTagName("features1").Item(0).InnerText;

            BitVector32 bv = new BitVector32(int.Parse(n1));
            string s = bv.ToString();
            string binVal = s.Substring(s.IndexOf('{') + 1, 32);
            binVal = binVal.Substring(16, 16);
            dongle.Features1 = binVal;

            if (int.Parse(dongle.Version_high) >= 5)
            {
                String n2 = xmldoc.GetElementsByTagName("features2").Item(0).InnerText;
                bv = new BitVector32(int.Parse(n2));
                s = bv.ToString();
                binVal = s.Substring(s.IndexOf('{') + 1, 32);
                binVal = binVal.Substring(16, 16);
                dongle.Features2 = binVal;

                String n3 = xmldoc.GetElementsByTagName("features3").Item(0).InnerText;
                bv = new BitVector32(int.Parse(n3));
                s = bv.ToString();
                binVal = s.Substring(s.IndexOf('{') + 1, 32);
                binVal = binVal.Substring(16, 16);
                dongle.Features3 = binVal;
            }

            dongle.MaxSimulUsers = xmldoc.GetElementsByTagName("max_simul_users").Item(0).InnerText;
            dongle.DataDogLicenses = xmldoc.GetElementsByTagName("data_dog_licenses").Item(0).InnerText;
            dongle.VBSeriesLicenses = xmldoc.GetElementsByTagName("vb_series_licenses").Item(0).InnerText;
            dongle.VBOnlineLicenses = xmldoc.GetElementsByTagName("vb_online_licenses").Item(0).InnerText;
            XmlNodeList nl1 = xmldoc.GetElementsByTagName("vb_sn");
            foreach (XmlNode xn in nl1)
            {
                dongle.AddVBSerialNumber(xn.InnerText);
            }


            dongle.WriteBlock();
            return true;
        }

        private string AboutMe()
        {
            StringBuilder sb = new StringBuilder();
            string s = String.Format("Ascent Dongle {0}, (ver {1}.{2})\r\n",
            Dongle.GetID(), dongle.Version_high, dongle.Version_low);
            sb.Append(s);

            s = dongle.AscentMode;
            sb.Append("Software mode: " + s + "\r\n");

            if (dongle.TotalLicenseDays == "65535")
                s = "Never";
            else
            {
                DateTime date = dongle.LicenseStartDate;
                s = date.AddDays(Double.Parse(dongle.TotalLicenseDays)).ToShortDateString();
            }
            sb.Append("Dongle Expiry: " + s + "\r\n");

            s = dongle.GetVBSerialNumbersInString();
            sb.Append("VB serial numbers: " + s + "\r\n");
            sb.Append("Features:\r\n");
            foreach (string f in features.Values)
            {
                sb.Append(" - " + General.Features.Description(f) + "\r\n");
            }
            return sb.ToString();
        }

        public void GetVersionInfo(ref string version_high, 
            ref string version_low, ref string about_me, ref string serial_number)
        {
            version_high = dongle.Version_high;
            version_low = dongle.Version_low;
            about_me = AboutMe();
            serial_number = Dongle.GetID();
        }

        public bool CheckExpiry(ref int days_left, ref bool start_it)
        {
            CheckStartDate(ref start_it);
            if (start_it)
            {
                days_left = 0;
                return false;
            }

            TimeSpan t = dongle.LicenseStartDate.AddDays(
                Double.Parse(dongle.TotalLicenseDays)) - DateTime.Today;
            days_left = t.Days;
            return days_left > 0;
        }

        /// <summary>
        /// This method checks if the dongle has the start date.
        /// If it does not have a start date, this method decides whether 
        /// to write the current date as the start date.
        /// </summary>
        /// <param name="start_it">
        /// A True or false value indiacting whether to write 
        /// the current date as the start date
        /// (true is so and false otherwise).
        /// </param>
        private void CheckStartDate(ref bool start_it)
        {

            if (dongle.LicenseStartDate.ToOADate().ToString() == "0")
            {
                if (start_it)
                {
                    dongle.LicenseStartDate = DateTime.Today;
                    dongle.WriteBlock();
                    start_it = false;
                    return;
                }
                start_it = true;
                return;
            }
            start_it = false;
        }


        public string GetDongleSerialNumber()
        {
            return Dongle.GetID();
        }

        public int GetMaxSimultUsers()
        {
            return int.Parse(dongle.MaxSimulUsers);
        }
        public bool IsInDemo()
        {
            return false;
        }


        /// <summary>
        /// This method checks the number of data licenses left in the dongle, if the version 
        /// of the dongle is not Max short (i.e. not unlimited)
        /// </summary>
        /// <param name="dataLicense">
        /// The data license to check for. Where 1 = VibSeries, 2 = DataDog, and 3 = VibOnline.      
        /// </param>
        /// <param name="vbSerialNumber">
        /// The serial number of the VB we are checking license for.
        /// </param>
        /// <param name="licensesLeft">
        /// The number of licenses left of that type. 
        /// </param>
        /// <param name="registerIt">
        /// A true or false value deciding weather we are registering the vb leave it as false for this function.
        /// </param>
        public void CheckDataLicenses(int dataLicense, string vbSerialNumber, ref int licensesLeft, ref bool registerIt)
        {
            bool userCanUseIt = false;
            switch (dataLicense)
            {
                // 1 = VibSeries
                case 1:
                    licensesLeft = int.Parse(dongle.VBSeriesLicenses);
                    break;

                // 2 = Data Dog
                case 2:
                    licensesLeft = int.Parse(dongle.DataDogLicenses);
                    break;

                // 3 = VBOnline
                case 3:
                    licensesLeft = int.Parse(dongle.VBOnlineLicenses);
                    break;
                default:
                    throw new Exception("Unrecognised Data License.");
            }

            if (licensesLeft == 65535)
            {
                registerIt = false;
                return;
            }
            if (IsUserLicensedToUseVB(vbSerialNumber))
            {
                userCanUseIt = true;
            }

            if (registerIt)
            {
                if (userCanUseIt)
                {
                    throw new Exception("The license you wish to register is already registered.");
                }
                else
                {
                    if (licensesLeft > 0)
                    {
                        
                        dongle.AddVBSerialNumber(vbSerialNumber);
                        DecreaselicensesLeft(dataLicense);
                        registerIt = true;
                        dongle.WriteBlock();
                    }
                    else
                    {
                        registerIt = false;
                    }
                }

            }
            else
            {
                registerIt = (userCanUseIt ? false : true);
            }
        }

        private void DecreaselicensesLeft(int dataLicense)
        {
            switch (dataLicense)
            {
                // 1 = VibSeries
                case 1:
                    dongle.VBSeriesLicenses = (int.Parse(dongle.VBSeriesLicenses) - 1).ToString();
                    break;

                // 2 = Data Dog
                case 2:
                    dongle.DataDogLicenses = (int.Parse(dongle.DataDogLicenses) - 1).ToString();
                    break;

                // 3 = VBOnline
                case 3:
                    dongle.VBOnlineLicenses = (int.Parse(dongle.VBOnlineLicenses) - 1).ToString();
                    break;
                default:
                    throw new Exception("Unrecognised Data License.");
            }

        }

        /// <summary>
        /// This method loops through the features dictionary
        /// and returns a comma deliminated list that can be parsed.
        /// </summary>
        /// <returns>
        /// A comma deliminated list of features.
        /// </returns>
        public string GetAllFeatures()
        {
            StringBuilder output = new StringBuilder();
            foreach (string s in features.Values)
                output.Append(s + ",");

            string ret = output.ToString();
            if (ret != "") ret = ret.Substring(0, ret.Length - 1);

            return ret;
        }

        public void GetAll(ref String features, ref String vbsns, ref String vb_datadog_vbonline)
        {
            if (this.IsInitialized())
            {
                features = this.GetAllFeatures();
                vbsns = this.dongle.GetVBSerialNumbersInString();
                vb_datadog_vbonline = this.dongle.VBSeriesLicenses + "," + this.dongle.DataDogLicenses + "," + this.dongle.VBOnlineLicenses;
            }
        }

        public void Getvb_datadog_vbonline(ref int vb, ref int datadog, ref int vbonline)
        {
            if (this.IsInitialized())
            {
                vb = int.Parse(this.dongle.VBSeriesLicenses);
                datadog = int.Parse(this.dongle.DataDogLicenses);
                vbonline = int.Parse(this.dongle.VBOnlineLicenses);
            }
        }

        public string GetVBSerialNumbersInString()
        {
            if (this.IsInitialized())
            {
                return this.dongle.GetVBSerialNumbersInString();
            }
            return "";

        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DemoAscentSecurity : I_AscentSecurity
    {
        Dictionary<string, string> features = null;
        List<string> vbSerialNumbers = null;
        bool initialized = false;

        public DemoAscentSecurity()
        {
            initialized = false;
        }

        public void InitialiseSecurity(ref int status, ref string errMessage)
        {
            features = new Dictionary<string, string>();
            vbSerialNumbers = new List<string>();
            features.Add("1_0", "DEMO_MODE");
            status = 0;
            initialized = true;
        }

        /// <summary>
        /// Is the security object initialised, that is the dongle is connected, programmed and ok.
        /// </summary>
        /// <returns>
        /// A tru or false value indicating whether the security object is initialised.
        /// </returns>
        public bool IsInitialized()
        {
            return initialized;
        }

        /// <summary>
        /// This method checks if the dongle is connected to the computer.
        /// </summary>
        /// <returns>
        /// A tru or false value indicating whether the dongle is connected or not.
        /// </returns>
        public bool IsDongleConnected()
        {
            return true;
        }

        /// <summary>
        /// This method checks if the user is licensed to run this feature.
        /// </summary>
        /// <param name="featureName">The name of the feature. This name is unique.</param>
        /// <returns>
        /// A true or false value indicating whether the user is licensed to run the feature.
        /// </returns>
        public bool IsUserLicensedToRun(string featureName)
        {
            if (!SecurityStillValid())
                return false;
            if (features.ContainsValue(featureName))
                return true;

            return false;
        }


        /// <summary>
        /// This method checks if the user is licensed to use this VB.
        /// </summary>
        /// <param name="vbSerialNumber">
        /// Serial number of the VB.
        /// </param>
        /// <returns>
        /// A true or false value indicating whether the user is licensed to use this VB.
        /// </returns>
        public bool IsUserLicensedToUseVB(string vbSerialNumber)
        {

            if (!SecurityStillValid())
                return false;
            if (vbSerialNumbers.Contains(vbSerialNumber))
                return true;

            return false;
        }


        /// <summary>
        /// This method checks if the dongle is valid and connected.
        /// </summary>
        /// <returns>
        /// A true or false value indicating whether the dongle is valid and connected.
        /// </returns>
        public bool SecurityStillValid()
        {
            return true;
        }

        public string GetAscentMode()
        {
            return "Ascent Level 2";
        }

        public bool WriteToDongle(string dongleInfoXml)
        {
            return true;
        }

        public void GetVersionInfo(ref string version_high,
            ref string version_low, ref string about_me, ref string serial_number)
        {
            version_high = "0";
            version_low = "0";
            about_me = "This is a Demo Version of Ascent.";
            serial_number = "0";
        }

        public bool CheckExpiry(ref int days_left, ref bool start_it)
        {
            days_left = 65535;
            start_it = false;
            return true;
        }


        public string GetDongleSerialNumber()
        {
            return "0";
        }

        public int GetMaxSimultUsers()
        {
            return 1;
        }
        public bool IsInDemo()
        {
            return true;
        }
        public void CheckDataLicenses(int dataLicense, string vbSerialNumber, ref int licensesLeft, ref bool registerIt)
        {
            licensesLeft = 0;
            registerIt = false;
            return;
        }

        public void Getvb_datadog_vbonline(ref int vb, ref int datadog, ref int vbonline)
        {
        }

        public string GetVBSerialNumbersInString()
        {
            return "";
        }





    }




    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class OnlineManagerSecurity : I_AscentSecurity
    {
        Dictionary<string, string> features = null;
        List<string> vbSerialNumbers = null;
        bool initialized = false;
        public OnlineManagerSecurity()
        {
            initialized = false;
        }

        public void InitialiseSecurity(ref int status, ref string errMessage)
        {
            features = new Dictionary<string, string>();
            vbSerialNumbers = new List<string>();
            status = 0;
            initialized = true;
        }

        /// <summary>
        /// Is the security object initialised, that is the dongle is connected, programmed and ok.
        /// </summary>
        /// <returns>
        /// A tru or false value indicating whether the security object is initialised.
        /// </returns>
        public bool IsInitialized()
        {
            return initialized;
        }

        /// <summary>
        /// This method checks if the dongle is connected to the computer.
        /// </summary>
        /// <returns>
        /// A tru or false value indicating whether the dongle is connected or not.
        /// </returns>
        public bool IsDongleConnected()
        {
            return true;
        }

        /// <summary>
        /// This method checks if the user is licensed to run this feature.
        /// </summary>
        /// <param name="featureName">The name of the feature. This name is unique.</param>
        /// <returns>
        /// A true or false value indicating whether the user is licensed to run the feature.
        /// </returns>
        public bool IsUserLicensedToRun(string featureName)
        {
            return true;
        }


        /// <summary>
        /// This method checks if the user is licensed to use this VB.
        /// </summary>
        /// <param name="vbSerialNumber">
        /// Serial number of the VB.
        /// </param>
        /// <returns>
        /// A true or false value indicating whether the user is licensed to use this VB.
        /// </returns>
        public bool IsUserLicensedToUseVB(string vbSerialNumber)
        {
            return true;
        }


        /// <summary>
        /// This method checks if the dongle is valid and connected.
        /// </summary>
        /// <returns>
        /// A true or false value indicating whether the dongle is valid and connected.
        /// </returns>
        public bool SecurityStillValid()
        {
            return true;
        }

        public string GetAscentMode()
        {
            return "Ascent Level 3";
        }

        public bool WriteToDongle(string dongleInfoXml)
        {
            return true;
        }

        public void GetVersionInfo(ref string version_high,
            ref string version_low, ref string about_me, ref string serial_number)
        {
            version_high = "0";
            version_low = "0";
            about_me = "This is a Demo Version of Ascent.";
            serial_number = "0";
        }

        public bool CheckExpiry(ref int days_left, ref bool start_it)
        {
            days_left = 65535;
            start_it = false;
            return true;
        }


        public string GetDongleSerialNumber()
        {
            return "0";
        }

        public int GetMaxSimultUsers()
        {
            return 1;
        }
        public bool IsInDemo()
        {
            return false;
        }
        public void CheckDataLicenses(int dataLicense, string vbSerialNumber, ref int licensesLeft, ref bool registerIt)
        {
            licensesLeft = 0;
            registerIt = false;
            return;
        }


        public void Getvb_datadog_vbonline(ref int vb, ref int datadog, ref int vbonline)
        {
        }

        public string GetVBSerialNumbersInString()
        {
            return "";
        }

    }
}
