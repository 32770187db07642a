using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telveria.CLK;
using Telveria.Common.Defines;
using Telveria.Common.INI;

namespace RensaTra
{
    /// <summary>
    /// The licence client Ascent calls through I_BELRALIN_COM: the software licence of this computer
    /// (LicenseClientIF over nsf.xml in the user's folder, PathOperation) and the dongle (Dongle).
    /// Every answer comes from them: without a valid licence everything is refused.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class BELRALIN_COM : I_BELRALIN_COM
    {
        private ApplicationType appType = ApplicationType.Ascent;
        private LicenseClientIF client;
        private Dongle dongle;
        private bool licenseFormVisible;

        private LicenseClientIF Client
        {
            get
            {
                if (client == null)
                {
                    client = new LicenseClientIF(appType, PathOperation.GetUserFolderPath());
                }
                return client;
            }
        }

        /// <summary>The application by its ApplicationType name (Ascent, OnlineManager, AscentOPC...).</summary>
        private static ApplicationType ToApplicationType(string name)
        {
            try
            {
                return (ApplicationType)Enum.Parse(typeof(ApplicationType), name, true);
            }
            catch
            {
                return ApplicationType.None;
            }
        }

        /// <summary>
        /// Loads the licence of the program: status 0 valid, -1 no licence, -2 expired,
        /// -3 not valid here (other computer or application, blacklisted).
        /// </summary>
        public void StartSecurity(string ascentProgram, ref int status)
        {
            appType = ToApplicationType(ascentProgram);
            client = null;
            dongle = Dongle.CheckHasp() ? new Dongle() : null;

            if (!Client.IsLoaded)
                status = -1;
            else if (Client.IsValid)
                status = 0;
            else if (Client.IsExpired)
                status = -2;
            else
                status = -3;
        }

        public bool Setup()
        {
            return Client.ReloadLicenseFromFile();
        }

        public bool IsUserLicensedToRun(string featureName)
        {
            return Client.IsValid && Client.IsValidFeature(featureName);
        }

        public bool IsUserLicensedToUseVB(string vbSerialNumber)
        {
            return Client.IsValid && Client.CheckvbSN(vbSerialNumber);
        }

        public bool IsSecurityStillValidForApp(string appName, ref bool needUpdate)
        {
            bool valid = Client.IsValid && Client.CheckApplication(ToApplicationType(appName));
            needUpdate = Client.IsExpired || Client.IsCLKExpired;
            return valid;
        }

        /// <summary>Adds the minutes to the running time kept beside the licence (BELRALIN_Config.xml).</summary>
        public void UpdateClientRunningTimeInNSF(int minutes)
        {
            if (!Client.IsLoaded)
                return;

            XmlIni xmlIni = new XmlIni(Path.Combine(PathOperation.GetUserFolderPath(), "BELRALIN_Config.xml"), "configuration");
            int total;
            int.TryParse(xmlIni["ClientRunningTime"].Value, out total);
            xmlIni["ClientRunningTime"].Value = (total + minutes).ToString();
            xmlIni.Save();
        }

        public string GetFeaturesString()
        {
            return Client.IsValid ? string.Join(",", Client.FeatureList.ToArray()) : "";
        }

        public string GetVBSerialNumbers()
        {
            return Client.IsValid ? string.Join(",", Client.vbSNList.ToArray()) : "";
        }

        public bool IsDongleConnected()
        {
            return Dongle.CheckHasp();
        }

        /// <summary>Shows the get-licence wizard, modal over the host's window when it gives one.</summary>
        public void ShowLicenseForm(string appName, ref bool needUpdate, int ascentWindowHandle)
        {
            using (GetLicenseWizard wizard = new GetLicenseWizard())
            {
                wizard.appName = appName;
                licenseFormVisible = true;
                try
                {
                    if (ascentWindowHandle != 0)
                        wizard.ShowDialog(new HostWindow(new IntPtr(ascentWindowHandle)));
                    else
                        wizard.ShowDialog();
                }
                finally
                {
                    licenseFormVisible = false;
                }
                needUpdate = wizard.NeedUpdate;
            }
        }

        public bool IsLicenseManagementFormVisible()
        {
            return licenseFormVisible;
        }

        /// <summary>The Ascent level of the dongle; Unknown without a valid licence and a dongle.</summary>
        public int GetAscentMode()
        {
            if (Client.IsValid && dongle != null)
                return (int)dongle.Ascent_level;
            return (int)AscentLevel.Unknown;
        }

        public bool IsInDemo()
        {
            return IsUserLicensedToRun("DEMO_MODE");
        }

        public string GetCLK()
        {
            return Client.CLK ?? "";
        }

        /// <summary>The licence names no regions: a valid one holds them all (every bit), else none.</summary>
        public int GetAllRegions()
        {
            return Client.IsValid ? -1 : 0;
        }

        public bool IsMachineBlacklisted()
        {
            return Client.IsLoaded && Client.IsBlackList;
        }

        private class HostWindow : IWin32Window
        {
            private IntPtr handle;

            public HostWindow(IntPtr handle)
            {
                this.handle = handle;
            }

            public IntPtr Handle
            {
                get { return handle; }
            }
        }
    }
}
